/*
 * Event handlers of the weighing form. button24 saves a tare weighing against a vehicle's recent
 * gross weight: it looks up the vehicle's newest matching chengzhong record, checks the required
 * fields, and inserts a finished row with its weights, times and exception marks. It then copies
 * the captured photos into the archive folder and resets the form. The other handlers filter key
 * input in numeric boxes and clear a lone "0" when a box is clicked while weighing is under way.
 * They also recompute totals and fees when freight, deduction or packaging values change, and fill
 * in the vehicle number from a seven-character serial. Queries are built by string concatenation,
 * with most text values passed through sqlzhuanyi.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace JALBELIO
{
    public partial class Ellanor : ImeForm
    {
        /// <summary>
        /// Saves the current tare against a gross weight already recorded for the same vehicle. The
        /// vehicle number is the province box followed by the number box. Only a found record lets
        /// the save go ahead.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            string sqlText = "";
            // rifou becomes "1" once the lookup returns a row and gates the whole save below.
            string rifou = "0";
            // Rows whose guige is '运输费' are excluded, so only weighing records supply the gross
            // weight.
            sqlText = "select top 1 maozhong,maozhongshijian,maozhongsibang from chengzhong where chehao='" + sqlzhuanyi(chehaoBox.Text.Trim() +
                textBox3.Text.Trim()) + "' and guige <> '运输费' ";
            // With the Jet OLE DB provider the date filter is a text match on today's date in
            // yy-MM-dd form. With any other provider it is a range from 00:00:00 thirty days ago
            // to 23:59:59 today.
            if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
            {
                sqlText = sqlText + " and riqi like '%" + DateTime.Now.ToString("yy-MM-dd") + "%' ";
            }
            else
            {
                sqlText = sqlText + " and riqi between '" + DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd") + " 00:00:00' and '" + DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59'";
            }
            // Newest first, so that top 1 picks the latest record in the window.
            sqlText += "  order by riqi desc";
            double max1 = 0;
            try
            {
                System.Data.DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlText);
                // Because of top 1 the loop runs at most once.
                foreach (DataRow dr in dt.Rows)
                {
                    rifou = "1";
                    // Stored weights are in kg. In ton mode they are divided by 1000 for display,
                    // so a stored 15000 shows as 15.
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        max1 = Convert.ToDouble(dr[0].ToString());
                    }
                    else
                    {
                        max1 = Convert.ToDouble(dr[0].ToString()) / 1000;
                    }
                    maozhongshijianl.Text = dr[1].ToString();
                    maozhongsibangl.Text = dr[2].ToString();
                    label21.Text = max1.ToString();
                }
                if (rifou == "1")
                {
                    cishusiji = 0;
                    rutongqueding();
                    try
                    {
                        double max = 0;
                        // The warning applies only when bei6jin is "11", a positive tare is
                        // entered, the form is in tare mode, label27 shows the previous-tare
                        // caption and label29 holds a number once the unit text is stripped. A
                        // parse failure falls into the empty catch, and the save continues without
                        // the warning.
                        if (Form1denglu.main.bei6jin == "11" && double.Parse(textBox1.Text) > 0 && maopi == "pz" &&
                            label27.Text == "上次" + Form1denglu.main.pizhongname + ":" && label29.Text.Replace(Form1denglu.main.kgdun, "").Trim().Length > 0)
                        {
                            max = double.Parse(label29.Text.Replace(Form1denglu.main.kgdun, "").Trim());
                            double zhiejianxiao = max - double.Parse(textBox1.Text);
                            // The difference is the previous tare in label29 minus the current
                            // tare. For example, 1250 − 1000 = 250 exceeds 100, so the dialog gets
                            // 250 and 250 × 0.06 = 15.
                            if (zhiejianxiao > 100)
                            {
                                double zhejianfei = zhiejianxiao * 0.06;
                                A1112211tishi tishi = new A1112211tishi(zhiejianxiao, zhejianfei);
                                tishi.ShowDialog();
                            }
                        }
                    }
                    catch
                    {

                    }
                    button5.BackColor = Color.Transparent;
                    button5.Enabled = false;
                    textBox4.Text = "0";
                    this.Text = "皮重";
                    // The required-field checks run only when label23 has text. The first missing
                    // field shows a message and the save stops there. The order is pinming,
                    // danwei, guige, then bei1 to bei4, and guige and the bei fields count only
                    // when they are both enabled and marked required.
                    if (label23.Text.Length > 0 && comboBox2.Text.Trim().Length == 0
                        && Form1denglu.main.pinmingbixu.Equals("1"))
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.pinmingname + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    else if (label23.Text.Length > 0 && comboBox3.Text.Trim().Length == 0
                                    && Form1denglu.main.danweibixu == "1")
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.danweiname + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (label23.Text.Length > 0 && Form1denglu.main.qiyongguige == "1" && comboBox4.Text.Trim().Length == 0
                        && Form1denglu.main.guigebixu == "1")
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.guigename + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (label23.Text.Length > 0 && Form1denglu.main.qiyongbei1 == "1" && comboBox5.Text.Trim().Length == 0
                        && Form1denglu.main.bei1bixu == "1")
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.bei1name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (label23.Text.Length > 0 && Form1denglu.main.qiyongbei2 == "1" && comboBox6.Text.Trim().Length == 0
                        && Form1denglu.main.bei2bixu == "1")
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.bei2name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (label23.Text.Length > 0 && Form1denglu.main.qiyongbei3 == "1" && comboBox7.Text.Trim().Length == 0
                        && Form1denglu.main.bei3bixu == "1")
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.bei3name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (label23.Text.Length > 0 && Form1denglu.main.qiyongbei4 == "1" && comboBox8.Text.Trim().Length == 0
                        && Form1denglu.main.bei4bixu == "1")
                    {
                        MessageBox.Show("请填写" + Form1denglu.main.bei4name + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // chanshengliushuihao runs here and again just before the values are
                        // appended, so the inserted liushuihao is whatever liushuihaol holds after
                        // the second call.
                        chanshengliushuihao();
                        button5.BackColor = Color.Transparent;
                        button5.Enabled = false;
                        textBox4.Text = "0";
                        this.Text = "皮重";
                        string str1 = chehaoBox.Text.Trim() + textBox3.Text.Trim();
                        // pzyichang and ycxinxi go into the pizhongyichang and yichangxinxi
                        // columns, marking the row as a reweigh against a historical tare.
                        pzyichang = "1";
                        ycxinxi = "复磅历史皮重";
                        string biezhu = "";
                        // kahao gets "_" when no card number is shown.
                        if (lab_kahao.Text.Trim().Length == 0)
                        {
                            biezhu = "_";
                        }
                        else
                        {
                            biezhu = lab_kahao.Text.Trim();
                        }
                        // The values appended below must follow this column list exactly. The
                        // value jiesuantype goes into wancheng, and getzhibanliushui() goes into
                        // fahuoyuan.
                        string strNonQuery = "INSERT INTO chengzhong"
                                    + "(bianhao,bei4,bei5,kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei3,jiesuan,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,feiyong,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                        chanshengliushuihao();
                        string jiesuantype = "9";
                        strNonQuery = strNonQuery + "values('" + sqlzhuanyi(textBox47.Text.Trim()) + "','" + sqlzhuanyi(comboBox8.Text.Trim()) + "','" + sqlzhuanyi(comboBox9.Text.Trim()) +
                            "','" + sqlzhuanyi(biezhu) + "','" + sqlzhuanyi(tiaomacode) + "','0','0','" + Form1denglu.main.shijianqidian + "','" + tebieshu1 + "','" + tebieshu2 +
                            "','" + sqlzhuanyi(chazhangliushui.Text.Trim()) + "','" + System.DateTime.Now.ToString("yyyy-MM-dd") +
                            "','" + sqlzhuanyi(yucunliushui) + "','" + sqlzhuanyi(jinxiaoneil.Text.Trim()) + "','" +
                            sqlzhuanyi(xianjinleixing) + "','" + sqlzhuanyi(comboBox7.Text) + "','_',";
                        // In kg mode the gross (textBox8), tare (textBox1) and net (label23)
                        // weights are stored as typed. In ton mode they are multiplied by 1000, so
                        // 15.2 is stored as 15200. maozhongshijian gets the current time and riqi
                        // the current time plus 2 seconds. Daxie.daxie always receives label23
                        // unscaled.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            strNonQuery = strNonQuery + "'0','0','0','" + liushuihaol.Text.Trim() + "','" + sqlzhuanyi(str1.Trim()) + "','" +
                               sqlzhuanyi(comboBox2.Text.Trim()) + "','" + sqlzhuanyi(comboBox3.Text.Trim()) + "','" + double.Parse(textBox8.Text) + "','" +
                           double.Parse(textBox1.Text) + "','" + double.Parse(label23.Text.ToString()) + "','" +
                               sqlzhuanyi(maozhongsibangl.Text) + "','" + sqlzhuanyi(pizhongsibangl.Text) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + sqlzhuanyi(pizhongshijianl.Text.Trim()) + "','" + System.DateTime.Now.AddSeconds(2).ToString("yyyy-MM-dd HH:mm:ss") + "','" + Daxie.daxie(Convert.ToDouble(label23.Text)) + "','"
                           + sqlzhuanyi(textBox11.Text.Trim()) + "','" + sqlzhuanyi(textBox12.Text.Trim()) + "','0','0','" + sqlzhuanyi(comboBox1.Text.Trim()) + "','0','" + double.Parse(label23.Text.ToString()) + "','" + jiesuantype +
                               "','0','" + sqlzhuanyi(comboBox5.Text) + "','0','" + sqlzhuanyi(comboBox6.Text) + "','" +
                               sqlzhuanyi(comboBox4.Text.Trim()) + "','零','" + sqlzhuanyi(textBox3.Text.Trim()) + "','" + Form1denglu.main.getzhibanliushui() + "'";
                        }
                        else
                        {
                            strNonQuery = strNonQuery + "'0','0','0','" + liushuihaol.Text.Trim() + "','" + sqlzhuanyi(str1.Trim()) + "','" +
                               sqlzhuanyi(comboBox2.Text.Trim()) + "','" + sqlzhuanyi(comboBox3.Text.Trim()) + "','" + double.Parse(textBox8.Text) * 1000 + "','" +
                           double.Parse(textBox1.Text) * 1000 + "','" + double.Parse(label23.Text.ToString()) * 1000 + "','" +
                               sqlzhuanyi(maozhongsibangl.Text) + "','" + sqlzhuanyi(pizhongsibangl.Text) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + sqlzhuanyi(pizhongshijianl.Text.Trim()) + "','" + System.DateTime.Now.AddSeconds(2).ToString("yyyy-MM-dd HH:mm:ss") + "','" + Daxie.daxie(Convert.ToDouble(label23.Text)) + "','"
                           + sqlzhuanyi(textBox11.Text.Trim()) + "','" + sqlzhuanyi(textBox12.Text.Trim()) + "','0','0','" + sqlzhuanyi(comboBox1.Text.Trim()) + "','0','" + double.Parse(label23.Text.ToString()) * 1000 + "','" + jiesuantype +
                               "','0','" + sqlzhuanyi(comboBox5.Text) + "','0','" + sqlzhuanyi(comboBox6.Text) + "','" +
                               sqlzhuanyi(comboBox4.Text.Trim()) + "','零','" + sqlzhuanyi(textBox3.Text.Trim()) + "','" + Form1denglu.main.getzhibanliushui() + "'";
                        }
                        // The remaining columns are feiyong "0", the custom serial, and diqu,
                        // quhao and gongsi from the main form, followed by the two exception
                        // marks.
                        strNonQuery = strNonQuery + ",'0','" + sqlzhuanyi(zidingliushui.Text) + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi +
                         "','" + pzyichang + "','" + ycxinxi + "')";

                        // If the insert throws, the outer catch shows the error and none of the
                        // reset steps below run.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, strNonQuery);
                        buchongpaishe();
                        // Photo archiving runs only when video capture is on ("1").
                        if (Form1denglu.main.shipin == "1")
                        {
                            try
                            {
                                // Both folders are named after the first kongge(...) characters of
                                // the serial: linshi holds the fresh captures and zhuapai is the
                                // archive.
                                string rukufile1 = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                string rukufile = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                try
                                {
                                    // Each copy overwrites its target and has its own catch, so a
                                    // missing pi1 does not stop pi2 to pi4 from being copied.
                                    File.Copy(rukufile1 + "\\" + liushuihaol.Text + "pi1.JPG", rukufile + "\\" + liushuihaol.Text + "pi1.JPG", true);

                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(rukufile1 + "\\" + liushuihaol.Text + "pi2.JPG", rukufile + "\\" + liushuihaol.Text + "pi2.JPG", true);

                                }
                                catch
                                {
                                }
                                // pi3 and pi4 exist only when more than two camera channels
                                // (lushu) are configured.
                                if (int.Parse(Form1denglu.main.lushu) > 2)
                                {
                                    try
                                    {
                                        File.Copy(rukufile1 + "\\" + liushuihaol.Text + "pi3.JPG", rukufile + "\\" + liushuihaol.Text + "pi3.JPG", true);

                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Copy(rukufile1 + "\\" + liushuihaol.Text + "pi4.JPG", rukufile + "\\" + liushuihaol.Text + "pi4.JPG", true);

                                    }
                                    catch
                                    {
                                    }
                                }
                                // Photos are also stored in the database only when maopiriqi is
                                // "11" and bei6jin is not "11".
                                if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")
                                {
                                    Form1denglu.main.imgToDB(liushuihaol.Text, rukufile, "pi", "insert");
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                        xianglingLED("请下磅 ");
                        Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\请下磅.wav");
                        MessageBox.Show("历史皮重 保存成功!");
                        textBox3.Text = "";
                        button24.Visible = false;
                        // The vehicle number is cleared and button24 hidden before qingchu resets
                        // the rest of the form.
                        qingchu();
                    }
                }
                else
                {
                    // Reached when the lookup finds no record for the vehicle within the date
                    // window.
                    MessageBox.Show("不存在当日预收款!无法存皮!");
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// A lone "0" is cleared when the box is clicked, so that typing replaces it. This happens
        /// only while button4 or button5 is enabled. The IME mode is set on every click.
        /// </summary>
        private void textBox43_MouseClick(object sender, MouseEventArgs e)
        {

            try
            {
                if (textBox43.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox43.Text = "";
                    }
                }
                textBox43.ImeMode = ImeMode.Hangul;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Fills textBox43 with 2% of the net weight in kg. In kg mode 1500 × 0.02 gives "30.0". In
        /// ton mode 1.5 × 0.02 × 1000 gives the same "30.0".
        /// </summary>
        private void button26_Click(object sender, EventArgs e)
        {
            if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text) > 0)
            {
                if (Form1denglu.main.kgdun == "kg")
                {
                    double jiesuan = double.Parse(label23.Text) * 0.02;
                    textBox43.Text = jiesuan.ToString("f1");
                }
                else
                {
                    double jiesuan = double.Parse(label23.Text) * 0.02 * 1000;
                    textBox43.Text = jiesuan.ToString("f1");
                }
                try
                {
                    // An empty textBox9 is set to "0" before shoufeipanduan runs, and errors from
                    // that call are ignored.
                    if (textBox9.Text.Length == 0)
                    {
                        textBox9.Text = "0";
                    }
                    try
                    {
                        shoufeipanduan();
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Accepts digits 0–9, '.' (46) and backspace (8). Space (32) and every other key are
        /// swallowed.
        /// </summary>
        private void textBox46_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 32)
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = (e.KeyChar < 48 || e.KeyChar > 57);
                }
                // This check runs after the digit test, so '.' and backspace are re-allowed even
                // though they fall outside 48–57.
                if (e.KeyChar == 46 || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
            }
            catch
            {
            }
        }
        private void textBox46_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the active weighing button, button4 if it is enabled and
            // otherwise button5.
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
        private void textBox46_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox46.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox46.Text = "";
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Only when erliannei is "11" does textBox46 show textBox9 plus a positive textBox39,
        /// formatted with two decimals: 120 + 35.5 gives "155.50". An empty or zero freight copies
        /// textBox9 unchanged. Parse errors leave textBox46 as it was.
        /// </summary>
        private void jisuanhejijine()
        {
            try
            {
                if (Form1denglu.main.erliannei == "11")
                {
                    if (textBox39.Text.Trim().Length > 0 && double.Parse(textBox39.Text) > 0)
                    {
                        double jine = double.Parse(textBox9.Text) + double.Parse(textBox39.Text);
                        textBox46.Text = jine.ToString("f2");
                    }
                    else
                    {
                        textBox46.Text = textBox9.Text;
                    }
                }
            }
            catch
            {
            }
        }
        private void textBox39_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox tb = (TextBox)sender;
                float i;
                // Text that is not a float is cleared. An empty box also fails TryParse, so it
                // stays empty.
                if (!float.TryParse(tb.Text, out i) || (tb.Text.Trim().Length > 1 && this.Text[0] == '.'))
                {
                    tb.Text = "";
                }
                // fangshu runs first, then jisuanhejijine recomputes the total.
                fangshu();
                jisuanhejijine();
            }
            catch
            {
            }
        }
        private void textBox37_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox tb = (TextBox)sender;
                float i;
                // The same float check as for textBox39.
                if (!float.TryParse(tb.Text, out i) || (tb.Text.Trim().Length > 1 && this.Text[0] == '.'))
                {
                    tb.Text = "";
                }
                fangshu();
            }
            catch
            {
            }
            try
            {
                if (textBox37.Text.Trim().Length > 0)
                {
                    // A zero in textBox37 forces the freight to "0" when yunfeinei is "0". Setting
                    // textBox39 raises its TextChanged, which recomputes the total. sunhao runs
                    // for any non-empty value.
                    if (Form1denglu.main.yunfeinei == "0" && Convert.ToDouble(textBox37.Text.Trim()) == 0)
                    {
                        textBox39.Text = "0";
                    }
                    sunhao();
                }
                else if (yuanlaiyunfei != textBox39.Text)
                {
                    if (!(Form1denglu.main.yunfeinei == "1"))
                    {
                        textBox39.Text = "0";
                    }
                    // With neither pricing nor freight deduction enabled, the window caption
                    // returns to the gross or tare caption, chosen by maopi ("mz" means gross).
                    if (Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.qiyongkouyunfei == "0")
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
                }
            }
            catch
            {
            }
        }
        private void textBox49_KeyDown(object sender, KeyEventArgs e)
        {
            // The lookup fires only on Enter with exactly 7 characters. It matches any record
            // whose liushuihao contains the text and whose wancheng is '2'. Every matching row is
            // applied in turn, so the last row decides the final vehicle number. An empty result
            // changes nothing.
            if (textBox49.Text.Trim().Length == 7 && e.KeyCode == Keys.Enter)
            {
                string sqlText = "select chehao from chengzhong where liushuihao like '%" + sqlzhuanyi(textBox49.Text.Trim()) + "%' and wancheng='2' ";
                try
                {
                    System.Data.DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlText);
                    foreach (DataRow dr in dt.Rows)
                    {
                        string strchehao = dr["chehao"].ToString();
                        // With province prefixes enabled, the first character of chehao goes to
                        // chehaoBox and the rest to textBox3. An empty chehao makes Substring
                        // throw, and the catch ends the lookup.
                        if (Form1denglu.main.qiyongshengfenzimu == "1")
                        {
                            chehaoBox.Text = strchehao.Substring(0, 1);
                            // A different province reloads tare data through tianpizh, with
                            // pibaocun set to true only for the duration of that call.
                            if (Form1denglu.main.dangqianshengfen != chehaoBox.Text)
                            {
                                Form1denglu.main.dangqianshengfen = chehaoBox.Text;
                                Form1denglu.main.pibaocun = true;
                                Form1denglu.main.tianpizh(chehaoBox.Text);
                                Form1denglu.main.pibaocun = false;
                            }
                            textBox3.Text = strchehao.Substring(1);
                        }
                        else
                        {
                            textBox3.Text = strchehao;
                        }
                        // shuruchehao processes the filled-in number before focus moves to the
                        // active weighing button.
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
                }
                catch
                {
                }
            }
        }
        private void textBox49_KeyUp(object sender, KeyEventArgs e)
        {
            // The same lookup as in KeyDown runs here on every key release while the text is 7
            // characters long, Enter or not. A press of Enter therefore runs it twice, once in
            // each handler.
            if (textBox49.Text.Trim().Length == 7)
            {
                string sqlText = "select chehao from chengzhong where liushuihao like '%" + sqlzhuanyi(textBox49.Text.Trim()) + "%' and wancheng='2' ";
                try
                {
                    System.Data.DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlText);
                    foreach (DataRow dr in dt.Rows)
                    {
                        string strchehao = dr["chehao"].ToString();
                        if (Form1denglu.main.qiyongshengfenzimu == "1")
                        {
                            chehaoBox.Text = strchehao.Substring(0, 1);
                            if (Form1denglu.main.dangqianshengfen != chehaoBox.Text)
                            {
                                Form1denglu.main.dangqianshengfen = chehaoBox.Text;
                                Form1denglu.main.pibaocun = true;
                                Form1denglu.main.tianpizh(chehaoBox.Text);
                                Form1denglu.main.pibaocun = false;
                            }
                            textBox3.Text = strchehao.Substring(1);
                        }
                        else
                        {
                            textBox3.Text = strchehao;
                        }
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
                }
                catch
                {
                }
            }
        }
        private void textBox37_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Same click behaviour as textBox43: a lone "0" is cleared while weighing is under
                // way, and the IME mode is set.
                if (textBox37.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox37.Text = "";
                    }
                }
                textBox37.ImeMode = ImeMode.Hangul;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Adds the packaging adjustment jiajiandaizhuang to the gross weight and then recalculates
        /// the derived values.
        /// </summary>
        private void button27_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                    {
                        // The gross weight changes only when the net weight is positive and the
                        // adjustment is nonzero.
                        double max = double.Parse(textBox8.Text.Trim()) + jiajiandaizhuang;
                        if (jiajiandaizhuang != 0)
                        {
                            // In ton mode the value is shown with two decimals and ".00" is
                            // stripped, so 30 + 1 gives "31" and 30 + 0.5 gives "30.50". In kg
                            // mode it is rounded to a whole number, so 15000 + 200 gives "15200".
                            if (Form1denglu.main.kgdun == "吨")
                            {
                                textBox8.Text = max.ToString("f2").Replace(".00", "");
                            }
                            else
                            {
                                textBox8.Text = max.ToString("f0");
                            }
                            // Hiding the button keeps the adjustment from being added a second
                            // time.
                            button27.Visible = false;
                        }
                    }
                }
                catch
                {
                }
                // The recalculation runs whenever the adjustment is nonzero, even if the gross
                // weight above was left unchanged.
                if (jiajiandaizhuang != 0)
                {
                    try
                    {
                        fangshu();
                        // When deductions are enabled, shizhong works from the net weight and fees
                        // are charged on label38. Otherwise fees are charged on the net weight
                        // itself. Fees apply only when pricing (qiyongdanjia "1") or charging
                        // (kaiqishoufei not "0") is enabled.
                        if (Form1denglu.main.qiyonglingkou != "0")
                        {
                            shizhong(double.Parse(label23.Text));
                            if ((Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0") &&
                                label38.Text.Trim().Length > 0)
                            {
                                shoufei(double.Parse(label38.Text));
                            }
                        }
                        else
                        {
                            if (Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0")
                            {
                                if (label23.Text.Trim().Length > 0)
                                {
                                    shoufei(double.Parse(label23.Text));
                                }
                            }
                        }
                        // When maozhongshoufei is "1", shoufei is also called with a positive
                        // gross weight after the calls above.
                        if (Form1denglu.main.maozhongshoufei == "1"
                            && textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0)
                        {
                            shoufei(double.Parse(textBox8.Text.Trim()));
                        }
                    }
                    catch
                    {
                    }
                    // label25 shows label38 in words from Daxie.daxie in both branches.
                    if (Form1denglu.main.qiyonglingkou != "0")
                    {
                        label25.Text = Daxie.daxie(double.Parse(label38.Text.Trim()));
                    }
                    else
                    {
                        label25.Text = Daxie.daxie(double.Parse(label38.Text.Trim()));
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Same filter as textBox46, with '-' also allowed.
        /// </summary>
        private void textBox5_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 32)
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = (e.KeyChar < 48 || e.KeyChar > 57);
                }
                if (e.KeyChar == 46 || e.KeyChar == 8 ||
                    e.KeyChar == '-')
                {
                    e.Handled = false;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Allows digits, backspace, '.' and '-', and each rule below can still reject a key.
        /// </summary>
        private void textBox53_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < 48 || e.KeyChar > 57)
            {
                if (e.KeyChar != 8 && e.KeyChar != 46 && e.KeyChar != '-')
                {
                    e.Handled = true;
                }
            }

            // '-' is accepted only while the box is empty, so it can only lead the number.
            if (e.KeyChar == '-' && textBox53.Text != "")
            {
                e.Handled = true;
            }

            // '.' is rejected when the text already has one, when the box is empty, or when the
            // text is just "-". So "-" followed by '.' is refused, while "-1" followed by '.' is
            // accepted.
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') != -1)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '.' && (((TextBox)sender).Text) == "")
            {
                e.Handled = true;
            }

            if (((TextBox)sender).Text == "-" && e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }
        private void textBox53_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Only with qiyongrengong "1": jiesuanyunfei recomputes the freight, an empty
                // freight becomes "0", and yunfeizhekou applies the discount to it.
                if (Form1denglu.main.qiyongrengong == "1")
                {
                    jiesuanyunfei();
                    if (textBox39.Text.Length == 0)
                    {
                        textBox39.Text = "0";
                    }
                    yunfeizhekou(double.Parse(textBox39.Text));
                }
            }
            catch
            {
            }
        }
        private void textBox53_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Same click behaviour as the other numeric boxes.
                if (textBox53.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox53.Text = "";
                    }
                }
                textBox53.ImeMode = ImeMode.Hangul;
            }
            catch
            {
            }
        }
        private void textBox41_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Same click behaviour as the other numeric boxes.
                if (textBox41.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                        textBox41.Text = "";
                }
                textBox41.ImeMode = ImeMode.Hangul;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Doubles every single quote and turns null into an empty string, so a'b becomes a''b
        /// inside a quoted SQL literal.
        /// </summary>
        private static string sqlzhuanyi(string zhi)
        {
            return zhi == null ? "" : zhi.Replace("'", "''");
        }
        /// <summary>
        /// Disposes the designer's components container before the base form's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
