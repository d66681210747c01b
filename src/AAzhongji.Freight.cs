/*
 * Drives the weighing form's freight figures, customer-linked defaults and keyboard flow. Freight
 * is built up in text boxes: jiesuanyunfei turns the weight into tonnes, writes the gross to
 * textBox48, the deduction to textBox41 and the net to textBox39, and keeps the gross in
 * dingxingyufei so that textBox41_KeyUp can redo the net. yunfeizhekou then reworks textBox39 by
 * the rounding mode and may retitle the form. chakehuguanlian reads the danwei rows for the named
 * customer into spec, remark, price and balance fields, then picks a price source. Enter in
 * mnemonic boxes swaps a code for the name found in the database, and Enter in most other boxes
 * moves focus to button4 or button5, whose own Enter runs confirm or save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Drawing.Imaging;

namespace JALBELIO
{
    //称重界面
	public partial class AAzhongji : ImeForm
	{
        /// <summary>
        /// Passes the click straight to tanchubei6; button20 below does the same with tanchubei7.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            tanchubei6();
            return;
        }

        private void button20_Click(object sender, EventArgs e)
        {
            tanchubei7();
            return;
        }

        /// <summary>
        /// Every click on the sixth extra field sets its ImeMode to Hangul, the same setting
        /// textBox39 gets when it is cleared for typing; comboBox12 below mirrors this for the
        /// seventh field.
        /// </summary>
        private void comboBox11_MouseClick(object sender, MouseEventArgs e)//这里是超备6下拉框鼠标点击事件
        {
            comboBox11.ImeMode = ImeMode.Hangul;
        }

        private void comboBox12_MouseClick(object sender, MouseEventArgs e)//这里是超备7下拉框鼠标点击事件
        {
            comboBox12.ImeMode = ImeMode.Hangul;
        }

        /// <summary>
        /// Enter on a non-blank box treats the text as a mnemonic code and swaps in the bei6name
        /// whose zhujifu matches. Any failure in the lookup or its ToString is swallowed by the
        /// empty catch before the box is written, so the typed code stays as it was. An empty box,
        /// or any other key, does nothing here.
        /// </summary>
        private void comboBox11_KeyDown(object sender, KeyEventArgs e)//这里是超备6下拉框回车事件
        {
            //若点击为Enter键
            if (e.KeyCode == Keys.Enter && comboBox11.Text.Trim().Length > 0)
            {
                string ZhuJiFu = "";
                try
                {
                    // Single quotes are doubled so an apostrophe in the code stays inside the SQL
                    // string literal instead of ending it; the text is trimmed first, so " ab "
                    // and "ab" look up the same row.
                    string SQLStr = "select bei6name from bei6 where zhujifu ='" + comboBox11.Text.Trim().Replace("'", "''") + "' ";
                    //访问数据库
                    ZhuJiFu = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, SQLStr).ToString();
                    //超备6文本框中添加超备6名称
                    comboBox11.Text = ZhuJiFu;
                    //使焦点重新回到超备6下拉框中
                    comboBox11.Focus();
                    //光标到超备6的文本最后
                    comboBox11.SelectionStart = comboBox11.Text.Trim().Length;
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Same lookup as comboBox11_KeyDown, against bei7name in the bei7 table; a failed lookup
        /// leaves the typed code in the box.
        /// </summary>
        private void comboBox12_KeyDown(object sender, KeyEventArgs e)//这里是超备7回车事件
        {
            //判断点击Enter键
            if (e.KeyCode == Keys.Enter && comboBox12.Text.Trim().Length > 0)
            {
                string ZhuJiFu = "";
                try
                {
                    string SQLStr = "select bei7name from bei7 where zhujifu ='" + comboBox12.Text.Trim().Replace("'", "''") + "' ";
                    //访问数据库
                    ZhuJiFu = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, SQLStr).ToString();
                    //超备7文本框中添加超备7名称
                    comboBox12.Text = ZhuJiFu;
                    //焦点转移到超备7的下拉框
                    comboBox12.Focus();
                    //光标调整到超备7文本的最后
                    comboBox12.SelectionStart = comboBox12.Text.Trim().Length;
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Works out freight (textBox39) only when freight is enabled. Weight is converted to
        /// tonnes, multiplied by the unit freight price, reduced by the freight deduction, and
        /// reduced by the amount when dancinei is 11 (an empty fee box counts as 0). Any other
        /// parse failure ends the method with its message and leaves the fields part-filled.
        /// </summary>
        private void jiesuanyunfei()//核料运费方法
        {
            // Each double.Parse below throws on text that is not a number; the catch then shows
            // the message, and boxes written before the failure, such as the zeros filled into
            // empty boxes, textBox48 and textBox41, keep their new values.
            try
            {
                //若勾选了运费则执行以下内容
                if (Form1denglu.main.qiyongyunfei == "1")
                {
                    //扣运费金额为空时，加载为0
                    if (textBox41.Text.Trim().Length == 0)
                        textBox41.Text = "0";
                    //运算单价为空时，加载为0
                    if (textBox37.Text.Trim().Length == 0)
                        textBox37.Text = "0";
                    //总扣杂质为空时，加载为0
                    if (textBox7.Text.Length == 0)
                        textBox7.Text = "0";
                    //判断取大值的数值，为空时，加载为0
                    string Bjiner = "0";
                    // Bjiner stands in for an empty textBox6 as 0 without writing into the box,
                    // unlike the three boxes filled above; it is later both a weight source and a
                    // value tested against label23.
                    if (textBox6.Text.Length == 0)
                        Bjiner = "0";
                    else
                        Bjiner = textBox6.Text;

                    // An empty, zero or negative weight in label23 skips everything below, so
                    // textBox48, textBox41 and textBox39 keep whatever they held. The
                    // short-circuit && keeps double.Parse away from an empty label.
                    if (label23.Text.Length > 0 && double.Parse(label23.Text) > 0)
                    {
                        // zhongliang starts at 0, becomes the gross freight, and then the net once
                        // the deductions below are taken off.
                        double zhongliang = 0;

                        // huesuan is chosen in three ways: when pincixiao is not 11, label38 if
                        // qiyonglingkou is not "0", else label23; when pincixiao is 11 with
                        // textBox7 at 0 and Bjiner above 0, Bjiner; in every other case the same
                        // label38 or label23 rule. When kgdun is "kg" the value is divided by
                        // 1000, so 25000 becomes 25.
                        double huesuan = 0;//核算运费中，用于核算的重量
                        if (Form1denglu.main.pincixiao != 11)
                        {
                            if (Form1denglu.main.qiyonglingkou != "0")
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    huesuan = (double.Parse(label38.Text) / 1000);
                                }
                                else
                                {
                                    huesuan = double.Parse(label38.Text);
                                }
                            }
                            else
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    huesuan = (double.Parse(label23.Text) / 1000);
                                }
                                else
                                {
                                    huesuan = double.Parse(label23.Text);
                                }
                            }
                        }
                        else if (double.Parse(textBox7.Text) == 0 && double.Parse(Bjiner) > 0 && Form1denglu.main.pincixiao == 11)
                        {
                            // Reached only when pincixiao is 11, textBox7 is 0 and textBox6 holds
                            // a positive value; that value replaces the label weights, e.g. 18000
                            // in kg mode gives huesuan 18.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                huesuan = (double.Parse(Bjiner) / 1000);
                            }
                            else
                            {
                                huesuan = double.Parse(Bjiner);
                            }
                        }
                        else
                        {
                            if (Form1denglu.main.qiyonglingkou != "0")
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    huesuan = (double.Parse(label38.Text) / 1000);
                                }
                                else
                                {
                                    huesuan = double.Parse(label38.Text);
                                }
                            }
                            else
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    huesuan = (double.Parse(label23.Text) / 1000);
                                }
                                else
                                {
                                    huesuan = double.Parse(label23.Text);
                                }
                            }
                        }
                        //运算金额判断语句
                        if (textBox37.Text.Length > 0 && double.Parse(textBox37.Text) > 0)
                        {
                            // Gross freight is weight times unit freight price, e.g. 25 × 12 =
                            // 300; a price box holding 0 or less skips the whole freight block,
                            // leaving textBox48, textBox41 and textBox39 as they were.
                            zhongliang = huesuan * double.Parse(textBox37.Text);

                            // The format string is "f" plus the decimal count in yunfeixiaoshuwei,
                            // so 300 with "2" becomes "300.00" and then "300" after the ".00"
                            // check; with "1" it stays "300.0", because only a literal ".00"
                            // ending is stripped.
                            textBox48.Text = zhongliang.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                            if (textBox48.Text.EndsWith(".00"))
                                textBox48.Text = textBox48.Text.Substring(0, textBox48.Text.Length - 3);
                            // dingxingyufei keeps the gross freight as shown in textBox48 so that
                            // textBox41_KeyUp can subtract a retyped deduction from it without
                            // running this method again.
                            dingxingyufei = double.Parse(textBox48.Text);
                            // tunweishuju brings the textBox7 deduction to the scale used when
                            // kgdun is "kg": in 吨 mode 0.5 becomes 500, in kg mode 500 stays 500.
                            // It is compared with qiyongkoulv and multiplied by the price below.
                            double tunweishuju = 0;
                            if (Form1denglu.main.kgdun == "吨")
                            {
                                tunweishuju = double.Parse(textBox7.Text) * 1000;
                            }
                            else
                            {
                                tunweishuju = double.Parse(textBox7.Text);
                            }
                            //运费扣票金额判断语句
                            double koupiaoyufei = 0;
                            // A freight deduction is worked out only when deduction is on,
                            // qiyongyuanfa is not "0" and tunweishuju exceeds qiyongkoulv; e.g.
                            // with a threshold of 200, a deduction of 500 qualifies and one of 150
                            // forces textBox41 to "0".
                            if (Form1denglu.main.qiyongkouyunfei == "1" && Form1denglu.main.qiyongyuanfa != "0" && tunweishuju > Form1denglu.main.qiyongkoulv)
                            {
                                if (Form1denglu.main.qiyongdanjia == "1")
                                {
                                    // With unit pricing on, the deduction is the price in textBox4
                                    // times tunweishuju, e.g. 2 × 500 = 1000, but only when Bjiner
                                    // is larger than the label23 weight. If that weight test
                                    // fails, textBox41 is not written and keeps its earlier value;
                                    // a blank or non-positive price writes "0".
                                    if (textBox4.Text.Length > 0 && double.Parse(textBox4.Text) > 0)
                                    {
                                        if (double.Parse(Bjiner) > double.Parse(label23.Text))
                                        {
                                            koupiaoyufei = double.Parse(textBox4.Text) * tunweishuju;

                                            // The regex removes only a trailing ".00", matching
                                            // the EndsWith handling used for textBox48.
                                            textBox41.Text = System.Text.RegularExpressions.Regex.Replace(koupiaoyufei.ToString("f" + Form1denglu.main.yunfeixiaoshuwei), @"\.00$", "");
                                        }
                                    }
                                    else
                                    {
                                        textBox41.Text = "0";
                                    }
                                }
                                else
                                {
                                    // Without unit pricing, dancixiao acts as a rate once it is
                                    // above 4: rate times the raw textBox7 value, divided by 1000
                                    // in kg mode, e.g. 6 × 500 / 1000 = 3. A rate of 4 or less
                                    // writes "0". Here the unconverted textBox7 figure is used,
                                    // not tunweishuju.
                                    if (Form1denglu.main.dancixiao > 4)
                                    {
                                        double HESUANdanzhong = 0;
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            HESUANdanzhong = (Form1denglu.main.dancixiao * double.Parse(textBox7.Text) / 1000);
                                        }
                                        else
                                        {
                                            HESUANdanzhong = (Form1denglu.main.dancixiao * double.Parse(textBox7.Text));
                                        }

                                        textBox41.Text = System.Text.RegularExpressions.Regex.Replace(HESUANdanzhong.ToString("f" + Form1denglu.main.yunfeixiaoshuwei), @"\.00$", "");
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
                            // textBox41 is never empty at this point, because of the fill at the
                            // top, but typed text that is not a number throws into the catch
                            // before textBox39 is written. With deduction off, textBox41 was just
                            // set to "0" and nothing is subtracted.
                            if (Form1denglu.main.qiyongkouyunfei == "1")
                            {
                                zhongliang = zhongliang - double.Parse(textBox41.Text);
                            }
                            //结算运费判断语句
                            if (Form1denglu.main.dancinei == 11)
                            {
                                // When dancinei is 11, the amount in textBox9 is also subtracted
                                // from the freight. A fee box left empty (a click on its 0 clears
                                // it for typing) counts as 0, and stays empty for the typing.
                                zhongliang = zhongliang - double.Parse(textBox9.Text.Length == 0 ? "0" : textBox9.Text);
                            }
                            // The net freight, e.g. 300 − 20 − 15 = 265, is written with plain
                            // double ToString rather than the yunfeixiaoshuwei format used for
                            // textBox48.
                            textBox39.Text = zhongliang.ToString();
                        }
                    }
                }
                //若没有勾选，则全部重新加载0
                else
                {
                    // With freight off, price, net and deduction are zeroed, while textBox48 and
                    // dingxingyufei are left untouched.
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
        /// <summary>
        /// Reworks the freight in textBox39 by the yuanjiaquzheng mode: "2" turns the last kept
        /// digit into 0, "1" rounds the last shown digit to a multiple of ten, "3" cuts the text;
        /// any other mode changes nothing beyond the empty-box fills. In each of the three modes
        /// the caption is updated only when unit pricing and freight deduction are both off.
        /// </summary>
        private void yunfeizhekou(double yyyy)//这里是运费折后小数处理的方法
        {
            //若应付运费为空，则重新加载0
            if (textBox39.Text.Trim().Length == 0)
                textBox39.Text = "0";
            //若扣运费金额为空，则重新加载为0
            if (textBox41.Text.Trim().Length == 0)
                textBox41.Text = "0";


            // danzhonger keeps the freight text from before rounding, so the caption can show both
            // the before and after figures.
            string danzhonger = textBox39.Text;//这里定义一个值为运费的值


            //尾数周转
            string xiaoshuwei;
            // This parse is outside any try, so non-numeric text in textBox39 throws out of the
            // method, whatever the mode.
            double danzhongss = double.Parse(danzhonger);
            //尾数
            xiaoshuwei = danzhongss.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
            // ssss is the last character of the freight formatted to yunfeixiaoshuwei places, e.g.
            // 347 with "0" gives "7", and 347.56 with "1" gives "347.6" and so "6"; only mode "1"
            // reads it.
            string ssss = xiaoshuwei.Substring(xiaoshuwei.Length - 1);
            if (Form1denglu.main.yuanjiaquzheng == "2")//这里是去整后的小数位数
            {
                string daijiewan;
                try
                {

                    // Keeps the text up to the index konggedian returns and turns its last kept
                    // character into 0; if either step throws, the whole text's last character
                    // becomes 0 instead, e.g. "347" becomes "340". A one-character text such as
                    // "5" becomes "0".
                    daijiewan = textBox39.Text.Trim().Substring(0, Form1denglu.main.konggedian(textBox39.Text.Trim()));//这里是运费计算之后小数处理方法3；
                    textBox39.Text = daijiewan.Substring(0, daijiewan.Length - 1) + "0";//这里把最后一位截取的字符为0
                }
                catch
                {
                    textBox39.Text = textBox39.Text.Substring(0, textBox39.Text.Length - 1) + "0";
                }
                // A result of "0" restores the gross-weight or tare-weight title chosen by maopi;
                // anything else shows the freight before and after. Modes "1" and "3" repeat this
                // block with their own wording.
                if ((Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.qiyongkouyunfei == "0"))
                {
                    if (textBox39.Text == "0")
                    {
                        if (this.maopi == "mz")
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
                        this.Text = "应付" + Form1denglu.main.yunfeiname + ":" + danzhonger + "  金额取整后实结:";
                        this.Text = this.Text + textBox39.Text;
                    }
                }
            }
            else if (Form1denglu.main.yuanjiaquzheng == "1")//这里是四舍五入
            {

                // Digits 5 to 9 add the units still missing to reach the next ten of the last
                // place, digits 0 to 4 replace that digit with 0. With no decimals, 345 becomes
                // 350, 347 becomes 350 and 343 becomes 340.
                if (double.Parse(ssss) >= 5)
                {
                    string yarry = "0";
                    // qushao is the size of one unit in the last shown place, picked from
                    // yunfeixiaoshuwei just below.
                    double qushao = 1;
                    try
                    {
                        double dyhf = double.Parse(danzhonger);
                        yarry = dyhf.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                    }
                    catch
                    { }

                    // qushao is the size of one unit in the last place. Any decimal setting other
                    // than 0, 1, 2 or 3 treats it as 1.
                    if (Form1denglu.main.yunfeixiaoshuwei == "0")
                    {
                        qushao = 1;
                    }
                    else if (Form1denglu.main.yunfeixiaoshuwei == "1")
                    {
                        qushao = 0.1;
                    }
                    else if (Form1denglu.main.yunfeixiaoshuwei == "2")
                    {
                        qushao = 0.01;
                    }
                    else if (Form1denglu.main.yunfeixiaoshuwei == "3")
                    {
                        qushao = 0.001;
                    }
                    else
                    {
                        qushao = 1;
                    }
                    // Each branch adds (10 − digit) × qushao to the formatted value, e.g. with "1"
                    // the value 347.8 has last digit 8, so 0.2 is added, giving 348.
                    if (ssss == "5")
                    {
                        textBox39.Text = (double.Parse(yarry) + (5 * qushao)).ToString();
                    }
                    else if (ssss == "6")
                    {
                        textBox39.Text = (double.Parse(yarry) + (4 * qushao)).ToString();
                    }
                    else if (ssss == "7")
                    {
                        textBox39.Text = (double.Parse(yarry) + (3 * qushao)).ToString();
                    }
                    else if (ssss == "8")
                    {
                        textBox39.Text = (double.Parse(yarry) + (2 * qushao)).ToString();
                    }
                    else if (ssss == "9")
                    {
                        textBox39.Text = (double.Parse(yarry) + (1 * qushao)).ToString();
                    }
                }
                else
                {
                    try
                    {
                        // For digits 0 to 4 the formatted text loses its last digit to a 0, e.g.
                        // "343" becomes "340" and, with one decimal, "347.3" becomes "347.0". A
                        // parse failure leaves textBox39 unrounded.
                        string quweidanjia = double.Parse(danzhonger).ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                        textBox39.Text = quweidanjia.Substring(0, quweidanjia.Length - 1) + "0";
                    }
                    catch
                    { }
                }
                if ((Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.qiyongkouyunfei == "0"))
                {
                    if (textBox39.Text == "0")
                    {
                        if (this.maopi == "mz")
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
                        this.Text = "应付" + Form1denglu.main.yunfeiname + ":" + danzhonger + " 尾数四舍五入后实结:";
                        this.Text = this.Text + textBox39.Text;
                    }
                }
            }
            //这里是舍去小数的处理方案
            else if (Form1denglu.main.yuanjiaquzheng == "3")
            {

                string pytytr = "0";
                try
                {
                    // Keeps the text up to the index konggedian returns; if that throws, the text
                    // is written back unchanged.
                    pytytr = textBox39.Text.Trim().Substring(0, Form1denglu.main.konggedian(textBox39.Text.Trim()));//这里是运费计算之后小数处理方法3；
                    textBox39.Text = pytytr.Substring(0, pytytr.Length);
                }
                //错误时执行以下程序
                catch
                {
                    textBox39.Text = textBox39.Text.Substring(0, textBox39.Text.Length);
                }
                if ((Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.qiyongkouyunfei == "0"))
                {
                    if (textBox39.Text == "0")
                    {
                        if (this.maopi == "mz")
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
                        this.Text = "应付" + Form1denglu.main.yunfeiname + ":" + danzhonger + " 舍去小数后实结:";
                        this.Text = this.Text + textBox39.Text;
                    }
                }
            }
        }
        /// <summary>
        /// Retyping the unit freight price reruns sunhao while the box has text; clearing it zeroes
        /// the net freight and, under the same pricing condition as the captions in yunfeizhekou,
        /// restores the weight title.
        /// </summary>
        private void textBox37_KeyUp(object sender, KeyEventArgs e)
        {
            if (textBox37.Text.Length > 0)
            {
                sunhao();
            }
            else
            {
                textBox39.Text = "0";
                if ((Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.qiyongkouyunfei == "0"))
                {
                    if (this.maopi == "mz")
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

        /// <summary>
        /// Recomputes the net freight from the gross kept in dingxingyufei when the deduction is
        /// retyped: a nonzero deduction is subtracted only while the gross is above 0, e.g. 300 −
        /// 20 = 280; an empty or zero deduction puts the gross back. Non-numeric text throws into
        /// the empty catch and leaves textBox39 as it was.
        /// </summary>
        private void textBox41_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (textBox41.Text.Length > 0 && double.Parse(textBox41.Text) != 0)
                {
                    if (dingxingyufei > 0)
                    {
                        double kouhuagoubi = (dingxingyufei - double.Parse(textBox41.Text));
                        textBox39.Text = kouhuagoubi.ToString();
                    }
                }
                else
                {
                    textBox39.Text = (dingxingyufei).ToString();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Every key released in textBox7 reruns sunhao, as retyping the freight price does.
        /// </summary>
        private void textBox7_KeyUp(object sender, KeyEventArgs e)
        {
            sunhao();
        }

        /// <summary>
        /// Fills an empty textBox9 with "0" before shoufeipanduan runs; the inner and outer catches
        /// both swallow any failure, so a fault in shoufeipanduan shows no message.
        /// </summary>
        private void textBox43_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (textBox9.Text.Length == 0)
                    textBox9.Text = "0";
                try
                {
                    shoufeipanduan();

                }
                catch
                { }
            }
            catch
            { }
        }

        //当鼠标悬停时显示提示按钮
        private void textBox22_MouseHover(object sender, EventArgs e)
        {
            // The tip is attached only when canshu is "0"; once set, it stays on the box for later
            // hovers.
            if (Form1denglu.main.canshu == "0")
            {
                toolTip4.SetToolTip(this.textBox22, "管理员在增加用户的时候，没有赋予您可临时修改单价的 参数权限");
            }
        }

        private void textBox28_MouseHover(object sender, EventArgs e)
        {
            if (Form1denglu.main.canshu == "0")
            {
                toolTip4.SetToolTip(this.textBox28, "管理员没有赋予您可临时修改放量系数的 参数权限");
            }
        }

        /// <summary>
        /// Static, so one value is shared by every open instance of the form.
        /// comboBox3_SelectionChangeCommitted sets it to true, but chakehuguanlian overwrites it
        /// with its own test and then clears it, so it is false after every call to that method.
        /// </summary>
        public static bool kezhixing = false; //用于判断客户 !
        private void comboBox3_TextChanged(object sender, EventArgs e)//客户联动提示
        {
            // Runs the customer lookup only while the customer box has focus and the plate box
            // does not, so text written into comboBox3 from code while focus is elsewhere does not
            // trigger it.
            if (textBox3.Focused == false && comboBox3.Focused == true)
            {
                chakehuguanlian();
            }
        }

        private void chakehuguanlian()
        {
            //若客户不为空，且关联、预存款、客户联动单价任一启用时   执行以下语句
            if (kezhixing = (comboBox3.Text.Trim().Length > 0 && (Form1denglu.main.qiyongguanlian == "1" || Form1denglu.main.qiyongyucunkuan == "1" || Form1denglu.main.kehuliandanjia == "1")))
            {
                // The condition above stores its result in kezhixing before branching, and this
                // line clears it again. The branch runs only when a customer name is entered and
                // at least one of linkage, prepaid balance or customer-linked pricing is on.
                kezhixing = false;
                //初始订价为False
                bool jingbaodingjia = false;
                // These resets happen before the query, so a customer with no row, or a failed
                // query, ends with no prepaid key, no balance and an empty balance label.
                yucunliushui = "0";
                hetongyue = 0;
                label56.Text = "";
                try
                {
                    //在客户表中获取"流水","规格","备1","备2","备3","备4","品1","单1","品2","单2","品3","单3","品4","单4","品5","单5","品6","单6","备5","合同量","本年累计","余款"条件为公司名称=客户名称
                    string SQLStr = "select liushui,guige,bei1,bei2,bei3,bei4,pin1,dan1,pin2,dan2,pin3,dan3,pin4,dan4,pin5,dan5,pin6,dan6,bei5,hetongliang,bennianleiji,yukuan from danwei where danweiname ='" + comboBox3.Text.Trim().Replace("'", "''") + "' ";
                    // Columns are read by position below, from 0 for liushui up to 21 for yukuan,
                    // so the order of the select list and the indexes must match.
                    DataTable myTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, SQLStr);

                    // If several rows share the name, each overwrites the fields, so the last row
                    // wins. No row leaves every field but the prepaid key and balance as it was.
                    foreach (DataRow myRow in myTable.Rows)
                    {
                        if (Form1denglu.main.qiyongyucunkuan == "1")
                        {
                            // Column 0 is the prepaid key. When it is longer than two characters,
                            // erhao is "44" and the user name is not 管理员, the price label, price,
                            // amount and their captions are hidden; otherwise all six are shown
                            // again.
                            yucunliushui = myRow[0].ToString();
                            if (yucunliushui.Length > 2 && Form1denglu.main.erhao == "44" && Form1denglu.main.name != "管理员")
                            {
                                textBox22.Visible = false;
                                this.textBox4.Visible = false;
                                label35.Visible = false;
                                textBox23.Visible = false;
                                textBox9.Visible = false;
                                label43.Visible = false;
                            }
                            else
                            {
                                textBox22.Visible = true;
                                this.textBox4.Visible = true;
                                label35.Visible = true;
                                textBox23.Visible = true;
                                textBox9.Visible = true;
                                label43.Visible = true;
                            }
                        }
                        //如果勾选了联动名称则执行以下语句
                        if (Form1denglu.main.guanlianguige == "1")
                        {
                            // Each linked field is copied only when its own guanlian switch is
                            // "1", with every underscore removed, e.g. "A_B" becomes "AB". Fields
                            // whose switch is off keep their current text.
                            comboBox4.Text = myRow[1].ToString().Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei1 == "1")
                        {
                            this.comboBox5.Text = myRow[2].ToString().Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei2 == "1")
                        {
                            this.comboBox6.Text = myRow[3].ToString().Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei3 == "1")
                        {
                            this.comboBox7.Text = myRow[4].ToString().Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei4 == "1")
                        {
                            this.comboBox8.Text = myRow[5].ToString().Replace("_", "");
                        }
                        // Customer-linked pricing applies only when no vehicle-type price is set
                        // (chexingjine is 0), a vehicle type is chosen and the spec is not "代磅收费".
                        // The type is compared, exactly and untrimmed, with the pin columns 6, 8,
                        // …, 16 in order; the first match copies the dan column after it into
                        // textBox4, e.g. a match on column 10 loads column 11. No match restores
                        // the normal price label.
                        if (Form1denglu.main.kehuliandanjia == "1" && chexingjine == 0 && comboBox2.Text.Length > 0 && comboBox4.Text.Trim() != "代磅收费")
                        {
                            if (comboBox2.Text == myRow[6].ToString())
                            {
                                textBox22.Text = "订价";//这里是红大字订价的位置
                                textBox22.ForeColor = Color.DarkRed;
                                textBox4.Text = myRow[7].ToString();
                            }
                            else if (comboBox2.Text == myRow[8].ToString())
                            {
                                textBox22.Text = "订价";
                                textBox22.ForeColor = Color.DarkRed;
                                textBox4.Text = myRow[9].ToString();
                            }
                            else if (comboBox2.Text == myRow[10].ToString())
                            {
                                textBox22.Text = "订价";
                                textBox22.ForeColor = Color.DarkRed;
                                textBox4.Text = myRow[11].ToString();
                            }
                            else if (comboBox2.Text == myRow[12].ToString())
                            {
                                textBox22.Text = "订价";
                                textBox22.ForeColor = Color.DarkRed;
                                textBox4.Text = myRow[13].ToString();
                            }
                            else if (comboBox2.Text == myRow[14].ToString())
                            {
                                textBox22.Text = "订价";
                                textBox22.ForeColor = Color.DarkRed;
                                textBox4.Text = myRow[15].ToString();
                            }
                            else if (comboBox2.Text == myRow[16].ToString())
                            {
                                textBox22.Text = "订价";
                                textBox22.ForeColor = Color.DarkRed;
                                textBox4.Text = myRow[17].ToString();
                            }
                            else
                            {
                                textBox22.ForeColor = Color.Black;
                                textBox22.Text = Form1denglu.main.danjianame;
                            }
                        }
                        //若单价名称=订价   则
                        if (textBox22.Text == "订价")
                        {
                            // jingbaodingjia follows the label, so a red "订价" left from an earlier
                            // call also counts as a fixed price when the pricing block above was
                            // skipped.
                            jingbaodingjia = true;//1、客户联动订价与车型单价，并且客户名称与品名都有的地方
                        }
                        else
                        {
                            jingbaodingjia = false;
                        }
                        if (Form1denglu.main.guanlianbei5 == "1")
                        {
                            this.comboBox9.Text = myRow[18].ToString().Replace("_", "");
                        }
                        try
                        {
                            // If the contract quantity parses but the yearly total does not,
                            // hetongliang takes the new value while bennianleiji keeps its old
                            // one.
                            hetongliang = double.Parse(myRow[19].ToString());//合同量
                            bennianleiji = double.Parse(myRow[20].ToString());//本年累计
                        }
                        catch
                        { }
                        try
                        {
                            // The balance is shown only when prepaid balance is on and the value
                            // is nonzero, e.g. 1500 shows "余额:1500"; a value that does not parse
                            // resets the balance fields to 0 and clears the label.
                            yukuan1 = double.Parse(myRow[21].ToString());//余额
                            if (Form1denglu.main.qiyongyucunkuan == "1")
                            {
                                if (yukuan1 != 0)
                                {
                                    hetongyue = yukuan1;
                                    label56.Text = "余额:" + yukuan1.ToString();
                                }
                                else
                                {
                                    hetongyue = 0;
                                    label56.Text = "";
                                }
                            }
                            else
                            { label56.Text = ""; }
                        }
                        catch
                        {
                            hetongyue = 0;
                            label56.Text = "";
                            yukuan1 = 0;
                        }
                    }
                    // Runs after the loop whether the table held one row, several or none.
                    shoufeipanduan();

                }
                catch
                {
                    // A failed query or row read leaves jingbaodingjia false, so the
                    // non-fixed-price path below still runs.
                    label56.Text = "";
                }
                //若不是订价时，则执行以下内容
                try
                {
                    // Without a fixed price, the label returns to the normal price name and the
                    // price comes from one of three places: the guige table's price for the spec
                    // when zhijiedanjia is "3" and guigeduodanjia is "0", otherwise jiancepinpin
                    // when a vehicle type is set, otherwise shoufeipanduan alone.
                    if (jingbaodingjia == false)
                    {
                        textBox22.ForeColor = Color.Black;
                        textBox22.Text = Form1denglu.main.danjianame;
                        if (Form1denglu.main.zhijiedanjia == "3" && Form1denglu.main.guigeduodanjia == "0" && comboBox4.Text.Trim().Length > 0)
                        {
                            chexingjine = 0;
                            double danjiaa = 0;
                            try
                            {
                                string sqll = "select danjia from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
                                // A spec with no row, or with a non-numeric price, throws here;
                                // danjiaa stays 0, so textBox4 shows "0".
                                danjiaa = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sqll).ToString());
                            }
                            catch
                            {
                                chexingjine = 0;
                            }
                            textBox4.Text = danjiaa.ToString();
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
                    // With plain unit pricing (zhijiedanjia "0") and no fixed price, the default
                    // price morendanjia is loaded, but only while yiqiandanjia is 0 or less.
                    if (Form1denglu.main.zhijiedanjia == "0" && textBox22.Text != "订价" && Form1denglu.main.qiyongdanjia == "1")
                    {
                        if (yiqiandanjia <= 0)
                        {
                            textBox4.Text = Form1denglu.main.morendanjia.ToString();//仅启用单价，则值等于单价
                        }
                    }
                }
                catch
                { }
            }
            else
            {
                // Reached when no customer is named or none of the three customer features is on;
                // the price label goes back to the normal name, but the price in textBox4 is not
                // touched.
                textBox22.ForeColor = Color.Black;
                textBox22.Text = Form1denglu.main.danjianame;//显示单价名称
            }
        }

        //这里是数字键盘的常用方法；
        private void textBox8_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits 0–9 (codes 48–57), the dot (46) and backspace (8); a space (32) and
            // every other character are marked handled and never reach the box, e.g. typing "a" or
            // "-" has no effect.
            try
            {
                if (e.KeyChar == 32)//这里是禁止键盘输入空格，并且将 e.Handled的状态设为true，代表已经处理过了;
                {
                    e.Handled = true;
                    return;
                }
                e.Handled = !((e.KeyChar >= 48 && e.KeyChar <= 57));
                if (e.KeyChar == 46 || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
            }
            catch
            { }
        }

        //这是车型下拉框选择时的事件
        private void comboBox2_TextChanged(object sender, EventArgs e)
        {
            //若下拉框的值不为空，则执行以下语句
            if (textBox3.Focused == false && comboBox2.Focused == true)
            {
                // A chosen vehicle type with no vehicle price, and a customer entered under
                // customer-linked pricing, goes to jiancekehudanjia with the current price and the
                // "shangcidanjia" tag; every other case, including a vehicle price already set,
                // goes to jiancepinpin. The focus guard above keeps text set from code out, as in
                // comboBox3_TextChanged.
                if (comboBox2.Text.Trim().Length > 0)
                {
                    if (chexingjine == 0)
                    {
                        if (Form1denglu.main.kehuliandanjia == "1" && comboBox3.Text.Trim().Length > 0)
                        {
                            jiancekehudanjia(textBox4.Text, "shangcidanjia");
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

        //这是车号的回车事件
        private void textBox3_KeyDown(object sender, KeyEventArgs e)
        {
            //若点击Enter键
            if (e.KeyCode == Keys.Enter)
            {
                //若启用了车号助记，则执行以下语句
                if (Form1denglu.main.chehaozhuji == "1")
                {
                    //判断车号文本框是否为空
                    if (textBox3.Text.Trim().Length > 0)
                    {
                        // Enter with plate mnemonics on replaces the typed code with the name from
                        // chechehao whose zhujifu matches. With qiyongshengfenzimu on, the first
                        // character goes to chehaoBox and the rest stays in textBox3, e.g. "X123"
                        // splits into "X" and "123". An empty name makes Substring(0, 1) throw,
                        // and the catch leaves textBox3 empty. Whatever happens, focus then moves
                        // on to comboBox2 after the try.
                        string kdkdk = "";
                        try
                        {
                            string SQLStr = "select name from chechehao where zhujifu ='" + textBox3.Text.Trim().Replace("'", "''") + "' ";
                            //访问数据库
                            kdkdk = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, SQLStr).ToString();
                            textBox3.Text = kdkdk;
                            //这是车号分段字母输入功能
                            if (Form1denglu.main.qiyongshengfenzimu == "1")
                            {
                                chehaoBox.Text = kdkdk.Substring(0, 1);
                                textBox3.Text = kdkdk.Substring(1);
                            }
                            else
                            {
                                textBox3.Text = kdkdk;
                            }
                            //将焦点设置到车号
                            textBox3.Focus();
                            //将光标调整到到文本最后
                            textBox3.SelectionStart = textBox3.Text.Trim().Length;
                        }
                        catch
                        { }
                        //重新定位光标到车型文本
                        comboBox2.Focus();
                    }
                }
                else
                {
                    //若按钮4是开启状态，则焦点调整到按钮四，否则焦点调整到按钮五
                    if (button4.Enabled == true)
                    {
                        // With plate mnemonics off, Enter skips the remaining fields and goes to
                        // button4 if it is enabled, else button5; a blank plate box with mnemonics
                        // on does nothing.
                        button4.Focus();
                    }
                    else
                    {
                        button5.Focus();
                    }
                }
            }
        }

        //这是备3回车的事件
        private void comboBox7_KeyDown(object sender, KeyEventArgs e)
        {
            //若点击enter，且备3的下拉框不为空，则执行以下内容
            if (e.KeyCode == Keys.Enter && comboBox7.Text.Trim().Length > 0)
            {
                //若按钮4是开启状态，则焦点调整到按钮四，否则焦点调整到按钮五
                if (button4.Enabled == true)
                {
                    // comboBox7 passes focus on only when it holds text; the other Enter handlers
                    // below move focus even when their box is empty.
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        //这是备4回车的事件
        private void comboBox8_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                //若按钮4是开启状态，则焦点调整到按钮四，否则焦点调整到按钮五
                if (button4.Enabled == true)
                {
                    // Same Enter rule as comboBox7, without the non-blank test.
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        //这是备5回车的事件
        private void comboBox9_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                //若按钮4是开启状态，则焦点调整到按钮四，否则焦点调整到按钮五
                if (button4.Enabled == true)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        //这是超备6回车的事件
        private void comboBox11_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                //若按钮4是开启状态，则焦点调整到按钮四，否则焦点调整到按钮五
                if (button4.Enabled == true)
                {
                    // This handler only moves focus; the mnemonic lookup for the same box is in
                    // comboBox11_KeyDown.
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        //这是超备7回车的事件
        private void comboBox12_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                //若按钮4是开启状态，则焦点调整到按钮四，否则焦点调整到按钮五
                if (button4.Enabled == true)
                {
                    // This handler only moves focus; the mnemonic lookup for the same box is in
                    // comboBox12_KeyDown.
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        //这是质量文本框回车的事件
        private void textBox5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                //若按钮4是开启状态，则焦点调整到按钮四，否则焦点调整到按钮五
                if (button4.Enabled == true)
                {
                    // Enter in the quality box follows the same button4-then-button5 rule.
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        //这是总毛重回车的事件
        private void textBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                //若按钮4是开启状态，则焦点调整到按钮四，否则焦点调整到按钮五
                if (button4.Enabled == true)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        //这是单价回车的事件
        private void textBox4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                //若按钮4是开启状态，则焦点调整到按钮四，否则焦点调整到按钮五
                if (button4.Enabled == true)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        //这是金额回车的事件
        private void textBox9_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                //若按钮4是开启状态，则焦点调整到按钮四，否则焦点调整到按钮五
                if (button4.Enabled == true)
                {
                    // Enter in the amount box only moves focus; the checks on the amount run in
                    // textBox9_TextChanged.
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }


        //这是文本框11回车的事件
        private void textBox11_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                //若按钮4是开启状态，则焦点调整到按钮四，否则焦点调整到按钮五
                if (button4.Enabled == true)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        //这是文本框12回车的事件
        private void textBox12_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                //若按钮4是开启状态，则焦点调整到按钮四，否则焦点调整到按钮五
                if (button4.Enabled == true)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        //这是损耗量回车的事件
        private void textBox6_KeyDown(object sender, KeyEventArgs e)
        {
            // textBox6 is the value jiesuanyunfei reads as Bjiner; Enter here only moves focus.
            if (e.KeyCode == Keys.Enter)
            {
                //若按钮4是开启状态，则焦点调整到按钮四，否则焦点调整到按钮五
                if (button4.Enabled == true)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        //这是总扣杂质回车的事件
        private void textBox7_KeyDown(object sender, KeyEventArgs e)
        {
            // textBox7 is the impurity deduction; recalculation happens on KeyUp through sunhao,
            // and Enter only moves focus.
            if (e.KeyCode == Keys.Enter)
            {
                //若按钮4是开启状态，则焦点调整到按钮四，否则焦点调整到按钮五
                if (button4.Enabled == true)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        //这是扣运费金额回车的事件
        private void textBox41_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                //若按钮4是开启状态，则焦点调整到按钮四，否则焦点调整到按钮五
                if (button4.Enabled == true)
                {
                    // Enter after typing the freight deduction only moves focus; the net freight
                    // is redone in textBox41_KeyUp.
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        //这是文本框43回车的事件
        private void textBox43_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                //若按钮4是开启状态，则焦点调整到按钮四，否则焦点调整到按钮五
                if (button4.Enabled == true)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
        }

        //这是按钮4回车的事件
        private void button4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter on the confirm button runs rutongqueding directly, so the Enter chain from
                // the input boxes ends in confirming.
                rutongqueding();
            }
        }


        //这是保存回车的事件
        private void button5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter on button5 runs rutongbaocun, the routine the Enter chain reaches when
                // button4 is disabled.
                rutongbaocun();
            }
        }

        //这是退出按钮的事件
        private void button23_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void comboBox3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Set when the operator picks a customer from the list; chakehuguanlian overwrites
            // this value on its next run.
            kezhixing = true;
        }

        private void comboBox4_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for a pick from the comboBox4 list, so
            // chexingxuan is not set by typing.
            chexingxuan = true;
        }

        //当点击运费文本时
        private void textBox39_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only while a confirm or save button is enabled, a freight of exactly "0" is
                // emptied on click so the operator can type over it; any other value is left for
                // editing.
                if (button5.Enabled == true || button4.Enabled == true)
                {
                    if (textBox39.Text.Length > 0 && textBox39.Text == "0")
                    {
                        textBox39.Text = "";
                        textBox39.ImeMode = ImeMode.Hangul;
                    }
                }
            }
            catch
            { }
        }

        private void label54_MouseHover(object sender, EventArgs e)
        {
            // The tip joins the gross-weight name with the scale number held in label54, e.g. "2"
            // reads as scale 2; label55 does the same for tare.
            toolTip3.SetToolTip(this.label54, "该车:" + Form1denglu.main.maozhongname + " 是在" + this.label54.Text + "号秤 称重的");
        }

        private void label55_MouseHover(object sender, EventArgs e)
        {
            toolTip3.SetToolTip(this.label55, "该车:" + Form1denglu.main.pizhongname + " 是在" + this.label55.Text + "号秤 称重的");
        }

        private void 请上磅ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each announcement sends its text through xianglingLED, then plays the matching wav
            // in the lingyin folder under the startup path; clearing ToolTipText removes the menu
            // item's tip once it is used.
            xianglingLED("请上磅  ");
            Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\请上磅.wav");
            请上磅ToolStripMenuItem.ToolTipText = "";
        }

        private void 响铃提醒ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // "默认铃声" selects the bundled ling.wav; any other value is played as a file path as it
            // stands.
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

        private void 违章停车ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xianglingLED("请注意停车位置  ");
            Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\停车位置.wav");
        }

        private void 请下磅ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xianglingLED("请下磅  ");
            Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\请下磅.wav");
        }

        private void 干扰过磅ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xianglingLED("请无关人员不要干扰过磅  ");
            Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\无关.wav");
        }

        private void 请来磅房ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xianglingLED("请司机到地磅房来 ");
            Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\请来磅房.wav");
        }

        private void 停车熄火ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xianglingLED("请司机停车熄火 ");
            Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\熄火.wav");
        }

        private void 自制喊话ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Plays the custom recording only; no LED text is sent for it.
            Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\自定义.wav");
        }

        private void 司机下车ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xianglingLED("请司机下车  ");
            Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\司机.wav");
        }

        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            // Shows the announcement menu next to the picture. The point is computed from panel1's
            // location, 78 to the right and 145 up, but ContextMenuStrip.Show reads it in
            // pictureBox1's own coordinates.
            contextMenuStrip2.Show(pictureBox1, new Point(panel1.Location.X + 78, panel1.Location.Y - 145));
        }

        private void 重新上磅ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xianglingLED("请重新上磅重新称重 ");
            Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\重新.wav");
        }

        private void textBox9_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var txt = sender as TextBox;
                // Clears text that is not a number, or that starts with a dot and is longer than
                // one character, e.g. "abc" and ".5" become empty while "0.5" stays; a lone "."
                // fails to parse and is cleared too. Writing Text here raises this event again,
                // where the empty text fails to parse and is set to "" with no further change.
                if (!float.TryParse(txt.Text, out float result) || txt.Text.Trim().Length > 1 && txt.Text[0] == '.')
                {
                    txt.Text = "";
                }

                // With a zero price, vehicle types off, fees off and unit pricing on, the amount
                // is pinned to "0" whatever was typed.
                if ((textBox4.Text == "0" && Form1denglu.main.qiyongchexing == "0" && Form1denglu.main.kaiqishoufei == "0" && Form1denglu.main.qiyongdanjia == "1"))
                {
                    textBox9.Text = "0";
                }

                if (Form1denglu.main.qiyongyunfei == "1" && Form1denglu.main.qiyongkouyunfei == "1")
                {
                    // dancinei 11 is the same setting under which jiesuanyunfei subtracts textBox9
                    // from the freight, so with freight and freight deduction both on, each change
                    // to the amount reruns sunhao.
                    if (Form1denglu.main.dancinei == 11)
                    {
                        sunhao();
                    }
                }
            }
            catch
            { }
        }

        //这是根据进出货设置显示或隐藏运费、扣杂、金额等控件的语句；
        private void teshushezhixianshi()
        {
            // Acts only when the three configured names are 进出货, 进货单 and 发货单; otherwise visibility
            // is left as the form already set it.
            if (Form1denglu.main.bei1name == "进出货" && Form1denglu.main.dianhua == "进货单" && Form1denglu.main.paichetaitou == "发货单")
            {
                // For 进货, each group is shown only when its own setting is on: freight, freight
                // deduction, qiyongyuanfa not "0", and fees or unit pricing. Nothing is hidden in
                // this branch, so a group hidden earlier stays hidden when its setting is off. Any
                // other value hides every group.
                if (comboBox5.Text == "进货")
                {
                    if (Form1denglu.main.qiyongyunfei == "1")
                    {
                        textBox36.Visible = true;
                        textBox37.Visible = true;
                        label1.Visible = true;
                        textBox38.Visible = true;
                        textBox39.Visible = true;
                        label5.Visible = true;
                    }

                    if (Form1denglu.main.qiyongkouyunfei == "1")
                    {
                        textBox45.Visible = true;
                        textBox48.Visible = true;
                        label24.Visible = true;
                        textBox40.Visible = true;
                        textBox41.Visible = true;
                        label6.Visible = true;
                    }

                    if (Form1denglu.main.qiyongyuanfa != "0")
                    {
                        textBox25.Visible = true;
                        textBox6.Visible = true;
                        label51.Visible = true;
                        textBox26.Visible = true;
                        textBox7.Visible = true;
                        label52.Visible = true;
                    }

                    if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1")
                    {
                        textBox23.Visible = true;
                        textBox9.Visible = true;
                        label43.Visible = true;
                    }
                }
                else
                {
                    textBox36.Visible = false;
                    textBox37.Visible = false;
                    textBox38.Visible = false;
                    textBox39.Visible = false;
                    textBox45.Visible = false;
                    textBox48.Visible = false;
                    label1.Visible = false;
                    label5.Visible = false;
                    label6.Visible = false;
                    label24.Visible = false;
                    textBox40.Visible = false;
                    textBox41.Visible = false;
                    label6.Visible = false;
                    textBox25.Visible = false;
                    textBox6.Visible = false;
                    label51.Visible = false;
                    textBox26.Visible = false;
                    textBox7.Visible = false;
                    label52.Visible = false;
                    textBox23.Visible = false;
                    textBox9.Visible = false;
                    label43.Visible = false;
                }
            }
        }

        private void comboBox5_TextChanged(object sender, EventArgs e)//货物类型位置，定义为进出货，判断左边框情况
        {
            // Runs on every text change, with no focus test, so text written into comboBox5 by
            // chakehuguanlian from the customer's bei1 column also switches the layout.
            teshushezhixianshi();
        }
    }
}
