/*
 * Computes the charge amounts on the Jiabangdan form and keeps its numeric inputs in shape.
 * jiesuanyunfei multiplies a quantity (textBox10, or textBox44 in one mode) by the rate in
 * textBox65 and shows the result in textBox69. It also works out a deduction into textBox63 and
 * writes the net to textBox66, which yunfeizhekou then rounds according to yuanjiaquzheng. The
 * key-up handlers chain those two calls, while chexingjiance, jiancepinpin and bei5butie fill
 * textBox3, textBox19 and the rate from the guige, pinming and bei5 tables, keyed by the text of
 * textBox1, textBox7 or textBox53. All of them read switches from Form1denglu.main and share form
 * fields such as kezhixing, chexingjine and dingxingyufei; the TextChanged handlers blank text
 * that does not parse as a number, and the double-click handlers fill boxes from picker dialogs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Jiabangdan : ImeForm
    {
        /// <summary>
        /// Recomputes gross, deduction and net from the current box texts. It writes textBox69,
        /// textBox63 and textBox66, stores the displayed gross in dingxingyufei, and leaves
        /// rounding to the yunfeizhekou call that the key-up handlers make right after it.
        /// </summary>
        private void jiesuanyunfei()
        {

            // Any parse failure below lands in the empty catch, so the boxes can be left partly
            // updated with no message.
            try
            {
                // While kezhixing is false the method changes nothing.
                if (kezhixing)
                { 
                    if (Form1denglu.main.qiyongyunfei == "1")
                    {
                        // Blanks become "0" so the Double.Parse calls below do not throw.
                        // textBox63, textBox65 and textBox69 are tested after trimming, but
                        // textBox46, textBox44 and textBox19 by raw length, so a whitespace-only
                        // value in those three still fails to parse and ends in the catch.
                        if (textBox63.Text.Trim().Length == 0)
                        {
                            textBox63.Text = "0";

                        }
                        if (textBox65.Text.Trim().Length == 0)
                        {
                            textBox65.Text = "0";

                        }
                        if (textBox69.Text.Trim().Length == 0)
                        {
                            textBox69.Text = "0";

                        }
                        if (textBox46.Text.Length == 0)
                        {
                            textBox46.Text = "0";
                        }
                        if (textBox44.Text.Length == 0)
                        {
                            textBox44.Text = "0";
                        }
                        if (textBox19.Text.Length == 0)
                        {
                            textBox19.Text = "0";
                        }
                        // A blank, zero or negative textBox10 skips the whole calculation and
                        // leaves all amount boxes as they were.
                        if (textBox10.Text.Length > 0 && Double.Parse(textBox10.Text) > 0)
                        {
                            double yunfeijine = 0;

                            double yunshu = 0;
                            // With unit "kg" the quantity is divided by 1000. For example,
                            // textBox10 = 15000 gives yunshu = 15. With pincixiao 11, textBox44 is
                            // used instead, but only when textBox46 is 0 and textBox44 is
                            // positive.
                            if (Form1denglu.main.pincixiao != 11)
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    yunshu = Double.Parse(textBox10.Text) / 1000.0;
                                }
                                else
                                {
                                    yunshu = Double.Parse(textBox10.Text);
                                }
                            }
                            else if (Double.Parse(textBox46.Text) == 0 && Double.Parse(textBox44.Text) > 0 && Form1denglu.main.pincixiao == 11)
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    yunshu = Double.Parse(textBox44.Text) / 1000.0;
                                }
                                else
                                {
                                    yunshu = Double.Parse(textBox44.Text);
                                }

                            }
                            else
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    yunshu = Double.Parse(textBox10.Text) / 1000.0;
                                }
                                else
                                {
                                    yunshu = Double.Parse(textBox10.Text);
                                }
                            }
                            // A zero or negative rate leaves textBox69, textBox63 and textBox66
                            // untouched.
                            if (textBox65.Text.Length > 0 && Double.Parse(textBox65.Text) > 0)
                            {
                                yunfeijine = yunshu * Double.Parse(textBox65.Text);
                                // Formats to the configured decimals and strips a trailing ".00".
                                // With 2 decimals, 750 shows as "750" but 750.50 stays "750.50".
                                // With 1 decimal, "750.0" is left unchanged.
                                string yunfeijineText = yunfeijine.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                                textBox69.Text = yunfeijineText.EndsWith(".00") ? yunfeijineText.Substring(0, yunfeijineText.Length - 3) : yunfeijineText;

                                // dingxingyufei keeps the rounded value as shown, not the raw
                                // product. textBox63_KeyUp later subtracts a hand-typed deduction
                                // from it. For example, rate 50 on 15 units gives 750, shown as
                                // "750" with 2 decimals.
                                dingxingyufei = Double.Parse(textBox69.Text);
                                double kouleng = 0;
                                // kouleng is textBox46 scaled by 1000 when the unit is "吨" (0.5
                                // becomes 500) and taken raw otherwise. It is compared with
                                // qiyongkoulv, so a deduction is made only above that limit.
                                if (Form1denglu.main.kgdun == "吨")
                                {
                                    kouleng = Double.Parse(textBox46.Text) * 1000.0;
                                }
                                else
                                {
                                    kouleng = Double.Parse(textBox46.Text);
                                }
                                double yunfeijian = 0;
                                // All three switches must hold and kouleng must exceed
                                // qiyongkoulv; in every other case the deduction box is set to
                                // "0".
                                if (Form1denglu.main.qiyongkouyunfei == "1" && Form1denglu.main.qiyongyuanfa != "0" && kouleng > Form1denglu.main.qiyongkoulv)
                                {

                                    if (Form1denglu.main.qiyongdanjia == "1")
                                    {
                                        if (textBox3.Text.Length > 0 && Double.Parse(textBox3.Text) > 0)
                                        {
                                            // The product textBox3 × kouleng is written only when
                                            // textBox44 exceeds textBox10. Otherwise textBox63
                                            // keeps its current text, which the blank check above
                                            // may have set to "0".
                                            if (Double.Parse(textBox44.Text) > Double.Parse(textBox10.Text))
                                            {
                                                yunfeijian = Double.Parse(textBox3.Text)*kouleng;
                                                string yunfeijianText = yunfeijian.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                                                textBox63.Text = yunfeijianText.EndsWith(".00") ? yunfeijianText.Substring(0, yunfeijianText.Length - 3) : yunfeijianText;
                                            }
                                        }
                                        else
                                        {
                                            textBox63.Text = "0";
                                        }
                                    }
                                    else
                                    {
                                        // When qiyongdanjia is not "1", dancixiao above 4 acts as
                                        // a per-unit factor on textBox46. For example, dancixiao 8
                                        // with textBox46 = 500 and unit "kg" gives 8 × 500 / 1000
                                        // = 4, shown as "4".
                                        if (Form1denglu.main.dancixiao > 4)
                                        {
                                            double jisuan = 0;
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                jisuan = Form1denglu.main.dancixiao *Double.Parse(textBox46.Text) / 1000.0;
                                            }
                                            else
                                            {
                                                jisuan = Form1denglu.main.dancixiao * Double.Parse(textBox46.Text);
                                            }
                                            string jisuanText = jisuan.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                                            textBox63.Text = jisuanText.EndsWith(".00") ? jisuanText.Substring(0, jisuanText.Length - 3) : jisuanText;
                                        }
                                        else
                                        {
                                            textBox63.Text = "0";
                                        }

                                    }

                                }
                                else
                                {
                                    textBox63.Text = "0";
                                }
                                // The deduction is taken from the unrounded gross, using the
                                // deduction as displayed. For example, 750 − 4 = 746.
                                if (Form1denglu.main.qiyongkouyunfei == "1")
                                {
                                    yunfeijine = yunfeijine - Double.Parse(textBox63.Text);
                                }

                                // With dancinei 11 the amount in textBox19 is also taken off the
                                // net.
                                if (Form1denglu.main.dancinei == 11)
                                {
                                    yunfeijine = yunfeijine - Double.Parse(textBox19.Text);
                                }

                                // The net is written with the default ToString, so it may carry
                                // more decimals than textBox69; yunfeizhekou applies the
                                // configured rounding afterwards.
                                textBox66.Text = yunfeijine.ToString();
                            }
                        }
                    }
                    else
                    {
                        // With qiyongyunfei other than "1", the rate, net and deduction are
                        // zeroed, while textBox69 keeps its text.
                        textBox65.Text = "0";
                        textBox66.Text = "0";
                        textBox63.Text = "0";
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rounds the net in textBox66 in place according to yuanjiaquzheng: "2" and "1" work on
        /// its last digit, "3" keeps a prefix, and any other value leaves the text unchanged. The
        /// value is re-read from textBox66 rather than taken from the argument.
        /// </summary>
        private void yunfeizhekou(double yyyy)
        {
            if (textBox66.Text.Trim().Length == 0)
            {
                textBox66.Text = "0";

            }
            if (textBox63.Text.Trim().Length == 0)
            {
                textBox63.Text = "0";

            }
            string yunfeijine = textBox66.Text;
            string yunfeijine2, shengchongshu, shengchongshu2, fff;
            double shengchongshu3;

            // This parse has no try, so non-numeric text in textBox66 throws to the caller.
            double ffff =double.Parse(yunfeijine);
            yunfeijine2 = ffff.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
            // shengchongshu2 is the last digit after formatting to yunfeixiaoshuwei decimals. For
            // example, 746 with 0 decimals gives "6", and 746.32 with 2 decimals gives "2".
            shengchongshu2 = yunfeijine2.Substring(yunfeijine2.Length - 1);
            if (Form1denglu.main.yuanjiaquzheng == "2")//舍
            {
                    try
                    {
                        // Keeps the first konggedian(...) characters of the trimmed net and turns
                        // the last kept one into "0". If that length is out of range, Substring
                        // throws and the catch does the same to the whole text.
                        shengchongshu = textBox66.Text.Trim().Substring(0, konggedian(textBox66.Text.Trim()));
                        textBox66.Text = shengchongshu.Substring(0, shengchongshu.Length - 1) + "0";
                    }
                    catch
                    {
                        textBox66.Text = textBox66.Text.Substring(0, textBox66.Text.Length - 1) + "0";
                    }
                
            }
            else if (Form1denglu.main.yuanjiaquzheng == "1")
            {
                // A last digit of 5 or more rounds up to the next multiple of ten steps. For
                // example, with 0 decimals, 746 has last digit 6, so 4 × 1 is added and the result
                // is 750.
                if (double.Parse(shengchongshu2) >= 5)
                {
                    fff = "0";
                    shengchongshu3 = 1;
                    try
                    {
                        Double gggg = (Double)Double.Parse(yunfeijine);
                        fff = gggg.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                    }
                    catch
                    { }
                    // Step is one unit of the last shown decimal place. Any yunfeixiaoshuwei other
                    // than "0", "1", "2" or "3" falls back to a step of 1.
                    if (Form1denglu.main.yunfeixiaoshuwei == "0")
                    {
                        shengchongshu3 = 1;
                    }
                    else if (Form1denglu.main.yunfeixiaoshuwei == "1")
                    {
                        shengchongshu3 = 0.1;
                    }
                    else if (Form1denglu.main.yunfeixiaoshuwei == "2")
                    {
                        shengchongshu3 = 0.01;

                    }
                    else if (Form1denglu.main.yunfeixiaoshuwei == "3")
                    {
                        shengchongshu3 = 0.001;
                    }

                    else
                    {
                        shengchongshu3 = 1;
                    }
                    // Each branch adds (10 − digit) steps and returns at once. Its text comes from
                    // the default ToString of the sum, not from the fixed-decimal format.
                    if (shengchongshu2 == "5")
                    {
                        textBox66.Text = (Double.Parse(fff) + 5 * shengchongshu3).ToString();
                        return;

                    }
                    else if (shengchongshu2 == "6")
                    {
                        textBox66.Text = (Double.Parse(fff) + 4 * shengchongshu3).ToString();
                        
                        return;
                    }
                    else if (shengchongshu2 == "7")
                    {
                        textBox66.Text = (Double.Parse(fff) + 3 * shengchongshu3).ToString();
                        
                        return;
                    }
                    else if (shengchongshu2 == "8")
                    {
                        textBox66.Text = (Double.Parse(fff) + 2 * shengchongshu3).ToString();
                       
                        return;
                    }
                    else if (shengchongshu2 == "9")
                    {
                        textBox66.Text = (Double.Parse(fff) + 1 * shengchongshu3).ToString();
                        
                        return;
                    }
                }
                else
                {
                    try
                    {
                        // A last digit below 5 is replaced by "0" on the formatted value. For
                        // example, "743" becomes "740", and with 2 decimals "746.32" becomes
                        // "746.30".
                        string dddd = ((Double)Double.Parse(yunfeijine)).ToString("f" + Form1denglu.main.yunfeixiaoshuwei);

                        textBox66.Text = dddd.Substring(0, dddd.Length - 1) + "0";
                    }
                    catch
                    { }
                }
            }
            else if (Form1denglu.main.yuanjiaquzheng == "3")//去
            {
                try
                {
                    // Mode "3" keeps only the first konggedian(...) characters of the trimmed net;
                    // when that length is out of range, the text is left as it was.
                    string dfff = textBox66.Text.Trim().Substring(0, konggedian(textBox66.Text.Trim()));
                    textBox66.Text = dfff.Substring(0, dfff.Length);

                }
                catch
                {
                    textBox66.Text = textBox66.Text.Substring(0, textBox66.Text.Length);
                }
            }
        }

        /// <summary>
        /// Typing in the rate recomputes the amounts and rounds the net. Clearing the rate zeroes
        /// the net and gross directly, without calling jiesuanyunfei.
        /// </summary>
        private void textBox65_KeyUp(object sender, KeyEventArgs e)
        {
             if (textBox65.Text.Length > 0)
                {
                    jiesuanyunfei();
                    // textBox66 is parsed before the call, so a blank net becomes "0" first.
                    // A parse failure here is not caught.
                    if (textBox66.Text.Trim().Length == 0)
                    {
                        textBox66.Text = "0";
                    }
                    yunfeizhekou(double.Parse(textBox66.Text));
                }
                else
                {
                    textBox66.Text = "0";
                    textBox69.Text = "0";
                }
        }

        /// <summary>
        /// Runs the same recompute-then-round chain as the rate box, but with no length check and
        /// no try, so a parse failure in yunfeizhekou propagates out of the handler.
        /// </summary>
        private void textBox46_KeyUp(object sender, KeyEventArgs e)
        {
            jiesuanyunfei();
            if (textBox66.Text.Trim().Length == 0)
            {
                textBox66.Text = "0";
            }
            yunfeizhekou(double.Parse(textBox66.Text));
        }

        /// <summary>
        /// Makes sure textBox19 holds a number before shoufeibianhua runs; any exception from it is
        /// swallowed.
        /// </summary>
        private void textBox61_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (textBox19.Text.Length == 0)
                {
                    textBox19.Text = "0";
                }
                shoufeibianhua();
            }
            catch { }
           
        }

        /// <summary>
        /// Recomputes the net from a hand-typed deduction, without calling jiesuanyunfei or
        /// yunfeizhekou.
        /// </summary>
        private void textBox63_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (textBox66.Text.Length == 0)
                {
                    textBox66.Text = "0";
                }
                // For example, dingxingyufei 750 and deduction "20" give a net of 730. A lone "-"
                // fails Double.Parse and the catch leaves the net as it was.
                if (textBox63.Text.Length > 0 && Double.Parse(textBox63.Text) != 0)
                {
                    // When dingxingyufei is 0 or less, a nonzero deduction leaves the net
                    // unchanged; clearing the deduction or typing 0 restores the net to
                    // dingxingyufei.
                    if (dingxingyufei > 0)
                    {
                        textBox66.Text = (dingxingyufei - Double.Parse(textBox63.Text)).ToString();
                    }

                }
                else
                {
                    textBox66.Text = dingxingyufei.ToString();
                }
            }
            catch { }
        }

        /// <summary>
        /// Double-click opens the picker dialog for this box.
        /// </summary>
        private void textBox49_DoubleClick(object sender, EventArgs e)
        {
            tanchubei3();
        }

        /// <summary>
        /// Double-click opens the picker dialog for this box.
        /// </summary>
        private void textBox51_DoubleClick(object sender, EventArgs e)
        {
            tanchubei4();
        }

        /// <summary>
        /// Shows bei4 modally; the chosen text comes back through the ref string. A blank result
        /// keeps the current text. The IME mode and caret are set in either case, unless an
        /// exception skips them.
        /// </summary>
        private void tanchubei4()
        {
            try
            {
                string ddy = "";
                bei4 sf = new bei4(Form1denglu.main.name);
                sf.ShowDialog(this, ref ddy);
                if (ddy.Trim().Length > 0)
                {
                    textBox51.Text = ddy;
                }
                textBox51.ImeMode = System.Windows.Forms.ImeMode.Hangul;
                textBox51.SelectionStart = textBox51.TextLength;
            }
            catch { }
        }

        /// <summary>
        /// The dialog returns up to 7 fields through the ref array. [0] is the name, [1] the buy
        /// price, [2] the sell price, and [3] and [4] the fengding limits. The array fields are
        /// read only in bei5 mode (bei5jin of length 2).
        /// </summary>
        private void textBox53_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The seven entries start as null. If the dialog leaves ddy[0] null, the Trim
                // below throws and the outer catch skips the IME and caret steps.
                string[] ddy = new string[7];
                // bei5 is used when bei5jin has length 1, and bei555 otherwise.
                if (Form1denglu.main.bei5jin.Length == 1)
                {
                    bei5 sf = new bei5("mmmmmmmm");
                    sf.ShowDialog(this, ref ddy);
                }
                else
                {
                    bei555 sf = new bei555("mmmmmmmm");
                    sf.ShowDialog(this, ref ddy);
                }
                if (ddy[0].Trim().Length > 0)
                {
                    textBox53.Text = ddy[0];
                }
                try
                {
                    // This inner try lets a failure while filling prices still reach the caret
                    // steps. A textBox1 value containing "买" is checked before "卖", so text
                    // holding both takes ddy[1].
                    if (ddy[0].Trim().Length > 0 && Form1denglu.main.bei5jin.Length == 2)
                    {
                        if (textBox1.Text.Contains("买"))
                        { textBox3.Text = ddy[1]; }
                        else if (textBox1.Text.Contains("卖"))
                        { textBox3.Text = ddy[2]; }
                        else
                        { textBox3.Text = "0"; }

                        if (Form1denglu.main.fajianbaocun == "11")
                        {
                            fengding = Convert.ToDouble(ddy[3]);
                            fengding2 = Convert.ToDouble(ddy[4]);
                        }
                    }
                }
                catch { }
                textBox53.ImeMode = System.Windows.Forms.ImeMode.Hangul;
                textBox53.SelectionStart = textBox53.TextLength;
            }
            catch { }
        }

        private void textBox58_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                string ddy = "";
                bei6 sf = new bei6(Form1denglu.main.name);
                sf.ShowDialog(this, ref ddy);
                if (ddy.Trim().Length > 0)
                {
                    textBox58.Text = ddy;
                }
                textBox58.ImeMode = System.Windows.Forms.ImeMode.Hangul;  
                textBox58.SelectionStart = textBox58.TextLength;
            }
            catch { }
        }

        private void textBox60_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                string ddy = "";
                bei7 sf = new bei7(Form1denglu.main.name);
                sf.ShowDialog(this, ref ddy);
                if (ddy.Trim().Length > 0)
                {
                    textBox60.Text = ddy;
                }
                textBox60.ImeMode = System.Windows.Forms.ImeMode.Hangul; 
                textBox60.SelectionStart = textBox60.TextLength;
            }
            catch { }
        }

        /// <summary>
        /// Reacts to a nonblank textBox7 only while kezhixing is set. In bei5jin length-2 mode it
        /// uses bei5butie; when kehuliandanjia is on and textBox6 has text, it uses the customer
        /// price lookup; otherwise it uses jiancepinpin.
        /// </summary>
        private void textBox7_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing && textBox7.Text.Trim().Length > 0)
            { 
                if (Form1denglu.main.bei5jin.Length == 2)
                {
                    bei5butie();
                }
               
                else if (Form1denglu.main.kehuliandanjia == "1" && textBox6.Text.Trim().Length > 0)
                {
                    jiancekehudanjia(textBox3.Text, "shangcidanjia");
                }
                else
                {
                    jiancepinpin();
                }
            }
        }

        /// <summary>
        /// Resets textBox33 to danjianame in black. When qiyongdanjia is "1", it reads the pinming
        /// row named by textBox7, may set textBox16 and textBox3 from it, and then runs jisuan.
        /// </summary>
        private void jiancepinpin()
        {
            if (kezhixing)
            {
                textBox33.ForeColor = System.Drawing.Color.Black;
                textBox33.Text = Form1denglu.main.danjianame;
                if (Form1denglu.main.qiyongdanjia == "1")
                {
                    string danjiaa = "";
                    try
                    {
                        // Single quotes in the name are doubled before being placed in the SQL.
                        // With several rows the last one wins, and with none danjiaa stays "".
                        string selectSql = "select koulv,pinmingdanjia,fangxi from pinming where pinmingname = '" + textBox7.Text.Trim().Replace("'", "''") + "' ";
                        System.Data.DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, selectSql);
                        foreach (DataRow dr in dt.Rows)
                        {
                            // The koulv column goes to textBox16 only when guanliankoulv and
                            // qiyonglingkou are both "1" and gongshikouzhong is "%".
                            if (Form1denglu.main.guanliankoulv == "1" && Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                            {
                                textBox16.Text = dr[0].ToString();
                            }
                            danjiaa = dr[1].ToString();
                            string flxix = dr[2].ToString();
                        }
                    }
                    catch
                    { }

                    // For "代磅收费" the price is bilishoufei. textBox19 is zeroed only when the
                    // quantity in textBox10 is blank or zero and no chexingjine is in force.
                    if (textBox1.Text.Trim() == "代磅收费")
                    {
                        textBox3.Text = Form1denglu.main.bilishoufei.ToString();

                        try
                        {
                            if (textBox10.Text.Trim().Length == 0 || Double.Parse(textBox10.Text.Trim()) == 0)
                            {
                                if (chexingjine == 0)
                                {
                                    textBox19.Text = "0";
                                }
                            }
                        }
                        catch
                        { }
                    }
                    else if (Form1denglu.main.duodanjia == "0" && chexingjine == 0 && Form1denglu.main.zhijiedanjia != "0" && Form1denglu.main.zhijiedanjia != "3")
                    {
                        // The pinming price replaces textBox3 only when duodanjia is "0",
                        // chexingjine is 0, and zhijiedanjia is neither "0" nor "3". It can be ""
                        // when no row matched.
                        textBox3.Text = danjiaa;
                    }
                    try
                    {
                        // Any exception from jisuan is swallowed.
                        jisuan();
                    }
                    catch { }
                }
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // In bei5jin length-2 mode bei5butie runs even while kezhixing is false.
            if (Form1denglu.main.bei5jin.Length == 2)
            {
                bei5butie();
            }
            else if (kezhixing && Form1denglu.main.bei5jin.Length == 1)
            {
                // && binds tighter than ||, so chexingjiance runs when qiyongchexing is "1", when
                // qiyongdanjia is "1" with zhijiedanjia "3", or when yunfeixiao is not "0".
                if (Form1denglu.main.qiyongchexing == "1" || (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "3" || Form1denglu.main.yunfeixiao != "0"))
                {
                    chexingjiance();
                }
            }
        }

        /// <summary>
        /// Fills textBox3, textBox19, the rate and the fixed charge boxes from textBox1. "代磅收费" has
        /// its own rule; with qiyongchexing on, guige rows set chexingjine; without it, guige
        /// supplies a unit price or a fixed or default rate. A blank textBox1 resets to defaults.
        /// </summary>
        private void chexingjiance()
        {
            if (textBox1.Text.Trim().Length > 0)
            {
                if (textBox1.Text.Trim() == "代磅收费")
                {
                    textBox33.ForeColor = System.Drawing.Color.Black;
                    textBox33.Text = Form1denglu.main.danjianame;
                    textBox3.Text = Form1denglu.main.bilishoufei.ToString();
                    // chexingjine is tested before it is reset on the next line, so textBox19 is
                    // zeroed only when no earlier amount was in force.
                    if (chexingjine == 0)
                    {
                        textBox19.Text = "0";
                    }
                    chexingjine = 0;

                    try
                    {
                        // jisuan is skipped while textBox16 holds "-".
                        if (textBox16.Text.Trim() != "-")
                        {
                            jisuan();
                        }
                    }
                    catch { }
                }


                else
                {
                    if (Form1denglu.main.qiyongchexing == "1")
                    {
                        try//读取车型金额

                        {
                            // Reads jine and yunfeijine for the name in textBox1, with single
                            // quotes doubled; only a matching row changes chexingjine.
                            string selectSql = "select jine,yunfeijine from guige where name='" + textBox1.Text.Trim().Replace("'", "''") + "' ";
                            System.Data.DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, selectSql);

                            foreach (DataRow dr in dt.Rows)
                            {
                                chexingjine = Double.Parse(dr[0].ToString());
                                // With yunfeixiao "1", a positive yunfeijine is a fixed charge: it
                                // fills the net and gross and zeroes the rate and deduction. A
                                // zero value with yunfeinei "0" puts in the default rate and calls
                                // sunhao. With yunfeixiao "2", the column is used as the rate.
                                if (Form1denglu.main.yunfeixiao == "1")
                                {
                                    double yunfeijinee = Double.Parse(dr[1].ToString());
                                    if (yunfeijinee > 0)
                                    {
                                        textBox66.Text = yunfeijinee.ToString();
                                        textBox65.Text = "0";
                                        textBox63.Text = "0";
                                        textBox69.Text = yunfeijinee.ToString();
                                    }
                                    else if (Form1denglu.main.yunfeinei == "0")
                                    {
                                        textBox65.Text = Form1denglu.main.morenyunjia;
                                        sunhao();
                                    }

                                }
                                else if (Form1denglu.main.yunfeixiao == "2")
                                {
                                    textBox65.Text = dr[1].ToString();
                                }
                            }
                        }
                        catch
                        {
                            // A read or parse failure clears chexingjine, which sends the flow to
                            // the price lookup below.
                            chexingjine = 0;
                        }
                        // A positive amount replaces pricing: textBox3 becomes "0" and textBox19
                        // takes the amount. For example, jine 30 gives textBox19 "30".
                        if (chexingjine > 0)
                        {
                            textBox3.Text = "0";
                            textBox19.Text = chexingjine.ToString();
                            textBox33.ForeColor = System.Drawing.Color.Black;
                            textBox33.Text = Form1denglu.main.danjianame;
                        }
                        else
                        {
                            // Without an amount, the price comes from the customer lookup or
                            // jiancepinpin, and gaidanjia runs after either.
                            chexingjine = 0;
                            if (Form1denglu.main.kehuliandanjia == "1" && textBox6.Text.Trim().Length > 0)
                            {
                                jiancekehudanjia(textBox3.Text, "shangcidanjia");
                            }
                            else
                            {
                                jiancepinpin();
                            }
                            gaidanjia();
                        }
                    }

                    else//不启用车型
                    {
                        // Takes guige.danjia for this name only in bei5jin length-1 mode with
                        // zhijiedanjia "3" and guigeduodanjia "0", and only while textBox33 is not
                        // "订价".
                        if (Form1denglu.main.bei5jin.Length == 1 && Form1denglu.main.zhijiedanjia == "3" && Form1denglu.main.guigeduodanjia == "0" && this.textBox33.Text != "订价")
                        {
                            chexingjine = 0;
                            double danjiapp = 0;

                            try
                            {
                                // The last matching row wins. No row or a failed parse leaves 0,
                                // which is still written to textBox3.
                                string selectSql = "select danjia from guige where name='" + textBox1.Text.Trim().Replace("'", "''") + "' ";
                                System.Data.DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, selectSql);
                                foreach (DataRow dr in dt.Rows)
                                {
                                    danjiapp = Double.Parse(dr[0].ToString());
                                }
                            }
                            catch
                            {
                                chexingjine = 0;
                            }
                            textBox3.Text = danjiapp.ToString();
                        }
                        else
                        {

                            // The same fixed-charge and default-rate rules as the qiyongchexing
                            // branch, but chexingjine is not touched.
                            if (Form1denglu.main.yunfeixiao == "1")
                            {
                                try
                                {
                                    string selectSql = "select yunfeijine from guige where name='" + textBox1.Text.Trim().Replace("'", "''") + "' ";
                                    System.Data.DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, selectSql);

                                    foreach (DataRow dr in dt.Rows)
                                    {
                                        double yunfeijinee = Double.Parse(dr[0].ToString());
                                        if (yunfeijinee > 0)
                                        {
                                            textBox66.Text = yunfeijinee.ToString();
                                            textBox65.Text = "0";
                                            textBox63.Text = "0";
                                            textBox69.Text = yunfeijinee.ToString();
                                        }
                                        else if (Form1denglu.main.yunfeinei == "0")
                                        {
                                            textBox65.Text = Form1denglu.main.morenyunjia;
                                            sunhao();
                                        }
                                    }

                                }
                                catch
                                { }

                            }
                            else if (Form1denglu.main.yunfeixiao == "2")
                            {
                                try
                                {
                                    string selectSql = "select yunfeijine from guige where name='" + textBox1.Text.Trim().Replace("'", "''") + "' ";
                                    System.Data.DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, selectSql);

                                    foreach (DataRow dr in dt.Rows)
                                    {
                                        textBox65.Text = dr[0].ToString();
                                    }
                                }
                                catch
                                { }
                            }
                            else
                            {
                                if (textBox1.Text.Trim() == "代磅收费")
                                {
                                    textBox3.Text = Form1denglu.main.bilishoufei.ToString();
                                }
                                else if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "0")
                                {
                                    // With qiyongdanjia "1" and zhijiedanjia "0", textBox3 falls
                                    // back to morendanjia.
                                    textBox3.Text = Form1denglu.main.morendanjia.ToString();
                                }
                            }
                        }

                    }
                }
            }

            else
            {
                // Blank textBox1: with yunfeixiao "1", the net is cleared, and the default rate is
                // restored when yunfeinei is "0".
                if (Form1denglu.main.yunfeixiao == "1")
                {
                    textBox66.Text = "0";
                    if (Form1denglu.main.yunfeinei == "0")
                    {
                        textBox65.Text = Form1denglu.main.morenyunjia;
                        sunhao();
                    }
                }
                chexingjine = 0;
                if (textBox1.Text.Trim().Length == 0)
                {
                    
                    if (chexingjine == 0)
                    {
                        textBox19.Text = "0";
                    }

                    // Runs the same price lookup and gaidanjia as the no-amount branch, after
                    // zeroing textBox19.
                    if (Form1denglu.main.kehuliandanjia == "1" && textBox6.Text.Trim().Length > 0)
                    {
                        jiancekehudanjia(textBox3.Text, "shangcidanjia");
                    }
                    else
                    {
                        jiancepinpin();
                    }
                    gaidanjia();
                }
                // This runs after the lookup, so with these switches, and while textBox33 is not
                // "订价", morendanjia replaces whatever the lookup put in textBox3.
                if (this.textBox33.Text != "订价")
                {
                    if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "0")
                    {
                        textBox3.Text = Form1denglu.main.morendanjia.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Clicking a net of "0" empties the box so a value can be typed without deleting the zero
        /// first.
        /// </summary>
        private void textBox66_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox66.Text.Length > 0 && textBox66.Text == "0")
                {
                    textBox66.Text = "";
                    textBox66.ImeMode = System.Windows.Forms.ImeMode.Hangul; 
                   

                }
            }
            catch { }
        }

        /// <summary>
        /// Key-up in textBox21 reruns shoufeibianhua with no exception handling.
        /// </summary>
        private void textBox21_KeyUp(object sender, KeyEventArgs e)
        {
            shoufeibianhua();
        }

           
        /// <summary>
        /// Text that float.TryParse rejects is cleared whole; for example, "12a" becomes "". An
        /// empty box also fails TryParse and stays empty. The check runs only while kezhixing is
        /// set.
        /// </summary>
        private void textBox61_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing)
            {
                try
                {
                    TextBox sef = (TextBox)sender;
                    float fjdfadfa;
                    bool geredfd = float.TryParse(sef.Text, out fjdfadfa);
                    if (!geredfd || (sef.Text.Trim().Length > 1 && this.Text[0] == '.'))
                    {
                        sef.Text = "";

                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Same clearing rule as textBox61_TextChanged, applied regardless of kezhixing.
        /// </summary>
        private void textBox46_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox sef = (TextBox)sender;
                float fjdfadfa;
                bool geredfd = float.TryParse(sef.Text, out fjdfadfa);
                if (!geredfd || (sef.Text.Trim().Length > 1 && this.Text[0] == '.'))
                {
                    sef.Text = "";

                }
            }
            catch { }
        }

        /// <summary>
        /// Same clearing rule as textBox61_TextChanged, applied regardless of kezhixing.
        /// </summary>
        private void textBox65_TextChanged(object sender, EventArgs e)
        {
            try
            {  
                TextBox sef = (TextBox)sender;
                float fjdfadfa;
                bool geredfd = float.TryParse(sef.Text, out fjdfadfa);
                if (!geredfd || (sef.Text.Trim().Length > 1 && this.Text[0] == '.'))
                {
                    sef.Text = "";

                }
            }
            catch { }
        }

        /// <summary>
        /// Same clearing rule as textBox61_TextChanged, applied regardless of kezhixing.
        /// </summary>
        private void textBox65_TextChanged_1(object sender, EventArgs e)
        {
            try
            {
                TextBox sef = (TextBox)sender;
                float fjdfadfa;
                bool geredfd = float.TryParse(sef.Text, out fjdfadfa);
                if (!geredfd || (sef.Text.Trim().Length > 1 && this.Text[0] == '.'))
                {
                    sef.Text = "";

                }
            }
            catch { }
        }

        /// <summary>
        /// Same clearing rule; the total is recomputed afterwards even when the check throws.
        /// </summary>
        private void textBox66_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox sef = (TextBox)sender;
                float fjdfadfa;
                bool geredfd = float.TryParse(sef.Text, out fjdfadfa);
                if (!geredfd || (sef.Text.Trim().Length > 1 && this.Text[0] == '.'))
                {
                    sef.Text = "";

                }
            }
            catch { }
            jisuanhejijine();
        }

        /// <summary>
        /// Same clearing rule as textBox61_TextChanged.
        /// </summary>
        private void textBox69_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox sef = (TextBox)sender;
                float fjdfadfa;
                bool geredfd = float.TryParse(sef.Text, out fjdfadfa);
                if (!geredfd || (sef.Text.Trim().Length > 1 && this.Text[0] == '.'))
                {
                    sef.Text = "";

                }
            }
            catch { }
        }

        /// <summary>
        /// Same clearing rule, except that a lone "-" is kept so a negative number can be typed one
        /// key at a time.
        /// </summary>
        private void textBox63_TextChanged(object sender, EventArgs e)
        {
            //此文本框能填写负数
            try
            {
                TextBox sef = (TextBox)sender;
                float fjdfadfa;
                bool geredfd = float.TryParse(sef.Text, out fjdfadfa);
                if (sef.Text != "-" && (!geredfd || (sef.Text.Trim().Length > 1 && this.Text[0] == '.')))
                {
                    sef.Text = "";

                }
            }
            catch { }
        }

        /// <summary>
        /// Same clearing rule as textBox61_TextChanged.
        /// </summary>
        private void textBox21_TextChanged_1(object sender, EventArgs e)
        {
            try
            {
                TextBox sef = (TextBox)sender;
                float fjdfadfa;
                bool geredfd = float.TryParse(sef.Text, out fjdfadfa);
                if (!geredfd || (sef.Text.Trim().Length > 1 && this.Text[0] == '.'))
                {
                    sef.Text = "";

                }
            }
            catch { }
        }

        /// <summary>
        /// A value such as "-5" parses and stays, but a lone "-" fails TryParse and is cleared.
        /// </summary>
        private void textBox72_TextChanged(object sender, EventArgs e)
        {
            //此文本框能填写负数
            try
            {
                TextBox sef = (TextBox)sender;
                float fjdfadfa;
                bool geredfd = float.TryParse(sef.Text, out fjdfadfa);
                if ((!geredfd || (sef.Text.Trim().Length > 1 && this.Text[0] == '.')))
                {
                    sef.Text = "";
                }
            }
            catch { }
        }
        /// <summary>
        /// A value such as "-5" parses and stays, but a lone "-" fails TryParse and is cleared; the
        /// check runs only while kezhixing is set.
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            //此文本框能填写负数
            if (kezhixing)
            {
                try
                {
                    TextBox sef = (TextBox)sender;
                    float fjdfadfa;
                    bool geredfd = float.TryParse(sef.Text, out fjdfadfa);
                    if (!geredfd || (sef.Text.Trim().Length > 1 && this.Text[0] == '.'))
                    {
                        sef.Text = "";
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Accepts digits, backspace (8), '.' and '-'. '-' is accepted only when the box is empty.
        /// '.' is refused when the text already has one, is empty, or is just "-". For example,
        /// "12" followed by '.' gives "12.". The checks use the whole text, not the caret position.
        /// </summary>
        private void textBox63_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < 48 || e.KeyChar > 57) && (e.KeyChar != 8) && (e.KeyChar != '.') && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '-' && textBox63.Text != "")
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') != -1)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && ((TextBox)sender).Text == "")
            {
                e.Handled = true;
            }
            if (((TextBox)sender).Text == "-" && e.KeyChar == '.')
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Any change to textBox53 reruns bei5butie.
        /// </summary>
        private void textBox53_TextChanged(object sender, EventArgs e)
        {
            bei5butie();
        }

        /// <summary>
        /// In bei5jin length-2 mode, looks up the bei5 row named by textBox53 and sets textBox3
        /// from it according to the text of textBox1. When fajianbaocun is "11" it also refreshes
        /// fengding and fengding2, and it calls shoufeibianhua only if textBox3 changed.
        /// </summary>
        private void bei5butie()
        {
            if (Form1denglu.main.bei5jin.Length == 2 && textBox53.Text.Trim().Length > 0)
            {
                try
                {
                    // The earlier price is kept so shoufeibianhua can be skipped when nothing
                    // changed.
                    string danjiay1 = textBox3.Text;
                    string selectSql = "select danjia,danjia2,fengding,fengding2,maijinpizhong,teshudanjia1,maichupizhong,teshudanjia2 from bei5 where name = '" + textBox53.Text.Trim().Replace("'", "''") + "'";
                    System.Data.DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, selectSql);

                    foreach (DataRow dr in dt.Rows)
                    {
                        try
                        {
                            if (Form1denglu.main.bei5jin.Length == 2)
                            {
                                maijinpizhong = Convert.ToDouble(dr["maijinpizhong"]);
                                teshudanjia1 = Convert.ToDouble(dr["teshudanjia1"]);


                                maichupizhong = Convert.ToDouble(dr["maichupizhong"]);
                                teshudanjia2 = Convert.ToDouble(dr["teshudanjia2"]);

                                if (textBox1.Text.Contains("买"))
                                {
                                    try
                                    {
                                        // For example, with maijinpizhong 5000, textBox5 = 4800
                                        // takes teshudanjia1, while 5200 or a blank box takes
                                        // danjia. Text that does not parse falls back to danjia
                                        // through the catch.
                                        if (textBox5.Text.Trim().Length > 0 && Convert.ToDouble(textBox5.Text) <= maijinpizhong)
                                        {
                                            textBox3.Text = teshudanjia1.ToString();
                                        }
                                        else
                                        {
                                            textBox3.Text = dr[0].ToString();
                                        }

                                    }
                                    catch
                                    {
                                        textBox3.Text = dr[0].ToString();
                                    }

                                }
                                else if (textBox1.Text.Contains("卖"))
                                {
                                    try
                                    {
                                        // The "卖" side follows the same rule using maichupizhong,
                                        // teshudanjia2 and danjia2.
                                        if (textBox5.Text.Trim().Length > 0 && Convert.ToDouble(textBox5.Text) <= maichupizhong)
                                        {
                                            textBox3.Text = teshudanjia2.ToString();
                                        }
                                        else
                                        {
                                            textBox3.Text = dr[1].ToString();
                                        }

                                    }
                                    catch
                                    {
                                        textBox3.Text = dr[1].ToString();
                                    }
                                }
                                else
                                { textBox3.Text = "0"; }

                                // The fengding pair is refreshed only when fajianbaocun is "11".
                                if (Form1denglu.main.fajianbaocun == "11")
                                {
                                    fengding = Convert.ToDouble(dr["fengding"].ToString());
                                    fengding2 = Convert.ToDouble(dr["fengding2"].ToString());
                                }
                            }
                        }
                        catch { }
                    }

                    if (danjiay1 != textBox3.Text)
                    { shoufeibianhua(); }
                }
                catch { }
            }
        }

        /// <summary>
        /// Clicking a "0" empties the box for typing and sets the IME mode.
        /// </summary>
        private void textBox76_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox76.Text.Trim() == "0")
                {
                    textBox76.Text = "";
                }
                textBox76.ImeMode = System.Windows.Forms.ImeMode.Hangul;  
            }
            catch { }
        }

        /// <summary>
        /// Space is blocked; any other non-digit is blocked except '.' and backspace (8). Unlike
        /// textBox63_KeyPress, more than one '.' can be typed.
        /// </summary>
        private void textBox76_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == ' ')
                {
                    e.Handled = true;
                    return;
                }
                e.Handled = (e.KeyChar < 48 || e.KeyChar > 57);
                if (e.KeyChar == '.' || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// With erliannei "11", textBox76 shows textBox19 plus a positive net with two decimals.
        /// For example, "30" plus "746" gives "776.00". A blank, zero or negative net copies
        /// textBox19 as is, and parse failures leave textBox76 unchanged.
        /// </summary>
        private void jisuanhejijine()
        {
            try
            {
                if (Form1denglu.main.erliannei == "11")
                {
                    if (textBox66.Text.Trim().Length > 0 && Double.Parse(textBox66.Text) > 0)
                    {

                        double he = Double.Parse(textBox19.Text) + Double.Parse(textBox66.Text);
                        textBox76.Text = he.ToString("f2");
                    }
                    else
                    {
                       textBox76.Text = textBox19.Text;
                    }
                }
            }
            catch { }
        }
      

        /// <summary>
        /// Opens Bangdan modally with "" and "jia".
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            Bangdan p2 =new Bangdan("","jia");
            p2.ShowDialog();
        }

        /// <summary>
        /// Opens RecordDialog modally; any exception is swallowed.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            try
            {
                RecordDialog p2 = new RecordDialog("");
                p2.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Disposes the components container, when present, before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }


}
