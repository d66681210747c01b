using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO.Ports;
namespace JALBELIO
{
    public partial class Ellanor123 : ImeForm
    {
        #region 输入框公共事件处理*****************************************************************
        /// <summary>
        /// On Enter (key 13), typed text is looked up as a code in bei7 and replaced by the name
        /// found, with the caret moved to the end. While the box holds text, Enter never leaves it.
        /// An empty box sends focus to button4 when it is enabled, otherwise to button5.
        /// </summary>
        private void comboBox12_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (comboBox12.Text.Trim().Length > 0)
                {
                    string faxianma = "";
                    try
                    {
                        // Single quotes are doubled because the text is pasted into the SQL
                        // string.
                        string sql = "select bei7name from bei7 where zhujifu ='" + comboBox12.Text.Trim().Replace("'", "''") + "' ";
                        faxianma = Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql));
                        if (faxianma.Trim().Length > 0)
                        {
                            comboBox12.Text = faxianma;
                            comboBox12.Focus();
                            comboBox12.SelectionStart = comboBox12.Text.Trim().Length;
                        }
                    }
                    catch { }
                }
                else
                {
                    if (button4.Enabled)
                    {
                        button4.Focus();
                    }
                    else
                    {
                        button5.Focus();
                    }
                }
            }
        }
        #endregion
        #region 结算运费大小写方法 ********************************************************************************************************************************
        /// <summary>
        /// 结算运费
        /// </summary>
        private void jiesuanyunfei()
        {
            // Computes the freight. Net weight times the rate in textBox37 gives textBox48. The
            // deduction in textBox41 is then taken off, and when dancinei is 11 the charge in
            // textBox9 as well, giving textBox39. Any parse failure ends the method with its
            // message and leaves the fields written so far.
            try
            {
                if (Form1denglu.main.qiyongyunfei == "1")
                {
                    // Empty fields become "0" so the parses below do not throw. textBox7 is
                    // checked untrimmed, so a box holding only spaces is not replaced.
                    if (textBox41.Text.Trim().Length == 0) { textBox41.Text = "0"; }
                    if (textBox37.Text.Trim().Length == 0) { textBox37.Text = "0"; }
                    if (textBox7.Text.Length == 0) { textBox7.Text = "0"; }
                    string maopitt = "0";
                    if (textBox6.Text.Length == 0)
                    {
                        maopitt = "0";
                    }
                    else
                    {
                        maopitt = textBox6.Text;
                    }
                    // Nothing is computed until label23 holds a positive number. A zero or empty
                    // weight leaves the freight fields as they were.
                    if (label23.Text.Length > 0 && double.Parse(label23.Text) > 0)
                    {
                        double ysuifu = 0;
                        double jieshmz = 0;
                        // Weights in kg are turned into tons, e.g. 35000 kg → 35. In pincixiao 11
                        // mode, textBox6 is used instead of label23 when textBox7 is 0 and
                        // textBox6 is positive.
                        if (Form1denglu.main.pincixiao != 11)
                        {
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                jieshmz = double.Parse(label23.Text) / 1000;
                            }
                            else
                            {
                                jieshmz = double.Parse(label23.Text);
                            }
                        }
                        else
                        {
                            if (double.Parse(textBox7.Text) == 0 && double.Parse(maopitt) > 0 && Form1denglu.main.pincixiao == 11)
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    jieshmz = double.Parse(maopitt) / 1000;
                                }
                                else
                                {
                                    jieshmz = double.Parse(maopitt);
                                }
                            }
                            else
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    jieshmz = double.Parse(label23.Text) / 1000;
                                }
                                else
                                {
                                    jieshmz = double.Parse(label23.Text);
                                }
                            }
                        }
                        // With a rate of 0 or less, the whole charge block is skipped and
                        // textBox39 keeps its old value.
                        if (textBox37.Text.Length > 0 && double.Parse(textBox37.Text) > 0)
                        {
                            ysuifu = jieshmz * double.Parse(textBox37.Text);
                            // Example: 35 × 20 = 700, formatted with 2 decimals as "700.00" and
                            // shown as "700". dingxingyufei keeps this value so textBox41_KeyUp
                            // can recompute from it.
                            string ysuifuText = ysuifu.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                            textBox48.Text = ysuifuText.EndsWith(".00") ? ysuifuText.Substring(0, ysuifuText.Length - 3) : ysuifuText;
                            dingxingyufei = double.Parse(textBox48.Text);
                            double shityunfeidun = 0;
                            // shityunfeidun always ends up in kg: an entry in tons is multiplied
                            // by 1000, e.g. 0.05 → 50.
                            if (Form1denglu.main.kgdun == "吨")
                            {
                                shityunfeidun = double.Parse(textBox7.Text) * 1000;
                            }
                            else
                            {
                                shityunfeidun = double.Parse(textBox7.Text);
                            }
                            double kouyun = 0;
                            // A deduction is made only when it is switched on, qiyongyuanfa is not
                            // "0" and shityunfeidun is above qiyongkoulv. In every other case
                            // textBox41 is set to "0".
                            if (Form1denglu.main.qiyongkouyunfei == "1" && Form1denglu.main.qiyongyuanfa != "0" && shityunfeidun > Form1denglu.main.qiyongkoulv)
                            {
                                if (Form1denglu.main.qiyongdanjia == "1")
                                {
                                    if (textBox4.Text.Length > 0 && double.Parse(textBox4.Text) > 0)
                                    {
                                        // With unit pricing, the deduction is textBox4 ×
                                        // shityunfeidun. It is written only when textBox6 is above
                                        // label23; otherwise textBox41 keeps its earlier value.
                                        if (double.Parse(maopitt) > double.Parse(label23.Text))
                                        {
                                            kouyun = double.Parse(textBox4.Text) * shityunfeidun;
                                            string kouyunText = kouyun.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                                            textBox41.Text = kouyunText.EndsWith(".00") ? kouyunText.Substring(0, kouyunText.Length - 3) : kouyunText;
                                        }
                                    }
                                    else
                                    {
                                        textBox41.Text = "0";
                                    }
                                }
                                else
                                {
                                    // Without unit pricing, a dancixiao above 4 is multiplied by
                                    // textBox7, divided by 1000 in kg mode, e.g. 10 × 50 / 1000 =
                                    // 0.5. At 4 or below, no deduction is made.
                                    if (Form1denglu.main.dancixiao > 4)
                                    {
                                        double dakousd = 0;
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            dakousd = Form1denglu.main.dancixiao * double.Parse(textBox7.Text) / 1000;
                                        }
                                        else
                                        {
                                            dakousd = Form1denglu.main.dancixiao * double.Parse(textBox7.Text);
                                        }
                                        string dakousdText = dakousd.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                                        textBox41.Text = dakousdText.EndsWith(".00") ? dakousdText.Substring(0, dakousdText.Length - 3) : dakousdText;
                                    }
                                    else
                                    {
                                        textBox41.Text = "0";
                                    }
                                }
                            }
                            else
                            {
                                textBox41.Text = "0";
                            }
                            if (Form1denglu.main.qiyongkouyunfei == "1")
                            {
                                // The subtraction starts from the unformatted product, not from
                                // the text in textBox48, and textBox39 is written without
                                // formatting. For example, 700 − 0.5 gives "699.5".
                                ysuifu = ysuifu - double.Parse(textBox41.Text);
                            }
                            if (Form1denglu.main.dancinei == 11)
                            {
                                // A fee box left empty (a click on its 0 clears it for typing)
                                // counts as 0, and stays empty for the typing.
                                ysuifu = ysuifu - double.Parse(textBox9.Text.Length == 0 ? "0" : textBox9.Text);
                            }
                            textBox39.Text = ysuifu.ToString();
                        }
                    }
                }
                else
                {
                    // With freight switched off, the rate, settled freight and deduction are all
                    // forced to "0".
                    textBox37.Text = "0";
                    textBox39.Text = "0";
                    textBox41.Text = "0";
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        #endregion
        #region 判断运费尾数********************************************************************************************************

        /// <summary>
        /// Rounds the settled freight in textBox39 according to yuanjiaquzheng. "2" zeroes the last
        /// digit, "1" rounds the last shown digit to a ten, and "3" drops the decimal part. Any
        /// other value leaves the amount unrounded.
        /// </summary>
        private void ApplyFreightRounding(double yyyy)
        {
            if (textBox39.Text.Trim().Length == 0) { textBox39.Text = "0"; }
            if (textBox41.Text.Trim().Length == 0) { textBox41.Text = "0"; }
            // tttp keeps the unrounded text for the window title, because textBox39 is overwritten
            // below.
            string tttp = textBox39.Text;
            double yufeizz = double.Parse(tttp);
            string uuut = yufeizz.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
            // The digit tested is the last one after formatting to yunfeixiaoshuwei decimals. For
            // example, 123.456 with 2 decimals gives "123.46" and the digit 6.
            string danweishu = uuut.Substring(uuut.Length - 1);
            if (Form1denglu.main.yuanjiaquzheng == "2")//删除尾数
            {
                try
                {
                    // The prefix length comes from konggedian, and its last character becomes "0".
                    // If that cut throws, the last character of the whole text is replaced
                    // instead, e.g. "657" becomes "650".
                    string kongge = textBox39.Text.Trim().Substring(0, konggedian(textBox39.Text.Trim()));
                    textBox39.Text = kongge.Substring(0, kongge.Length - 1) + "0";
                }
                catch
                {
                    textBox39.Text = textBox39.Text.Substring(0, textBox39.Text.Length - 1) + "0";
                }
                if (Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.qiyongkouyunfei == "0")
                {
                    // The title changes only when neither unit pricing nor freight deduction is
                    // on. A zero result puts back the plain 毛重/皮重 caption chosen by maopi.
                    // Otherwise the title lists the payable amount and the settled one.
                    if (textBox39.Text == "0")
                    {
                        if (maopi == "mz")
                        {
                            this.Text = Form1denglu.main.maozhongname;
                        }
                        else
                        {
                            this.Text = Form1denglu.main.pizhongname;
                        }
                    }
                    else
                    {
                        this.Text = "应付" + Form1denglu.main.yunfeiname + ":" + tttp + "  金额取整后实结:";
                        this.Text = this.Text + textBox39.Text;
                    }
                }
            }
            if (Form1denglu.main.yuanjiaquzheng == "1")//四舍五入
            {
                // At 5 or more, the amount added lifts the last digit up to ten, using a step of
                // 1, 0.1, 0.01 or 0.001 for 0, 1, 2 or 3 decimals. For example, 657 + 3 = 660, or
                // 123.46 + 4 × 0.01 = 123.50. The result is written with plain ToString, not with
                // fixed decimals.
                if (double.Parse(danweishu) >= 5)
                {
                    string fsrShju = "0";
                    double shuls = 1;
                    try
                    {
                        double mn = double.Parse(tttp);
                        fsrShju = mn.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                    }
                    catch { }
                    if (Form1denglu.main.yunfeixiaoshuwei == "0")
                    {
                        shuls = 1;
                    }
                    else if (Form1denglu.main.yunfeixiaoshuwei == "1")
                    {
                        shuls = 0.1;
                    }
                    else if (Form1denglu.main.yunfeixiaoshuwei == "2")
                    {
                        shuls = 0.01;
                    }
                    else if (Form1denglu.main.yunfeixiaoshuwei == "3")
                    {
                        shuls = 0.001;
                    }
                    else
                    {
                        shuls = 1;
                    }
                    if (danweishu == "5")
                    {
                        textBox39.Text = (double.Parse(fsrShju) + 5 * shuls).ToString();
                    }
                    else if (danweishu == "6")
                    {
                        textBox39.Text = (double.Parse(fsrShju) + 4 * shuls).ToString();
                    }
                    else if (danweishu == "7")
                    {
                        textBox39.Text = (double.Parse(fsrShju) + 3 * shuls).ToString();
                    }
                    else if (danweishu == "8")
                    {
                        textBox39.Text = (double.Parse(fsrShju) + 2 * shuls).ToString();
                    }
                    else if (danweishu == "9")
                    {
                        textBox39.Text = (double.Parse(fsrShju) + 1 * shuls).ToString();
                    }
                }
                else
                {

                    try
                    {
                        // Below 5, the last digit is replaced with 0 at the same place, e.g. 653 →
                        // "650", or 123.43 → "123.40" with 2 decimals.
                        string kongge = double.Parse(tttp).ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                        textBox39.Text = kongge.Substring(0, kongge.Length - 1) + "0";
                    }
                    catch
                    {
                    }
                }
                if (Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.qiyongkouyunfei == "0")
                {
                    if (textBox39.Text == "0")
                    {
                        if (maopi == "mz")
                        {
                            this.Text = Form1denglu.main.maozhongname;
                        }
                        else
                        {
                            this.Text = Form1denglu.main.pizhongname;
                        }
                    }
                    else
                    {
                        this.Text = "应付" + Form1denglu.main.yunfeiname + ":" + tttp + " 尾数四舍五入后实结:";
                        this.Text = this.Text + textBox39.Text;
                    }
                }
            }
            //-------舍去小数点------------
            if (Form1denglu.main.yuanjiaquzheng == "3")//舍去小数点
            {
                try
                {
                    // Keeps the prefix that konggedian marks. If that throws, the text is left
                    // unchanged.
                    string konggess = textBox39.Text.Trim().Substring(0, konggedian(textBox39.Text.Trim()));
                    textBox39.Text = konggess.Substring(0, konggess.Length);
                }
                catch
                {
                    textBox39.Text = textBox39.Text.Substring(0, textBox39.Text.Length);
                }
                if (Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.qiyongkouyunfei == "0")
                {
                    if (textBox39.Text == "0")
                    {
                        if (maopi == "mz")
                        {
                            this.Text = Form1denglu.main.maozhongname;
                        }
                        else
                        {
                            this.Text = Form1denglu.main.pizhongname;
                        }
                    }
                    else
                    {
                        this.Text = "应付" + Form1denglu.main.yunfeiname + ":" + tttp + " 舍去小数后实结:" + textBox39.Text;
                    }
                }
            }
        }
        #endregion
        #region 计算扣水,保存的时候扣水*****************

        /// <summary>
        /// A hand-edited deduction recomputes textBox39 from dingxingyufei, and only while
        /// dingxingyufei is above 0. An empty or zero entry restores the full amount, and text that
        /// is not a number changes nothing. This path does not subtract textBox9 and does not
        /// round.
        /// </summary>
        private void textBox41_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (textBox41.Text.Length > 0 && double.Parse(textBox41.Text) != 0)
                {
                    if (dingxingyufei > 0)
                    {
                        double yufeijss = dingxingyufei - double.Parse(textBox41.Text);
                        textBox39.Text = yufeijss.ToString();
                    }
                }
                else
                {
                    textBox39.Text = dingxingyufei.ToString();
                }
            }
            catch { }
        }

        private void textBox7_KeyUp(object sender, KeyEventArgs e)
        {
            sunhao();
        }
        private void textBox43_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Ensures shoufeipanduan never sees an empty textBox9.
                if (textBox9.Text.Length == 0)
                {
                    textBox9.Text = "0";
                }
                try
                {
                    shoufeipanduan();
                }
                catch { }
            }
            catch { }
        }

        #endregion
        #region 单价问题汇总***********************************************************

        /// <summary>
        /// The hint about the missing right is set only when canshu is "0".
        /// </summary>
        private void textBox22_MouseHover(object sender, EventArgs e)
        {
            if (Form1denglu.main.canshu == "0")
            {
                toolTip4.SetToolTip(textBox22, "管理员在增加用户的时候，没有赋予您可临时修改单价的 参数权限");
            }
        }
        /// <summary>
        /// Text that does not parse as a float is cleared before fangshu recalculates.
        /// </summary>
        private void textBox48_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox a = (TextBox)sender;
                float aa;
                if (!float.TryParse(a.Text, out aa) || (a.Text.Trim().Length > 1 && this.Text[0] == '.'))
                {
                    a.Text = "";
                }
                fangshu();
            }
            catch { }
        }

        private void textBox28_MouseHover(object sender, EventArgs e)
        {
            if (Form1denglu.main.canshu == "0")
            {
                toolTip4.SetToolTip(textBox28, "管理员没有赋予您可临时修改放量系数的 参数权限");
            }
        }

        #endregion
        #region 客户相关联以（余额，单价，应收款，往来余额就地理核算）*******************************************************
        private void comboBox3_TextChanged(object sender, EventArgs e)
        {
            // Only typing in the customer box starts a lookup. Text set from code while another
            // control has focus does not trigger one, and nothing runs while textBox3 has focus.
            if (!textBox3.Focused && comboBox3.Focused)
            {
                chakehuguanlian();
            }
        }


        private void chakehuguanlian()
        {
            //判断用户名是否为空
            if (comboBox3.Text.Trim().Length == 0)
            {
                hetongyue = 0;
                label37.Text = "";
                prepaidSerial = "0";
            }
            // The assignment inside the test records whether a lookup should run, and the branch
            // clears it at once. kezhixing is therefore always false when this method returns,
            // whichever path is taken.
            if (kezhixing = comboBox3.Text.Trim().Length > 0 && (Form1denglu.main.qiyongguanlian == "1" || Form1denglu.main.qiyongyucunkuan == "1" || Form1denglu.main.kehuliandanjia == "1"))
            {
                label37.Text = "";
                kezhixing = false;
                bool zhi = false;
                try
                {
                    // The DataRow reads below go by column position, so this select list must keep
                    // its order: 0 liushui, 1–5 guige and bei1–bei4, 6–17 the six pin/dan pairs,
                    // 18 bei5, 19 hetongliang, 20 bennianleiji, 21 yukuan.
                    string dddd = "select liushui,guige,bei1,bei2,bei3,bei4,pin1,dan1,pin2,dan2,pin3,dan3,pin4,dan4,pin5,dan5,pin6,dan6,bei5,hetongliang,bennianleiji,yukuan,qianyueyukuan from danwei where danweiname ='" + comboBox3.Text.Trim().Replace("'", "''") + "' ";
                    DataTable xinxi = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, dddd);
                    // Every matching row is applied in turn, so if several customers share a name,
                    // the last row's values are left in the fields.
                    foreach (DataRow mu in xinxi.Rows)
                    {
                        if ((Form1denglu.main.qiyongyucunkuan == "1"))
                        {
                            prepaidSerial = mu[0].ToString();
                            // A serial longer than two characters, with erhao "44", hides the
                            // price and charge fields for anyone but 管理员. Every other case shows
                            // them again, so visibility always follows the customer looked up
                            // last.
                            if (prepaidSerial.Length > 2 && Form1denglu.main.erhao == "44" && Form1denglu.main.name != "管理员")
                            {
                                textBox22.Visible = false;
                                textBox4.Visible = false;
                                label35.Visible = false;
                                textBox23.Visible = false;
                                textBox9.Visible = false;
                                label43.Visible = false;
                            }
                            else
                            {
                                textBox22.Visible = true;
                                textBox4.Visible = true;
                                label35.Visible = true;
                                textBox23.Visible = true;
                                textBox9.Visible = true;
                                label43.Visible = true;
                            }
                        }
                        if (Form1denglu.main.guanlianguige == "1")
                        {
                            comboBox4.Text = mu[1].ToString().Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei1 == "1")
                        {
                            comboBox5.Text = mu[2].ToString().Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei2 == "1")
                        {
                            comboBox6.Text = mu[3].ToString().Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei3 == "1")
                        {
                            comboBox7.Text = mu[4].ToString().Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei4 == "1")
                        {
                            comboBox8.Text = mu[5].ToString().Replace("_", "");
                        }
                        // A customer price is looked up only when no vehicle-type charge is set, a
                        // product is chosen and the spec is not 代磅收费. The six product/price pairs
                        // are tried in order and the first matching product wins. A match is
                        // marked by the red 订价 label, which zhi and the later default-price checks
                        // read.
                        if (Form1denglu.main.kehuliandanjia == "1" && chexingjine == 0 && comboBox2.Text.Length > 0 && comboBox4.Text.Trim() != "代磅收费")
                        {
                            if (comboBox2.Text == mu[6].ToString())
                            {
                                textBox22.Text = "订价";
                                textBox22.ForeColor = System.Drawing.Color.DarkRed;
                                textBox4.Text = mu[7].ToString();
                            }
                            else if (comboBox2.Text == mu[8].ToString())
                            {
                                textBox22.Text = "订价";
                                textBox22.ForeColor = System.Drawing.Color.DarkRed;
                                textBox4.Text = mu[9].ToString();
                            }
                            else if (comboBox2.Text == mu[10].ToString())
                            {
                                textBox22.Text = "订价";
                                textBox22.ForeColor = System.Drawing.Color.DarkRed;
                                textBox4.Text = mu[11].ToString();
                            }
                            else if (comboBox2.Text == mu[12].ToString())
                            {
                                textBox22.Text = "订价";
                                textBox22.ForeColor = System.Drawing.Color.DarkRed;
                                textBox4.Text = mu[13].ToString();
                            }
                            else if (comboBox2.Text == mu[14].ToString())
                            {
                                textBox22.Text = "订价";
                                textBox22.ForeColor = System.Drawing.Color.DarkRed;
                                textBox4.Text = mu[15].ToString();
                            }
                            else if (comboBox2.Text == mu[16].ToString())
                            {
                                textBox22.Text = "订价";
                                textBox22.ForeColor = System.Drawing.Color.DarkRed;
                                textBox4.Text = mu[17].ToString();
                            }
                            else
                            {
                                textBox22.ForeColor = System.Drawing.Color.Black;
                                textBox22.Text = Form1denglu.main.danjianame;
                            }
                        }
                        if (textBox22.Text == "订价")
                        {
                            zhi = true;
                        }
                        else
                        {
                            zhi = false;
                        }

                        if (Form1denglu.main.guanlianbei5 == "1")
                        {
                            comboBox9.Text = mu[18].ToString().Replace("_", "");
                        }
                        // Both values parse in one try, so if hetongliang fails, YearToDateTotal
                        // keeps its previous value.
                        try
                        {
                            hetongliang = double.Parse(mu[19].ToString());
                            YearToDateTotal = double.Parse(mu[20].ToString());
                        }
                        catch { }
                        {
                            try
                            {
                                PrepaidAmount = double.Parse(mu[21].ToString());
                                // The balance is shown only when wuquanbuxian is set and
                                // prepayment is on, and a zero balance clears the label. A balance
                                // that will not parse zeroes both hetongyue and PrepaidAmount.
                                if (Form1denglu.main.wuquanbuxian)
                                {
                                    if ((Form1denglu.main.qiyongyucunkuan == "1"))
                                    {
                                        if (PrepaidAmount != 0)
                                        {
                                            hetongyue = PrepaidAmount;
                                            label37.Text = "余额:" + PrepaidAmount.ToString();
                                        }
                                        else
                                        {
                                            hetongyue = 0;
                                            label37.Text = "";
                                        }
                                    }
                                    else
                                    {
                                        hetongyue = 0;
                                        label37.Text = "";
                                    }
                                }
                            }
                            catch
                            {
                                hetongyue = 0;
                                PrepaidAmount = 0;
                            }
                        }
                    }
                    shoufeipanduan();
                }
                catch {

                    hetongyue = 0;
                    label37.Text = "";
                }
                try
                {
                    // With no contract price and a one-character bei5jin, the price falls back in
                    // turn to the spec table (zhijiedanjia "3"), then to the product lookup.
                    // Otherwise only shoufeipanduan runs.
                    if (!zhi && Form1denglu.main.bei5jin.Length == 1)
                    {
                        textBox22.ForeColor = System.Drawing.Color.Black;
                        textBox22.Text = Form1denglu.main.danjianame;
                        if (Form1denglu.main.zhijiedanjia == "3" && Form1denglu.main.guigeduodanjia == "0" && comboBox4.Text.Trim().Length > 0)
                        {
                            chexingjine = 0;
                            double jiixinxi = 0;
                            try
                            {
                                string dddd = "select danjia from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
                                // If the spec is not found or its price will not parse, jiixinxi
                                // stays 0 and the unit price becomes "0".
                                jiixinxi = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, dddd).ToString());
                            }
                            catch
                            {
                                chexingjine = 0;
                            }
                            textBox4.Text = jiixinxi.ToString();
                        }
                        else if (comboBox2.Text.Trim().Length > 0)
                        {
                            jiancepinpin();
                        }
                        else
                        {
                            shoufeipanduan();
                        }
                    }
                    // The configured default price is used only when no contract price is shown
                    // and yiqiandanjia is zero or less.
                    if (Form1denglu.main.zhijiedanjia == "0" && textBox22.Text != "订价" && Form1denglu.main.qiyongdanjia == "1" && yiqiandanjia <= 0)
                    {
                        textBox4.Text = Form1denglu.main.morendanjia.ToString();
                    }
                }
                catch { }

            }
            else
            {
                textBox22.ForeColor = System.Drawing.Color.Black;
                textBox22.Text = Form1denglu.main.danjianame;
            }
        }
        /// <summary>
        /// Applies the chosen product's settings: fangxi goes to textBox11, koulv to textBox5 or
        /// textBox2, and with zhijiedanjia "2" its price goes to textBox4. After that comes either
        /// the vehicle-type charge or pinmdanjiashoufei.
        /// </summary>
        private void jiancepinpin()
        {
            textBox22.ForeColor = System.Drawing.Color.Black;
            textBox22.Text = Form1denglu.main.danjianame;
            try
            {
                {
                    // Puts back the plain 毛重/皮重 title, replacing any freight text that
                    // ApplyFreightRounding wrote there.
                    if (maopi == "mz" || maopi == "mao")
                    {
                        this.Text = "毛重";
                    }
                    else
                    {
                        this.Text = "皮重";
                    }
                }
            }
            catch { }
            if (Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.qiyongfangliang == "1" || Form1denglu.main.qiyonglingkou == "1")
            {

                try
                {
                    // Read by position below: 0 fangxi, 1 koulv, 2 pinmingdanjia.
                    string dddd = "select fangxi,koulv,pinmingdanjia from pinming where pinmingname = '" + comboBox2.Text.Trim().Replace("'", "''") + "'";
                    DataTable xinxi = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, dddd);

                    foreach (DataRow mu in xinxi.Rows)
                    {
                        if (Form1denglu.main.qiyongfangliang == "1")
                        {
                            textBox11.Text = mu[0].ToString();
                        }
                        string jiaozheng = mu[1].ToString();
                        if (Form1denglu.main.guanliankoulv == "1")
                        {
                            if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                            {
                                textBox5.Text = jiaozheng;
                            }
                            if (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.wulianxiao != "重量")
                            {
                                textBox2.Text = jiaozheng;
                            }
                        }
                        if (chexingjine == 0 && Form1denglu.main.qiyongdanjia == "1")
                        {
                            if (Form1denglu.main.zhijiedanjia == "2")
                            {
                                textBox4.Text = mu[2].ToString();
                            }
                        }

                    }
                }
                catch
                {
                    // A failed lookup sets the factor in textBox11 to "0".
                    textBox11.Text = "0";
                }
            }
            if (comboBox2.Text.Trim().Length > 0 && chexingjine == 0 && Form1denglu.main.qiyongdanjia == "1")
            {
                if (Form1denglu.main.qiyongchexing == "1" && serialNumberLabel.Text.Length > 0)
                {
                    // chexingjiance runs only while chexingjianse is false. If it is still false
                    // afterwards, neither the vehicle charge nor pinmdanjiashoufei runs.
                    if (chexingjianse == false)
                    {
                        chexingjiance();
                    }
                    if (chexingjianse )
                    {
                        // A vehicle-type charge replaces the unit price: the price is set to "0"
                        // and the fixed amount goes into textBox9.
                        if (chexingjine > 0 && comboBox4.Text.Trim().Length > 0)
                        {
                            textBox4.Text = "0";
                            textBox9.Text = chexingjine.ToString();
                        }
                        else
                        {
                            pinmdanjiashoufei();
                        }
                    }
                }
                else
                {
                    pinmdanjiashoufei();
                }
                // This is the same default-price rule as in chakehuguanlian, except that label29
                // must also be empty.
                if (Form1denglu.main.zhijiedanjia == "0" && textBox22.Text != "订价" && Form1denglu.main.qiyongdanjia == "1" && yiqiandanjia <= 0 && label29.Text.Trim().Length == 0)
                {
                    textBox4.Text = Form1denglu.main.morendanjia.ToString();
                }
            }
        }
        private void comboBox2_TextChanged(object sender, EventArgs e)
        {
            if (!textBox3.Focused)
            {
                if (comboBox2.Focused)
                {
                    if (comboBox2.Text.Trim().Length > 0)
                    {
                        // A two-character bei5jin sends every product change to bei5butie. Any
                        // other length uses the customer or product price logic.
                        if (Form1denglu.main.bei5jin.Length == 2)
                        {
                            bei5butie();
                        }
                        else
                        {
                            if (chexingjine == 0)
                            {
                                // With customer-linked prices and a customer named, the check goes
                                // through CheckCustomerUnitPrice with the current price rather
                                // than through the product lookup.
                                if (Form1denglu.main.kehuliandanjia == "1" && comboBox3.Text.Trim().Length > 0)
                                {
                                    CheckCustomerUnitPrice(textBox4.Text, "shangcidanjia");
                                }
                                else
                                {
                                    jiancepinpin();
                                }
                            }
                            else
                            {
                                jiancepinpin();
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region 确定保存信息*********************************

        /// <summary>
        /// Enter moves to button4 when it is enabled, otherwise to button5. The same rule is used
        /// by every field's KeyDown handler below.
        /// </summary>
        private void textBox4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        private void textBox11_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        private void textBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        private void textBox6_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                {
                    if (button4.Enabled)
                    {
                        button4.Focus();
                    }
                    else
                    {
                        button5.Focus();
                    }
                }
            }
        }

        private void textBox37_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        private void textBox9_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        private void textBox47_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        private void textBox43_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        /// <summary>
        /// Enter on either button runs its action, so an entry can be finished from the keyboard
        /// alone.
        /// </summary>
        private void button4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                rutongqueding();
            }
        }

        private void button5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                rutongbaocun();
            }
        }

        private void comboBox7_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Unlike the other fields, an empty comboBox7 keeps focus on Enter.
                if (comboBox7.Text.Trim().Length > 0)
                {
                    if (button4.Enabled)
                    {
                        button4.Focus();
                    }
                    else
                    {
                        button5.Focus();
                    }
                }
            }
        }

        private void comboBox8_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                {
                    if (button4.Enabled)
                    {
                        button4.Focus();
                    }
                    else
                    {
                        button5.Focus();
                    }
                }
            }
        }

        private void comboBox9_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        /// <summary>
        /// With chehaozhuji "1", the typed text is looked up as a code in chechehao. Focus moves on
        /// only when more than 4 characters remain, and an empty box does nothing. With chehaozhuji
        /// off, Enter always moves on.
        /// </summary>
        private void textBox3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (Form1denglu.main.chehaozhuji == "1")
                {
                    if (textBox3.Text.Trim().Length > 0)
                    {
                        string faxianma = "";
                        try
                        {
                            string sql = "select name from chechehao where zhujifu ='" + textBox3.Text.Trim().Replace("'", "''") + "' ";
                            faxianma = Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql));
                            if (faxianma.Trim().Length > 0)
                            {
                                textBox3.Text = faxianma;
                                // With qiyongshengfenzimu "1", the first character of the found
                                // name goes to chehaoBox and the rest stays here. The length check
                                // above ensures that character exists.
                                if (Form1denglu.main.qiyongshengfenzimu == "1")
                                {
                                    chehaoBox.Text = faxianma.Substring(0, 1);
                                    textBox3.Text = faxianma.Substring(1);
                                }
                                else
                                {
                                    textBox3.Text = faxianma;
                                }
                                textBox3.Focus();
                                textBox3.SelectionStart = textBox3.Text.Trim().Length;
                            }
                        }
                        catch { }
                        if (textBox3.Text.Trim().Length > 4)
                        {
                            if (button4.Enabled)
                            {
                                button4.Focus();
                            }
                            else
                            {
                                button5.Focus();
                            }
                        }
                    }
                }
                else
                {
                    if (button4.Enabled)
                    {
                        button4.Focus();
                    }
                    else
                    {
                        button5.Focus();
                    }
                }
            }
        }
        #endregion
        #region 单击选中所有****************************************************
        /// <summary>
        /// SelectionChangeCommitted is raised only when the user picks from the list. These flags
        /// therefore mark a user's choice, not typed text or a value set from code.
        /// </summary>
        private void comboBox3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            kezhixing = true;
        }
        private void comboBox2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pinminggai = true;
        }
        private void comboBox4_SelectionChangeCommitted(object sender, EventArgs e)
        {
            chexingxuan = true;
        }
        private void textBox39_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (button5.Enabled || button4.Enabled)
                {
                    // A lone "0" is cleared while an action button is enabled, so typing replaces
                    // it instead of appending to it.
                    if (textBox39.Text.Length > 0 && textBox39.Text == "0")
                    {
                        textBox39.Text = "";
                        textBox39.ImeMode = ImeMode.Hangul;
                    }
                }
            }
            catch { }
        }
        #endregion

        private void label33_MouseHover(object sender, EventArgs e)
        {
            toolTip3.SetToolTip(label33, "该车:" + Form1denglu.main.maozhongname + " 是在" + label33.Text + "号秤 称重的");
        }

        private void label36_MouseHover(object sender, EventArgs e)
        {
            toolTip3.SetToolTip(label36, "该车:" + Form1denglu.main.pizhongname + " 是在" + label36.Text + "号秤 称重的");
        }

        private void textBox9_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox a = (TextBox)sender;
                float aa;
                // Text that does not parse as a float is cleared, so an empty box stays empty.
                if (!float.TryParse(a.Text, out aa) || (a.Text.Trim().Length > 1 && this.Text[0] == '.'))
                {
                    a.Text = "";
                }
                // The charge is forced to "0" under these conditions: unit pricing on, vehicle
                // types and charging off, a "0" price, and an empty or zero textBox43.
                if (textBox4.Text == "0" && Form1denglu.main.qiyongchexing == "0" && Form1denglu.main.kaiqishoufei == "0" && Form1denglu.main.qiyongdanjia == "1")
                {
                    if (textBox43.Text.Trim().Length == 0 || textBox43.Text.Trim() == "0")
                    {
                        textBox9.Text = "0";
                    }
                }
                {
                    // This is the mode in which jiesuanyunfei subtracts textBox9, so the freight
                    // follows a change of charge.
                    if (Form1denglu.main.qiyongyunfei == "1" && Form1denglu.main.qiyongkouyunfei == "1" && Form1denglu.main.dancinei == 11)
                    {
                        sunhao();
                    }
                }
                CalculateTotal();
            }
            catch { }
        }

        private void comboBox5_TextChanged(object sender, EventArgs e)
        {
            teshushezhixianshi();
        }

        private void 请到磅房ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xianglingLED("请司机到地磅房来 ");
            // The text goes to the screens before the sound starts. The wav files are taken from
            // lingyin under the start-up folder.
            Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\请来磅房.wav");
        }

        private void 司机下车ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xianglingLED("请司机下车  ");
            Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\司机.wav");
        }

        private void 干扰过磅ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xianglingLED("请无关人员不要干扰过磅  ");
            Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\无关.wav");
        }

        private void 请下磅ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xianglingLED("请下磅 ");
            Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\请下磅.wav");
        }

        private void 违章停车ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xianglingLED("请注意停车位置  ");
            Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\停车位置.wav");
        }

        /// <summary>
        /// The setting 默认铃声 picks the bundled ling.wav; any other value is played as a file path.
        /// </summary>
        private void 响铃提醒ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Form1denglu.main.xianglinglujing == "默认铃声")
            {
                Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\ling.wav");
            }
            else
            {
                Form1denglu.main.PlaySound(Form1denglu.main.xianglinglujing);
            }
            响铃提醒ToolStripMenuItem.ToolTipText = "";
        }

        private void 请上磅ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xianglingLED("请上磅 ");
            Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\请上磅.wav");
            请上磅ToolStripMenuItem.ToolTipText = "";
        }

        /// <summary>
        /// Passes the text on only when guigenamenei contains "^". Ledneirong1 entries 0 and 10
        /// gate yuyinzhuji, and entries 2 and 23 gate yuyinzhuji2, so the array needs at least 24
        /// entries.
        /// </summary>
        private void xianglingLED(string yuyinaa)
        {
            if (Form1denglu.main.guigenamenei.Contains("^"))
            {
                if (Form1denglu.main.Ledneirong1[0] == "11" && Form1denglu.main.Ledneirong1[10] == "1")
                {
                    Form1denglu.main.yuyinzhuji(yuyinaa);
                }
                if (Form1denglu.main.Ledneirong1[2] == "1" && Form1denglu.main.Ledneirong1[23] == "1")
                {
                    Form1denglu.main.yuyinzhuji2(yuyinaa);
                }
            }
        }

        private void 停车熄火ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xianglingLED("请司机停车熄火 ");
            Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\熄火.wav");
        }

        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            // The point is taken from panel1's location but applied relative to pictureBox1.
            contextMenuStrip2.Show(pictureBox1, new System.Drawing.Point(panel1.Location.X + 78, panel1.Location.Y - 145));
        }

        private void 自制喊话ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This only plays the sound; no text goes to the screens.
            Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\自定义.wav");
        }

        private void 重新上磅ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xianglingLED("请重新上磅重新称重 ");
            Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\重新.wav");
        }
    }

}
