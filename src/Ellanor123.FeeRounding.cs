/*
 * Adjusts the amount due in textBox9, and the deduction amount in textBox51 when qiyongkouhuokuan
 * is not "0", according to the rounding mode held in Form1denglu.main. It can rewrite the window
 * title to show the original and adjusted amounts, then stores the result in dingxingjine. A click
 * handler on comboBox2 opens the chehao dialog, splits the returned text between chehaoBox and
 * textBox3, and refreshes settings through tianpizh. The serial-number methods read and increment
 * the counters in the liushuihao table, write them back, and fill the serial labels and barcode
 * text. chanshengliushuihao hands the "dangri" rule to dangrileijiliu, which also numbers records
 * by counting matching chengzhong rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Media;


namespace JALBELIO
{
    public partial class Ellanor123 : ImeForm
    {
        #region 找零折扣
        /// <summary>
        /// Works on the text form of amounts: weishu is the last character of zhekoutext formatted
        /// to jinexiaoshuwei decimals, and each mode replaces or bumps that last digit. Some modes
        /// start from zhekoutext and others from the current textBox9 text, so the two should agree
        /// before the call. dingxingjine is set from textBox9 at the end, unless an early return or
        /// an uncaught parse error stops the method first.
        /// </summary>
        private void ApplyDiscount(string zhekoutext)//找零
        {
            // Leaves textBox9 and dingxingjine untouched when a prepaid serial longer than two
            // characters is present and guicinei is "11".
            if (prepaidSerial.Length > 2 && Form1denglu.main.guicinei == "11")
            {
                return;
            }
            // The same early return applies for this comboBox4 choice, and dingxingjine is not
            // refreshed on either return.
            if (comboBox4.Text == "合同挂帐")
            {
                return;
            }
            #region 1
            // Rounding applies only to a positive amount. double.Parse throws on empty or
            // non-numeric text here, and this method does not catch it.
            if (double.Parse(textBox9.Text) > 0)
            {
                // Example: zhekoutext "127" with jinexiaoshuwei "0" gives jine "127" and weishu
                // "7". With "2" decimals, 12.3 becomes "12.30" and weishu is "0".
                string jine = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                string weishu = jine.Substring(jine.Length - 1);

                #region //不找零
                // Mode "2" zeroes the last digit of the textBox9 amount instead of giving change.
                if (Form1denglu.main.renqing == "2")//不找零的情况
                {
                    // wuquanbuxian controls whether the title is rewritten to show the original
                    // amount and, after rounding, the new one. The same check recurs in every
                    // mode.
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        this.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  金额取整后实收:";
                    }
                    #region
                    try
                    {
                        string daopao;
                        string baoshuo;
                        // konggedian supplies the length of the prefix that is kept. If any step
                        // throws, the catch zeroes the last character of the whole textBox9 text
                        // instead, and textBox51 may or may not have been changed by then.
                        daopao = textBox9.Text.Trim().Substring(0, konggedian(textBox9.Text.Trim()));
                        // Example: a prefix "123.45" becomes "123.40", and "127" becomes "120".
                        textBox9.Text = daopao.Substring(0, daopao.Length - 1) + "0";
                        // textBox51 gets the same treatment only when qiyongkouhuokuan is not "0".
                        // This pattern repeats in every mode below.
                        if (Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            baoshuo = textBox51.Text.Trim().Substring(0, konggedian(textBox51.Text.Trim()));
                            textBox51.Text = baoshuo.Substring(0, baoshuo.Length - 1) + "0";
                        }
                    }
                    catch { textBox9.Text = textBox9.Text.Substring(0, textBox9.Text.Length - 1) + "0"; }
                    #endregion
                    // Appends the adjusted textBox9 text after the label that was set at the start
                    // of the branch.
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        this.Text += textBox9.Text;
                    }
                }
                #endregion


                #region 4// 4舍5入
                else if (Form1denglu.main.renqing == "4")
                {
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        this.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + " 尾数四舍五入后实收:";
                    }
                    // Mode "4" rounds half up on the last digit, starting from zhekoutext rather
                    // than from textBox9.
                    if (double.Parse(weishu) >= 5)
                    {
                        # region
                        // The "0" defaults remain if parsing fails. shaonijinbi is assigned first,
                        // so a bad textBox51 still leaves shaonijinbi holding the formatted
                        // amount.
                        string shaonijinbi = "0";
                        string xiaocang = "0";
                        double dd2 = 1;
                        try
                        {
                            shaonijinbi = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            xiaocang = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                        }
                        catch { }
                        // dd2 is one unit of the last shown place: 1, 0.1 or 0.01 for "0", "1" and
                        // "2". Any other setting uses 1.
                        if (Form1denglu.main.jinexiaoshuwei == "0")
                        {
                            dd2 = 1;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "1")
                        {
                            dd2 = 0.1;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "2")
                        {
                            dd2 = 0.01;
                        }
                        else
                        {
                            dd2 = 1;
                        }
                        #endregion
                        // Adds (10 − digit) units so the last digit reaches zero with a carry.
                        // Example: 127 at zero decimals gives 127 + 3 × 1 = 130. The default
                        // ToString is used, so the fixed decimal padding is not kept.
                        if (weishu == "5")
                        {
                            textBox9.Text = (double.Parse(shaonijinbi) + 5 * dd2).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = (double.Parse(xiaocang) + 5 * dd2).ToString();
                            }
                        }
                        else if (weishu == "6")
                        {
                            textBox9.Text = (double.Parse(shaonijinbi) + 4 * dd2).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = (double.Parse(xiaocang) + 4 * dd2).ToString();
                            }
                        }
                        else if (weishu == "7")
                        {
                            textBox9.Text = (double.Parse(shaonijinbi) + 3 * dd2).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = (double.Parse(xiaocang) + 3 * dd2).ToString();
                            }
                        }
                        else if (weishu == "8")
                        {
                            textBox9.Text = (double.Parse(shaonijinbi) + 2 * dd2).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = (double.Parse(xiaocang) + 2 * dd2).ToString();
                            }
                        }
                        else if (weishu == "9")
                        {
                            textBox9.Text = (double.Parse(shaonijinbi) + 1 * dd2).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = (double.Parse(xiaocang) + 1 * dd2).ToString();
                            }
                        }
                    }
                    else
                    {
                        #region
                        // Digits 0–4 round down by zeroing the last digit of the formatted
                        // zhekoutext, so 123 becomes "120". A failure leaves textBox9 as it was.
                        try
                        {
                            string daopao = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            textBox9.Text = daopao.Substring(0, daopao.Length - 1) + "0";
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                string baoshuo = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                textBox51.Text = baoshuo.Substring(0, baoshuo.Length - 1) + "0";
                            }
                        }
                        catch { }
                        #endregion
                    }
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        this.Text += textBox9.Text;
                    }
                }
                #endregion

                #region 找零全部舍去3
                else if (Form1denglu.main.renqing == "3")
                {
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        this.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + " 舍去小数后实收:";
                    }

                    #region
                    // Mode "3" drops everything after the konggedian prefix of textBox9. Taking a
                    // Substring of the full length changes nothing further, and the catch leaves
                    // the text unchanged.
                    try
                    {
                        string daopao;
                        string kouhuo;
                        daopao = textBox9.Text.Trim().Substring(0, konggedian(textBox9.Text.Trim()));
                        textBox9.Text = daopao.Substring(0, daopao.Length);
                        if (Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            kouhuo = textBox51.Text.Trim().Substring(0, konggedian(textBox51.Text.Trim()));
                            textBox51.Text = kouhuo.Substring(0, kouhuo.Length);
                        }
                    }
                    catch { textBox9.Text = textBox9.Text.Substring(0, textBox9.Text.Length); }
                    #endregion
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        this.Text += textBox9.Text;
                    }
                }
                #endregion

                #region 找零全部舍去1
                // This starts a new chain rather than continuing the else-if above. So when
                // renqing is not "1", the renqing11 branch below is also evaluated, even after
                // mode 2, 3 or 4 has run.
                if (Form1denglu.main.renqing == "1")//找零是5的情况
                {
                    // Mode "1" tests weishu from zhekoutext but edits the last character of the
                    // trimmed textBox9 text. Digits 5–9 turn it into "5", so "128" becomes "125".
                    if (double.Parse(weishu) - 5 >= 0)
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            // The title keeps whichever of the two prefixes matches the current
                            // title, followed by the original amount.
                            if (this.Text.Contains("毛重"))
                            {
                                this.Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                this.Text = "皮重   应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }
                        // Any failure is swallowed. textBox9 may already be changed when the
                        // textBox51 step fails.
                        try
                        {
                            textBox9.Text = textBox9.Text.Trim().Substring(0, textBox9.Text.Trim().Length - 1) + "5";
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = textBox51.Text.Trim().Substring(0, textBox51.Text.Trim().Length - 1) + "5";
                            }
                        }
                        catch { }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            this.Text += textBox9.Text;
                            // This comboBox4 choice adds a mode marker to the end of the title.
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                this.Text += " 代磅收费模式";
                            }
                        }
                    }
                    else if (!(double.Parse(weishu) < 5) || weishu.Contains(".") || !(double.Parse(textBox9.Text) < 10))
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (this.Text.Contains("毛重"))
                            {
                                this.Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                this.Text = "皮重   应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }
                        try
                        {
                            textBox9.Text = textBox9.Text.Trim().Substring(0, textBox9.Text.Trim().Length - 1) + "0";
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = textBox51.Text.Trim().Substring(0, textBox51.Text.Trim().Length - 1) + "0";
                            }
                        }
                        catch { }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            this.Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                this.Text += " 代磅收费模式";
                            }
                        }
                    }
                }
                #endregion

                #region 找零逢五
                else if (Form1denglu.main.renqing11 == "1")
                {
                    // When renqing11 is "1", the amount is rounded to the nearest 5: digits 0–2 go
                    // down to 0, 3–7 become 5, and 8–9 go up to the next 0.
                    if (double.Parse(weishu) <= 2)
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (this.Text.Contains("毛重"))
                            {
                                this.Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                this.Text = "皮重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }

                        string xiaoci1 = "0";
                        try
                        {
                            // The empty branches skip rounding when textBox9 already contains ".0"
                            // at one decimal or ".00" at two decimals.
                            if (Form1denglu.main.jinexiaoshuwei == "1" && textBox9.Text.Contains(".0"))
                            {
                            }
                            else if (Form1denglu.main.jinexiaoshuwei == "2" && textBox9.Text.Contains(".00"))
                            {
                            }
                            else
                            {
                                // Example: 122 at zero decimals becomes "120". The rounding is
                                // built from zhekoutext, not from textBox9.
                                xiaoci1 = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                textBox9.Text = xiaoci1.Substring(0, xiaoci1.Length - 1) + "0";
                                if (Form1denglu.main.qiyongkouhuokuan != "0")
                                {
                                    string kekouhuo = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                    textBox51.Text = kekouhuo.Substring(0, kekouhuo.Length - 1) + "0";
                                }
                            }
                        }
                        catch { }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            this.Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                this.Text += " 代磅收费模式";
                            }
                        }
                    }
                    else if (double.Parse(weishu) >= 3 && double.Parse(weishu) <= 7)
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (this.Text.Contains("毛重"))
                            {
                                this.Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                this.Text = "皮重   应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }
                        string xiaoci = "0";
                        try
                        {
                            xiaoci = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            textBox9.Text = xiaoci.Substring(0, xiaoci.Length - 1) + "5";
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                string kekouhuo = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                textBox51.Text = kekouhuo.Substring(0, kekouhuo.Length - 1) + "5";
                            }
                        }
                        catch { }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            this.Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                this.Text += " 代磅收费模式";
                            }
                        }
                    }
                    else
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (this.Text.Contains("毛重"))
                            {
                                this.Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                this.Text = "皮重   应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }
                        #region
                        // jddd1 uses the same per-place step as dd2 in mode "4".
                        string liudaxie = "0";
                        double jddd1 = 1;

                        try
                        {
                            liudaxie = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                        }
                        catch { }

                        if (Form1denglu.main.jinexiaoshuwei == "0")
                        {
                            jddd1 = 1;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "1")
                        {
                            jddd1 = 0.1;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "2")
                        {
                            jddd1 = 0.01;
                        }
                        else
                        {
                            jddd1 = 1;
                        }
                        #endregion
                        // 128 + 2 × 1 = 130 and 129 + 1 × 1 = 130. The textBox51 parse here is
                        // outside any try, so a non-numeric deduction throws out of the method.
                        if (weishu == "8")
                        {
                            textBox9.Text = (double.Parse(liudaxie) + 2 * jddd1).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                string kekouhuo = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                textBox51.Text = (double.Parse(kekouhuo) + 2 * jddd1).ToString();
                            }
                        }
                        else if (weishu == "9")
                        {
                            textBox9.Text = (double.Parse(liudaxie) + 1 * jddd1).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                string kekouhuo = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                textBox51.Text = (double.Parse(kekouhuo) + 1 * jddd1).ToString();
                            }
                        }

                        if (Form1denglu.main.wuquanbuxian)
                        {
                            this.Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                this.Text += " 代磅收费模式";
                            }
                        }
                    }
                }
                #endregion
            }
            #endregion


            else
            {
                // For a non-positive amount no rounding is done, and the title is cut back to one
                // of its two bare prefixes.
                if (this.Text.Contains("毛重"))
                {
                    this.Text = "毛重";
                }
                else
                {
                    this.Text = "皮重";
                }
            }
            // Guards the final parse when a branch left an empty string, for example after keeping
            // a zero-length konggedian prefix.
            if (textBox9.Text.Length == 0)
            {
                textBox9.Text = "0";
            }


            #region
            // dingxingjine carries the final amount for other code of the class. Non-numeric text
            // in textBox9 throws here.
            dingxingjine = double.Parse(textBox9.Text);
            #endregion
        }
        #endregion

        #region 车号战输入
        /// <summary>
        /// The chehao dialog returns its result through the ref argument of its ShowDialog
        /// overload.
        /// </summary>
        private void comboBox2_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)//车号输入
        {
            try
            {
                string chehaoqq = "";
                chehao chh = new chehao();
                chh.Location = this.Location;
                chh.ShowDialog(this, ref chehaoqq);
                // With two or more characters, the first goes to chehaoBox and the second to
                // textBox3, and any further characters are dropped. So "AB7" gives "A" and "B".
                if (chehaoqq.Length > 1)
                {
                    chehaoBox.Text = chehaoqq[0].ToString();
                    // tianpizh runs only when the value differs from dangqianshengfen. pibaocun is
                    // raised for that call and lowered again afterwards.
                    if (Form1denglu.main.dangqianshengfen != chehaoBox.Text)
                    {
                        Form1denglu.main.dangqianshengfen = chehaoBox.Text;
                        Form1denglu.main.pibaocun = true;
                        Form1denglu.main.tianpizh(chehaoBox.Text);
                        Form1denglu.main.pibaocun = false;
                    }
                    textBox3.Text = chehaoqq[1].ToString();
                }
                else
                {
                    // Zero or one character is stored whole. textBox3 gets zimu only when that
                    // value matches chehaoshengfen; otherwise it is cleared.
                    chehaoBox.Text = chehaoqq; ;
                    if (chehaoqq == Form1denglu.main.chehaoshengfen)
                    {
                        textBox3.Text = Form1denglu.main.zimu;
                    }
                    else
                    {
                        textBox3.Text = "";
                    }
                }
                // Close does not return from the handler, so the steps below still run on the
                // closing form.
                if (maopi == "pz" && chehaoBox.Text == "牛")
                {
                    MessageBox.Show("请点毛重重车过磅按钮，处理散牛不装车的情况过磅！", "错误警告！！");
                    Close();
                }
                // Unlike the earlier call, this tianpizh call leaves pibaocun set to true
                // afterwards.
                Form1denglu.main.pibaocun = true;
                Form1denglu.main.tianpizh(chehaoBox.Text);
                textBox3.Focus();
                // After focusing, the caret moves one place past its current position.
                textBox3.SelectionStart = textBox3.SelectionStart + 1;
                // This chehaoBox value relabels textBox19, colours both boxes red and calls
                // shuruchehao. Any other value restores black text and the guigename label.
                if (chehaoBox.Text == "牛")
                {
                    textBox19.Text = "数量";
                    textBox17.ForeColor = Color.Red;
                    textBox19.ForeColor = Color.Red;
                    shuruchehao();
                }
                else
                {
                    textBox17.ForeColor = Color.Black;
                    textBox19.ForeColor = Color.Black;
                    textBox19.Text = Form1denglu.main.guigename;
                }
            }
            catch
            {
                // Any exception restores chehaoBox from chehaoshengfen and returns focus to
                // textBox3.
                chehaoBox.Text = Form1denglu.main.chehaoshengfen.Trim(); ;
                textBox3.Focus();
                textBox3.SelectionStart = textBox3.SelectionStart + 1;
            }
        }


        #endregion



        #region 空格位置

        /// <summary>
        /// Returns the index of the first space, or −1 when there is none. At its use below, −1
        /// makes Substring throw; the empty catch absorbs that and leaves jinxiaoneil unchanged.
        /// </summary>
        public int kongge(string sss)
        {
            return sss.IndexOf(" ");
        }
        #endregion

        #region 显示流水号
        private void chanshengliushuihao()
        {
            int zuidax = 0;
            int zuidashiya = 0;
            // Every rule other than "dangri" uses the liushuihao counters directly, while "dangri"
            // is handled by dangrileijiliu.
            if (Form1denglu.main.liushuiguize != "dangri")
            {
                try
                {
                    int jinliu = 0;
                    int xiaoliu = 0;
                    int neiliu = 0;
                    string sqlstrs = "select zuida,jinliu,xiaoliu,neiliu,zuidashi from liushuihao";
                    DataTable adtablea = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlstrs);
                    
                    // When several rows exist, the last row read wins. With no rows, zuidax and
                    // zuidashiya stay 0.
                    foreach (DataRow dr in adtablea.Rows)
                    {
                        zuidax = int.Parse(dr[0].ToString().Trim()) + 1; //最大值
                        jinliu = int.Parse(dr[1].ToString().Trim());
                        xiaoliu = int.Parse(dr[2].ToString().Trim());
                        neiliu = int.Parse(dr[3].ToString().Trim());
                        zuidashiya = int.Parse(dr[4].ToString().Trim()) + 1;
                    }
                    // The UPDATE has no WHERE clause, so every row of liushuihao gets the
                    // incremented values. It is written before any label is filled.
                    string sqlstra = "UPDATE liushuihao set zuida='" + zuidax + "',zuidashi='" + zuidashiya + "'";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlstra);
                    // Example: zuida 41 gives zuidax 42, which is shown as "000042" after the
                    // "yyyy-MM-dd " date and liushuijihao.
                    serialNumberLabel.Text = DateTime.Now.ToString("yyyy-MM-dd ") + Form1denglu.main.liushuijihao + zuidax.ToString().PadLeft(6, '0');
                    // The "ziding" rule puts the zidingliushui setting, a space and liushuijihao
                    // before the padded number. Other rules copy serialNumberLabel.
                    if (Form1denglu.main.liushuiguize == "ziding")
                    {
                        zidingliushui.Text = Form1denglu.main.zidingliushui + " " + Form1denglu.main.liushuijihao + zuidax.ToString().PadLeft(6, '0');
                    }
                    else
                    {
                        zidingliushui.Text = serialNumberLabel.Text;
                    }
                    // chazhangliushui shows the second counter padded to six digits.
                    chazhangliushui.Text = zuidashiya.ToString().PadLeft(6, '0');
                    // When suodingmaopi is "0", jinxiaoneil copies zidingliushui. Otherwise its
                    // text depends on whether label23 holds a positive number and on
                    // liushuiyangshi.
                    if (Form1denglu.main.suodingmaopi == "0")
                    { jinxiaoneil.Text = zidingliushui.Text; }
                    else
                    {
                        try
                        {
                            if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                            {
                                if (Form1denglu.main.liushuiyangshi == "3")
                                {
                                    if (jinxiaoneil.Text.Contains("预存"))
                                    {
                                        // Every "-" and every " 00" are removed, so with an empty
                                        // liushuijihao "yyyy-MM-dd 000042" becomes "yyyyMMdd0042".
                                        // Text containing this marker keeps only its part from the
                                        // first space onward; other text is kept whole behind the
                                        // compact serial.
                                        jinxiaoneil.Text = serialNumberLabel.Text.Replace("-", "").Replace(" 00", "") + jinxiaoneil.Text.Substring(kongge(jinxiaoneil.Text));
                                    }
                                    else
                                    {
                                        jinxiaoneil.Text = serialNumberLabel.Text.Replace("-", "").Replace(" 00", "") + jinxiaoneil.Text;
                                    }
                                }
                            }
                            else
                            {
                                // When label23 is empty or not positive, style "1" shows the date
                                // followed by dashes, style "3" shows the compact serial with "
                                // #---", and any other style shows "----".
                                if (Form1denglu.main.liushuiyangshi == "1")
                                {
                                    jinxiaoneil.Text = System.DateTime.Now.ToString("yyyy-MM-dd ----");
                                }
                                else if (Form1denglu.main.liushuiyangshi == "3")
                                {
                                    jinxiaoneil.Text = serialNumberLabel.Text.Replace("-", "").Replace(" 00", "") + " #---";
                                }
                                else { jinxiaoneil.Text = "----"; }
                            }
                        }
                        catch { }
                    }
                }
                catch (Exception ee) { MessageBox.Show(ee.Message); }
                // This block runs even after the read or write above failed, in which case zuidax
                // is 0 and the barcode ends in "000000".
                try
                {
                    if (Form1denglu.main.qiyongtiaoma == "1")
                    {
                        // The barcode is prefix, yyMMdd date, suffix and the same six-digit
                        // zuidax, all joined without separators.
                        tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + System.DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + zuidax.ToString().PadLeft(6, '0');
                    }
                }
                catch { }
            }
            else
            {
                dangrileijiliu();
            }
        }
        /// <summary>
        /// Increments the same two counters as chanshengliushuihao and also keeps a per-day number
        /// in pingzhengbianhao together with the date in xitongshijian.
        /// </summary>
        private void dangrileijiliu()
        {
            int zuidax = 0;
            int zuidashiya = 0;
            try
            {
                int jinliu = 0;
                int xiaoliu = 0;
                int neiliu = 0;
                int pingzhengbianhao = 0;
                string sqlstrs = "select zuida,jinliu,xiaoliu,neiliu,pingzhengbianhao,xitongshijian,zuidashi from liushuihao";
                DataTable adtablea = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlstrs);
                // chazhangliushui is filled inside the loop, so it shows the last row's
                // incremented second counter.
                foreach (DataRow dr in adtablea.Rows)
                {
                    zuidax = int.Parse(dr[0].ToString().Trim()) + 1; //最大值
                    jinliu = int.Parse(dr[1].ToString().Trim());
                    xiaoliu = int.Parse(dr[2].ToString().Trim());
                    neiliu = int.Parse(dr[3].ToString().Trim());
                    pingzhengbianhao = int.Parse(dr[4].ToString().Trim());
                    Form1denglu.main.dangrishi = dr[5].ToString().Trim();
                    zuidashiya = int.Parse(dr[6].ToString().Trim()) + 1;
                    chazhangliushui.Text = zuidashiya.ToString().PadLeft(6, '0');
                }
            }
            catch (Exception ee) { MessageBox.Show(ee.Message); return; }
            int dangrixh = 0;
            try
            {
                // dangriziduan is inserted as the WHERE condition text. The count plus one becomes
                // the day number, and a failure leaves the count at 0, so numbering starts at 1.
                string sql = "select count(*) from chengzhong where " + Form1denglu.main.dangriziduan + " ";
                dangrixh = int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql).ToString());
            }
            catch { }
            dangrixh = dangrixh + 1;

            // Replaces the dangrishi value loaded from xitongshijian with today's date.
            Form1denglu.main.dangrishi = DateTime.Now.ToString("yyyy-MM-dd");
            serialNumberLabel.Text = DateTime.Now.ToString("yyyy-MM-dd ") + Form1denglu.main.liushuijihao + zuidax.ToString().PadLeft(6, '0');
            // Writes zuidax, zuidashiya, the day number and today's date into every row.
            string sqlstra = "UPDATE liushuihao set zuida='" + zuidax + "',zuidashi='" + zuidashiya + "',pingzhengbianhao='" + dangrixh + "',xitongshijian='" + Form1denglu.main.dangrishi.Trim() + "'";
            // Example: 6 matching chengzhong rows give dangrixh 7, shown as "0007" after the date.
            zidingliushui.Text = Form1denglu.main.dangrishi + " " + dangrixh.ToString().PadLeft(4, '0');
            jinxiaoneil.Text = serialNumberLabel.Text;
            // This write is outside any try, so a failing UPDATE throws out of the method after
            // the labels have already been set.
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlstra);
            try
            {
                // Builds the same barcode pattern as the other serial rule, from zuidax.
                if (Form1denglu.main.qiyongtiaoma == "1")
                {
                    tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + System.DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + zuidax.ToString().PadLeft(6, '0');
                }
            }
            catch { }
        }
        #endregion
    }
}
