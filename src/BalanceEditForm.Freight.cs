/*
 * Computes, rounds and shows the freight charge for one weighing record kept in this form's text
 * boxes, and refreshes unit prices, deductions and difference labels as the user types. Key-up
 * handlers call jiesuanyunfei, which writes gross freight to textBox69 and the field dingxingyufei
 * and net freight to textBox66. RoundFreight then rewrites textBox66 by the configured rounding
 * mode, so the calculation must run before the rounding. All switches come from the shared
 * settings object Form1denglu.main, and price lookups query the pinming and guige tables through
 * AccessHelper before handing on to jisuan, gaidanjia or sunhao. Many handlers swallow exceptions,
 * so a field that fails to parse can leave the others partly updated.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class BalanceEditForm : ImeForm
    {
        /// <summary>
        /// Computes freight as weight times the rate in textBox65. It writes the gross amount to
        /// textBox69 and dingxingyufei, a deduction to textBox63, and the net amount to textBox66.
        /// It does not round textBox66; callers pass the result to RoundFreight afterwards. Any
        /// parse failure is swallowed, so fields already written keep their new values and later
        /// ones keep their old ones.
        /// </summary>
        private void jiesuanyunfei()
        {
            try
            {
                // While kezhixing is false the method does nothing, so programmatic field changes
                // made while it is false do not trigger a freight recalculation.
                if (kezhixing == true)
                {
                    // When freight is switched off, the else branch below zeroes the rate, net
                    // freight and deduction boxes instead of calculating.
                    if (Form1denglu.main.qiyongyunfei == "1")
                    {
                        // Blank inputs become "0" so the double.Parse calls below do not throw on
                        // them. The first three checks trim and the last three do not, so a box
                        // holding only spaces is replaced only in the first three.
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
                        // With textBox10 empty or not above zero nothing is calculated, and
                        // textBox66 keeps whatever it held before.
                        if (textBox10.Text.Length > 0 && double.Parse(textBox10.Text) > 0)
                        {
                            double juli = 0;
                            double suanji = 0;
                            // The chargeable weight normally comes from textBox10. Only when
                            // pincixiao is 11, textBox46 is exactly 0 and textBox44 is above 0
                            // does it come from textBox44 instead. Every other case, including
                            // pincixiao 11 with a non-zero textBox46, falls back to textBox10.
                            if (Form1denglu.main.pincixiao != 11)
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // A kg setting converts the weight to the larger unit by
                                    // dividing by 1000, for example 25000 becomes 25. Any other
                                    // kgdun value uses the number unchanged.
                                    suanji = double.Parse(textBox10.Text) / 1000;
                                }
                                else
                                {
                                    suanji = double.Parse(textBox10.Text);
                                }
                            }
                            else if (double.Parse(textBox46.Text) == 0 && double.Parse(textBox44.Text) > 0 &&
                                     Form1denglu.main.pincixiao == 11)
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    suanji = double.Parse(textBox44.Text) / 1000;
                                }
                                else
                                {
                                    suanji = double.Parse(textBox44.Text);
                                }
                            }
                            else
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    suanji = double.Parse(textBox10.Text) / 1000;
                                }
                                else
                                {
                                    suanji = double.Parse(textBox10.Text);
                                }
                            }
                            // A rate that is blank, zero or negative skips the rest, leaving
                            // textBox69, textBox63 and textBox66 unchanged.
                            if (textBox65.Text.Length > 0 && double.Parse(textBox65.Text) > 0)
                            {
                                // Example: weight 25 with rate 12 gives juli = 300.
                                juli = suanji * double.Parse(textBox65.Text);
                                string juliText = juli.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                                // With two decimals 300 formats as "300.00", and the ".00" is cut
                                // to give "300". Other decimal settings produce endings such as
                                // ".0" or ".000", which are kept as they are.
                                textBox69.Text = juliText.EndsWith(".00") ? juliText.Substring(0, juliText.Length - 3) : juliText;
                                // dingxingyufei holds the gross freight after formatting.
                                // textBox63_KeyUp later subtracts a hand-entered deduction from
                                // it.
                                dingxingyufei = double.Parse(textBox69.Text);

                                double zongkouzhong = 0;
                                // The deduction weight comes from textBox46 and is multiplied by
                                // 1000 only when the unit setting is "吨". This is the opposite
                                // direction to the kg division applied to the chargeable weight
                                // above.
                                if (Form1denglu.main.kgdun == "吨")
                                {
                                    zongkouzhong = double.Parse(textBox46.Text) * 1000;
                                }
                                else
                                {
                                    zongkouzhong = double.Parse(textBox46.Text);
                                }
                                double chakoujine = 0;
                                // A deduction is calculated only when freight deduction is on,
                                // qiyongyuanfa is not "0" and the deduction weight exceeds the
                                // threshold qiyongkoulv. Otherwise textBox63 is forced to "0".
                                if (Form1denglu.main.qiyongkouyunfei == "1" &&
                                    Form1denglu.main.qiyongyuanfa != "0" &&
                                    zongkouzhong > Form1denglu.main.qiyongkoulv)
                                {
                                    // With unit pricing on, the deduction is the unit price in
                                    // textBox3 times the deduction weight. With it off, a per-unit
                                    // figure dancixiao is used, but only when dancixiao is greater
                                    // than 4.
                                    if (Form1denglu.main.qiyongdanjia == "1")
                                    {
                                        if (textBox3.Text.Length > 0 && double.Parse(textBox3.Text) > 0)
                                        {
                                            // When textBox44 is not greater than textBox10,
                                            // textBox63 is left as it was rather than being
                                            // zeroed. That earlier value is still subtracted
                                            // below.
                                            if (double.Parse(textBox44.Text) > double.Parse(textBox10.Text))
                                            {
                                                chakoujine = double.Parse(textBox3.Text) * zongkouzhong;
                                                string chakoujineText = chakoujine.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                                                textBox63.Text = chakoujineText.EndsWith(".00") ? chakoujineText.Substring(0, chakoujineText.Length - 3) : chakoujineText;
                                            }
                                        }
                                        else
                                        {
                                            textBox63.Text = "0";
                                        }
                                    }
                                    else if (Form1denglu.main.dancixiao > 4)
                                    {
                                        // Example: dancixiao 10 and textBox46 500 with a kg
                                        // setting give 10 × 500 / 1000 = 5. With any other unit
                                        // setting the same inputs give 5000.
                                        double danchekou = 0;
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            danchekou = (Form1denglu.main.dancixiao * double.Parse(textBox46.Text)) / 1000;
                                        }
                                        else
                                        {
                                            danchekou = (Form1denglu.main.dancixiao * double.Parse(textBox46.Text));
                                        }
                                        string danchekouText = danchekou.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                                        textBox63.Text = danchekouText.EndsWith(".00") ? danchekouText.Substring(0, danchekouText.Length - 3) : danchekouText;
                                    }
                                    else
                                    {
                                        textBox63.Text = "0";
                                    }
                                }
                                else
                                {
                                    textBox63.Text = "0";
                                }
                                // The subtraction uses textBox63 as just written, so a deduction
                                // typed earlier by hand is overwritten first whenever this branch
                                // runs.
                                if (Form1denglu.main.qiyongkouyunfei == "1")
                                {
                                    juli = juli - double.Parse(textBox63.Text);
                                }
                                // When dancinei is 11, the amount in textBox19 is also taken off
                                // the net freight. For example, 300 gross with deduction 5 and
                                // textBox19 20 leaves 275.
                                if (Form1denglu.main.dancinei == 11)
                                    juli = juli - double.Parse(textBox19.Text);//司机垫付金额
                                // The value is written with the default double ToString and no
                                // fixed decimals, so it can show binary rounding digits until
                                // RoundFreight reformats it.
                                textBox66.Text = juli.ToString();
                            }
                        }
                    }
                    else
                    {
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
        /// Rewrites textBox66 by the rounding mode in yuanjiaquzheng. Mode "1" rounds the last
        /// shown digit to a multiple of ten, mode "2" truncates and zeroes the last digit, and mode
        /// "3" truncates only. Any other mode leaves the text unchanged. The value is read from
        /// textBox66 itself, not from the argument. Parse errors outside the inner try blocks
        /// propagate to the caller.
        /// </summary>
        private void RoundFreight(double yyyy)
        {
            // Blank boxes become "0" so the parse just below has a number to read.
            if (textBox66.Text.Trim().Length == 0)
            {
                textBox66.Text = "0";
            }
            if (textBox63.Text.Trim().Length == 0)
            {
                textBox63.Text = "0";
            }
            string ffff = textBox66.Text;
            string t667;
            string yyyy1, yyyy2;
            double zhesuan;
            string daoshu;
            double gd = double.Parse(ffff);
            // daoshu is the last character of the value formatted with the freight decimal count.
            // For example, 123.456 with two decimals gives "123.46", so daoshu is "6".
            yyyy1 = gd.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
            daoshu = yyyy1.Substring(yyyy1.Length - 1);
            // Mode "2" cuts the text to the length returned by konggedian and then replaces its
            // final character with "0".
            if (Form1denglu.main.yuanjiaquzheng == "2")
            {

                try
                {
                    // If konggedian's result is out of range for Substring, or the cut text is
                    // empty, the catch below applies the same last-character replacement to the
                    // full text.
                    yyyy2 = textBox66.Text.Trim().Substring(0, konggedian(textBox66.Text.Trim()));
                    textBox66.Text = yyyy2.Substring(0, yyyy2.Length - 1) + "0"; ;
                }
                catch
                {
                    // Example: "123" becomes "120".
                    textBox66.Text = textBox66.Text.Substring(0, textBox66.Text.Length - 1) + "0"; ;
                }
            }
            else if (Form1denglu.main.yuanjiaquzheng == "1")
            {

                // Mode "1": a last digit of 5 to 9 rounds up to the next multiple of ten in that
                // decimal place, and 0 to 4 rounds down by zeroing it.
                if (double.Parse(daoshu) >= 5)
                {
                    string ffffff = "0";
                    double yunfeiyiwei = 1;
                    try
                    {
                        // The value is reformatted so that daoshu and the number being adjusted
                        // carry the same count of decimals.
                        double yyyyyy = double.Parse(ffff);
                        ffffff = yyyyyy.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                    }
                    catch
                    {

                    }
                    // The step size is known only for 0, 1, 2 and 3 decimals. Any other
                    // setting steps by 1.
                    if (Form1denglu.main.yunfeixiaoshuwei == "0")
                    {
                        yunfeiyiwei = 1;
                    }
                    else if (Form1denglu.main.yunfeixiaoshuwei == "1")
                    {
                        yunfeiyiwei = 0.1;
                    }
                    else if (Form1denglu.main.yunfeixiaoshuwei == "2")
                    {
                        yunfeiyiwei = 0.01;
                    }
                    else if (Form1denglu.main.yunfeixiaoshuwei == "3")
                    {
                        yunfeiyiwei = 0.001;
                    }
                    else
                    {
                        yunfeiyiwei = 1;
                    }
                    // Each case adds (10 − digit) steps. With two decimals, "123.45" plus 5 × 0.01
                    // and "123.47" plus 3 × 0.01 both reach 123.5. With zero decimals "127"
                    // becomes 130.
                    if (daoshu == "5")
                    {
                        zhesuan = double.Parse(ffffff) + 5 * yunfeiyiwei;
                        textBox66.Text = zhesuan.ToString();
                    }
                    else if (daoshu == "6")
                    {
                        zhesuan = double.Parse(ffffff) + 4 * yunfeiyiwei;
                        textBox66.Text = zhesuan.ToString();
                    }
                    else if (daoshu == "7")
                    {
                        zhesuan = double.Parse(ffffff) + 3 * yunfeiyiwei;
                        textBox66.Text = zhesuan.ToString();
                    }
                    else if (daoshu == "8")
                    {
                        zhesuan = double.Parse(ffffff) + 2 * yunfeiyiwei;
                        textBox66.Text = zhesuan.ToString();
                    }
                    else if (daoshu == "9")
                    {
                        zhesuan = double.Parse(ffffff) + 1 * yunfeiyiwei;
                        textBox66.Text = zhesuan.ToString();
                    }
                }
                else
                {
                    // Digits 0 to 4 are zeroed in the text. With two decimals "123.44" becomes
                    // "123.40", and with zero decimals "123" becomes "120".
                    try
                    {
                        t667 = double.Parse(ffff).ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                        textBox66.Text = t667.Substring(0, t667.Length - 1) + "0";
                    }
                    catch
                    {

                    }
                }
            }
            else if (Form1denglu.main.yuanjiaquzheng == "3")
            {
                // Mode "3" keeps only the first konggedian characters. If that call or the cut
                // fails, the catch rewrites the text unchanged.
                try
                {
                    yyyy2 = textBox66.Text.Trim().Substring(0, konggedian(textBox66.Text.Trim()));
                    textBox66.Text = yyyy2.Substring(0, yyyy2.Length);
                }
                catch
                {
                    textBox66.Text = textBox66.Text.Substring(0, textBox66.Text.Length);
                }
            }
        }

        /// <summary>
        /// Recalculates and then rounds on every key release in the rate box. The rounding must
        /// follow the calculation because it reads the textBox66 the calculation wrote. An emptied
        /// rate box sets net and gross freight to "0" directly.
        /// </summary>
        private void textBox65_KeyUp(object sender, KeyEventArgs e)
        {
            if (textBox65.Text.Length > 0)
            {
                jiesuanyunfei();
                if (textBox66.Text.Trim().Length == 0)
                {
                    textBox66.Text = "0";
                }
                RoundFreight(double.Parse(textBox66.Text));
            }
            else
            {
                textBox66.Text = "0";
                textBox69.Text = "0";
            }
        }

        /// <summary>
        /// Deduction-weight edits change the deduction and net freight, so the same
        /// calculate-then-round pair runs. There is no empty-box shortcut here because
        /// jiesuanyunfei itself fills the blank with "0".
        /// </summary>
        private void textBox46_KeyUp(object sender, KeyEventArgs e)
        {
            jiesuanyunfei();
            if (textBox66.Text.Trim().Length == 0)
            {
                textBox66.Text = "0";
            }
            RoundFreight(double.Parse(textBox66.Text));
        }

        /// <summary>
        /// textBox19 is set to "0" when blank, so shoufeibianhua can parse it. Any exception from
        /// that method is ignored.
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
            catch
            {

            }
        }

        /// <summary>
        /// A hand-edited deduction recomputes net freight from the stored gross amount. Unlike
        /// jiesuanyunfei, it does not subtract textBox19 and does not round.
        /// </summary>
        private void textBox63_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (textBox66.Text.Length == 0)
                {
                    textBox66.Text = "0";
                }
                if (textBox63.Text.Length > 0 && double.Parse(textBox63.Text) != 0)
                {
                    if (dingxingyufei > 0)
                    {
                        // Example: dingxingyufei 300 and deduction 20 give 280. When dingxingyufei
                        // is 0 or less, a non-zero deduction leaves textBox66 unchanged.
                        double bbbb = dingxingyufei - double.Parse(textBox63.Text);
                        textBox66.Text = bbbb.ToString();
                    }
                }
                else
                {
                    // A zero or blank deduction restores net freight to the full gross amount.
                    textBox66.Text = dingxingyufei.ToString();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Double-clicking the field opens a picker through tanchubei3.
        /// </summary>
        private void textBox49_DoubleClick(object sender, EventArgs e)
        {
            tanchubei3();
        }

        private void textBox51_DoubleClick(object sender, EventArgs e)
        {
            tanchubei4();
        }
        /// <summary>
        /// Opens the bei4 dialog for the user in Form1denglu.main.name and copies its returned text
        /// into textBox51. A blank result keeps the existing text. Afterwards the input method is
        /// set to Hangul and the caret moves to the end so typing continues after the text.
        /// </summary>
        private void tanchubei4()
        {
            try
            {
                string dddi = "";
                bei4 hm = new bei4(Form1denglu.main.name);
                // The dialog fills dddi through a ref parameter of its own ShowDialog overload.
                // dddi starts as "", so a dialog that sets nothing leaves the box unchanged.
                hm.ShowDialog(this, ref dddi);
                if (dddi.Trim().Length > 0)
                {
                    textBox51.Text = dddi;
                }
                textBox51.ImeMode = ImeMode.Hangul;
                textBox51.SelectionStart = textBox51.TextLength;
            }
            catch
            {

            }

        }

        /// <summary>
        /// Works like tanchubei4 but with the bei5 dialog, which fills a five-element array. Only
        /// the first element is used.
        /// </summary>
        private void textBox53_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                string[] dddi = new string[5];
                bei5 hm = new bei5(Form1denglu.main.name);
                hm.ShowDialog(this, ref dddi);
                // If the dialog leaves element 0 null, Trim throws and the catch skips the text,
                // ImeMode and caret updates.
                if (dddi[0].Trim().Length > 0)
                {
                    textBox53.Text = dddi[0];
                }
                textBox53.ImeMode = ImeMode.Hangul;
                textBox53.SelectionStart = textBox53.TextLength;
            }
            catch
            {

            }
        }


        /// <summary>
        /// Same picker pattern using the bei6 dialog for textBox58.
        /// </summary>
        private void textBox58_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                string dddi = "";
                bei6 hm = new bei6(Form1denglu.main.name);
                hm.ShowDialog(this, ref dddi);
                if (dddi.Trim().Length > 0)
                {
                    textBox58.Text = dddi;
                }
                textBox58.ImeMode = ImeMode.Hangul;
                textBox58.SelectionStart = textBox58.TextLength;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same picker pattern using the bei7 dialog for textBox60.
        /// </summary>
        private void textBox60_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                string dddi = "";
                bei7 hm = new bei7(Form1denglu.main.name);
                hm.ShowDialog(this, ref dddi);
                if (dddi.Trim().Length > 0)
                {
                    textBox60.Text = dddi;
                }
                textBox60.ImeMode = ImeMode.Hangul;
                textBox60.SelectionStart = textBox60.TextLength;
            }
            catch
            {

            }
        }

        /// <summary>
        /// On a non-blank product name, the price comes from the customer-linked price when that
        /// setting is on and a customer is entered in textBox6. Otherwise jiancepinpin looks it up
        /// by product.
        /// </summary>
        private void textBox7_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing == true)
            {
                if (textBox7.Text.Trim().Length > 0)
                {
                    if (Form1denglu.main.kehuliandanjia == "1" && textBox6.Text.Trim().Length > 0)
                    {
                        CheckCustomerUnitPrice(textBox3.Text, "shangcidanjia");
                    }
                    else
                    {
                        jiancepinpin();
                    }
                }
            }
        }
        /// <summary>
        /// Refreshes the unit price from the product table. It resets textBox33 to the default
        /// price label, loads the product's rate and price, chooses what goes into textBox3, then
        /// calls jisuan. Nothing after the label reset runs unless unit pricing is on.
        /// </summary>
        private void jiancepinpin()
        {
            if (kezhixing == true)
            {
                textBox33.ForeColor = System.Drawing.Color.Black;
                textBox33.Text = Form1denglu.main.danjianame;
                if (Form1denglu.main.qiyongdanjia == "1")
                {
                    string ddd = "";
                    try
                    {
                        // Single quotes in the name are doubled so that a name containing an
                        // apostrophe stays inside the SQL string literal.
                        string sql = "select koulv,pinmingdanjia,fangxi from pinming where pinmingname = '" + textBox7.Text.Trim().Replace("'", "''") + "' ";
                        DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                        // Each matching row overwrites the previous one, so with duplicate names
                        // the last row returned wins. With no match, ddd stays "".
                        foreach (DataRow dr in dt.Rows)
                        {
                            // The product's rate goes into textBox16 only when rate linking, zero
                            // deduction and percentage formula are all enabled.
                            if (Form1denglu.main.guanliankoulv == "1" && Form1denglu.main.qiyonglingkou == "1" &&
                                Form1denglu.main.gongshikouzhong == "%")
                            {
                                textBox16.Text = dr[0].ToString(); //扣率
                            }
                            ddd = dr[1].ToString(); //单价
                            string ddd111 = dr[2].ToString();
                        }
                    }
                    catch
                    {

                    }
                    // The special spec name "代磅收费" uses the fixed charge bilishoufei as the price
                    // instead of the product price.
                    if (textBox1.Text.Trim() == "代磅收费")
                    {
                        textBox3.Text = Form1denglu.main.bilishoufei.ToString();
                        try
                        {
                            // textBox19 is cleared only when there is no weight and no per-vehicle
                            // charge is active, so a vehicle charge already placed there is kept.
                            if (textBox10.Text.Trim().Length == 0 ||
                                double.Parse(textBox10.Text.Trim()) == 0)
                            {
                                if (chexingjine == 0)
                                {
                                    textBox19.Text = "0";
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                    else if (Form1denglu.main.duodanjia == "0" && chexingjine == 0 && Form1denglu.main.zhijiedanjia != "0" && Form1denglu.main.zhijiedanjia != "3")
                    {
                        // The product price is applied only without multiple prices, with no
                        // per-vehicle charge, and when zhijiedanjia is neither "0" nor "3". If no
                        // product matched, this writes an empty price.
                        textBox3.Text = ddd;
                    }
                    try
                    {
                        // jisuan runs even when the price was not changed above. Its errors are
                        // ignored.
                        jisuan();
                    }
                    catch
                    {

                    }

                     


                }
            }
        }
        /// <summary>
        /// Shows in label33 the combined reading of textBox76 and textBox84. Both must be non-blank
        /// and not "0", or the label shows "0".
        /// </summary>
        private void textBox84_KeyUp(object sender, KeyEventArgs e)
        {
            if (textBox84.Text.Trim().Length > 0 && textBox84.Text.Trim() != "0")
            {
                if (textBox76.Text.Trim().Length > 0 && textBox76.Text.Trim() != "0")
                {
                    double fu1 = 0;
                    // Formula "1" averages the two values, for example 50 and 48 give 49. Any
                    // other setting gives textBox76 minus textBox84, which is 2 for the same
                    // values.
                    if (Form1denglu.main.fu1gongshi == "1")
                    {
                        fu1 = double.Parse(textBox76.Text.Trim()) + double.Parse(textBox84.Text.Trim());
                        fu1 = fu1 / 2;
                    }
                    else
                    {
                        fu1 = double.Parse(textBox76.Text.Trim()) - double.Parse(textBox84.Text.Trim());
                    }
                    // Formatting to two decimals and then removing ".00" shows whole results
                    // without decimals, for example "49.00" becomes "49".
                    label33.Text = fu1.ToString("f2").Replace(".00", "");
                }
                else
                {
                    label33.Text = "0";
                }
            }
            else
            {
                label33.Text = "0";
            }
        }

        /// <summary>
        /// Repeats the label33 calculation so it refreshes from whichever of the two boxes is
        /// edited.
        /// </summary>
        private void textBox76_KeyUp(object sender, KeyEventArgs e)
        {
            if (textBox84.Text.Trim().Length > 0 && textBox84.Text.Trim() != "0")
            {
                if (textBox76.Text.Trim().Length > 0 && textBox76.Text.Trim() != "0")
                {
                    double fu1 = 0;
                    if (Form1denglu.main.fu1gongshi == "1")
                    {
                        fu1 = double.Parse(textBox76.Text.Trim()) + double.Parse(textBox84.Text.Trim());
                        fu1 = fu1 / 2;
                    }
                    else
                    {
                        fu1 = double.Parse(textBox76.Text.Trim()) - double.Parse(textBox84.Text.Trim());
                    }
                    label33.Text = fu1.ToString("f2").Replace(".00", "");
                }
                else
                {
                    label33.Text = "0";
                }
            }
            else
            {
                label33.Text = "0";
            }
        }

        /// <summary>
        /// Same pairing as label33 for textBox75 and textBox82 under formula setting fu2gongshi,
        /// with the result in label36.
        /// </summary>
        private void textBox82_KeyUp(object sender, KeyEventArgs e)
        {
            if (textBox82.Text.Trim().Length > 0 && textBox82.Text.Trim() != "0")
            {
                if (textBox75.Text.Trim().Length > 0 && textBox75.Text.Trim() != "0")
                {
                    double fu2 = 0;
                    if (Form1denglu.main.fu2gongshi == "1")
                    {
                        fu2 = double.Parse(textBox75.Text.Trim()) + double.Parse(textBox82.Text.Trim());
                        fu2 = fu2 / 2;
                    }
                    else
                    {
                        fu2 = double.Parse(textBox75.Text.Trim()) - double.Parse(textBox82.Text.Trim());
                    }
                    label36.Text = fu2.ToString("f2").Replace(".00", "");
                }
                else
                {
                    label36.Text = "0";
                }
            }
            else
            {
                label36.Text = "0";
            }
        }

        /// <summary>
        /// Repeats the label36 calculation when the other box of the pair is edited.
        /// </summary>
        private void textBox75_KeyUp(object sender, KeyEventArgs e)
        {
            if (textBox82.Text.Trim().Length > 0 && textBox82.Text.Trim() != "0")
            {
                if (textBox75.Text.Trim().Length > 0 && textBox75.Text.Trim() != "0")
                {
                    double fu2 = 0;
                    if (Form1denglu.main.fu2gongshi == "1")
                    {
                        fu2 = double.Parse(textBox75.Text.Trim()) + double.Parse(textBox82.Text.Trim());
                        fu2 = fu2 / 2;
                    }
                    else
                    {
                        fu2 = double.Parse(textBox75.Text.Trim()) - double.Parse(textBox82.Text.Trim());
                    }
                    label36.Text = fu2.ToString("f2").Replace(".00", "");
                }
                else
                {
                    label36.Text = "0";
                }
            }
            else
            {
                label36.Text = "0";
            }
        }

        /// <summary>
        /// Filters the box to numeric text, then shows textBox80 minus textBox74 in label42.
        /// Nothing runs while kezhixing is false.
        /// </summary>
        private void textBox80_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing == true)
            {
                try//限制输入框能输入什么
                {
                    TextBox box = sender as TextBox;
                    // Text that float.TryParse rejects, such as "-", "." or "1.2.3", is cleared
                    // entirely rather than trimmed back to the last valid state.
                    if (!float.TryParse(box.Text, out var num) || ((box.Text.Trim().Length > 1) && this.Text[0] == '.'))
                        box.Text = "";
                }
                catch
                {

                }
                //第三物料金额不等于零才计算
                try
                {
                    // Either box blank or exactly "0" shows "0" instead of a difference.
                    if (textBox74.Text.Trim().Length > 0 && textBox74.Text.Trim() != "0")
                    {
                        if (textBox80.Text.Trim().Length > 0 && textBox80.Text.Trim() != "0")
                        {
                            double ss = 0;
                            // Example: 120.5 minus 100 gives "120.50" minus nothing cut, shown as
                            // "20.50". A whole result such as 20 shows as "20".
                            ss = double.Parse(textBox80.Text.Trim()) - double.Parse(textBox74.Text.Trim());
                            label42.Text = ss.ToString("f2").Replace(".00", "");
                        }
                        else
                        {
                            label42.Text = "0";
                        }
                    }
                    else
                    {
                        label42.Text = "0";
                    }
                }
                catch
                {

                }
            }

        }

        /// <summary>
        /// A changed spec name triggers the spec lookup only when per-vehicle charging, spec-based
        /// direct pricing or spec-based freight is enabled.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing == true)
            {
                // Spec-based direct pricing here means unit pricing on with zhijiedanjia "3".
                if (Form1denglu.main.qiyongchexing == "1" || (Form1denglu.main.qiyongdanjia == "1" &&
                                                              Form1denglu.main.zhijiedanjia == "3") ||
                    Form1denglu.main.yunfeixiao == "1")
                {
                    chexingjiance();
                }
            }
        }

        /// <summary>
        /// Applies the effects of the spec name in textBox1 to the price, per-vehicle charge and
        /// freight fields. The first matching branch wins, in this order: the "代磅收费" name,
        /// per-vehicle charging, spec direct pricing, spec freight, then the default price.
        /// chexingjine carries the per-vehicle charge between calls and into jiancepinpin.
        /// </summary>
        private void chexingjiance()
        {

            if (textBox1.Text.Trim().Length > 0)
            {
                // For "代磅收费", textBox19 is cleared only if no per-vehicle charge was active, and
                // chexingjine is reset afterwards, so that order matters.
                if (textBox1.Text.Trim() == "代磅收费")
                {
                    textBox33.ForeColor = System.Drawing.Color.Black;
                    textBox33.Text = Form1denglu.main.danjianame;
                    textBox3.Text = Form1denglu.main.bilishoufei.ToString();
                    if (chexingjine == 0)
                    {
                        textBox19.Text = "0";
                    }
                    chexingjine = 0;
                    try
                    {
                        // jisuan is skipped when textBox16 holds "-".
                        if (textBox16.Text.Trim() != "-")
                        {
                            jisuan();
                        }
                    }
                    catch
                    {

                    }

                }
                else if (Form1denglu.main.qiyongchexing == "1")
                {
                    // Per-vehicle branch: the guige row supplies both the vehicle charge and an
                    // optional fixed freight for this spec.
                    try
                    {
                        string sql1 = "select jine,yunfeijine from guige where name='" + textBox1.Text.Trim().Replace("'", "''") + "' ";
                        DataTable dt1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql1);
                        foreach (DataRow dr1 in dt1.Rows)
                        {
                            // A parse or query failure sets chexingjine to 0 in the catch. With
                            // several matching rows, the last one supplies the values.
                            chexingjine = double.Parse(dr1[0].ToString());

                            if (Form1denglu.main.yunfeixiao == "1")
                            {
                                double jingpaiyunfei = double.Parse(dr1[1].ToString());
                                // A positive fixed freight replaces the calculated one: net and
                                // gross both take it, and rate and deduction are zeroed, so later
                                // recalculations from the rate box skip the freight step.
                                if (jingpaiyunfei > 0)
                                {
                                    textBox66.Text = jingpaiyunfei.ToString();
                                    textBox65.Text = "0";
                                    textBox63.Text = "0";
                                    textBox69.Text = jingpaiyunfei.ToString();
                                }
                                else
                                {
                                    // Without a fixed freight, and when yunfeinei is "0", the
                                    // default rate is loaded and sunhao runs.
                                    if (Form1denglu.main.yunfeinei == "0")
                                    {
                                        textBox65.Text = Form1denglu.main.morenyunjia;
                                        sunhao();

                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        chexingjine = 0;
                    }
                    // A positive vehicle charge moves the charge into textBox19 and sets the unit
                    // price to 0, so the record is billed per vehicle instead of by weight.
                    if (chexingjine > 0)
                    {
                        textBox3.Text = "0";
                        textBox19.Text = chexingjine.ToString();
                        textBox33.ForeColor = System.Drawing.Color.Black;
                        textBox33.Text = Form1denglu.main.danjianame;
                    }
                    else
                    {
                        // With no vehicle charge, pricing falls back to the customer or product
                        // price, then gaidanjia runs.
                        chexingjine = 0;
                        if (Form1denglu.main.kehuliandanjia == "1" && textBox6.Text.Trim().Length > 0)
                        {
                            CheckCustomerUnitPrice(textBox3.Text, "shangcidanjia");
                        }
                        else
                        {
                            jiancepinpin();
                        }
                        gaidanjia();
                    }
                }
                else if (Form1denglu.main.zhijiedanjia == "3" && Form1denglu.main.guigeduodanjia == "0" &&
                         textBox33.Text != "订价")
                {
                    // Spec direct pricing sets the unit price from guige.danjia. It is skipped
                    // when textBox33 reads "订价", and a missing or unreadable row sets the price to
                    // 0.
                    chexingjine = 0;
                    double jsdanjia = 0.0;
                    string sql = "select danjia from guige where name='" + textBox1.Text.Trim().Replace("'", "''") + "' ";
                    try
                    {
                        DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                        foreach (DataRow dr in dt.Rows)
                        {
                            jsdanjia = double.Parse(dr[0].ToString());
                        }
                    }

                    catch
                    {
                        chexingjine = 0;
                    }


                    textBox3.Text = jsdanjia.ToString();
                }
                else if (Form1denglu.main.yunfeixiao == "1")
                {
                    // Freight-only branch: same fixed-freight or default-rate handling as in the
                    // per-vehicle branch, without touching the price or chexingjine.
                    try
                    {
                        string sql1 = "select yunfeijine from guige where name='" + textBox1.Text.Trim().Replace("'", "''") + "' ";
                        DataTable dt1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql1);
                        foreach (DataRow dr1 in dt1.Rows)
                        {
                            double jingpaiyunfei = double.Parse(dr1[0].ToString());
                            if (jingpaiyunfei > 0)
                            {
                                textBox66.Text = jingpaiyunfei.ToString();
                                textBox65.Text = "0";
                                textBox63.Text = "0";
                                textBox69.Text = jingpaiyunfei.ToString();
                            }
                            else
                            {
                                if (Form1denglu.main.yunfeinei == "0")
                                {
                                    textBox65.Text = Form1denglu.main.morenyunjia;
                                    sunhao();

                                }
                            }
                        }
                    }
                    catch
                    {

                    }
                }
                else
                {
                    // In the final branch the price becomes the default morendanjia only when unit
                    // pricing is on and zhijiedanjia is "0".
                    if (textBox1.Text.Trim() == "代磅收费")
                    {
                        textBox3.Text = Form1denglu.main.bilishoufei.ToString();
                    }
                    else if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "0")
                    {
                        textBox3.Text = Form1denglu.main.morendanjia.ToString();
                    }
                }

            }
            else
            {
                // An empty spec name clears the fixed freight, reloads the default rate when
                // applicable, and drops any per-vehicle charge before re-pricing.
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
                // This check repeats the outer condition, so the block always runs here: textBox19
                // is zeroed and the price is looked up again.
                if (textBox1.Text.Trim().Length == 0)
                {
                    if (chexingjine == 0)
                    {
                        textBox19.Text = "0";
                    }

                    if (Form1denglu.main.kehuliandanjia == "1" && textBox6.Text.Trim().Length > 0)
                    {
                        CheckCustomerUnitPrice(textBox3.Text, "shangcidanjia");
                    }
                    else
                    {
                        jiancepinpin();
                    }
                    gaidanjia();
                }

                // The default price is applied after the lookup above, so with these settings it
                // overrides any product or customer price unless textBox33 reads "订价".
                if (textBox33.Text != "订价" && Form1denglu.main.qiyongdanjia == "1" &&
                    Form1denglu.main.zhijiedanjia == "0")
                {
                    textBox3.Text = Form1denglu.main.morendanjia.ToString();
                }
            }


        }

        /// <summary>
        /// Clicking a net freight box that shows exactly "0" empties it so the user can type a
        /// value without deleting the zero first.
        /// </summary>
        private void textBox66_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox66.Text.Length > 0)
                {
                    if (textBox66.Text == "0")
                    {
                        textBox66.Text = "";
                        textBox66.ImeMode = ImeMode.Hangul;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Edits to textBox21 re-run shoufeibianhua directly. Unlike textBox61_KeyUp, it has no
        /// blank check and no catch.
        /// </summary>
        private void textBox21_KeyUp(object sender, KeyEventArgs e)
        {
            shoufeibianhua();
        }

        /// <summary>
        /// Numeric filter for textBox61, applied only while kezhixing is true.
        /// </summary>
        private void textBox61_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing == true)
            {
                try//限制输入框能输入什么
                {
                    TextBox box = sender as TextBox;
                    if (!float.TryParse(box.Text, out var num) || ((box.Text.Trim().Length > 1) && this.Text[0] == '.'))
                        box.Text = "";
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Numeric filter shared by the freight boxes. It runs regardless of kezhixing, so text set
        /// by code is filtered too.
        /// </summary>
        private void textBox46_TextChanged(object sender, EventArgs e)
        {
            try//限制输入框能输入什么
            {
                TextBox box = sender as TextBox;
                if (!float.TryParse(box.Text, out var num) || ((box.Text.Trim().Length > 1) && this.Text[0] == '.'))
                    box.Text = "";
            }
            catch
            {

            }
        }

        private void textBox65_TextChanged(object sender, EventArgs e)
        {
            try//限制输入框能输入什么
            {
                TextBox box = sender as TextBox;
                if (!float.TryParse(box.Text, out var num) || ((box.Text.Trim().Length > 1) && this.Text[0] == '.'))
                    box.Text = "";
            }
            catch
            {

            }
        }

        private void textBox65_TextChanged_1(object sender, EventArgs e)
        {
            try//限制输入框能输入什么
            {
                TextBox box = sender as TextBox;
                if (!float.TryParse(box.Text, out var num) || ((box.Text.Trim().Length > 1) && this.Text[0] == '.'))
                    box.Text = "";
            }
            catch
            {

            }
        }

        private void textBox66_TextChanged(object sender, EventArgs e)
        {
            try//限制输入框能输入什么
            {
                TextBox box = sender as TextBox;
                if (!float.TryParse(box.Text, out var num) || ((box.Text.Trim().Length > 1) && this.Text[0] == '.'))
                    box.Text = "";
            }
            catch
            {

            }
        }

        private void textBox69_TextChanged(object sender, EventArgs e)
        {
            try//限制输入框能输入什么
            {
                TextBox box = sender as TextBox;
                if (!float.TryParse(box.Text, out var num) || ((box.Text.Trim().Length > 1) && this.Text[0] == '.'))
                    box.Text = "";
            }
            catch
            {

            }
        }

        private void textBox63_TextChanged(object sender, EventArgs e)
        {

        }


        private void textBox84_TextChanged(object sender, EventArgs e)
        {
            try//限制输入框能输入什么
            {
                TextBox box = sender as TextBox;
                if (!float.TryParse(box.Text, out var num) || ((box.Text.Trim().Length > 1) && this.Text[0] == '.'))
                    box.Text = "";
            }
            catch
            {

            }
        }

        private void textBox82_TextChanged(object sender, EventArgs e)
        {
            try//限制输入框能输入什么
            {
                TextBox box = sender as TextBox;
                if (!float.TryParse(box.Text, out var num) || ((box.Text.Trim().Length > 1) && this.Text[0] == '.'))
                    box.Text = "";
            }
            catch
            {

            }
        }

        private void textBox75_TextChanged(object sender, EventArgs e)
        {
            try//限制输入框能输入什么
            {
                TextBox box = sender as TextBox;
                if (!float.TryParse(box.Text, out var num) || ((box.Text.Trim().Length > 1) && this.Text[0] == '.'))
                    box.Text = "";
            }
            catch
            {

            }
        }

        private void textBox76_TextChanged(object sender, EventArgs e)
        {
            try//限制输入框能输入什么
            {
                TextBox box = sender as TextBox;
                if (!float.TryParse(box.Text, out var num) || ((box.Text.Trim().Length > 1) && this.Text[0] == '.'))
                    box.Text = "";
            }
            catch
            {

            }

        }

        private void textBox21_TextChanged_1(object sender, EventArgs e)
        {
            try//限制输入框能输入什么
            {
                TextBox box = sender as TextBox;
                if (!float.TryParse(box.Text, out var num) || ((box.Text.Trim().Length > 1) && this.Text[0] == '.'))
                    box.Text = "";
            }
            catch
            {

            }
        }

        private void textBox72_TextChanged(object sender, EventArgs e)
        {
            try//限制输入框能输入什么
            {
                TextBox box = sender as TextBox;
                if (!float.TryParse(box.Text, out var num) || ((box.Text.Trim().Length > 1) && this.Text[0] == '.'))
                    box.Text = "";
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns shizhong minus liuliangzhong, rounded to 2 decimals when the unit setting is "吨"
        /// and to whole numbers otherwise. Rounding is done by formatting the value and parsing it
        /// back.
        /// </summary>
        private double CalculateDifference(double liuliangzhong, double shizhong)
        {
            double lll = 0;
            lll = shizhong - liuliangzhong;
            string ffff;
            if (Form1denglu.main.kgdun == "吨")
            {
                ffff = "f2";
            }
            else
            {
                ffff = "f0";
            }
            // Example: 30.456 − 30.1 gives 0.356, which becomes 0.36 in 吨. In kg, 30120 − 30050.4
            // gives 69.6, which becomes 70.
            return System.Convert.ToDouble(lll.ToString(ffff));
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing == true)
            {
                try//限制输入框能输入什么
                {
                    TextBox box = sender as TextBox;
                    if (!float.TryParse(box.Text, out var num) || ((box.Text.Trim().Length > 1) && this.Text[0] == '.'))
                        box.Text = "";
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Filters textBox87 to numeric text, then shows textBox15 minus textBox87 in textBox89
        /// through CalculateDifference.
        /// </summary>
        private void textBox87_TextChanged(object sender, EventArgs e)
        {
            try//限制输入框能输入什么
            {

                if (!float.TryParse(textBox87.Text, out var num) || ((textBox87.Text.Trim().Length > 1) && this.Text[0] == '.'))
                    textBox87.Text = "";
            }
            catch
            {

            }

            try
            {
                // A blank, zero or negative entry clears the difference box. A blank or unreadable
                // textBox15 throws inside the call, and the catch then leaves textBox89 unchanged.
                if (textBox87.Text.Trim().Length > 0 && System.Convert.ToDouble(textBox87.Text.Trim()) > 0)
                {
                    double zhi = CalculateDifference(System.Convert.ToDouble(textBox87.Text.Trim()), System.Convert.ToDouble(textBox15.Text.Trim()));
                    textBox89.Text = System.Convert.ToString(zhi);
                }
                else
                    textBox89.Text = "";

            }
            catch
            {

            }
        }

        /// <summary>
        /// Lets only digits, '.' and backspace through. Repeated dots still pass here, but
        /// textBox89_TextChanged then clears text that fails to parse.
        /// </summary>
        private void textBox89_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Space is rejected explicitly before the digit range check.
                if (e.KeyChar == ' ')
                {
                    e.Handled = true;
                }
                else
                    e.Handled = (e.KeyChar < '0' || e.KeyChar > '9'); //只允许数字按键输入
                //退格、小数点除外
                if (e.KeyChar == '.' || e.KeyChar == 08)
                {
                    e.Handled = false;
                }
            }
            catch
            {

            }
        }


        private void textBox89_TextChanged(object sender, EventArgs e)
        {
            try//限制输入框能输入什么
            {
                if (!float.TryParse(textBox89.Text, out var num) || ((textBox89.Text.Trim().Length > 1) && this.Text[0] == '.'))
                    textBox89.Text = "";
            }
            catch
            {

            }
        }

        /// <summary>
        /// Limits the deduction box to digits, backspace, one '.' and a leading '-'. Each later
        /// check can only reject a key, so the rules combine.
        /// </summary>
        private void textBox63_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any other key, including letters and other control keys, is rejected first.
            if (((e.KeyChar < '0') || (e.KeyChar > '9')) && e.KeyChar != (char)8 && e.KeyChar != '.' && e.KeyChar != '-')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '-' && textBox63.Text != "") //没选中负数不允许输入负号
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && (((TextBox)sender).Text.IndexOf('.') != -1)) //小数点只能输入一次
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && ((TextBox)sender).Text == "") //第一位不能是小数，开头只能是-，或数字
            {
                e.Handled = true;
            }
            if (((TextBox)sender).Text == "-" && e.KeyChar == '.') //负号后面第一位不能是小数点
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Standard form disposal: the designer's components container is released only on an
        /// explicit dispose, and the base form then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
