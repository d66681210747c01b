/*
 * Handles one weighing record on the weighbridge form: it deducts from a unit's prepaid balance,
 * derives a count from net weight, refreshes the remark drop-downs, opens lookup and print
 * dialogs, and keeps weight, price and freight fields in step as the user types. Most values are
 * read from and written back to the form's text boxes and labels. Switches held on
 * Form1denglu.main decide which branch each method takes. Database work goes through AccessHelper
 * with SQL text built by joining strings, each user value passed through sqlzhuanyi first. Most
 * handlers wrap their body in an empty catch, so bad input or a failed query leaves the screen
 * unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;



namespace JALBELIO
{
    public partial class Ellanor : ImeForm
    {
        /// <summary>
        /// 计算预存罐余额
        /// </summary>
        private void chuliyucun()
        {
            // Any failure in reading or parsing is swallowed here, and no deduction is made.
            try
            {
                // Reads the active prepayment row for the unit named in comboBox3. The columns are
                // then read by position (yukuan, yudun) and by name, so the select list and the
                // indexes below have to stay in the same order.
                string SelectSQL = "select yukuan,yudun,yucunliushui,bencicundun,bencicunkuan,yuduntixing,yukuantixing from yucunkuan where danwei='" + sqlzhuanyi(comboBox3.Text.Trim()) + "' and biaozhi= '正在执行' ";
                // When qiyongyucundun is "1", balances are kept per product, so the lookup is
                // narrowed to the product in comboBox2. The update below adds the same filter.
                if (Form1denglu.main.qiyongyucundun == "1")
                {
                    SelectSQL = SelectSQL + " and pinming='" + sqlzhuanyi(comboBox2.Text.Trim()) + "'";
                }
                // If more than one row matches, the loop leaves the last row's values in the
                // fields. If no row matches, ccd, yudundun and the other fields keep whatever
                // values they held before this call.
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, SelectSQL);
                foreach (DataRow dtrow in dt.Rows)
                {
                    // ccd is the money balance and yudundun the weight balance. Both are fields,
                    // so the checks below test the values this query loaded, or the earlier values
                    // if nothing loaded.
                    ccd = double.Parse(dtrow[0].ToString());
                    yudundun = double.Parse(dtrow[1].ToString());
                    yucunliushui = dtrow["yucunliushui"].ToString();
                    if (Form1denglu.main.qiyongyucundun == "1")
                    {
                        // bencicunshu is the amount deposited this time: the weight deposit when
                        // balances are kept per product, otherwise the money deposit. It is used
                        // below to work out leijifahuo.
                        bencicunshu = Convert.ToDouble(dtrow["bencicundun"]);
                    }
                    else
                    {
                        bencicunshu = Convert.ToDouble(dtrow["bencicunkuan"]);
                    }
                    yuduntixing = Convert.ToDouble(dtrow["yuduntixing"]);
                    yukuantixing = Convert.ToDouble(dtrow["yukuantixing"]);
                }
            }
            catch { return; }
            {
                try
                {
                    // 0.044 is compared as a marker value. If both balances still equal it,
                    // nothing is deducted and nothing is written.
                    if (ccd != 0.044 || yudundun != 0.044)
                    {
                        // The amount taken from the money balance comes from textBox46 when
                        // erliannei is "11", otherwise from textBox9. Either text must parse as a
                        // double, or the catch below skips the whole deduction.
                        if (Form1denglu.main.erliannei == "11")
                        {
                            em = ccd - double.Parse(textBox46.Text);
                        }
                        else
                        {
                            em = ccd - double.Parse(textBox9.Text);
                        }
                        dun = 0d;
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            // label38 holds the net weight. In "kg" mode it is turned into tonnes
                            // before it is subtracted. Example: yudundun 50 and label38 "2500"
                            // give dun = 50 - 2.5 = 47.5.
                            dun = yudundun - double.Parse(label38.Text.Trim()) / 1000d;
                        }
                        else
                        {
                            dun = yudundun - double.Parse(label38.Text.Trim());
                        }
                        string SQLCommand = "";
                        string SQLCommandchucun = "";
                        // Only the balances that are not at the marker are written. Money alone
                        // updates yukuan, weight alone updates yudun, and both together update
                        // both columns.
                        if (ccd != 0.044 && yudundun == 0.044)
                        {
                            SQLCommand = "UPDATE Danwei set  yukuan= '" + em + "'  where danweiname='" + sqlzhuanyi(comboBox3.Text.Trim()) + "'";
                            SQLCommandchucun = "UPDATE yucunkuan set  yukuan= '" + em + "'  where danwei='" + sqlzhuanyi(comboBox3.Text.Trim()) + "' and biaozhi = '正在执行' ";
                        }
                        else if (yudundun != 0.044 && ccd == 0.044)
                        {
                            // The weight is stored as two-decimal text with a trailing ".00"
                            // removed. For example 47.00 is stored as "47" and 47.50 stays
                            // "47.50".
                            SQLCommand = "UPDATE Danwei set  yudun = '" + dun.ToString("f2").Replace(".00", "") + "'  where danweiname='" + sqlzhuanyi(comboBox3.Text.Trim()) + "'";
                            SQLCommandchucun = "UPDATE yucunkuan set yudun= '" + dun.ToString("f2").Replace(".00", "") + "'  where danwei='" + sqlzhuanyi(comboBox3.Text.Trim()) + "' and biaozhi = '正在执行' ";
                        }
                        else if (ccd != 0.044 && yudundun != 0.044)
                        {
                            SQLCommand = "UPDATE Danwei set yukuan= '" + em + "',yudun = '" + dun.ToString("f2").Replace(".00", "") + "' where danweiname='" + sqlzhuanyi(comboBox3.Text.Trim()) + "'";
                            SQLCommandchucun = "UPDATE yucunkuan set yukuan= '" + em + "',yudun = '" + dun.ToString("f2").Replace(".00", "") + "' where danwei='" + sqlzhuanyi(comboBox3.Text.Trim()) + "' and biaozhi = '正在执行' ";
                        }

                        // In per-product mode only the yucunkuan row, filtered by product, is
                        // updated. Otherwise the unit's Danwei row and its active yucunkuan row
                        // are both updated, in that order. If the first write throws, the second
                        // is skipped.
                        if (Form1denglu.main.qiyongyucundun == "1")
                        {
                            SQLCommandchucun = SQLCommandchucun + " and pinming='" + sqlzhuanyi(comboBox2.Text.Trim()) + "'";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, SQLCommandchucun);
                        }
                        else
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, SQLCommand);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, SQLCommandchucun);
                        }

                        // hetongyue and the balance label show the money balance when
                        // qiyongyucunkuan is "1", otherwise the rounded weight balance.
                        if (Form1denglu.main.qiyongyucunkuan == "1")
                        {
                            hetongyue = em;
                            label37.Text = "余额:" + em.ToString();
                        }
                        else
                        {
                            hetongyue = Convert.ToDouble(dun.ToString("f2").Replace(".00", ""));
                            label37.Text = "余额:" + dun.ToString("f2").Replace(".00", "");
                        }
                        // leijifahuo is this deposit minus the remaining balance. Example:
                        // bencicunshu 100 and hetongyue 47.5 give 52.5.
                        leijifahuo = Convert.ToDouble((bencicunshu - hetongyue).ToString("f2").Replace(".00", ""));
                        // yucunyichulu is set only after the updates and the label have succeeded.
                        // An exception earlier in this block leaves it unchanged.
                        yucunyichulu = true;
                        if (Form1denglu.main.qiyongyuancheng == "1" && Form1denglu.main.shangchuanmoshi == "0")
                        {
                            try
                            {
                                // A new Random is created on each call. Next(0, 10) < 7 is true
                                // for 7 of its 10 possible values. In that case gaibiancunkuan
                                // gets the unit name; otherwise it gets the fixed literal.
                                Random secently = new Random();
                                if (secently.Next(0, 10) < 7)
                                {
                                    Form1denglu.main.gaibiancunkuan = comboBox3.Text;
                                }
                                else
                                {
                                    Form1denglu.main.gaibiancunkuan = "yuncunkuangai";
                                }
                            }
                            catch { }
                        }
                        // comboBox8 receives the fixed notice text only when all three conditions
                        // hold: textBox9 contains a minus sign, bei5jin is two characters long,
                        // and comboBox9 contains the given literal.
                        if (textBox9.Text.Contains("-") && Form1denglu.main.bei5jin.Length == 2 && comboBox9.Text.Contains("买签"))
                        {
                            comboBox8.Text = "已向卡内充值补贴★★★★★★";
                        }
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 计算扣款
        /// </summary>
        private void chuliweikoukuan()
        {
            // Unlike chuliyucun, the balance starts at the marker value in a local variable. If no
            // row is found, or the query fails, the test below stays false and nothing is written.
            double ccd = 0.044;
            double em = 0d;
            try
            {
                // Reads only the money balance. There is no product filter here, so the last
                // active row for the unit is the one used.
                string selectsql = "select yukuan from yucunkuan where danwei='" + sqlzhuanyi(comboBox3.Text.Trim()) + "' and biaozhi= '正在执行' ";
                DataTable datatable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, selectsql);
                foreach (DataRow datarow in datatable.Rows)
                {
                    ccd = double.Parse(datarow[0].ToString());
                }
            }
            catch { }
            {
                try
                {
                    if (ccd != 0.044)
                    {
                        // The deduction source follows the same rule as in chuliyucun: textBox46
                        // when erliannei is "11", otherwise textBox9.
                        if (Form1denglu.main.erliannei == "11")
                        {
                            em = ccd - double.Parse(textBox46.Text);
                        }
                        else
                        {
                            em = ccd - double.Parse(textBox9.Text);
                        }
                        string SQLCommand = "";
                        string SQLCommandchucun = "";
                        if (ccd != 0.044)
                        {
                            SQLCommand = "UPDATE Danwei set yukuan= '" + em + "' where danweiname='" + sqlzhuanyi(comboBox3.Text.Trim()) + "'";
                            SQLCommandchucun = "UPDATE yucunkuan set yukuan= '" + em + "' where danwei='" + sqlzhuanyi(comboBox3.Text.Trim()) + "' and biaozhi = '正在执行' ";
                        }
                        else
                        {
                            SQLCommand = "UPDATE Danwei set yukuan= '" + em + "'  where danweiname='" + sqlzhuanyi(comboBox3.Text.Trim()) + "'";
                            SQLCommandchucun = "UPDATE yucunkuan set yukuan= '" + em + "'  where danwei='" + sqlzhuanyi(comboBox3.Text.Trim()) + "' and biaozhi = '正在执行' ";
                        }
                        // Each of the three writes has its own try. A failure in one does not stop
                        // the others, and the label and flag below are still updated.
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, SQLCommand);
                        }
                        catch { }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, SQLCommandchucun);
                        }
                        catch { }
                        try
                        {
                            // The new balance is also written to shuifenkouzhong on the chengzhong
                            // record whose liushuihao matches the serial shown in liushuihaol.
                            string chengzhongSQL = "UPDATE chengzhong set shuifenkouzhong='" + em + "' where liushuihao = '" + sqlzhuanyi(liushuihaol.Text) + "'";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, chengzhongSQL);
                        }
                        catch { }
                        hetongyue = em;
                        label37.Text = "余额:" + em.ToString();
                        yucunyichulu = true;
                        if (textBox9.Text.Contains("-") && Form1denglu.main.bei5jin.Length == 2 && comboBox9.Text.Contains("买签"))
                        {
                            comboBox8.Text = "已向卡内充值补贴★★★★★★";
                        }
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// 放线数
        /// </summary>
        private void fangshu()
        {
            try
            {
                // When qiyongfangliang is not "1", both count boxes are cleared. When label38 is
                // empty or not above zero, nothing here changes.
                if (Form1denglu.main.qiyongfangliang == "1")
                {
                    if ((label38.Text.Trim().Length > 0) && (double.Parse(label38.Text.Trim()) > 0))
                    {
                        // An empty or non-positive factor in textBox11 sets the result to "0"
                        // rather than dividing by it.
                        if ((textBox11.Text.Trim().Length > 0) && (double.Parse(textBox11.Text.Trim()) > 0))
                        {
                            double jisuanjieguo = 0;
                            // beiyong1 selects the formula. "0"/"3" divide the weight by the
                            // factor and "1"/"2" multiply by it, converting kg to tonnes first.
                            // "4" multiplies and "5" divides, and in tonne mode they convert the
                            // weight to kg first. Example: mode "0", kg, weight 2500 and factor 2
                            // give 2500 / 1000 / 2 = 1.25. Any other beiyong1 value leaves the
                            // result at 0.
                            if (Form1denglu.main.beiyong1 == "0" || Form1denglu.main.beiyong1 == "3")
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    jisuanjieguo = double.Parse(label38.Text.Trim()) / 1000 / double.Parse(textBox11.Text.Trim());
                                }
                                else
                                {
                                    jisuanjieguo = double.Parse(label38.Text.Trim()) / double.Parse(textBox11.Text.Trim());
                                }
                            }
                            else if (Form1denglu.main.beiyong1 == "1" || Form1denglu.main.beiyong1 == "2")
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    jisuanjieguo = double.Parse(label38.Text.Trim()) / 1000 * double.Parse(textBox11.Text.Trim());
                                }
                                else
                                {
                                    jisuanjieguo = double.Parse(label38.Text.Trim()) * double.Parse(textBox11.Text.Trim());
                                }
                            }
                            else if (Form1denglu.main.beiyong1 == "4")
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    jisuanjieguo = double.Parse(label38.Text.Trim()) * double.Parse(textBox11.Text.Trim());
                                }
                                else
                                {
                                    jisuanjieguo = double.Parse(label38.Text.Trim()) * 1000 * double.Parse(textBox11.Text.Trim());
                                }
                            }
                            else if (Form1denglu.main.beiyong1 == "5")
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    jisuanjieguo = double.Parse(label38.Text.Trim()) / double.Parse(textBox11.Text.Trim());
                                }
                                else
                                {
                                    jisuanjieguo = double.Parse(label38.Text.Trim()) * 1000 / double.Parse(textBox11.Text.Trim());
                                }
                            }

                            // Style "a" formats with one more decimal than fangweishu1 asks for,
                            // then cuts characters off the end. Example: fangweishu1 "1" turns
                            // 3.456 into "3.46" and then "3.4". fangweishu1 "0" turns it into
                            // "3.5" and then "3".
                            if (Form1denglu.main.fangshi == "a")
                            {
                                if (Form1denglu.main.fangweishu1 == "1")
                                {
                                    textBox12.Text = jisuanjieguo.ToString("f2");
                                    try
                                    {
                                        string panduan = textBox12.Text.Trim();
                                        textBox12.Text = panduan.Substring(0, panduan.Length - 1);
                                    }
                                    catch { }
                                }
                                else if (Form1denglu.main.fangweishu1 == "2")
                                {
                                    textBox12.Text = jisuanjieguo.ToString("f3");
                                    try
                                    {
                                        string panduan = textBox12.Text.Trim();
                                        textBox12.Text = panduan.Substring(0, panduan.Length - 1);
                                    }
                                    catch { }
                                }
                                else if (Form1denglu.main.fangweishu1 == "0")
                                {
                                    textBox12.Text = jisuanjieguo.ToString("f1");
                                    try
                                    {
                                        string panduan = textBox12.Text.Trim();
                                        textBox12.Text = panduan.Substring(0, panduan.Length - 2);
                                    }
                                    catch { }
                                }
                            }
                            else if (Form1denglu.main.fangshi == "b")
                            {
                                // Style "b" rounds to the fangweishu2 number of decimals and drops
                                // a trailing ".00". Any other style uses two decimals.
                                if (Form1denglu.main.fangweishu2 == "1")
                                {
                                    textBox12.Text = jisuanjieguo.ToString("f1").Replace(".00", "");
                                }
                                else if (Form1denglu.main.fangweishu2 == "2")
                                {
                                    textBox12.Text = jisuanjieguo.ToString("f2").Replace(".00", "");
                                }
                                else if (Form1denglu.main.fangweishu2 == "0")
                                {
                                    textBox12.Text = jisuanjieguo.ToString("f0").Replace(".00", "");
                                }
                            }
                            else
                            {
                                textBox12.Text = jisuanjieguo.ToString("f2").Replace(".00", "");
                            }
                        }
                        else
                        {
                            textBox12.Text = "0";
                        }
                    }
                }
                else
                {
                    textBox11.Text = "";
                    textBox12.Text = "";
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 二次开发入磅备2
        /// </summary>
        private void tanchubei2()
        {
            try
            {
                // The remark dialog opens only when a plate number is in textBox3. The chosen text
                // comes back through zhuangtai.
                if (textBox3.Text.Trim().Length > 0)
                {
                    string zhuangtai = "";
                    Bei2 add2 = new Bei2("mmmmmmmm");
                    add2.ShowDialog(this, ref zhuangtai);
                    // A gaibian value of "bei2" means the remark list changed while the dialog was
                    // open. It is rebuilt from bei2zu and gaibian is moved to "31bei2", so the
                    // rebuild happens once for each change.
                    if (Form1denglu.main.gaibian == "bei2")
                    {
                        Form1denglu.main.gaibian = "31bei2";
                        try
                        {
                            comboBox6.Items.Clear();
                            // In drop-down mode a blank entry is placed first so that no remark
                            // can be chosen.
                            if (Form1denglu.main.bei2xiala == "1")
                            {
                                comboBox6.Items.Remove("        ");
                                comboBox6.Items.Add("        ");
                            }
                            // The loop stops at Length - 1, so the last element of bei2zu is not
                            // added.
                            for (int i = 0; i < Form1denglu.main.bei2zu.Length - 1; i++)
                            {
                                comboBox6.Items.Add(Form1denglu.main.bei2zu[i].Trim());
                            }
                        }
                        catch { }
                    }
                    // In drop-down mode the returned text is removed and added again, so it is
                    // listed once, at the end, and then selected. Otherwise it is simply typed
                    // into the box.
                    if (zhuangtai.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei2xiala == "1")
                        {
                            comboBox6.Items.Remove(zhuangtai);
                            comboBox6.Items.Add(zhuangtai);
                            comboBox6.SelectedIndex = comboBox6.Items.IndexOf(zhuangtai);
                        }
                        else
                        {
                            comboBox6.Text = zhuangtai;
                        }
                    }

                    comboBox6.ImeMode = ImeMode.Hangul;
                    comboBox6.SelectionStart = comboBox6.Text.Length;
                    button4.Focus();
                }
                // Focus goes to button4 when it is enabled, else to button5. This happens even
                // when no plate was entered.
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
            catch { }
        }
        /// <summary>
        /// 二次开发入磅备3
        /// </summary>
        private void tanchubei3()
        {
            try
            {
                if (textBox3.Text.Trim().Length > 0)
                {
                    string zhuangtai = "";
                    bei3 add3 = new bei3("mmmmmmmm");
                    add3.ShowDialog(this, ref zhuangtai);
                    // Same refresh as tanchubei2, for comboBox7 and bei3zu. Here gaibian is reset
                    // to "31bei3" even when the rebuild throws.
                    if (Form1denglu.main.gaibian == "bei3")
                    {
                        try
                        {
                            comboBox7.Items.Clear();
                            if (Form1denglu.main.bei3xiala == "1")
                            {
                                comboBox7.Items.Remove("        ");
                                comboBox7.Items.Add("        ");
                            }
                            for (int i = 0; i < Form1denglu.main.bei3zu.Length - 1; i++)
                            {
                                comboBox7.Items.Add(Form1denglu.main.bei3zu[i].Trim());
                            }
                        }
                        catch
                        {
                            Form1denglu.main.gaibian = "31bei3";
                        }
                        Form1denglu.main.gaibian = "31bei3";
                    }
                    if (zhuangtai.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei3xiala == "1")
                        {
                            comboBox7.Items.Remove(zhuangtai);
                            comboBox7.Items.Add(zhuangtai);
                            comboBox7.SelectedIndex = comboBox7.Items.IndexOf(zhuangtai);
                        }
                        else
                        {
                            comboBox7.Text = zhuangtai;
                        }
                    }

                    comboBox7.ImeMode = ImeMode.Hangul;
                    comboBox7.SelectionStart = comboBox7.Text.Length;
                    button4.Focus();
                }
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
            catch { }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // cishusiji is reset to 0 before each lookup dialog, as it is in button2_Click and
                // button3_Click.
                cishusiji = 0;
                string liushuihao = "";
                maozhongji = new maozhongjilu(maopi, -qichushijian, bangdangeshis, "qiye");
                // The gross-weight record dialog returns a serial number. The plate is then read
                // from that chengzhong record.
                maozhongji.ShowDialog(this, ref liushuihao);
                if (liushuihao.Length > 0)
                {
                    try
                    {
                        string sql = "select chehao from chengzhong where liushuihao= '" + sqlzhuanyi(liushuihao) + "'";
                        string chehao = "";
                        chehao = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql).ToString();
                        // When qiyongshengfenzimu is "1", the first character of the plate goes to
                        // chehaoBox and the rest to textBox3.
                        if (Form1denglu.main.qiyongshengfenzimu == "1")
                        {
                            chehaoBox.Text = chehao.Substring(0, 1);
                            textBox3.Text = chehao.Substring(1);
                        }
                        else
                        {
                            textBox3.Text = chehao;
                        }
                    }
                    catch { }
                }
                // shuruchehao runs even when the dialog returned nothing, so the form reloads for
                // whatever plate is already entered.
                shuruchehao();
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
            catch
            {
            }
        }
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                cishusiji = 0;
                string liushuihao = "";
                pizhongji = new pizhongjilu(maopi, -qichushijian, bangdangeshis, "qiye");
                // The tare-record dialog's return value is used directly as the plate, with no
                // database lookup.
                pizhongji.ShowDialog(this, ref liushuihao);
                if (liushuihao.Length > 0)
                {
                    if (Form1denglu.main.qiyongshengfenzimu == "1")
                    {
                        chehaoBox.Text = liushuihao.Substring(0, 1);
                        // When the returned prefix differs from the current one, dangqianshengfen
                        // is updated and tianpizh is called. pibaocun is true during that call and
                        // is reset to false afterwards.
                        if (Form1denglu.main.dangqianshengfen != chehaoBox.Text)
                        {
                            Form1denglu.main.dangqianshengfen = chehaoBox.Text;
                            Form1denglu.main.pibaocun = true;
                            Form1denglu.main.tianpizh(chehaoBox.Text);
                            Form1denglu.main.pibaocun = false;
                        }
                        textBox3.Text = liushuihao.Substring(1);
                    }
                    else
                    {
                        textBox3.Text = liushuihao;
                    }
                    shuruchehao();
                    // When the returned text contains the given literal, textBox5 is set to "8".
                    if (liushuihao.Contains("鄂内转"))
                    {
                        textBox5.Text = "8";
                    }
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
            catch
            {
            }
        }
        /// <summary>
        /// 补充拍摄
        /// </summary>
        private void buchongpaishe()
        {
            try
            {
                // Runs only when video is enabled and label44 does not already show the current
                // serial.
                if (Form1denglu.main.shipin == "1" && label44.Text != liushuihaol.Text)
                {
                    string chehao = chehaoBox.Text.Trim() + textBox3.Text.Trim();
                    // On a gross weighing the "mao" capture normally takes textBox8. When
                    // zhuanhuanguo is set, the plate gets the given suffix and textBox1 is passed
                    // instead. A tare weighing mirrors this with "pi".
                    if (maopi == "mz")
                    {
                        if (!zhuanhuanguo)
                        {
                            Form1denglu.main.zhuatupian("mao", liushuihaol.Text.Trim(), chehao, textBox8.Text, liushuihaol.Text.Trim());
                            Form1denglu.main.maopibangfei = "mao";
                        }
                        else
                        {
                            Form1denglu.main.zhuatupian("mao", liushuihaol.Text.Trim(), chehao + "颠倒置换", textBox1.Text, liushuihaol.Text.Trim());
                            Form1denglu.main.maopibangfei = "mao";
                        }
                    }
                    else
                    {
                        if (!zhuanhuanguo)
                        {
                            Form1denglu.main.zhuatupian("pi", liushuihaol.Text.Trim(), chehao, textBox1.Text, liushuihaol.Text.Trim());
                            Form1denglu.main.maopibangfei = "pi";
                        }
                        else
                        {
                            Form1denglu.main.zhuatupian("pi", liushuihaol.Text.Trim(), chehao + "颠倒置换", textBox8.Text, liushuihaol.Text.Trim());
                            Form1denglu.main.maopibangfei = "pi";
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 打印运单
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                cishusiji = 0;
                // && binds tighter than ||. The test dialog opens when qiyongxiaoshou is "1" on a
                // gross weighing, or when it is "11" on any weighing.
                if (Form1denglu.main.qiyongxiaoshou == "1" && maopi == "mz" || Form1denglu.main.qiyongxiaoshou == "11")
                {
                    string liushuihaoc = "";
                    Huayan HuayanForm = new Huayan("未过磅");
                    HuayanForm.ShowDialog(this, ref liushuihaoc);
                    if (liushuihaoc.Length > 0)
                    {
                        try
                        {
                            if (Form1denglu.main.qiyongshengfenzimu == "1")
                            {
                                chehaoBox.Text = liushuihaoc.Substring(0, 1);
                                textBox3.Text = liushuihaoc.Substring(1);
                            }
                            else
                            {
                                textBox3.Text = liushuihaoc;
                            }
                        }
                        catch { }
                        shuruchehao();
                    }
                }
                else
                {
                    // The waybill is printed directly only when the net weight in label23 is above
                    // zero. Otherwise a message names the configured net-weight label.
                    if (Form1denglu.main.qiyongpaiche == "1" && Form1denglu.main.dayintishi == "0")
                    {
                        try
                        {
                            if ((label23.Text.Trim().Length > 0) && (double.Parse(label23.Text.Trim()) > 0))
                            {
                                yulan3.dayin(liushuihaol.Text.Trim());
                            }
                            else
                            {
                                MessageBox.Show("还没有 " + Form1denglu.main.jingzhongname + " 不能打印！");
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        // qiyonglingdan picks which net-weight or charging dialog opens: "0", "1",
                        // or any other value.
                        if (Form1denglu.main.qiyonglingdan == "0")
                        {
                            jingz = new Jingzhong("qiye");
                            jingz.ShowDialog();
                        }
                        else if (Form1denglu.main.qiyonglingdan == "1")
                        {
                            Lingdanguobang lingdanguobang = new Lingdanguobang();
                            lingdanguobang.ShowDialog();
                        }
                        else
                        {
                            lingdanshoufei2 lingdanshoufei2 = new lingdanshoufei2("guobang");
                            lingdanshoufei2.ShowDialog();
                        }
                    }
                }
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
            catch { }
        }

        /// <summary>
        /// 计算实重
        /// </summary>
        private void textBox5_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A lone "-" is left alone so that a negative value can be typed. Any other text
                // that does not parse as a float is cleared.
                if (textBox5.Text != "-")
                {
                    float checkFloat = new float();
                    if (!float.TryParse(textBox5.Text, out checkFloat) || textBox5.Text.Trim().Length > 1 && this.Text[0] == '.')
                    {
                        textBox5.Text = "";
                    }
                }
                // When the net weight is positive and textBox5 holds a positive number, shizhong
                // recomputes. When textBox5 is empty, textBox2 decides instead. If neither
                // applies, the actual weight equals the net weight and the deduction is "0". A
                // textBox5 value of zero or less leaves the fields as they were.
                if ((label23.Text.Trim().Length > 0) && (double.Parse(label23.Text.Trim()) > 0))
                {
                    if (textBox5.Text.Trim().Length > 0)
                    {
                        if (double.Parse(textBox5.Text.Trim()) > 0)
                        {
                            shizhong(double.Parse(label23.Text));
                        }
                    }
                    else if (textBox2.Text.Trim().Length > 0)
                    {
                        if (double.Parse(textBox2.Text.Trim()) > 0)
                        {
                            shizhong(double.Parse(label23.Text));
                        }
                        else
                        {
                            label38.Text = label23.Text;
                            shijikouliang = "0";
                        }
                    }
                    else
                    {
                        label38.Text = label23.Text;
                        shijikouliang = "0";
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 定价
        /// </summary>
        private void textBox4_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (textBox4.Text.Length > 0)
                {
                    // shoufeipanduan runs before the price is copied into textBox9 and before the
                    // zero-price handling.
                    shoufeipanduan();
                    if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "1")
                    {
                        textBox9.Text = textBox4.Text;
                    }
                    try
                    {
                        // A zero price clears textBox9 and label40, unless car-type mode is on and
                        // a serial is already shown. It also sets the fixed caption text.
                        if ((double.Parse(textBox4.Text.Trim())) == 0 && (Form1denglu.main.qiyongdanjia == "1"))
                        {
                            if (!(Form1denglu.main.qiyongchexing == "1" && liushuihaol.Text.Trim().Length > 0))
                            {
                                textBox9.Text = "0";
                                label40.Text = "0";
                            }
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
                    catch
                    {
                        textBox9.Text = "0";
                        label40.Text = "0";
                        if (maopi == "mz" || maopi == "mao")
                        {
                            this.Text = "毛重";
                        }
                        else
                        {
                            this.Text = "皮重";
                        }
                    }

                    // sunhao runs after the amount fields have been settled.
                    sunhao();
                }
                else
                {
                    // With pricing on, an empty price zeroes the amount fields and sets the
                    // caption from the configured gross or tare name.
                    if (Form1denglu.main.qiyongdanjia == "1")
                    {
                        textBox9.Text = "0";
                        label40.Text = "0";
                        textBox51.Text = "0";
                        label39.Text = "0";
                        if (maopi == "mz" || maopi == "mao")
                        {
                            this.Text = Form1denglu.main.maozhongname;
                        }
                        else
                        {
                            this.Text = Form1denglu.main.pizhongname;
                        }
                    }
                }
            }
            catch { }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recalculates only when the net weight is positive and textBox5 is filled. This
            // handler has no try, so a net weight that cannot be parsed raises here. tihuanguo
            // being set skips queding.
            if ((label23.Text.Trim().Length > 0) && (textBox5.Text.Trim().Length > 0))
            {
                if ((double.Parse(label23.Text.Trim())) > 0)
                {
                    if (!tihuanguo)
                    {
                        queding();
                    }
                    button4.Focus();
                }
            }
        }


        /// <summary>
        /// 计算含水率等
        /// </summary>
        private void textBox5_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs only while button5 is enabled. A net weight that is not positive zeroes every
            // derived field instead of recalculating.
            if ((label23.Text.Trim().Length > 0) && (button5.Enabled == true))
            {
                shoufeipanduan();
                if ((label23.Text.Trim().Length > 0) && (double.Parse(label23.Text.Trim()) > 0))
                {
                    if (!tihuanguo)
                    {
                        queding();
                    }
                    // Focus goes back to textBox5 with the caret at the end, so typing continues
                    // where it left off.
                    textBox5.Focus();
                    textBox5.ImeMode = ImeMode.Hangul;
                    textBox5.SelectionStart = textBox5.Text.Length;
                }
                else
                {
                    label38.Text = "0";
                    textBox9.Text = "0";
                    textBox12.Text = "0";
                    textBox7.Text = "0";
                    textBox39.Text = "0";
                    textBox48.Text = "0";
                    textBox51.Text = "0";
                }
            }
        }

        private void maopizhong_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Calls kognzhongse on the main form when this form closes.
            Form1denglu.main.kognzhongse();
        }

        private void maopizhong_Activated(object sender, EventArgs e)
        {
            comboBox1.ImeMode = ImeMode.Hangul;
            chehaoBox.ImeMode = ImeMode.Hangul;
            comboBox2.ImeMode = ImeMode.Hangul;
            comboBox3.ImeMode = ImeMode.Hangul;
            textBox3.ImeMode = ImeMode.Hangul;
            textBox4.ImeMode = ImeMode.Hangul;
            textBox5.ImeMode = ImeMode.Hangul;
            comboBox5.ImeMode = ImeMode.Hangul;
            comboBox6.ImeMode = ImeMode.Hangul;
            comboBox4.ImeMode = ImeMode.Hangul;
            textBox9.ImeMode = ImeMode.Hangul;
            textBox10.ImeMode = ImeMode.Hangul;
            textBox11.ImeMode = ImeMode.Hangul;
            textBox12.ImeMode = ImeMode.Hangul;
            textBox1.ImeMode = ImeMode.Hangul;
            textBox6.ImeMode = ImeMode.Hangul;
            textBox7.ImeMode = ImeMode.Hangul;

            try
            {
                // The screen size is checked each time the form is activated. If it differs from
                // Form2main.kuan and gao, both running flags are cleared and the application
                // exits.
                Rectangle rect = SystemInformation.VirtualScreen;
                int kuan = rect.Width; int gao = rect.Height;
                if ((kuan != Form2main.kuan) || (gao != Form2main.gao))
                {
                    Form1denglu.main.bRunning = false;
                    Form1denglu.main.bRunning2 = false;
                    Application.Exit();
                }
            }
            catch { }
        }

        /// <summary>
        /// 折扣、扣杂
        /// </summary>
        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Uses sender, so this handler can serve any TextBox it is attached to. Text that
                // does not parse as a float is cleared.
                TextBox thissss = (TextBox)sender;
                float checkFloat = new float();

                if (!float.TryParse(thissss.Text, out checkFloat) || thissss.Text.Trim().Length > 1 && this.Text[0] == '.')
                {
                    thissss.Text = "";
                }

                // With price "0", car-type and charging off, and pricing on, the amounts are
                // cleared as long as textBox43 is empty or "0". textBox43 is set to "0" when
                // bei4jin and qiyongkouhuokuan are both not "0".
                if (textBox4.Text == "0" && Form1denglu.main.qiyongchexing == "0" && Form1denglu.main.kaiqishoufei == "0" && Form1denglu.main.qiyongdanjia == "1")
                {
                    if (textBox43.Text.Trim().Length == 0 || textBox43.Text.Trim() == "0")
                    {
                        textBox9.Text = "0";
                        dingxingjine = 0;
                        label39.Text = "0";
                        textBox51.Text = "0";
                        if (Form1denglu.main.bei4jin != "0" && Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            textBox43.Text = "0";
                        }
                    }
                }
                // jiesuanyunfei runs first. An empty textBox39 then defaults to "0" so that
                // yunfeizhekou gets a number.
                jiesuanyunfei();
                if (textBox39.Text.Length == 0)
                {
                    textBox39.Text = "0";
                }
                yunfeizhekou(double.Parse(textBox39.Text));
            }
            catch { }
        }
        /// <summary>
        /// 字体颜色
        /// </summary>
        private void 字体颜色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Pure white is rejected, and the form closes without saving.
                    if (colorDialog1.Color.R == 255 && colorDialog1.Color.G == 255 && colorDialog1.Color.B == 255)
                    {
                        MessageBox.Show("不允许用白色字体！");

                        this.Close();
                        return;
                    }
                    Form1denglu.main.ziR = colorDialog1.Color.R;
                    Form1denglu.main.ziG = colorDialog1.Color.G;
                    Form1denglu.main.ziB = colorDialog1.Color.B;
                    shezhiyanse();
                    // The UPDATE has no WHERE clause, so every row of the Color table gets the
                    // chosen colour. shezhiyanse has already applied it to the form.
                    string sqlcom = "UPDATE Color set ziR='" + Form1denglu.main.ziR.ToString() + "' ,ziG='" + Form1denglu.main.ziG.ToString() + "',ziB='" + Form1denglu.main.ziB.ToString() + "'";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlcom);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置颜色
        /// </summary>
        private void shezhiyanse()
        {
            try
            {
                // Applies the saved RGB to the input controls and sets a fixed background colour
                // on the display boxes.
                Color colorr = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                chehaoBox.ForeColor = colorr;
                textBox3.ForeColor = colorr;
                comboBox2.ForeColor = colorr;
                comboBox3.ForeColor = colorr;
                comboBox4.ForeColor = colorr;
                textBox4.ForeColor = colorr;
                comboBox5.ForeColor = colorr;
                textBox2.ForeColor = colorr;
                textBox5.ForeColor = colorr;
                comboBox6.ForeColor = colorr;
                comboBox7.ForeColor = colorr;
                comboBox8.ForeColor = colorr;
                comboBox9.ForeColor = colorr;
                textBox43.ForeColor = colorr;
                textBox48.ForeColor = colorr;
                textBox41.ForeColor = colorr;
                textBox53.ForeColor = colorr;
                textBox37.ForeColor = colorr;
                textBox39.ForeColor = colorr;
                textBox11.ForeColor = colorr;
                textBox12.ForeColor = colorr;
                comboBox1.ForeColor = colorr;
                textBox9.ForeColor = colorr;
                textBox10.ForeColor = colorr;
                textBox1.ForeColor = colorr;
                textBox6.ForeColor = colorr;
                textBox7.ForeColor = colorr;
                textBox8.ForeColor = colorr;
                textBox9.ForeColor = colorr;
                textBox51.ForeColor = colorr;
                comboBox11.ForeColor = colorr;
                comboBox12.ForeColor = colorr;
                textBox46.ForeColor = colorr;
                textBox24.BackColor = Color.FromArgb(249, 255, 230);
                textBox18.BackColor = Color.FromArgb(249, 255, 230);
                textBox17.BackColor = Color.FromArgb(249, 255, 230);
                textBox19.BackColor = Color.FromArgb(249, 255, 230);
                textBox20.BackColor = Color.FromArgb(249, 255, 230);
                textBox21.BackColor = Color.FromArgb(249, 255, 230);
                textBox31.BackColor = Color.FromArgb(249, 255, 230);
                textBox32.BackColor = Color.FromArgb(249, 255, 230);
                textBox33.BackColor = Color.FromArgb(249, 255, 230);
                textBox25.BackColor = Color.FromArgb(249, 255, 230);
                panel4.BackColor = Color.FromArgb(249, 255, 230);
                textBox13.BackColor = Color.FromArgb(249, 255, 230);
                textBox14.BackColor = Color.FromArgb(249, 255, 230);
                textBox15.BackColor = Color.FromArgb(249, 255, 230);
                textBox27.BackColor = Color.FromArgb(249, 255, 230);
                textBox16.BackColor = Color.FromArgb(249, 255, 230);
                textBox22.BackColor = Color.FromArgb(249, 255, 230);
                textBox23.BackColor = Color.FromArgb(249, 255, 230);
                textBox28.BackColor = Color.FromArgb(249, 255, 230);
                textBox29.BackColor = Color.FromArgb(249, 255, 230);
                textBox30.BackColor = Color.FromArgb(249, 255, 230);
                textBox36.BackColor = Color.FromArgb(249, 255, 230);
                textBox38.BackColor = Color.FromArgb(249, 255, 230);
                textBox40.BackColor = Color.FromArgb(249, 255, 230);
                textBox42.BackColor = Color.FromArgb(249, 255, 230);
                textBox50.BackColor = Color.FromArgb(249, 255, 230);
                textBox45.BackColor = Color.FromArgb(249, 255, 230);
            }
            catch
            {
                // If building or applying the colour throws, a fixed blue is applied to a smaller
                // set of controls instead.
                Color colorr = Color.FromArgb(11, 96, 210);
                textBox8.ForeColor = colorr;
                chehaoBox.ForeColor = colorr;
                textBox3.ForeColor = colorr;
                comboBox2.ForeColor = colorr;
                comboBox3.ForeColor = colorr;
                comboBox4.ForeColor = colorr;
                textBox4.ForeColor = colorr;
                comboBox5.ForeColor = colorr;
                textBox11.ForeColor = colorr;
                textBox12.ForeColor = colorr;
                textBox5.ForeColor = colorr;
                comboBox6.ForeColor = colorr;
                textBox2.ForeColor = colorr;
                comboBox1.ForeColor = colorr;
                textBox6.ForeColor = colorr;
                textBox7.ForeColor = colorr;
                textBox10.ForeColor = colorr;
                textBox9.ForeColor = colorr;
                comboBox7.ForeColor = colorr;
                comboBox8.ForeColor = colorr;
                comboBox9.ForeColor = colorr;
            }
        }
    }
}
