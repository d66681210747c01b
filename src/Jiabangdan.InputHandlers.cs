/*
 * Event handlers and helper routines for the Jiabangdan form that check what is typed into its
 * numeric and lookup text boxes and then set off the recalculation methods of the class, such as
 * shizhong, shoufei, sunhao, fangshu, jisuan and jiesuanyunfei. Numeric boxes are checked on every
 * text change, and the value is then passed to the matching calculation. The lookup boxes turn a
 * typed zhujifu code into a stored name through AccessHelper queries when Enter is pressed. Most
 * handlers do nothing unless kezhixing is true, and the shizhong calls are skipped while
 * zhengzaizhixing is set. The customer price lookup also needs chexingjine to be zero, and
 * settings are read as "1"/"0" strings from Form1denglu.main. Almost every step sits in an empty
 * catch, so a value that cannot be parsed silently stops the rest of the chain.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Jiabangdan : ImeForm
    {
        /// <summary>
        /// Runs each time the form is activated. It sets the IME mode on the listed combo and text
        /// boxes, then compares the current virtual screen size with the size stored in Form2main.
        /// </summary>
        private void Xiugai_Activated(object sender, EventArgs e)
        {
            //为了控制输入法
            this.comboBox1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.comboBox2.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.comboBox3.ImeMode = System.Windows.Forms.ImeMode.Hangul;

            this.textBox1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox2.ImeMode = System.Windows.Forms.ImeMode.Hangul;

            this.textBox3.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox4.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox5.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox6.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox7.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox8.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox9.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox11.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox12.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox13.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox14.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox15.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox16.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox17.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox18.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox19.ImeMode = System.Windows.Forms.ImeMode.Hangul;            
            this.textBox20.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.textBox21.ImeMode = System.Windows.Forms.ImeMode.Hangul;



            // Any failure while reading the screen size is swallowed, so the form stays open if
            // the check itself throws.
            try
            {
                //获取屏幕高度宽度
                Rectangle thisRect = SystemInformation.VirtualScreen;
                int x = thisRect.Width;
                int y = thisRect.Height;
                //为了防止分辨率变化
                if (x != Form2main.kuan || y != Form2main.gao)
                {
                    // The screen size differs from Form2main.kuan/gao, for example 1920x1080
                    // stored but 1366x768 now. Both running flags on Form1denglu.main are cleared
                    // before Application.Exit, so any loop polling them can stop.
                    Form1denglu.main.bRunning = false;
                    Form1denglu.main.bRunning2 = false;
                    Application.Exit();
                }
            }
            catch { }
        }

        /// <summary>
        /// The double-click handlers in this file only forward to the matching picker routine
        /// (tanchupinming, tanchudanwei, tanchuguige, tanchubei1, tanchubei2).
        /// </summary>
        private void textBox7_DoubleClick(object sender, EventArgs e)
        {
            tanchupinming();
        }
        /// <summary>
        /// Looks up a customer-specific unit price. It finds the customer named in textBox6,
        /// searches that customer's six pin/dan pairs for the item in textBox7, and writes the
        /// matching price into textBox3. It then recomputes with jisuan, or falls back to
        /// jiancepinpin when no customer row exists. The two string arguments are not read by the
        /// body.
        /// </summary>
        private void jiancekehudanjia(string s, string laiyuan)
        {
            if (kezhixing)
            {
                // aa stays "0" only when the query returns no row, or throws before reaching one.
                // That value is what later selects jiancepinpin instead of jisuan.
                string aa = "0";
                // The customer lookup runs only when the kehuliandanjia setting is "1",
                // chexingjine is zero, and both the customer and item boxes hold text. Otherwise
                // the method goes straight to jiancepinpin, provided the item box is not blank.
                if (Form1denglu.main.kehuliandanjia == "1" && chexingjine == 0 && textBox6.Text.Length > 0 && textBox7.Text.Length > 0)
                {
                    try
                    {
                        string myCmdStr;
                        // Single quotes in the customer name are doubled so the name stays inside
                        // the SQL string literal. The twelve columns come back as six name/price
                        // pairs in the order pin1, dan1 … pin6, dan6.
                        myCmdStr = "select pin1,dan1,pin2,dan2,pin3,dan3,pin4,dan4,pin5,dan5,pin6,dan6 from danwei where danweiname='" + textBox6.Text.Trim().Replace("'", "''") + "' ";


                        DataTable ReDt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, myCmdStr);
                        // Every returned row is processed in turn, so if several customers share
                        // the same name, the last row decides textBox3 and the label.
                        foreach (DataRow myRow in ReDt.Rows)
                        {
                            aa = "1";
                            // textBox7 is compared untrimmed and exactly against pin1 to pin6 in
                            // order, and the first match wins. For example, if pin3 is "A" and
                            // dan3 is "12.5", typing "A" sets textBox3 to "12.5" and marks
                            // textBox33 as "订价" in dark red.
                            if (textBox7.Text == myRow[0].ToString())
                            {
                                textBox33.Text = "订价";
                                textBox33.ForeColor = System.Drawing.Color.DarkRed;
                                aa = myRow[1].ToString();
                                textBox3.Text = aa;

                            }
                            else if (textBox7.Text == myRow[2].ToString())
                            {
                                textBox33.Text = "订价";
                                textBox33.ForeColor = System.Drawing.Color.DarkRed;
                                aa = myRow[3].ToString();
                                textBox3.Text = aa;
                            }
                            else if (textBox7.Text == myRow[4].ToString())
                            {
                                textBox33.Text = "订价";
                                textBox33.ForeColor = System.Drawing.Color.DarkRed;
                                aa = myRow[5].ToString();
                                textBox3.Text = aa;
                            }
                            else if (textBox7.Text == myRow[6].ToString())
                            {
                                textBox33.Text = "订价";
                                textBox33.ForeColor = System.Drawing.Color.DarkRed;
                                aa = myRow[7].ToString();
                                textBox3.Text = aa;
                            }
                            else if (textBox7.Text == myRow[8].ToString())
                            {
                                textBox33.Text = "订价";
                                textBox33.ForeColor = System.Drawing.Color.DarkRed;
                                aa = myRow[9].ToString();
                                textBox3.Text = aa;
                            }
                            else if (textBox7.Text == myRow[10].ToString())
                            {
                                textBox33.Text = "订价";
                                textBox33.ForeColor = System.Drawing.Color.DarkRed;
                                aa = myRow[11].ToString();
                                textBox3.Text = aa;
                            }
                            else
                            {

                                
                                    // None of the six pairs matches the item, so the label goes
                                    // back to the configured danjianame in black. aa is set to a
                                    // value other than "0", which means jisuan will still run
                                    // after the loop.
                                    textBox33.Text = Form1denglu.main.danjianame;
                                    textBox33.ForeColor = System.Drawing.Color.Black;
                                    aa = "aas";
                                    // When the price comes from the specification (qiyongdanjia
                                    // "1" and zhijiedanjia "3"), chexingjiance is used, but only
                                    // if textBox1 is not blank; otherwise the price is forced to
                                    // "0". In every other case the item price is looked up again
                                    // with jiancepinpin.
                                    if (Form1denglu.main.qiyongdanjia == "1" && chexingjine == 0 && Form1denglu.main.zhijiedanjia == "3")
                                    {
                                        if (textBox1.Text.Trim().Length > 0)
                                        {
                                            chexingjiance();

                                        }
                                        else
                                        {
                                            textBox3.Text = "0";
                                        }

                                    }
                                    else if (textBox7.Text.Trim().Length > 0)
                                    {
                                        jiancepinpin();
                                    }
                                
                            }
                        }



                    }
                    catch
                    {

                    }



                    try
                    {
                        // aa == "0" means no customer row was read, so the plain item price from
                        // jiancepinpin is used. Any other value means textBox3 was handled above,
                        // and only the totals are recomputed.
                        if (aa == "0")
                        {
                            jiancepinpin();

                        }
                        else
                        {

                            jisuan();

                        }
                       


                    }
                    catch
                    {


                    }
                }
                else if  (textBox7.Text.Trim().Length > 0)
                {
                    // Reached when the customer lookup is switched off or its preconditions fail.
                    // The item's own price is looked up, provided textBox7 is not blank.
                    jiancepinpin();
                }

            }
        }

        /// <summary>
        /// Double-clicking textBox6 opens the picker through tanchudanwei.
        /// </summary>
        private void textBox6_DoubleClick(object sender, EventArgs e)
        {
            tanchudanwei();
        }

        private void textBox1_DoubleClick(object sender, EventArgs e)
        {

                tanchuguige();

        
        }

        private void textBox4_DoubleClick(object sender, EventArgs e)
        {
            tanchubei1();
        }

        private void textBox12_DoubleClick(object sender, EventArgs e)
        {
            tanchubei2();
        }

        /// <summary>
        /// Checks the value typed into textBox11. When chehaoBox holds "牛", the same value is also
        /// copied into textBox10 and textBox15, and textBox5, textBox16 and textBox42 are zeroed.
        /// </summary>
        private void textBox11_TextChanged(object sender, EventArgs e)
        {

            if (kezhixing)
            {
                try
                {

                    float a;
                    // Text that float.TryParse rejects is cleared, so letters or "1.2.3" become
                    // empty. An empty box also fails TryParse and is simply set to empty again.
                    if (!float.TryParse(textBox11.Text, out a)
                        || (textBox11.Text.Trim().Length > 1 && this.Text[0] == '.'))
                    {
                        textBox11.Text = "";
                    }
                    // In this mode the other weight boxes are driven from textBox11. textBox10 and
                    // textBox15 receive its value, and the three adjustment boxes are reset to
                    // "0".
                    if (chehaoBox.Text == "牛")
                    {
                        textBox10.Text = textBox11.Text;
                        textBox15.Text = textBox11.Text;
                        textBox5.Text = "0";
                        textBox16.Text = "0";
                        textBox42.Text = "0";
                    }


                }
                catch
                { }
            }

        }

        /// <summary>
        /// Checks textBox5 and, when it is not blank, charges a fee based on it through
        /// pizhongshoufei. A positive value is passed on, while zero or a negative value sets the
        /// fee box textBox21 to "0".
        /// </summary>
        private void textBox5_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing)
            {
                try
                {

                    float a;
                    if (!float.TryParse(textBox5.Text, out a)
                        || (textBox5.Text.Trim().Length > 1 && this.Text[0] == '.'))
                    {
                        textBox5.Text = "";
                    }

                    if (textBox5.Text.Trim().Length > 0)
                    {
                        // With kaiqishoufei "0", the fee applies only when both qiyongdanjia and
                        // zongzhongshoufei are "1". With any other kaiqishoufei value,
                        // zongzhongshoufei "1" alone is enough.
                        if (Form1denglu.main.kaiqishoufei.Equals("0"))
                        {
                            if (Form1denglu.main.qiyongdanjia == "1")
                            {
                                if (Form1denglu.main.zongzhongshoufei == "1")
                                {
                                    if (textBox5.Text.Trim().Length > 0 && double.Parse(textBox5.Text.Trim()) > 0)
                                    {
                                        pizhongshoufei(double.Parse(textBox5.Text.Trim()));

                                    }
                                    else
                                    {
                                        textBox21.Text = "0";
                                    }

                                }

                            }


                        }
                        else if (Form1denglu.main.zongzhongshoufei == "1")
                        {
                            if (textBox5.Text.Trim().Length > 0 && double.Parse(textBox5.Text.Trim()) > 0)
                            {
                                pizhongshoufei(double.Parse(textBox5.Text.Trim()));

                            }
                            else
                            {
                                textBox21.Text = "0";
                            }
                        }
                    }
                    // bei5butie runs after every accepted edit, including when textBox5 ends up
                    // blank. It is skipped only when an exception is thrown earlier in the block.
                    bei5butie();
                    
                }
                catch
                { }


            }
        }

        /// <summary>
        /// After checking textBox16, the net result is recalculated with shizhong from textBox10,
        /// not from textBox16's own value.
        /// </summary>
        private void textBox16_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing)
            {
                try
                {

                    float a;
                    if (!float.TryParse(textBox16.Text, out a)
                        || (textBox16.Text.Trim().Length > 1 && this.Text[0] == '.'))
                    {
                        textBox16.Text = "";
                    }
                    // textBox10 must parse and be positive, and shizhong must not already be
                    // running (zhengzaizhixing). A blank textBox10 makes double.Parse throw, and
                    // the catch then skips the call.
                    if (double.Parse(textBox10.Text.Trim()) > 0 && double.Parse(textBox10.Text.Trim()) > 0 && !zhengzaizhixing)
                    {
                        shizhong(double.Parse(textBox10.Text));

                    }

                }
                catch
                { }


            }

        }

        /// <summary>
        /// Checks textBox19, optionally runs sunhao, and always refreshes the total with
        /// jisuanhejijine unless an exception is thrown first.
        /// </summary>
        private void textBox19_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing)
            {
                try
                {

                    float a;
                    if (!float.TryParse(textBox19.Text, out a)
                        || (textBox19.Text.Trim().Length > 1 && this.Text[0] == '.'))
                    {
                        textBox19.Text = "";
                    }

                    // sunhao is rerun only when both freight settings are "1" and dancinei equals
                    // 11.
                    if (Form1denglu.main.qiyongyunfei == "1" && Form1denglu.main.qiyongkouyunfei == "1" && Form1denglu.main.dancinei == 11)
                    {
                        sunhao();
                    }
                    jisuanhejijine();
                }
                catch
                { }
            }

        }

        /// <summary>
        /// Computes the volume-style figure shown in textBox9 from the weight in textBox15 and the
        /// factor in textBox2. The unit handling depends on beiyong1 and kgdun, and the rounding on
        /// fangshi with fangweishu1 or fangweishu2.
        /// </summary>
        private void fangshu()
        {
            if (kezhixing)
            {
                try
                {
                    // With the feature turned off, the else branch resets both textBox2 and
                    // textBox9 to "0" on every call.
                    if (Form1denglu.main.qiyongfangliang == "1")
                    {

                        // A textBox10 that is not positive leaves textBox9 untouched. A textBox2
                        // that is not positive sets it to "0", as the else branch further down
                        // shows.
                        if (textBox10.Text.Trim().Length > 0 && double.Parse(textBox10.Text.Trim()) > 0)
                        {
                            if (textBox2.Text.Trim().Length > 0 && double.Parse(textBox2.Text.Trim()) > 0)
                            {

                                double fangliang = 0;
                                // beiyong1 "0"/"3" divides by the factor and "1"/"2" multiply by
                                // it. "4" multiplies, scaling tons by 1000, and "5" divides, also
                                // scaling tons by 1000. In "kg" mode, modes 0 to 3 first divide
                                // the weight by 1000. Any other beiyong1 value leaves fangliang at
                                // 0.
                                if (Form1denglu.main.beiyong1 == "0" || Form1denglu.main.beiyong1 == "3")
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        // Example: in kg mode with textBox15 = 25000 and textBox2
                                        // = 2.5, the result is 25000 / 1000 / 2.5 = 10.
                                        fangliang = double.Parse(textBox15.Text.Trim()) / 1000 / double.Parse(textBox2.Text.Trim());
                                    }
                                    else { fangliang = double.Parse(textBox15.Text.Trim()) / double.Parse(textBox2.Text.Trim()); }

                                }
                                else if (Form1denglu.main.beiyong1 == "1" || Form1denglu.main.beiyong1 == "2")
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        fangliang = double.Parse(textBox15.Text.Trim()) / 1000 * double.Parse(textBox2.Text.Trim());
                                    }
                                    else { fangliang = double.Parse(textBox15.Text.Trim()) * double.Parse(textBox2.Text.Trim()); }


                                }
                                else if (Form1denglu.main.beiyong1 == "4")
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        fangliang = double.Parse(textBox15.Text.Trim()) * double.Parse(textBox2.Text.Trim());
                                    }
                                    else { fangliang = double.Parse(textBox15.Text.Trim()) * 1000 * double.Parse(textBox2.Text.Trim()); }


                                }
                                else if (Form1denglu.main.beiyong1 == "5")
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        fangliang = double.Parse(textBox15.Text.Trim()) / double.Parse(textBox2.Text.Trim());
                                    }
                                    else { fangliang = double.Parse(textBox15.Text.Trim()) * 1000 / double.Parse(textBox2.Text.Trim()); }


                                }


                                // Mode "a" formats the number with one extra decimal and then cuts
                                // characters off the end. This rounds at one place past the target
                                // and then drops that digit, instead of rounding at the target
                                // itself.
                                if (Form1denglu.main.fangshi == "a")
                                {
                                    if (Form1denglu.main.fangweishu1 == "1")
                                    {

                                        // Example: 10.256 becomes "10.26" with f2, then "10.2"
                                        // once the last character is removed. A string too short
                                        // to cut makes Substring throw, and the formatted value is
                                        // then left as it is.
                                        textBox9.Text = fangliang.ToString("f2");
                                        try
                                        {
                                            string ss = textBox9.Text.Trim();
                                            textBox9.Text = ss.Substring(0, ss.Length - 1);

                                        }
                                        catch
                                        {

                                        }

                                    }
                                    else if (Form1denglu.main.fangweishu1 == "2")
                                    {
                                        textBox9.Text = fangliang.ToString("f3");
                                        try
                                        {
                                            string ss = textBox9.Text.Trim();
                                            textBox9.Text = ss.Substring(0, ss.Length - 1);
                                        }
                                        catch { }
                                    }
                                    else if (Form1denglu.main.fangweishu1 == "0")
                                    {
                                        // f1 followed by removing two characters drops both the
                                        // tenths digit and the decimal point. For example, 10.96
                                        // becomes "11.0" and then "11".
                                        textBox9.Text = fangliang.ToString("f1");
                                        try
                                        {
                                            {
                                                string ss = textBox9.Text.Trim();
                                                textBox9.Text = ss.Substring(0, ss.Length - 2);
                                            }
                                        }
                                        catch { }
                                    }

                                }
                                else if (Form1denglu.main.fangshi == "b")
                                {

                                    // Mode "b" rounds normally to the chosen number of places. The
                                    // ".00" replacement only affects the two-place format, so 10
                                    // shows as "10" there instead of "10.00".
                                    if (Form1denglu.main.fangweishu2 == "1")
                                    {
                                        textBox9.Text = fangliang.ToString("f1").Replace(".00", "");

                                    }
                                    else if (Form1denglu.main.fangweishu2 == "2")
                                    {
                                        textBox9.Text = fangliang.ToString("f2").Replace(".00", ""); ;

                                    }

                                    else if (Form1denglu.main.fangweishu2 == "0")
                                    {
                                        textBox9.Text = fangliang.ToString("f0").Replace(".00", ""); ;

                                    }

                                }
                                else
                                {
                                    // Any other fangshi value uses two places with a trailing
                                    // ".00" removed.
                                    textBox9.Text = fangliang.ToString("f2").Replace(".00", ""); ;
                                }
                            }
                            else
                            {
                                // A blank, zero or negative factor in textBox2 shows the result as
                                // "0".
                                textBox9.Text = "0";

                            }
                        }

                    }
                    else
                    {
                        // Setting textBox9 here also raises its TextChanged event, so the fee
                        // chain in textBox9_TextChanged can run from this reset.
                        textBox2.Text = "0";
                        textBox9.Text = "0";
                    }


                }
                catch
                { }

            }
        }

        /// <summary>
        /// The volume is recomputed on every key release in textBox2, so it follows the factor as
        /// it is typed.
        /// </summary>
        private void textBox2_KeyUp(object sender, KeyEventArgs e)
        {
            fangshu();
        }

        /// <summary>
        /// Only digits, '.', '-' and backspace are let through. Every other key is marked handled
        /// and dropped.
        /// </summary>
        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !((e.KeyChar >= '0' && e.KeyChar <= '9'));//只能输入数字
            if (e.KeyChar == '.' || e.KeyChar == '\b' || e.KeyChar == '-')//可以输入小数点和退格键
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Checks textBox9, and when jiluG is "1" and the value is positive, calls shoufei with the
        /// constant 22 instead of the box's value.
        /// </summary>
        private void textBox9_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing)
            {
                try
                {

                    float a;
                    if (!float.TryParse(textBox9.Text, out a)
                        || (textBox9.Text.Trim().Length > 1 && this.Text[0] == '.'))
                    {
                        textBox9.Text = "";
                    }

                    if (Form1denglu.main.jiluG == "1" && textBox9.Text.Trim().Length > 0 && double.Parse(textBox9.Text.Trim()) > 0)
                    {
                        shoufei(22);
                    }

                }

                catch
                { }
            }
        }


        /// <summary>
        /// The numeric boxes clear a lone "0" when clicked, so a new value can be typed without
        /// deleting it first. They also reapply the IME mode, which the Activated handler sets as
        /// well.
        /// </summary>
        private void textBox11_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {

                if (textBox11.Text.Trim() == "0")
                {
                    textBox11.Text = "";
                }
                textBox11.ImeMode = ImeMode.Hangul;
            }
            catch { }
        }

        private void textBox5_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox5.Text.Trim() == "0")
                {
                    textBox5.Text = "";
                }
                textBox5.ImeMode = ImeMode.Hangul;
            }
            catch { }

        }

        private void textBox16_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {

                if (textBox16.Text.Trim() == "0")
                {
                    textBox16.Text = "";
                }
                textBox16.ImeMode = ImeMode.Hangul;
            }
            catch { }

        }

        private void textBox3_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {

                if (textBox3.Text.Trim() == "0")
                {
                    textBox3.Text = "";
                }
                textBox3.ImeMode = ImeMode.Hangul;
            }
            catch { }

        }

        private void textBox2_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {

                if (textBox2.Text.Trim() == "0")
                {
                    textBox2.Text = "";
                }
                textBox2.ImeMode = ImeMode.Hangul;
            }
            catch { }

        }

        private void textBox9_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {

                if (textBox9.Text.Trim() == "0")
                {
                    textBox9.Text = "";
                }
                textBox9.ImeMode = ImeMode.Hangul;
            }
            catch { }

        }

        /// <summary>
        /// The lookup boxes only reapply the IME mode when clicked. Their text is left as it is.
        /// </summary>
        private void textBox7_MouseClick(object sender, MouseEventArgs e)
        {
            textBox7.ImeMode = ImeMode.Hangul;
        }

        private void textBox6_MouseClick(object sender, MouseEventArgs e)
        {
            textBox6.ImeMode = ImeMode.Hangul;
        }

        private void textBox1_MouseClick(object sender, MouseEventArgs e)
        {
            textBox1.ImeMode = ImeMode.Hangul;
        }

        private void textBox4_MouseClick(object sender, MouseEventArgs e)
        {
            textBox4.ImeMode = ImeMode.Hangul;
        }

        private void textBox12_MouseClick(object sender, MouseEventArgs e)
        {
            textBox12.ImeMode = ImeMode.Hangul;
        }

        /// <summary>
        /// Shared handler that works on whichever TextBox raised the event, through sender.
        /// Unparseable text is cleared, then shoufeibianhua recomputes the charges. The recompute
        /// sits outside the try, so it still runs after the validation, but only while kezhixing is
        /// true.
        /// </summary>
        private void textBox21_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing)
            {
                try
                {

                    TextBox t = (TextBox)sender;

                    float a;
                    if (!float.TryParse(t.Text, out a)
                        || (t.Text.Trim().Length > 1 && this.Text[0] == '.'))
                    {
                        t.Text = "";
                    }

                }
                catch
                { }
                // shoufeibianhua checks kezhixing again and does nothing while textBox21 is empty,
                // so clearing the box stops the recalculation.
                shoufeibianhua();


            }
        }
        /// <summary>
        /// Recalculates the charges after the fee box changes. With qiyonglingkou "1", shizhong is
        /// run first and shoufei is then charged on textBox15. Otherwise shoufei is charged on
        /// textBox10. A separate shoufei charge on textBox11 follows when maozhongshoufei is
        /// enabled.
        /// </summary>
        private void shoufeibianhua()
        {
            try
            {
                if (kezhixing && textBox21.TextLength > 0)
                {
                    // shizhong has to run before shoufei here, because in this mode shoufei reads
                    // textBox15.
                    if (Form1denglu.main.qiyonglingkou == "1")
                    {
                        if (textBox10.TextLength > 0 && !zhengzaizhixing)
                        {
                            // Commas are removed before parsing, so a grouped value such as
                            // "12,500" is read as 12500.
                            shizhong(double.Parse(textBox10.Text.Trim().Replace(",", "")));
                        }
                        if (Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0")
                        {
                            if (textBox15.Text.Trim().Length > 0)
                            {
                                shoufei(double.Parse(textBox15.Text.Trim().Replace(",", "")));
                            }
                        }
                    }
                    else
                    {
                        // Without qiyonglingkou, the charge is based directly on textBox10, and
                        // shizhong is not run.
                        if (Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0")
                        {
                            if (textBox10.Text.Trim().Length > 0)
                            {
                                shoufei(double.Parse(textBox10.Text.Trim().Replace(",", "")));
                            }
                        }
                    }

                    // This charge is separate and adds a call based on textBox11 whenever
                    // maozhongshoufei is "1" and that value is positive.
                    if (Form1denglu.main.maozhongshoufei == "1"  && textBox11.Text.Trim().Length > 0 && double.Parse(textBox11.Text.Trim()) > 0)
                    {
                        shoufei(double.Parse(textBox11.Text.Trim()));
                    }
                }


            }
            catch { }
        }

        private void textBox42_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {

                if (textBox42.Text.Trim() == "0")
                {
                    textBox42.Text = "";
                }
                textBox42.ImeMode = ImeMode.Hangul;
            }
            catch { }
        }

        /// <summary>
        /// Checks textBox42, then recomputes shizhong from textBox10. This needs textBox42 to be
        /// non-empty, textBox10 to be positive, and no shizhong already in progress.
        /// </summary>
        private void textBox42_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (kezhixing)
                {
                    float a;
                    if (!float.TryParse(textBox42.Text, out a)
                        || (textBox42.Text.Trim().Length > 1 && this.Text[0] == '.'))
                    {
                        textBox42.Text = "";
                    }
                    // textBox10 is checked twice with the same test. A blank or unparseable
                    // textBox10 throws here, and the catch skips the shizhong call.
                    if (textBox42.Text.Trim().Length > 0 && double.Parse(textBox10.Text.Trim()) > 0 && double.Parse(textBox10.Text.Trim()) > 0 && !zhengzaizhixing)
                    {
                        shizhong(double.Parse(textBox10.Text));
                    }

                }

            }
            catch { } 
        }

        /// <summary>
        /// Runs on every key release in textBox42. It first restores textBox15 from textBox10 when
        /// the adjustment is empty or zero and textBox16 is "0", then reruns jisuan, fangshu,
        /// jiesuanyunfei and the freight discount.
        /// </summary>
        private void textBox42_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Empty or zero in textBox42, together with textBox16 equal to "0", means there is
                // no adjustment at all, so textBox15 simply mirrors textBox10.
                if (textBox42.Text.Trim().Length == 0 || double.Parse(textBox42.Text.Trim()) == 0)
                {
                    if (textBox16.Text == "0")
                    {
                        textBox15.Text = textBox10.Text;

                    }

                }


            }
            catch
            {
                // Text that cannot be parsed, such as "-" or "1.2.3", ends up here. It is treated
                // like an empty adjustment, and textBox15 is copied from textBox10 if textBox16 is
                // "0".
                if (textBox16.Text == "0")
                {
                    textBox15.Text = textBox10.Text;

                }
            }



            // A lone "-" is a negative number still being typed, so the recalculation waits until
            // more is entered.
            if (textBox42.Text.Trim() != "-")
            {

                jisuan();
                fangshu();
                jiesuanyunfei();
                double zhekoulv;
                // The discount rate comes from textBox66. If that box does not parse, yunfeizhekou
                // is skipped, while the three calls above it still run.
                if (double.TryParse(textBox66.Text, out zhekoulv))
                {
                    yunfeizhekou(zhekoulv);
                }
          
            }



        }

        /// <summary>
        /// Pressing Enter in textBox7 with pinmingtanchu "1" replaces the typed code with the
        /// stored name. If no row matches, the text stays as typed.
        /// </summary>
        private void textBox7_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.pinmingtanchu == "1" && e.KeyCode == Keys.Enter && textBox7.Text.Trim().Length > 0)
            {

                string zhi = "";
                try
                {
                    // The code is trimmed and its single quotes are doubled before it goes into
                    // the SQL literal.
                    string myCmdStr = "select pinmingname from pinming where zhujifu ='" + textBox7.Text.Trim().Replace("'", "''") + "' ";
                    DataTable ReDt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, myCmdStr);
                    // Every matching row overwrites the box, so when several names share the code,
                    // the last row wins. The caret is then moved to the end of the text.
                    foreach (DataRow myRow in ReDt.Rows)
                    {
                        zhi = myRow[0].ToString();
                        textBox7.Text = zhi;

                        textBox7.Focus();
                        textBox7.SelectionStart = textBox7.Text.Trim().Length;
                    }
                }

                catch
                { }

            }

        }

        /// <summary>
        /// Pressing Enter in textBox6 replaces the typed code with the customer name. It also fills
        /// the linked specification and remark boxes from the same danwei row. This only happens
        /// while chexingjine is zero.
        /// </summary>
        private void textBox6_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.danweitanchu == "1" && e.KeyCode == Keys.Enter && textBox6.Text.Trim().Length > 0 && chexingjine == 0)
            {

                string zhi = "";
                try
                {
                    // The seven columns map, in order, to textBox6, textBox1, textBox4, textBox12,
                    // textBox49, textBox51 and textBox53. Each linked box is filled only when its
                    // guanlian setting is "1".
                    string myCmdStr = "select danweiname,guige,bei1,bei2,bei3,bei4,bei5 from danwei where zhujifu ='" + textBox6.Text.Trim().Replace("'", "''") + "' ";

                    DataTable ReDt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, myCmdStr);
                    foreach (DataRow myRow in ReDt.Rows)
                    {
                        zhi = myRow[0].ToString();
                        textBox6.Text = zhi;
                        if (Form1denglu.main.guanlianguige == "1")
                        {
                            // Underscores are removed from each stored value before it is shown.
                            textBox1.Text = myRow[1].ToString().Replace("_", "");
                            // textBox1 is filled first so that guigedanjia sees the new
                            // specification. It only runs when specification pricing is active
                            // (qiyongdanjia "1" and zhijiedanjia "3") and the specification is not
                            // blank.
                            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "3" && textBox1.Text.Trim().Length > 0)
                            {
                                guigedanjia();

                            }
                        }
                        if (Form1denglu.main.guanlianbei1 == "1")
                        {
                            textBox4.Text = myRow[2].ToString().Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei2 == "1")
                        {
                            textBox12.Text = myRow[3].ToString().Replace("_", "");
                        }

                        if (Form1denglu.main.guanlianbei3 == "1")
                        {
                            textBox49.Text = myRow[4].ToString().Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei4 == "1")
                        {
                            textBox51.Text = myRow[5].ToString().Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei5 == "1")
                        {
                            textBox53.Text = myRow[6].ToString().Replace("_", "");
                        }

                        // Focus and the caret go back to the end of the customer name, after the
                        // linked boxes have been written.
                        textBox6.Focus();
                        textBox6.SelectionStart = textBox6.Text.Trim().Length;

                    }
                }

                catch
                { }

            }
        }

        /// <summary>
        /// Enter in textBox1 with guigetanchu "1" replaces the typed code with guige.name. If
        /// several rows match, the last one wins.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.guigetanchu == "1" && e.KeyCode == Keys.Enter && textBox1.Text.Trim().Length > 0)
            {

                string zhi = "";
                try
                {
                    string myCmdStr = "select name from guige where zhujifu ='" + textBox1.Text.Trim().Replace("'", "''") + "' ";
                    DataTable ReDt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, myCmdStr);
                    foreach (DataRow myRow in ReDt.Rows)
                    {
                        zhi = myRow[0].ToString();
                        textBox1.Text = zhi;

                        textBox1.Focus();
                        textBox1.SelectionStart = textBox1.Text.Trim().Length;
                    }
                }

                catch
                { }

            }
        }

        /// <summary>
        /// Enter in textBox4 with bei1tanchu "1" replaces the typed code with bei1.name. If several
        /// rows match, the last one wins.
        /// </summary>
        private void textBox4_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.bei1tanchu == "1" && e.KeyCode == Keys.Enter && textBox4.Text.Trim().Length > 0)
            {

                string zhi = "";
                try
                {
                    string myCmdStr = "select name from bei1 where zhujifu ='" + textBox4.Text.Trim().Replace("'", "''") + "' ";
                    DataTable ReDt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, myCmdStr);
                    foreach (DataRow myRow in ReDt.Rows)
                    {
                        zhi = myRow[0].ToString();
                        textBox4.Text = zhi;

                     textBox4.Focus();
                        textBox4.SelectionStart = textBox4.Text.Trim().Length;
                    }
                }

                catch
                { }

            }

        }

        /// <summary>
        /// Enter in textBox12 with bei2tanchu "1" replaces the typed code with bei2.bei2name. If
        /// several rows match, the last one wins.
        /// </summary>
        private void textBox12_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.bei2tanchu == "1" && e.KeyCode == Keys.Enter && textBox12.Text.Trim().Length > 0)
            {

                string zhi = "";
                try
                {
                    string myCmdStr = "select bei2name from bei2 where zhujifu ='" + textBox12.Text.Trim().Replace("'", "''") + "' ";
                    DataTable ReDt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, myCmdStr);
                    foreach (DataRow myRow in ReDt.Rows)
                    {
                        zhi = myRow[0].ToString();
                        textBox12.Text = zhi;
                        textBox12.Focus();
                        textBox12.SelectionStart = textBox12.Text.Trim().Length;
                    }
                }

                catch
                { }

            }
        }

        /// <summary>
        /// A non-empty textBox44 reruns sunhao. Clearing it only zeroes textBox46, without
        /// recomputing anything else.
        /// </summary>
        private void textBox44_TextChanged(object sender, EventArgs e)
        {
            if (textBox44.TextLength > 0)
            {
                sunhao();
            }
            else
            {
                textBox46.Text = "0";
            }

        }

        /// <summary>
        /// Any change to textBox10 reruns sunhao. Because sunhao then calls fangshu, jiesuanyunfei
        /// and yunfeizhekou, one edit also refreshes the volume and the freight.
        /// </summary>
        private void textBox10_TextChanged(object sender, EventArgs e)
        {
            sunhao();
        }

        /// <summary>
        /// Compares textBox10 with the reference figure in textBox44. The difference goes into
        /// textBox46, the ratio into chalv, and the direction into zhangdun and the textBox45
        /// label, with matching colours. It then reruns fangshu, jiesuanyunfei and the freight
        /// discount.
        /// </summary>
        private void sunhao()
        {
            try
            {
                if (kezhixing)
                {
                    if (textBox10.Text.Trim().Length > 0 && double.Parse(textBox10.Text.Trim()) > 0)
                    {
                        double textboxsunhaoshu = 0;
                        // A blank or unparseable textBox44 counts as 0, which routes the method to
                        // the reset branch below.
                        if (!double.TryParse(textBox44.Text.Trim(), out textboxsunhaoshu)) textboxsunhaoshu = 0;

                        // dd is signed: it is negative or zero when textBox10 is at or below
                        // textBox44, and positive when it is above.
                        double dd = double.Parse(textBox10.Text.Trim()) - textboxsunhaoshu;


                        if (textBox44.TextLength > 0 && textboxsunhaoshu > 0)
                        {
                            // At or below the reference: for example, 30.5 against 32 gives dd =
                            // -1.5 and chalv = -1.5 / 32 ≈ -0.047. In ton mode textBox46 shows
                            // "-1.50"; in kg mode, 30500 against 32000 shows "-1500".
                            if (double.Parse(textBox10.Text.Trim()) <= textboxsunhaoshu)
                            {
                                try
                                {
                                    chalv = dd / textboxsunhaoshu;

                                }
                                catch { }

                                if (Form1denglu.main.kgdun == "吨")
                                {
                                    textBox46.Text = dd.ToString("f2").Replace(".00", "");
                                }
                                else
                                {
                                    textBox46.Text = dd.ToString("f0");
                                }


                                textBox44.ForeColor = System.Drawing.Color.Red;
                                textBox46.ForeColor = System.Drawing.Color.Red;
                                textBox45.Text = Form1denglu.main.sunhaoname;
                                zhangdun = false;
                            }
                            else
                            {
                                try
                                {
                                    chalv = dd / textboxsunhaoshu;

                                }
                                catch { }


                                if (Form1denglu.main.kgdun == "吨")
                                {
                                    textBox46.Text = dd.ToString("f2").Replace(".00", "");
                                }
                                else
                                {
                                    textBox46.Text = dd.ToString("f0");
                                }

                                // Above the reference: dd is positive, the label becomes "涨吨",
                                // zhangdun is set to true, and both boxes use the configured
                                // ziR/ziG/ziB colour in place of red.
                                textBox45.Text = "涨吨";
                                zhangdun = true;

                                System.Drawing.Color mycolor1 = System.Drawing.Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                                textBox46.ForeColor = mycolor1;
                                textBox44.ForeColor = mycolor1;
                            }
                        }
                        else
                        {
                            // A reference of zero or less means there is nothing to compare
                            // against. The label, the flag and textBox46 are reset.
                            zhangdun = false;
                            textBox45.Text = Form1denglu.main.sunhaoname;
                            textBox46.Text = "0";
                            System.Drawing.Color mycolor1 = System.Drawing.Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                            textBox46.ForeColor = mycolor1;
                            textBox44.ForeColor = mycolor1;
                        }


                    }
                    else
                    {
                        // The same reset is used when textBox10 is blank, zero or negative. chalv
                        // keeps its previous value in both reset branches.
                        textBox45.Text = Form1denglu.main.sunhaoname;
                        zhangdun = false;
                        System.Drawing.Color mycolor = System.Drawing.Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                        textBox46.ForeColor = mycolor;
                        textBox44.ForeColor = mycolor;
                        textBox46.Text = "0";


                    }

                    // The follow-up calls run on every path that completes without an exception.
                    // textBox66 is parsed with double.Parse, so a non-numeric rate throws, and the
                    // catch skips only the discount, because it is the last call.
                    fangshu();
                    jiesuanyunfei();
                    // yunfeizhekou needs the parsed rate from textBox66 at this point, after the
                    // freight has been recomputed.
                    yunfeizhekou(double.Parse(textBox66.Text));
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Moves textBox10 to the reference value in textBox44 and moves textBox11 by the same
        /// amount, so the gap between textBox11 and textBox10 stays the same. Volume and charges
        /// are then recomputed in the same way as in shoufeibianhua, but with chexingjine == 0
        /// required for every shoufei call.
        /// </summary>
        private void zhixing()
        {
            try
            {
                if (kezhixing)
                {

                    if (textBox10.Text.Trim().Length > 0 && double.Parse(textBox10.Text.Trim()) > 0)
                    {
                        if (textBox44.TextLength > 0 && double.Parse(textBox44.Text.Trim()) > 0)
                        {
                            // Example: textBox11 = 50, textBox10 = 32, textBox44 = 30. Then dd = 2
                            // and ss = 48, so textBox10 becomes 30 and textBox11 becomes 48, and
                            // their gap of 18 is kept. Both values are computed before any box is
                            // written, so a blank textBox11 throws before anything changes.
                            double dd = double.Parse(textBox10.Text.Trim()) - double.Parse(textBox44.Text.Trim());
                            double ss = double.Parse(textBox11.Text.Trim()) - dd;
                            // textBox10 is written before textBox11 and before the charge calls
                            // that follow, so those calls read the adjusted value.
                            textBox10.Text = textBox44.Text;
                            if (Form1denglu.main.kgdun == "吨")
                            {
                                textBox11.Text = ss.ToString("f2").Replace(".00", "");
                            }
                            else
                            {
                                textBox11.Text = ss.ToString("f0");
                            }

                            textBox46.Text = "0";

                            textBox44.ForeColor = System.Drawing.Color.Red;
                            textBox46.ForeColor = System.Drawing.Color.Red;
                            zhangdun = false;
                        }
                        else
                        {
                            // With no positive reference in textBox44, nothing is adjusted. Only
                            // textBox46 and the colours are reset.
                            textBox46.Text = "0";
                            System.Drawing.Color mycolor1 = System.Drawing.Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                            textBox46.ForeColor = mycolor1;
                            textBox44.ForeColor = mycolor1;
                        }


                    }
                    else
                    {
                        System.Drawing.Color mycolor = System.Drawing.Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                        textBox46.ForeColor = mycolor;
                        textBox44.ForeColor = mycolor;
                        textBox46.Text = "0";


                    }




                    // fangshu runs first so the volume matches the new textBox10. shizhong then
                    // runs before the shoufei call that uses textBox15, in the same order as
                    // shoufeibianhua.
                    fangshu();
                    // The same qiyonglingkou split as shoufeibianhua: textBox15 is charged after
                    // shizhong, or textBox10 is charged directly.
                    if (Form1denglu.main.qiyonglingkou == "1")
                    {
                        if (!zhengzaizhixing)
                        {
                            shizhong(double.Parse(textBox10.Text.Trim().Replace(",", "")));

                        }
                        if (Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0")
                        {
                            if (textBox15.Text.Trim().Length > 0 && chexingjine == 0)
                            {
                                shoufei(double.Parse(textBox15.Text.Trim().Replace(",", "")));
                            }
                        }

                    }
                    else
                    {
                        if (Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0")
                        {
                            if (textBox10.Text.Trim().Length > 0 && chexingjine == 0)
                            {
                                shoufei(double.Parse(textBox10.Text.Trim().Replace(",", "")));
                            }
                        }


                    }
                    // The charge based on textBox11 uses its adjusted value. It is skipped while
                    // chexingjine is not zero.
                    if (Form1denglu.main.maozhongshoufei == "1" && textBox11.Text.Trim().Length > 0 && double.Parse(textBox11.Text.Trim()) > 0 && chexingjine == 0)
                    {
                        shoufei(double.Parse(textBox11.Text.Trim()));
                    }
                }
            }
            catch { }
        }



        /// <summary>
        /// The save button hands over to baocunpanduan.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            baocunpanduan();
        }

        private void 关闭窗口ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Every change to the customer name reruns the customer price lookup while qiyongdanjia is
        /// "1". This includes names filled in by textBox6_KeyDown.
        /// </summary>
        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            if (Form1denglu.main.qiyongdanjia == "1")
            {
                jiancekehudanjia("", "");
            }
        }


    }
}
