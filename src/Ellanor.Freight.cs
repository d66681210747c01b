/*
 * Handles part of a weighing form: it works out a charge from a weight and a rate, applies
 * deductions and rounding, and fills price and linked fields from the customer (danwei), product
 * (pinming), spec (guige) and shortcut-code tables. Lookups go through AccessHelper with the
 * connection string in Form1denglu.main.SQL, and nearly every branch is switched by string flags
 * on Form1denglu.main. jiesuanyunfei writes the computed amount to textBox39 and leaves
 * dingxingyufei and kouzuangxie in fields. textBox41_KeyUp later reuses those fields, and
 * yunfeizhekou rounds whatever textBox39 holds. The remaining handlers move Enter-key focus to
 * button4 or button5, set tooltips, and send prompts to the LED and sound player.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.Drawing.Printing;
using System.Data.OleDb;
using System.Resources;
namespace JALBELIO
{
    public partial class Ellanor : ImeForm
    {
        /// <summary>
        /// Each of the two button handlers only forwards the click: button19 to tanchubei6 and
        /// button20 to tanchubei7.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
             tanchubei6();
        }
        private void button20_Click(object sender, EventArgs e)
        {
            tanchubei7();
        }
        /// <summary>
        /// Every click sets the box's IME mode to ImeMode.Hangul again, so whatever mode was active
        /// before is replaced each time the user clicks in; comboBox12 does the same.
        /// </summary>
        private void comboBox11_MouseClick(object sender, MouseEventArgs e)
        {
            comboBox11.ImeMode = ImeMode.Hangul;
        }

        private void comboBox12_MouseClick(object sender, MouseEventArgs e)
        {
            comboBox12.ImeMode = ImeMode.Hangul;
        }
        /// <summary>
        /// On Enter with text, the typed text is treated as a shortcut code and replaced by the
        /// matching bei6name; on Enter with an empty box, focus moves on to the confirm or save
        /// button instead.
        /// </summary>
        private void comboBox11_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (comboBox11.Text.Trim().Length > 0)
                {
                    string abc = "";
                    try
                    {
                        // Quotes are doubled so a typed apostrophe stays inside the SQL string
                        // literal; the match on zhujifu is exact after trimming.
                        string sql = "select bei6name from bei6 where zhujifu ='" + comboBox11.Text.Trim().Replace("'", "''") + "' ";
                        // Convert.ToString turns a null or DBNull result into an empty string, so
                        // an unknown code leaves the typed text in place and focus stays in the
                        // box.
                        abc = Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql));
                        if (abc.Trim().Length > 0)
                        {
                            comboBox11.Text = abc;
                            // Refocusing and setting SelectionStart puts the caret after the
                            // looked-up name, so the user can keep typing or press Enter again.
                            comboBox11.Focus();
                            comboBox11.SelectionStart = comboBox11.Text.Trim().Length;
                        }
                    }
                    catch
                    {

                    }
                }
                else
                {
                    // button4 is preferred whenever it is enabled; button5 is the fallback, the
                    // same rule used by every Enter handler in this class.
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
        /// <summary>
        /// Same as comboBox11_KeyDown, but the shortcut code is looked up in bei7 and the result is
        /// bei7name.
        /// </summary>
        private void comboBox12_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (comboBox12.Text.Trim().Length > 0)
                {
                    string abc = "";
                    try
                    {
                        string sql = "select bei7name from bei7 where zhujifu ='" + comboBox12.Text.Trim().Replace("'", "''") + "' ";
                        abc = Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql));
                        if (abc.Trim().Length > 0)
                        {
                            comboBox12.Text = abc;
                            comboBox12.Focus();
                            comboBox12.SelectionStart = comboBox12.Text.Trim().Length;
                        }
                    }
                    catch
                    {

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
        //结算 运费
        private void jiesuanyunfei()
        {
            // Computes the amount in textBox39 as weight × rate (textBox37), minus the deduction
            // in textBox41, optionally textBox9, and kouzuangxie. The rounded gross amount is kept
            // in dingxingyufei. Any parse or other exception ends the calculation with a message
            // box, and the boxes written so far keep their new values.
            try
            {
                // With the setting off, the rate, result and deduction boxes are all forced to "0"
                // and nothing else is computed.
                if (Form1denglu.main.qiyongyunfei == "1")
                {
                    // Empty boxes are filled with "0" so the double.Parse calls below do not throw
                    // on them; textBox7 and textBox53 are tested without trimming, so a box
                    // holding only spaces still reaches Parse.
                    if (textBox41.Text.Trim().Length == 0)
                    {
                        textBox41.Text = "0";
                    }
                    if (textBox37.Text.Trim().Length == 0)
                    {
                        textBox37.Text = "0";
                    }
                    if (textBox7.Text.Length == 0)
                    {
                        textBox7.Text = "0";
                    }
                    if (textBox53.Text.Length == 0)
                    {
                        textBox53.Text = "0";
                    }
                    // jingzhong holds textBox6 as a string and falls back to "0" when the box is
                    // empty; it is parsed later in both the weight choice and the unit-price
                    // deduction.
                    string jingzhong = "0";
                    if (textBox6.Text.Length == 0)
                    {
                        jingzhong = "0";
                    }
                    else
                    {
                        jingzhong = textBox6.Text;
                    }
                    // Nothing is computed unless label23 holds a positive number; with an empty
                    // label23 or a value ≤ 0 the earlier contents of textBox39 are left as they
                    // were.
                    if (label23.Text.Length > 0 && double.Parse(label23.Text) > 0)
                    {
                        double yunfei = 0;
                        double zhongliang = 0;
                        // Weight source: when qiyonglingkou is not "0" the weight comes from
                        // label38, otherwise from label23, divided by 1000 when kgdun is "kg".
                        // With label23 "25000" and kgdun "kg", zhongliang is 25.
                        if (Form1denglu.main.pincixiao != 11)
                        {
                            if (Form1denglu.main.qiyonglingkou != "0")
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    zhongliang = (double.Parse(label38.Text)) / 1000;
                                }
                                else
                                {
                                    zhongliang = double.Parse(label38.Text);
                                }
                            }
                            else
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    zhongliang = double.Parse(label23.Text) / 1000;
                                }
                                else
                                {
                                    zhongliang = double.Parse(label23.Text);
                                }
                            }
                        }
                        else
                        {
                            // When pincixiao is 11, the textBox6 weight takes priority as long as
                            // textBox7 is ≥ 0 and textBox6 is positive; otherwise the same
                            // label38/label23 choice as above applies.
                            if (double.Parse(textBox7.Text) >= 0 && double.Parse(jingzhong) > 0 && Form1denglu.main.pincixiao == 11)
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    zhongliang = double.Parse(jingzhong) / 1000;
                                }
                                else
                                {
                                    zhongliang = double.Parse(jingzhong);
                                }
                            }
                            else if (Form1denglu.main.qiyonglingkou != "0")
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    zhongliang = (double.Parse(label38.Text)) / 1000;
                                }
                                else
                                {
                                    zhongliang = double.Parse(label38.Text);
                                }
                            }
                            else
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    zhongliang = double.Parse(label23.Text) / 1000;
                                }
                                else
                                {
                                    zhongliang = double.Parse(label23.Text);
                                }
                            }
                        }

                        // A zero or empty rate skips everything below, so textBox48, textBox41 and
                        // textBox39 are not updated in that case.
                        if (textBox37.Text.Length > 0 && double.Parse(textBox37.Text) > 0)
                        {
                            yunfei = zhongliang * double.Parse(textBox37.Text);
                            // The amount is formatted with yunfeixiaoshuwei decimals and a
                            // trailing ".00" is cut. With weight 25 and rate 6, "f2" gives
                            // "150.00", so textBox48 shows "150"; 150.5 stays "150.50".
                            string yunfeistr = yunfei.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                            textBox48.Text = yunfeistr.EndsWith(".00") ? yunfeistr.Substring(0, yunfeistr.Length - 3) : yunfeistr;

                            // dingxingyufei is read back from the formatted text, so it carries
                            // the rounding; textBox41_KeyUp recomputes from this value when the
                            // deduction is edited by hand.
                            dingxingyufei = double.Parse(textBox48.Text);

                            // jingzhong1 is textBox7 expressed in kg: it is multiplied by 1000
                            // when kgdun is "吨". With "-0.3" in tonnes it becomes -300.
                            double jingzhong1 = 0;
                            if (Form1denglu.main.kgdun == "吨")
                            {
                                jingzhong1 = (double.Parse(textBox7.Text)) * 1000;
                            }
                            else
                            {
                                jingzhong1 = double.Parse(textBox7.Text);
                            }
                            // A deduction applies only when qiyongkouyunfei is "1", qiyongyuanfa
                            // is not "0", textBox7 is negative, and its size exceeds qiyongkoulv.
                            // With jingzhong1 -300 and qiyongkoulv 200 the deduction branch runs;
                            // with -150 textBox41 is set to "0".
                            double kouyunfei = 0;
                            //扣运费
                            if (Form1denglu.main.qiyongkouyunfei == "1" && Form1denglu.main.qiyongyuanfa != "0" && jingzhong1 < 0 && Math.Abs(jingzhong1) > Form1denglu.main.qiyongkoulv)
                            {
                                //按单价扣运费
                                if (Form1denglu.main.qiyongdanjia == "1")
                                {
                                    // Unit-price deduction: textBox4 × |jingzhong1|, written only
                                    // when textBox4 is positive and textBox6 exceeds label23. If
                                    // textBox6 does not exceed label23, textBox41 keeps whatever
                                    // it held before this call.
                                    if (textBox4.Text.Length > 0 && double.Parse(textBox4.Text) > 0)
                                    {
                                        if (double.Parse(jingzhong) > double.Parse(label23.Text))
                                        {
                                            // When the charging unit kgdunshoufei is "吨", the raw
                                            // textBox7 value is used instead of the kg figure. For
                                            // textBox7 "-0.3" and price 40, the deduction is 12
                                            // rather than 12000.
                                            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.kgdunshoufei == "吨")
                                            {
                                                jingzhong1 = double.Parse(textBox7.Text);
                                            }
                                            kouyunfei = (double.Parse(textBox4.Text)) * (Math.Abs(jingzhong1));

                                            string kouyunfeistr = kouyunfei.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                                            textBox41.Text = kouyunfeistr.EndsWith(".00") ? kouyunfeistr.Substring(0, kouyunfeistr.Length - 3) : kouyunfeistr;
                                        }
                                    }
                                    else
                                    {
                                        textBox41.Text = "0";
                                    }
                                }
                                else
                                {
                                    // Without a unit price, the deduction is dancixiao ×
                                    // |textBox7| (divided by 1000 when kgdun is "kg"), used only
                                    // when dancixiao is above 4. For dancixiao 10 and textBox7
                                    // -500 in kg, it is 10 × 0.5 = 5.
                                    if (Form1denglu.main.dancixiao > 4)
                                    {
                                        double Dundanjia = 0;
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            Dundanjia = Form1denglu.main.dancixiao * Math.Abs((double.Parse(textBox7.Text)) / 1000);
                                        }
                                        else
                                        {
                                            Dundanjia = Form1denglu.main.dancixiao * Math.Abs((double.Parse(textBox7.Text)));
                                        }
                                        string dundanjiastr = Dundanjia.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                                        textBox41.Text = dundanjiastr.EndsWith(".00") ? dundanjiastr.Substring(0, dundanjiastr.Length - 3) : dundanjiastr;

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
                            // textBox41 is subtracted whenever the deduction setting is "1",
                            // whether its value was just computed or was left from before.
                            if (Form1denglu.main.qiyongkouyunfei == "1")
                            {
                                yunfei = yunfei - double.Parse(textBox41.Text);
                            }
                            if (Form1denglu.main.dancinei == 11)
                            {
                                // A fee box left empty (a click on its 0 clears it for typing)
                                // counts as 0, and stays empty for the typing.
                                yunfei = yunfei - double.Parse(textBox9.Text.Length == 0 ? "0" : textBox9.Text);
                            }


                            // kouzuangxie is per vehicle when rengonggongshi is "车" (taken from
                            // textBox53), otherwise rengongdun × the label23 weight (divided by
                            // 1000 for "kg"). Parse errors are swallowed here and do not reach the
                            // message box.
                            try
                            {
                                if (Form1denglu.main.qiyongrengong == "1")
                                {
                                    if (Form1denglu.main.rengonggongshi == "车")
                                    {
                                        kouzuangxie = double.Parse(textBox53.Text);
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            kouzuangxie = double.Parse(Form1denglu.main.rengongdun) * (double.Parse(label23.Text)) / 1000;
                                        }
                                        else
                                        {
                                            kouzuangxie = double.Parse(Form1denglu.main.rengongdun) * (double.Parse(label23.Text));
                                        }
                                    }
                                }
                            }
                            catch
                            {

                            }

                            // kouzuangxie is a field, so when the setting is not "1" or parsing
                            // failed it keeps its last value, and that value is still subtracted
                            // here.
                            yunfei = yunfei - kouzuangxie;

                            // The net result is written with plain ToString, without the
                            // yunfeixiaoshuwei formatting; yunfeizhekou is what formats and rounds
                            // it.
                            textBox39.Text = yunfei.ToString();
                        }
                    }
                }
                else
                {
                    textBox37.Text = "0";
                    textBox39.Text = "0";
                    textBox41.Text = "0";
                }

            }
            catch (Exception ee)
            {
                // Any exception from the parsing above is shown to the user. Fields set before the
                // failure, such as dingxingyufei, keep their new values.
                MessageBox.Show(ee.Message);
            }

        }
        /// <summary>
        /// Rounds the amount in textBox39 according to yuanjiaquzheng: "2" zeroes the last digit,
        /// "1" rounds the last digit up or down to a multiple of ten steps, and "3" keeps the text
        /// up to konggedian's position. When neither unit price nor deduction is enabled, the form
        /// title shows the value before and after rounding.
        /// </summary>
        private void yunfeizhekou(double yyyy)
        {
            if (textBox39.Text.Trim().Length == 0)
            {
                textBox39.Text = "0";
            }
            if (textBox41.Text.Trim().Length == 0)
            {
                textBox41.Text = "0";
            }
            string shijifu = textBox39.Text;
            // yingfu is the amount formatted to yunfeixiaoshuwei decimals, and abcd is its last
            // shown digit, which decides the rounding direction in mode "1".
            string yingfu = double.Parse(shijifu).ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
            string abcd = yingfu.Substring(yingfu.Length - 1);

            // Mode "2" replaces the last character with "0" and does not look at its value: "125"
            // becomes "120".
            if (Form1denglu.main.yuanjiaquzheng == "2")
            {
                try
                {
                    // The text is cut at the position konggedian returns; then its last character
                    // is dropped and "0" appended.
                    string xianshou = textBox39.Text.Trim().Substring(0, konggedian(textBox39.Text.Trim()));//有空格返回空格位置
                    string bbb = xianshou.Substring(0, xianshou.Length - 1) + "0";
                    textBox39.Text = bbb;
                }
                catch
                {
                    // If the cut fails, the fallback applies the same last-digit replacement to
                    // the whole text, so "137" becomes "130".
                    textBox39.Text = textBox39.Text.Substring(0, textBox39.Text.Length - 1) + "0";
                }
                // The title is changed only when both qiyongdanjia and qiyongkouyunfei are "0". A
                // zero result shows the gross or tare name depending on maopi; otherwise the title
                // shows the unrounded and rounded amounts.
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
                        this.Text = "应付" + Form1denglu.main.yunfeiname + ":" + shijifu+ "  金额取整后实结:";
                        this.Text = this.Text + textBox39.Text;
                    }
                }

            }
            else if (Form1denglu.main.yuanjiaquzheng == "1")
            {
                //四舍五入
                if (double.Parse(abcd) >= 5)
                {
                    // yingfuyu stays "0" if shijifu cannot be parsed, so a bad value rounds up
                    // from 0 rather than throwing here; the earlier double.Parse on shijifu would
                    // already have thrown in that case.
                    string yingfuyu = "0";
                    double quweishu = 1;
                    try
                    {
                        double ss = double.Parse(shijifu);
                        yingfuyu = ss.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                    }
                    catch
                    {
                    }

                    // quweishu is the size of one step in the last shown digit. Any decimals
                    // setting other than 0, 1, 2 or 3 is treated as 1.
                    if (Form1denglu.main.yunfeixiaoshuwei == "0")
                    {
                        quweishu = 1;
                    }
                    else if (Form1denglu.main.yunfeixiaoshuwei == "1")
                    {
                        quweishu = 0.1;
                    }
                    else if (Form1denglu.main.yunfeixiaoshuwei == "2")
                    {
                        quweishu = 0.01;
                    }
                    else if (Form1denglu.main.yunfeixiaoshuwei == "3")
                    {
                        quweishu = 0.001;
                    }
                    else
                    {
                        quweishu = 1;
                    }

                    // Each case adds (10 − last digit) steps, so the last digit becomes 0 and the
                    // digit before it goes up by one. With two decimals, 12.37 + 3 × 0.01 gives
                    // 12.40; with zero decimals, 125 + 5 gives 130.
                    if (abcd == "5")
                    {
                        textBox39.Text = (double.Parse(yingfuyu) + 5 * quweishu).ToString();
                    }

                    else if (abcd == "6")
                    {
                        textBox39.Text = (double.Parse(yingfuyu) + 4 * quweishu).ToString();
                    }

                    else if (abcd == "7")
                    {
                        textBox39.Text = (double.Parse(yingfuyu) + 3 * quweishu).ToString();
                    }
                    else if (abcd == "8")
                    {
                        textBox39.Text = (double.Parse(yingfuyu) + 2 * quweishu).ToString();
                    }
                    else if (abcd == "9")
                    {
                        textBox39.Text = (double.Parse(yingfuyu) + 1 * quweishu).ToString();
                    }



                }
                else//小于5把最后一位改成0
                {
                    // A last digit below 5 is simply replaced by "0" in the formatted text: with
                    // two decimals, 12.33 becomes "12.30".
                    try
                    {
                        string ss = double.Parse(shijifu).ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                        textBox39.Text = ss.Substring(0, ss.Length - 1) + "0";
                    }
                    catch
                    {
                    }

                }
                // The same title rule as in mode "2", with wording that says the tail digit was
                // rounded.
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
                        this.Text = "应付" + Form1denglu.main.yunfeiname + ":" + shijifu + " 尾数四舍五入后实结:";
                        this.Text = this.Text + textBox39.Text;
                    }
                }
                
            }
            else if (Form1denglu.main.yuanjiaquzheng == "3")
            {
                //舍去小数
                try
                {
                    // Mode "3" keeps the text up to konggedian's result without dropping a
                    // character; when that throws, the catch assigns the text unchanged.
                    string xianshou = textBox39.Text.Trim().Substring(0, konggedian(textBox39.Text.Trim()));//有空格返回空格位置
                    string bbb = xianshou.Substring(0, xianshou.Length);
                    textBox39.Text = bbb;


                }
                catch
                {
                    textBox39.Text = textBox39.Text.Substring(0, textBox39.Text.Length);

                }
                // The same title rule as the other modes, with wording that says the decimals were
                // dropped.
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
                        this.Text = "应付" + Form1denglu.main.yunfeiname + ":" + shijifu + " 舍去小数后实结:";
                        this.Text = this.Text + textBox39.Text;                       
                    }
                }
            }

        }
        /// <summary>
        /// Recomputes textBox39 from the stored dingxingyufei after a manual edit of the deduction,
        /// without rerunning jiesuanyunfei. A nonzero deduction is applied only when dingxingyufei
        /// is positive; an empty or zero deduction gives dingxingyufei − kouzuangxie. Partial input
        /// that cannot be parsed is ignored.
        /// </summary>
        private void textBox41_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (textBox41.Text.Length > 0 && double.Parse(textBox41.Text) != 0)
                {
                    if (dingxingyufei > 0)
                    {
                        double shijifu = dingxingyufei - double.Parse(textBox41.Text) - kouzuangxie;
                        textBox39.Text = shijifu.ToString();
                    }

                }
                else
                {

                    double shijifu2 = dingxingyufei - kouzuangxie;
                    textBox39.Text = shijifu2.ToString();
                }
            }
            catch
            {
 
            }
        }
        
        /// <summary>
        /// Each key release in textBox7 reruns sunhao, so its results follow the box as it is
        /// typed.
        /// </summary>
        private void textBox7_KeyUp(object sender, KeyEventArgs e)
        {
            sunhao();
        }

        /// <summary>
        /// textBox9 is refilled with "0" when empty before shoufeipanduan runs, so a cleared fee
        /// box counts as 0; errors from either step are swallowed.
        /// </summary>
        private void textBox43_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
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
        /// <summary>
        /// The tooltip is set only for users whose canshu is "0"; nothing is set otherwise.
        /// </summary>
        private void textBox22_MouseHover(object sender, EventArgs e)
        {
            if (Form1denglu.main.canshu == "0")
            {
                toolTip4.SetToolTip(textBox22, "管理员在增加用户的时候，没有赋予您可临时修改单价的 参数权限");
            }
        }

        /// <summary>
        /// Any text that float.TryParse rejects is cleared before fangshu runs, so fangshu only
        /// ever sees a parseable number or an empty box.
        /// </summary>
        private void textBox48_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox T = (TextBox)sender;
                float newf;
                bool IsNum = float.TryParse(T.Text, out newf);
                if (IsNum == false || (T.Text.Trim().Length > 1 && Text[0] == '.'))
                { T.Text = ""; }
                fangshu();
            }
            catch
            {
            }
        }
        private void textBox28_MouseHover(object sender, EventArgs e)
        {
            if (Form1denglu.main.canshu == "0")
            {
                toolTip4.SetToolTip(textBox28, "管理员没有赋予您可临时修改放量系数的 参数权限");
            }
        }

        /// <summary>
        /// The customer lookup runs only while the user is typing in comboBox3 itself, not when
        /// code changes its text or when textBox3 has focus.
        /// </summary>
        private void comboBox3_TextChanged(object sender, EventArgs e)
        {
            if (!textBox3.Focused)
            {
                if (comboBox3.Focused)
                {
                    chakehuguanlian();
                }
            }
        }
        /// <summary>
        /// Fills customer-linked fields from the first matching danwei row (the loop runs once per
        /// row, so later rows overwrite earlier ones): spec and the bei combos, fixed product
        /// prices, contract totals and balance. Then, when no fixed price was found, it falls back
        /// to the spec price, the product lookup, or the default price.
        /// </summary>
        private void chakehuguanlian()
        {
            // An empty customer clears the balance state, but the code still continues to the test
            // below, which then takes the else branch.
            if (comboBox3.Text.Trim().Length == 0)
            {
                hetongyue = 0;
                label37.Text = "";
                yucunliushui = "0";
            }
            // The test result is stored in kezhixing and then cleared inside the branch, so
            // kezhixing is false after this method on either path. The branch needs a non-empty
            // customer and at least one of the four customer-linked settings.
            if (kezhixing = comboBox3.Text.Trim().Length > 0 && (Form1denglu.main.qiyongguanlian == "1"
                || Form1denglu.main.qiyongyucunkuan == "1" || Form1denglu.main.qiyongyucundun == "1" || Form1denglu.main.kehuliandanjia == "1"))
            {
                label37.Text = "";
                kezhixing = false;
                bool panduan = false;
                try
                {
                    // Columns are read by position below: 0 liushui, 1 guige, 2–5 bei1–bei4, 6–17
                    // alternating pin/dan pairs, 18 bei5, 19 hetongliang, 20 bennianleiji, 21
                    // yukuan.
                    string sql = "select liushui,guige,bei1,bei2,bei3,bei4,pin1,dan1,pin2,dan2,pin3,dan3,pin4,dan4,pin5,dan5,pin6,dan6,bei5,hetongliang,bennianleiji,yukuan,qianyueyukuan from danwei where danweiname ='" + comboBox3.Text.Trim().Replace("'", "''") + "' ";
                    DataTable Dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);

                    foreach (DataRow myRow in Dt.Rows)
                    {
                        //预存款
                        if (Form1denglu.main.qiyongyucunkuan == "1")
                        {
                            // The price, fee and related labels are hidden only when liushui is
                            // longer than 2 characters, erhao is "44" and the user is not "管理员";
                            // any other row shows them again.
                            yucunliushui = myRow[0].ToString();
                            if (yucunliushui.Length > 2 && Form1denglu.main.erhao == "44" && Form1denglu.main.name != "管理员")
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
                        // Each guanlian flag copies one column into its combo with underscores
                        // removed, so a stored "_" placeholder shows as empty text.
                        if (Form1denglu.main.guanlianguige == "1")
                        {
                            comboBox4.Text = (myRow[1].ToString()).Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei1 == "1")
                        {
                            comboBox5.Text = (myRow[2].ToString()).Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei2 == "1")
                        {
                            comboBox6.Text = (myRow[3].ToString()).Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei3 == "1")
                        {
                            comboBox7.Text = (myRow[4].ToString()).Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei4 == "1")
                        {
                            comboBox8.Text = (myRow[5].ToString()).Replace("_", "");
                        }



                        // A fixed price is taken from the first pinN column equal to the product
                        // in comboBox2, and danN goes into textBox4. This happens only when no
                        // vehicle-type amount is set and the spec is not "代磅收费". With no match the
                        // label reverts to danjianame in black.
                        if (Form1denglu.main.kehuliandanjia == "1" &&chexingjine==0 && comboBox2.Text.Length>0 && comboBox4.Text.Trim() != "代磅收费")
                        {
                            if (comboBox2.Text == myRow[6].ToString())
                            {
                                textBox22.Text = "订价";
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
                        // panduan records whether a fixed price is now shown; the fallback pricing
                        // after the loop runs only when it is false.
                        if (textBox22.Text == "订价")
                        {
                            panduan = true;
                        }
                        else
                        {
                            panduan = false;
                        }
                        if (Form1denglu.main.guanlianbei5 == "1")
                        {
                            comboBox9.Text = (myRow[18].ToString()).Replace("_", "");
                        }

                        // Parse failures leave hetongliang and bennianleiji at their previous
                        // values.
                        try
                        {
                            hetongliang = Double.Parse(myRow[19].ToString()); //合同量
                            bennianleiji = Double.Parse(myRow[20].ToString()); //本年累计
                        }
                        catch
                        {
                        }

                        try
                        {
                            // The balance is applied only when wuquanbuxian is true: a nonzero
                            // yukuan is shown as "余额:" and stored in hetongyue, a zero clears it,
                            // and the qiyongyucundun mode defers to jianchayudun.
                            yukuan1 = Double.Parse(myRow[21].ToString()); //预存款
                            if (Form1denglu.main.wuquanbuxian)
                            {
                                if (Form1denglu.main.qiyongyucunkuan == "1")
                                {
                                    if (yukuan1 != 0)
                                    {
                                        hetongyue = yukuan1;
                                        label37.Text = "余额:" + yukuan1.ToString();
                                    }
                                    else
                                    {
                                        hetongyue = 0;
                                        label37.Text = "";
                                    }

                                }
                                else if (Form1denglu.main.qiyongyucundun == "1")
                                {
                                    jianchayudun();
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
                            yukuan1 = 0;
                        }
                    }
                    // shoufeipanduan runs once after all rows, also when the query returned none;
                    // an exception anywhere in the block skips it and clears the balance.
                    shoufeipanduan();
                }
                catch
                {
                    hetongyue = 0;
                    label37.Text = "";
                }
                try
                {
                    // The fallback pricing needs both no fixed price and bei5jin of length 1; with
                    // any other length textBox4 is left as the loop set it.
                    if (panduan == false)
                    {
                        if (Form1denglu.main.bei5jin.Length == 1)
                        {
                            textBox22.ForeColor = Color.Black;
                            textBox22.Text = Form1denglu.main.danjianame;

                            // In zhijiedanjia mode "3" with single spec pricing, textBox4 gets the
                            // guige price for the spec in comboBox4. A missing or unparseable
                            // price leaves danjiazhuangtai at 0, so textBox4 shows "0".
                            if ((Form1denglu.main.zhijiedanjia == "3") && Form1denglu.main.guigeduodanjia == "0" && comboBox4.Text.Trim().Length > 0)
                            {
                                chexingjine = 0;
                                double danjiazhuangtai = 0;
                                try
                                {
                                    string sqcx = "select danjia from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
                                    danjiazhuangtai = Double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sqcx).ToString());
                                }
                                catch
                                {
                                    chexingjine = 0;
                                }
                                textBox4.Text = danjiazhuangtai.ToString();
                                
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
                    }

                    // The configured default price is used only in zhijiedanjia mode "0" when no
                    // fixed price is shown and yiqiandanjia is not positive, and it overwrites any
                    // price set above.
                    if (Form1denglu.main.zhijiedanjia == "0" && textBox22.Text != "订价" && Form1denglu.main.qiyongdanjia == "1" && yiqiandanjia <= 0 )
                    {
                        textBox4.Text = Form1denglu.main.morendanjia.ToString();
                    }
                }
                catch
                {
                }
                
            }
            else
            {
                // With no customer or all linked settings off, only the price label is reset;
                // textBox4 keeps its value.
                textBox22.ForeColor = Color.Black;
                textBox22.Text = Form1denglu.main.danjianame;
            }
        }
        /// <summary>
        /// Applies product settings for the product in comboBox2: fangxi, koulv and pinmingdanjia
        /// from pinming, then vehicle-type amount or product pricing, then the default price. It
        /// also resets the price label and sets the title to "毛重" when maopi is "mz" or "mao",
        /// otherwise "皮重".
        /// </summary>
        private void jiancepinpin()
        {
            textBox22.ForeColor = Color.Black;
            textBox22.Text = Form1denglu.main.danjianame;
            try
            {
                if (maopi == "mz" || maopi == "mao")
                {
                    this.Text = "毛重";
                }
                else
                {
                    this.Text = "皮重";
                }
            }
            catch
            {
            }

            // The pinming query runs only when unit price, fangliang or lingkou is enabled; an
            // error leaves textBox11 at "0".
            if (Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.qiyongfangliang == "1" || Form1denglu.main.qiyonglingkou == "1")
            {
                try
                {
                    string sql = "select fangxi,koulv,pinmingdanjia from pinming where pinmingname = '" + comboBox2.Text.Trim().Replace("'", "''") + "'";
                    DataTable Dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);

                    foreach (DataRow myRow in Dt.Rows)
                    {
                        if (Form1denglu.main.qiyongfangliang == "1")
                        {
                            textBox11.Text = myRow[0].ToString();
                        }
                        string kouv = myRow[1].ToString();
                        // koulv is copied only when guanliankoulv is "1". It goes to textBox5 for
                        // percentage lingkou and to textBox2 when qiyongkou2 is "1" and wulianxiao
                        // is not "重量"; both can receive it.
                        if (Form1denglu.main.guanliankoulv == "1")
                        {
                            if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                            {
                                textBox5.Text = kouv;
                            }
                            if (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.wulianxiao != "重量")
                            {
                                textBox2.Text = kouv;
                            }
                        }


                        // pinmingdanjia becomes the unit price only in zhijiedanjia mode "2" with
                        // unit price on and no vehicle-type amount.
                        if (chexingjine == 0 && Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "2")
                        {
                            textBox4.Text = myRow[2].ToString();
                        }
                    }
                }

                catch
                {
                    textBox11.Text = "0";
                }
            }
            //调用车型金额 车型名称在本地
            if (comboBox2.Text.Trim().Length > 0 && chexingjine == 0 && Form1denglu.main.qiyongdanjia == "1")
            {
                // With vehicle types on and liushuihaol non-empty, chexingjiance runs only while
                // chexingjianse is false; if the flag is still false afterwards, neither the
                // vehicle-type amount nor pinmdanjiashoufei is applied.
                if (Form1denglu.main.qiyongchexing == "1" && liushuihaol.Text.Length > 0)
                {
                    if (!chexingjianse)
                    {
                        chexingjiance();
                    }
                    // chexingjine is read again after chexingjiance. A positive amount with a spec
                    // chosen sets textBox4 to "0" and puts the amount in textBox9 as a flat fee;
                    // otherwise product pricing applies.
                    if (chexingjianse)
                    {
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
                // Same default-price rule as in chakehuguanlian, with the extra condition that
                // label29 is empty.
                if (Form1denglu.main.zhijiedanjia == "0" && textBox22.Text != "订价" && Form1denglu.main.qiyongdanjia == "1" && yiqiandanjia <= 0 && label29.Text.Trim().Length==0)
                {
                    textBox4.Text = Form1denglu.main.morendanjia.ToString();
                }
            }
        }
        /// <summary>
        /// Product pricing runs only while the user types a non-empty product in comboBox2: bei5jin
        /// of length 2 selects bei5butie, and a known customer with customer pricing and no
        /// vehicle-type amount selects jiancekehudanjia; otherwise jiancepinpin runs.
        /// </summary>
        private void comboBox2_TextChanged(object sender, EventArgs e)
        {
            if (!textBox3.Focused)
            {
                if (comboBox2.Focused)
                {
                    if (comboBox2.Text.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei5jin.Length == 2)
                        {
                            bei5butie();
                        }
                        else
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

                        if (Form1denglu.main.qiyongyucundun == "1" && Form1denglu.main.beiyongX1 == "1" && Form1denglu.main.qiyongneidao == "22" && comboBox3.Text.Trim().Length > 0)
                        {
                            jianchayudun();
                        }
                    }
                }
            }
            // This check runs on every text change, focused or not, so when the condition above
            // also holds, jianchayudun runs twice for one keystroke.
            if (Form1denglu.main.qiyongyucundun == "1" && Form1denglu.main.qiyongneidao == "22")
            {
                jianchayudun();
            }
        }
        //回车确定或保存
        private void textBox4_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the enabled confirm or save button; a second Enter then fires
            // button4_KeyDown or button5_KeyDown. The handlers below for textBox11 through
            // comboBox9 repeat this rule.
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
        /// Enter on button4 confirms through rutongqueding; a mouse click goes through whatever
        /// Click handler the button has.
        /// </summary>
        private void button4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                rutongqueding();
            }
        }
        /// <summary>
        /// Enter on button5 saves through rutongbaocun.
        /// </summary>
        private void button5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                rutongbaocun();
            }
        }
        /// <summary>
        /// Unlike its neighbours, comboBox7 moves focus only when it holds text, so Enter in an
        /// empty box does nothing.
        /// </summary>
        private void comboBox7_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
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
        /// With chehaozhuji "1", Enter looks up the text as a shortcut code in chechehao and
        /// replaces it with the stored name; with the setting off, Enter only moves focus.
        /// </summary>
        private void textBox3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (Form1denglu.main.chehaozhuji == "1")
                {
                    if (textBox3.Text.Trim().Length > 0)
                    {
                        string abc = "";
                        try
                        {
                            string sql = "select name from chechehao where zhujifu ='" + textBox3.Text.Trim().Replace("'", "''") + "' ";
                            abc = Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql));
                            if (abc.Trim().Length > 0)
                            {
                                textBox3.Text = abc;
                                if (Form1denglu.main.qiyongshengfenzimu == "1")
                                {
                                    // With qiyongshengfenzimu "1" the first character of the
                                    // stored name goes to chehaoBox and the rest stays in
                                    // textBox3, so "X12345" splits into "X" and "12345".
                                    chehaoBox.Text = abc.Substring(0, 1);
                                    textBox3.Text = abc.Substring(1);
                                }
                                else
                                {
                                    textBox3.Text = abc;
                                }

                                textBox3.Focus();
                                textBox3.SelectionStart = textBox3.Text.Trim().Length;
                            }
                        }
                        catch
                        {

                        }
                        // Focus moves on only when textBox3 then holds more than 4 characters:
                        // "12345" moves to the button, "1234" keeps focus in the box.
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


        /// <summary>
        /// The three SelectionChangeCommitted handlers record that the user picked an entry from
        /// the list rather than typing; chakehuguanlian overwrites kezhixing when it runs.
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

        /// <summary>
        /// While either button is enabled, a click on an amount of exactly "0" clears the box and
        /// sets its IME mode so the user can type a new amount directly.
        /// </summary>
        private void textBox39_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (button5.Enabled || button4.Enabled)
                {
                    if (textBox39.Text.Length > 0 && textBox39.Text == "0")
                    {
                        textBox39.Text = "";
                        textBox39.ImeMode = ImeMode.Hangul;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The tooltip shows the label's own text as the scale number, combined with the configured
        /// gross-weight name; label36 does the same with the tare name.
        /// </summary>
        private void label33_MouseHover(object sender, EventArgs e)
        {
            toolTip3.SetToolTip(label33, "该车:" + Form1denglu.main.maozhongname + " 是在" + label33.Text + "号秤 称重的");
        }

        private void label36_MouseHover(object sender, EventArgs e)
        {
            toolTip3.SetToolTip(label36, "该车:" + Form1denglu.main.pizhongname + " 是在" + label36.Text + "号秤 称重的");
        }


        /// <summary>
        /// Each prompt item sends a fixed message to the LED through xianglingLED and plays a
        /// matching wav file from the lingyin folder under the application's startup directory.
        /// </summary>
        private void 请到磅房ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xianglingLED("请司机到地磅房来 ");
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
        /// "默认铃声" selects the bundled ling.wav; any other value of xianglinglujing is played as a
        /// file path. The item's tooltip is then cleared.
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
            // The tooltip is cleared after the prompt is played, as the bell item does.
            请上磅ToolStripMenuItem.ToolTipText = "";
        }
	}
}
