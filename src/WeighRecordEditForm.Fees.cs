/*
 * Turns a weighing into money for the record edit form, using pricing settings read from
 * Form1denglu.main. shoufei is the full path: it picks a fee mode, keeps the unrounded fee in
 * dingxingjine and its text in textBox21 and textBox19, applies the textBox61 deduction, totals
 * two extra charges into textBox76, and has ApplyChangeRounding round textBox19 and rewrite the
 * title. pizhongshoufei repeats the fee modes for textBox21 alone, with its own rounding. Each
 * step passes values as text-box strings that the next step parses again, so a blank or
 * non-numeric field ends a step in its catch and leaves earlier text in place.
 */
namespace JALBELIO
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class WeighRecordEditForm : ImeForm
    {

        /// <summary>
        /// Allows digits, '.' and backspace; everything else, including space, is rejected.
        /// </summary>
        private void textBox11_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == ' ')
                {
                    e.Handled = true;
                    return;
                }
                // Setting Handled to true keeps the key out of the text box. At this point every
                // character outside '0' to '9' is rejected, including '.' and backspace.
                e.Handled = (e.KeyChar < '0') || (e.KeyChar > '9');
                // This check comes after the range test so it can undo the rejection of these two
                // characters, which both sort below '0'.
                if ((e.KeyChar == '.') || (e.KeyChar == '\b'))
                {
                    e.Handled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only a non-blank result from the dialog replaces textBox4. The field becomes editable
        /// either way, with the caret at the end.
        /// </summary>
        private void tanchubei1()
        {
            // A failure in the dialog or in the field updates is swallowed. If it happens before
            // the unlock, textBox4 keeps its read-only state.
            try
            {
                // text starts empty, so unless the dialog writes back through the ref argument,
                // the blank check below leaves textBox4 unchanged.
                string text = "";
                new bei1(Form1denglu.main.name).ShowDialog(this, ref text);
                if (text.Trim().Length > 0)
                {
                    // The returned text is stored untrimmed, so any surrounding spaces are kept.
                    this.textBox4.Text = text;
                }
                this.textBox4.ReadOnly = false;
                // This is set every time the field is unlocked, whatever mode it had before.
                this.textBox4.ImeMode = ImeMode.Hangul;
                this.textBox4.SelectionStart = this.textBox4.TextLength;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Index of the first '.', or -1 when there is none. Callers use it as a Substring length,
        /// so a whole number throws ArgumentOutOfRangeException and ends in their catch.
        /// </summary>
        public int konggedian(string sss)
        {
            return sss.IndexOf(".");
        }

        /// <summary>
        /// yyy is used as the weight in the kgdun unit. The stages run in a fixed order: fee mode,
        /// blank fix for textBox19, deduction, extras, then the final rounding. Results go to
        /// dingxingjine (the unrounded fee that later stages build on), textBox21 (the fee as
        /// text), textBox19 (the amount after deduction and rounding) and textBox76 (fee plus
        /// extras). Each stage reads the text the previous one wrote, so reordering them changes
        /// the result. Each stage has its own catch, so a failure in one does not stop the ones
        /// after it.
        /// </summary>
        private void shoufei(double yyy)
        {
            // Nothing is calculated while shoufeijisuan is false.
            if (this.shoufeijisuan)
            {
                // Later parses of the deduction field need a number, so blank becomes "0".
                if (this.textBox61.Text.Trim().Length == 0)
                {
                    this.textBox61.Text = "0";
                }
                // A parse failure in any fee mode jumps to the empty catch below and keeps
                // whatever the fields held at that point. The deduction and extra-charge stages
                // still run afterwards.
                try
                {
                    // A vehicle-type amount overrides all weight pricing and clears the unit
                    // price.
                    if ((Form1denglu.main.qiyongchexing == "1") && (this.textBox1.Text.Trim().Length > 0) && (this.chexingjine > 0.0))
                    {
                        this.textBox3.Text = "0";
                        // Both fields get the plain ToString of the vehicle amount, with no
                        // decimal format applied.
                        this.textBox19.Text = this.chexingjine.ToString();
                        this.textBox21.Text = this.chexingjine.ToString();
                        // dingxingjine takes the vehicle amount too, so the deduction and the
                        // extras total below build on it.
                        this.dingxingjine = this.chexingjine;
                    }
                    else
                    {
                        // Only "1" and "2" map to decimals here, and any other jinexiaoshuwei
                        // keeps whole numbers. The deduction and rounding steps instead build
                        // their format from "f" plus the raw setting.
                        string amountFormat = "f0";
                        if (Form1denglu.main.jinexiaoshuwei == "1")
                        {
                            amountFormat = "f1";
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "2")
                        {
                            amountFormat = "f2";
                        }
                        // The same condition, and the contract text below, make
                        // ApplyChangeRounding return at once. These amounts keep two decimals and
                        // are never rounded.
                        if ((this.DepositSerial.Length > 2) && (Form1denglu.main.guicinei == "11"))
                        {
                            amountFormat = "f2";
                        }
                        if (this.textBox1.Text == "合同挂帐")
                        {
                            amountFormat = "f2";
                        }
                        double weightDivisor = 1.0;
                        double priceDivisor = 1.0;
                        // weightDivisor converts the weight for rate and tier modes; priceDivisor
                        // applies to unit prices. With kg weights priced per ton, 12500 kg at
                        // price 30 gives 12500 / 1000 × 30 = 375. With kg priced per kg it is
                        // 12500 × price. A kgdun other than "kg" or "吨" leaves both divisors at 1.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            if (Form1denglu.main.kgdunshoufei == "kg")
                            {
                                priceDivisor = 1.0;
                                // Rate and tier modes still convert kg to tons here, whatever
                                // kgdunshoufei says. Only the unit-price divisor follows
                                // kgdunshoufei.
                                weightDivisor = 1000.0;
                            }
                            else
                            {
                                // For kg weights priced per ton both divisors are 1000, so every
                                // mode counts the weight in tons.
                                priceDivisor = 1000.0;
                                weightDivisor = 1000.0;
                            }
                        }
                        else if (Form1denglu.main.kgdun == "吨")
                        {
                            // Ton weights are used as they are by every mode.
                            priceDivisor = 1.0;
                            weightDivisor = 1.0;
                        }
                        // Weight-based fees only run without a vehicle-type amount. A positive
                        // chexingjine here leaves the fee fields as they were.
                        if (!(this.chexingjine > 0.0))
                        {
                            // A two-character bei5jin selects weight × price ahead of every other
                            // mode, whatever qiyongdanjia is.
                            if (Form1denglu.main.bei5jin.Length == 2)
                            {
                                double amount = 0.0;
                                // textBox3 is parsed without a blank check, so an empty price
                                // throws and the fee fields keep their previous text.
                                amount = (yyy / priceDivisor) * double.Parse(this.textBox3.Text.Trim());
                                if (Form1denglu.main.shijindanjia == "1")
                                {
                                    // shijindanjia "1" doubles the result in every unit-price path
                                    // of this method.
                                    amount *= 2.0;
                                }
                                // Two-decimal text with ".00" dropped. For example, 375 shows as
                                // "375" and 375.5 as "375.50".
                                this.textBox21.Text = amount.ToString("f2").Replace(".00", "");
                                // dingxingjine keeps the full-precision amount, so the deduction
                                // and extras are not affected by the display format.
                                this.dingxingjine = amount;
                                // textBox19 uses the configured decimals. For example, 375.4 with
                                // "f0" shows as "375".
                                this.textBox19.Text = amount.ToString(amountFormat);
                            }
                            else if (Form1denglu.main.qiyongdanjia == "1")
                            {
                                // zhijiedanjia "1" charges the unit price itself, ignoring the
                                // weight.
                                if (((Form1denglu.main.zhijiedanjia == "1") && (this.textBox3.Text.Trim().Length > 0)) && (double.Parse(this.textBox3.Text.Trim()) > 0.0))
                                {
                                    // For example, price 50 gives 50, or 100 with shijindanjia
                                    // "1", whatever the weight.
                                    double unitPrice = double.Parse(this.textBox3.Text.Trim());
                                    if (Form1denglu.main.shijindanjia == "1")
                                    {
                                        unitPrice *= 2.0;
                                    }
                                    // Plain ToString is used here, not the two-decimal form of the
                                    // weight branches. For example, 30 shows as "30" and 30.5 as
                                    // "30.5".
                                    this.textBox21.Text = unitPrice.ToString();
                                    this.dingxingjine = unitPrice;
                                    this.textBox19.Text = unitPrice.ToString(amountFormat);
                                }
                                else if (((Form1denglu.main.zhijiedanjia != "1") && (this.textBox3.Text.Trim().Length > 0)) && (double.Parse(this.textBox3.Text.Trim()) > 0.0))
                                {
                                    double priceAmount = 0.0;
                                    // jiluG "1" multiplies textBox9 by the price instead of the
                                    // weight. If textBox9 is blank or not positive, the fee fields
                                    // are left untouched.
                                    if (Form1denglu.main.jiluG == "1")
                                    {
                                        // textBox9 is parsed again for each use, so a non-numeric
                                        // value throws into the method's catch and the fee fields
                                        // stay as they were.
                                        if ((this.textBox9.Text.Trim().Length > 0) && (double.Parse(this.textBox9.Text.Trim()) > 0.0))
                                        {
                                            priceAmount = double.Parse(this.textBox9.Text.Trim()) * double.Parse(this.textBox3.Text.Trim());
                                            if (Form1denglu.main.shijindanjia == "1")
                                            {
                                                priceAmount *= 2.0;
                                            }
                                            // Minimum charge is the unit price. For example, 0.5 ×
                                            // 1.5 = 0.75 is raised to 1.5.
                                            if (priceAmount <= 1.0)
                                            {
                                                priceAmount = double.Parse(this.textBox3.Text.Trim());
                                            }
                                            // dingxingjine takes the raised value, so the
                                            // deduction and extras also start from the minimum.
                                            this.dingxingjine = priceAmount;
                                            this.textBox21.Text = priceAmount.ToString("f2").Replace(".00", "");
                                            this.textBox19.Text = priceAmount.ToString(amountFormat);
                                        }
                                    }
                                    else
                                    {
                                        priceAmount = (yyy / priceDivisor) * double.Parse(this.textBox3.Text.Trim());
                                        if (Form1denglu.main.shijindanjia == "1")
                                        {
                                            // For example, 12500 kg priced per ton at 30 gives
                                            // 375, or 750 with shijindanjia "1".
                                            priceAmount *= 2.0;
                                        }
                                        this.textBox21.Text = priceAmount.ToString("f2").Replace(".00", "");
                                        this.dingxingjine = priceAmount;
                                        this.textBox19.Text = priceAmount.ToString(amountFormat);
                                    }
                                }
                                // Rounds the gross fee before deductions and extras are
                                // considered.
                                this.ApplyChangeRounding(this.textBox19.Text);
                            }
                            else if (Form1denglu.main.kaiqishoufei == "1")
                            {
                                // Rate per converted weight, with the rate itself as minimum. For
                                // example, 800 kg / 1000 × 1.2 = 0.96 is raised to 1.2.
                                double rateAmount = (yyy / weightDivisor) * Form1denglu.main.bilishoufei;
                                if (rateAmount <= 1.0)
                                {
                                    rateAmount = Form1denglu.main.bilishoufei;
                                }
                                // Rate and tier modes are reached only when qiyongdanjia is not
                                // "1", so in this method their fees never pass through
                                // ApplyChangeRounding.
                                this.dingxingjine = rateAmount;
                                // textBox21 shows two decimals with ".00" dropped, while textBox19
                                // follows amountFormat. For example, 1.25 shows as "1.25" in
                                // textBox21 and "1" in textBox19 with "f0".
                                this.textBox21.Text = rateAmount.ToString("f2").Replace(".00", "");
                                this.textBox19.Text = rateAmount.ToString(amountFormat);
                            }
                            else if (Form1denglu.main.kaiqishoufei == "2")
                            {
                                // Tiers are tested in order and the first match wins. The first
                                // tier has no lower bound. The baodifei amounts are copied as
                                // typed, while the others are formatted.
                                double tons = yyy / weightDivisor;
                                // Bounds are inclusive and tested in order, so a weight in a gap
                                // between tiers falls through. For example, with baodi12 "5" and
                                // baodi21 "6", 5.5 tons matches neither of the first two tiers and
                                // ends at "0" unless a later tier covers it.
                                if (tons <= double.Parse(Form1denglu.main.baodi12))
                                {
                                    this.textBox19.Text = Form1denglu.main.baodifei1;
                                }
                                else if ((tons >= double.Parse(Form1denglu.main.baodi21)) && (tons <= double.Parse(Form1denglu.main.baodi22)))
                                {
                                    this.textBox19.Text = Form1denglu.main.baodifei2;
                                }
                                else if ((tons >= Form1denglu.main.fenduan7) && (tons <= Form1denglu.main.fenduan9))
                                {
                                    this.textBox19.Text = Form1denglu.main.qian2.ToString(amountFormat);
                                }
                                else if ((tons >= Form1denglu.main.fenduan11) && (tons <= Form1denglu.main.fenduan13))
                                {
                                    this.textBox19.Text = Form1denglu.main.qian3.ToString(amountFormat);
                                }
                                else if ((tons >= Form1denglu.main.fenduan15) && (tons <= Form1denglu.main.fenduan17))
                                {
                                    this.textBox19.Text = Form1denglu.main.qian55.ToString(amountFormat);
                                }
                                else if ((tons >= Form1denglu.main.fenduan19) && (tons <= Form1denglu.main.fenduan21))
                                {
                                    this.textBox19.Text = Form1denglu.main.qian66.ToString(amountFormat);
                                }
                                else
                                {
                                    this.textBox19.Text = "0";
                                }
                                // If no tier matched, the fee is 0. Non-numeric text throws and
                                // skips the rest of the fee calculation.
                                double tierAmount = double.Parse(this.textBox19.Text);
                                // dingxingjine keeps the reparsed tier amount at full precision,
                                // while textBox21 shows it at two decimals.
                                this.dingxingjine = tierAmount;
                                this.textBox21.Text = tierAmount.ToString("f2").Replace(".00", "");
                            }
                            else if (Form1denglu.main.kaiqishoufei == "3")
                            {
                                // Unlike mode 2, the first tier needs weight ≥ baodi11. A weight
                                // outside every tier is charged at weight × bilishoufei.
                                double weight = yyy / weightDivisor;
                                // A weight below baodi11 skips the first tier. Unless a later tier
                                // covers it, it is charged by the rate fallback below.
                                if ((weight >= double.Parse(Form1denglu.main.baodi11)) && (weight <= double.Parse(Form1denglu.main.baodi12)))
                                {
                                    // The text is copied as typed, so a non-numeric baodifei
                                    // throws at the parse below and skips the rest of the fee
                                    // calculation.
                                    this.textBox19.Text = Form1denglu.main.baodifei1;
                                }
                                else if ((weight >= double.Parse(Form1denglu.main.baodi21)) && (weight <= double.Parse(Form1denglu.main.baodi22)))
                                {
                                    this.textBox19.Text = Form1denglu.main.baodifei2;
                                }
                                else if ((weight >= Form1denglu.main.fenduan7) && (weight <= Form1denglu.main.fenduan9))
                                {
                                    // Replace changes nothing unless the format has two decimals.
                                    // For example, 80 at "f2" becomes "80.00" and then "80".
                                    this.textBox19.Text = Form1denglu.main.qian2.ToString(amountFormat).Replace(".00", "");
                                }
                                else if ((weight >= Form1denglu.main.fenduan11) && (weight <= Form1denglu.main.fenduan13))
                                {
                                    this.textBox19.Text = Form1denglu.main.qian3.ToString(amountFormat).Replace(".00", "");
                                }
                                else if ((weight >= Form1denglu.main.fenduan15) && (weight <= Form1denglu.main.fenduan17))
                                {
                                    this.textBox19.Text = Form1denglu.main.qian55.ToString(amountFormat).Replace(".00", "");
                                }
                                else if ((weight >= Form1denglu.main.fenduan19) && (weight <= Form1denglu.main.fenduan21))
                                {
                                    this.textBox19.Text = Form1denglu.main.qian66.ToString(amountFormat).Replace(".00", "");
                                }
                                else
                                {
                                    // For example, 12.5 tons at rate 1.2 gives 15, shown as "15".
                                    double rateFee = weight * Form1denglu.main.bilishoufei;
                                    this.textBox19.Text = rateFee.ToString(amountFormat).Replace(".00", "");
                                }
                                // textBox21 copies the fee text before it is reparsed into
                                // dingxingjine.
                                this.textBox21.Text = this.textBox19.Text.Replace(".00", "");
                                double fee = double.Parse(this.textBox19.Text);
                                this.dingxingjine = fee;
                                // textBox19 is reformatted from the parsed fee, so a baodifei
                                // typed with more decimals than configured is rounded here but
                                // stays as typed in textBox21. For example, "12.5" with "f0"
                                // leaves textBox21 at "12.5" and rounds textBox19 to a whole
                                // number.
                                this.textBox19.Text = fee.ToString(amountFormat).Replace(".00", "");
                            }
                            else if (this.chexingjine == 0.0)
                            {
                                // This is the fallback when no pricing mode is on. A negative
                                // chexingjine fails this test, so the fee fields keep their
                                // earlier text.
                                this.dingxingjine = 0.0;
                                this.textBox21.Text = "0";
                                this.textBox19.Text = "0";
                            }
                        }
                    }
                }
                catch
                {
                }
                // A parse failure above can leave textBox19 blank; later parses need a number.
                if (this.textBox19.Text.Length == 0)
                {
                    this.textBox19.Text = "0";
                }
                // "0" turns the deduction stage off completely, and textBox19 stays as the fee
                // stage wrote it.
                if (Form1denglu.main.qiyongkouhuokuan != "0")
                {
                    try
                    {
                        if (this.textBox19.Text.Length == 0)
                        {
                            this.textBox19.Text = "0";
                        }
                        // This stage needs a positive number in textBox10. Blank or zero skips it
                        // and leaves textBox61 as entered, and non-numeric text ends in the catch.
                        if ((this.textBox10.Text.Length > 0) && (double.Parse(this.textBox10.Text) > 0.0))
                        {
                            // With bei4jin "0" nothing is worked out here, and whatever textBox61
                            // already holds is used below.
                            if ((Form1denglu.main.bei4jin != "0") && (Form1denglu.main.qiyongkouhuokuan != "0"))
                            {
                                // A deduction is only worked out against a positive fee; otherwise
                                // it is forced to 0.
                                if (double.Parse(this.textBox19.Text) > 0.0)
                                {
                                    // deduction starts at 0, so a failed parse below still writes
                                    // a number to textBox61.
                                    double deduction = 0.0;
                                    try
                                    {
                                        // Rate times textBox10, scaled from kg. For example, rate
                                        // 2 and 1500 kg give 3000 / 1000 = 3.00.
                                        deduction = double.Parse(Form1denglu.main.bei4jin) * double.Parse(this.textBox10.Text);
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            deduction /= 1000.0;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // If the rate or textBox10 fails to parse, textBox61 shows
                                    // "0.00".
                                    this.textBox61.Text = deduction.ToString("f2");
                                }
                                else
                                {
                                    // Forcing "0" here sends the stage to the fallback below,
                                    // which copies dingxingjine into textBox19 and textBox21.
                                    this.textBox61.Text = "0";
                                }
                            }
                            // Deduction is applied to dingxingjine, the unrounded fee, not to
                            // textBox19. qiyongkouhuokuan "1" subtracts textBox61 and "2" adds it.
                            // Any other non-"0" value only refreshes textBox21.
                            if (this.textBox61.Text.Length > 0 && double.Parse(this.textBox61.Text) > 0.0)
                            {
                                // A zero or negative fee leaves textBox19 and textBox21 as they
                                // are, even when a deduction is set.
                                if ((this.textBox19.Text.Length > 0) && (double.Parse(this.textBox19.Text) > 0.0))
                                {
                                    // Gross fee at the configured decimals. For example, 375 with
                                    // jinexiaoshuwei "1" gives "375.0".
                                    this.textBox21.Text = this.dingxingjine.ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                    if (Form1denglu.main.qiyongkouhuokuan == "1")
                                    {
                                        double reduced = this.dingxingjine - double.Parse(this.textBox61.Text);
                                        // Unformatted. For example, 375 − 3 gives "372".
                                        this.textBox19.Text = reduced.ToString();
                                    }
                                    else if (Form1denglu.main.qiyongkouhuokuan == "2")
                                    {
                                        // For example, 375 + 3 gives "378".
                                        double increased = this.dingxingjine + double.Parse(this.textBox61.Text);
                                        this.textBox19.Text = increased.ToString();
                                    }
                                }
                            }
                            else
                            {
                                // With no deduction the net amount falls back to the unrounded
                                // fee.
                                this.textBox19.Text = this.dingxingjine.ToString();
                                // This overwrites the two-decimal text the fee stage wrote to
                                // textBox21. For example, 375.4 with jinexiaoshuwei "0" gives
                                // "375".
                                this.textBox21.Text = this.dingxingjine.ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // Each extra charge has its own try, so a blank or non-numeric pair counts as 0
                // without stopping the other. The total uses dingxingjine, the fee before
                // deduction and rounding. For example, 375 + 2 × 5 + 0 = 385.00.
                try
                {
                    double extra1 = 0.0;
                    try
                    {
                        extra1 = double.Parse(this.textBox80.Text.Trim()) * double.Parse(this.textBox83.Text.Trim());
                        // textBox88 changes only when both fields parse. Otherwise it keeps its
                        // earlier text while extra1 counts as 0.
                        this.textBox88.Text = extra1.ToString("f2");
                    }
                    catch { }
                    double extra2 = 0.0;
                    try
                    {
                        extra2 = double.Parse(this.textBox82.Text.Trim()) * double.Parse(this.textBox84.Text.Trim());
                        // The same rule applies to textBox89 and extra2.
                        this.textBox89.Text = extra2.ToString("f2");
                    }
                    catch { }
                    double total = 0.0;
                    total = (this.dingxingjine + extra2) + extra1;
                    this.textBox76.Text = total.ToString("f2");
                }
                catch { }
                if (Form1denglu.main.qiyongdanjia == "1")
                {
                    // The deduction step may rebuild textBox19 from dingxingjine, replacing the
                    // rounding done inside the unit-price branch. Rounding therefore runs again
                    // here on the final amount.
                    this.ApplyChangeRounding(this.textBox19.Text);
                }
            }
        }

        /// <summary>
        /// Rounds the received amount in textBox19 by the change rule in renqing or renqing11. When
        /// deductions are on it also rounds textBox21. The form title then shows the receivable
        /// (zhekoutext) and the result. zhekoutext is the amount before rounding; rules 4,
        /// renqing11 and 5 reformat it rather than textBox19.
        /// </summary>
        private void ApplyChangeRounding(string zhekoutext)
        {
            // Same exemption that forces two decimals in shoufei.
            if ((this.DepositSerial.Length > 2) && (Form1denglu.main.guicinei == "11"))
            {
                return;
            }
            if (this.textBox1.Text == "合同挂帐")
            {
                return;
            }
            // A zero or negative amount skips rounding and only resets the title.
            if (double.Parse(this.textBox19.Text.Trim()) > 0.0)
            {
                // This parse and the test above both need numeric text. The final call in shoufei
                // is not inside a try, so a failure from that call reaches shoufei's caller.
                double amount = double.Parse(zhekoutext);
                string formatted = amount.ToString("f" + Form1denglu.main.jinexiaoshuwei);
                // lastDigit is the last digit at the configured decimals. For example, 123.47 with
                // jinexiaoshuwei "1" formats to "123.5", giving "5"; with "0" it formats to "123",
                // giving "3".
                string lastDigit = formatted.Substring(formatted.Length - 1);
                if (Form1denglu.main.renqing == "2")
                {
                    try
                    {
                        // bangfeiname has "应收" removed so the prefix does not appear twice.
                        base.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext +
                                    "  金额取整后实收:";
                        try
                        {
                            // Rule 2 drops the decimals, then sets the ones digit to 0. For
                            // example, "137.5" becomes "137", then "130".
                            string integerPart = this.textBox19.Text.Trim().Substring(0, this.konggedian(this.textBox19.Text.Trim()));
                            // A one-digit integer part becomes "0". For example, "7.5" becomes "7"
                            // and then "0".
                            this.textBox19.Text = integerPart.Substring(0, integerPart.Length - 1) + "0";
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                // If textBox21 has no dot, this throws after textBox19 is already
                                // set. The catch then rewrites textBox19's last character as "0",
                                // which leaves it unchanged, and textBox21 keeps its text.
                                string grossIntegerPart = this.textBox21.Text.Trim()
                                    .Substring(0, this.konggedian(this.textBox21.Text.Trim()));
                                this.textBox21.Text = grossIntegerPart.Substring(0, grossIntegerPart.Length - 1) + "0";
                            }
                        }
                        catch
                        {
                            // A whole number has no dot, so only the last character is set to "0".
                            // For example, "137" becomes "130".
                            this.textBox19.Text = this.textBox19.Text.Substring(0, this.textBox19.Text.Length - 1) + "0";
                        }
                        base.Text += this.textBox19.Text;
                    }
                    catch { }
                }
                else if (Form1denglu.main.renqing == "4")
                {
                    base.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext +
                                " 尾数四舍五入后实收:";
                    // Rule 4 rounds the last shown digit half up to the next ten of that unit.
                    // From a 5–9 digit it adds (10 − digit) × unit; for example, 127 + 3 × 1 =
                    // 130.
                    if (double.Parse(lastDigit) >= 5.0)
                    {
                        string rounded = "0";
                        string roundedGross = "0";
                        double unit = 1.0;
                        try
                        {
                            // Both bases use the configured decimals: zhekoutext for the net
                            // amount and textBox21 for the gross.
                            rounded = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            roundedGross = double.Parse(this.textBox21.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                        }
                        catch { }
                        // unit is one step of the last shown decimal: 1, 0.1 or 0.01. Any other
                        // setting uses 1.
                        if (Form1denglu.main.jinexiaoshuwei == "0")
                        {
                            unit = 1.0;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "1")
                        {
                            unit = 0.1;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "2")
                        {
                            unit = 0.01;
                        }
                        else
                        {
                            unit = 1.0;
                        }
                        if (lastDigit == "5")
                        {
                            // textBox21 gets the same step as textBox19, chosen by the net
                            // amount's last digit, not its own.
                            this.textBox19.Text = (double.Parse(rounded) + (5.0 * unit)).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                this.textBox21.Text = (double.Parse(roundedGross) + (5.0 * unit)).ToString();
                            }
                        }
                        else if (lastDigit == "6")
                        {
                            this.textBox19.Text = (double.Parse(rounded) + (4.0 * unit)).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                this.textBox21.Text = (double.Parse(roundedGross) + (4.0 * unit)).ToString();
                            }
                        }
                        else if (lastDigit == "7")
                        {
                            this.textBox19.Text = (double.Parse(rounded) + (3.0 * unit)).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                this.textBox21.Text = (double.Parse(roundedGross) + (3.0 * unit)).ToString();
                            }
                        }
                        else if (lastDigit == "8")
                        {
                            // For example, 12.8 at one decimal ends in "8" and gives 12.8 + 2 ×
                            // 0.1 = 13. It shows as "13" because ToString drops trailing zeros.
                            this.textBox19.Text = (double.Parse(rounded) + (2.0 * unit)).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                this.textBox21.Text = (double.Parse(roundedGross) + (2.0 * unit)).ToString();
                            }
                        }
                        else if (lastDigit == "9")
                        {
                            this.textBox19.Text = (double.Parse(rounded) + (1.0 * unit)).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                this.textBox21.Text = (double.Parse(roundedGross) + (1.0 * unit)).ToString();
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            // The base here is zhekoutext at the configured decimals, not the
                            // current textBox19.
                            string rounded = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            // A digit below 5 becomes 0. For example, 123 becomes "120", and 12.3
                            // with one decimal becomes "12.0".
                            this.textBox19.Text = rounded.Substring(0, rounded.Length - 1) + "0";
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                string roundedGross = double.Parse(this.textBox21.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                // textBox21 is cut the same way from its own value. If its parse
                                // fails after textBox19 has changed, textBox21 stays as it was.
                                this.textBox21.Text = roundedGross.Substring(0, roundedGross.Length - 1) + "0";
                            }
                        }
                        catch { }
                    }
                    base.Text += this.textBox19.Text;
                }
                else if (Form1denglu.main.renqing == "3")
                {
                    base.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext +
                                " 舍去小数后实收:";
                    try
                    {
                        // Rule 3 keeps only the integer part. For example, "137.56" becomes "137".
                        // Without a dot the catch leaves the text as it is.
                        string integerPart = zhekoutext.Trim().Substring(0, this.konggedian(zhekoutext.Trim()));
                        // The integer part comes from zhekoutext, whereas rule 2 cuts textBox19's
                        // own text.
                        this.textBox19.Text = integerPart.Substring(0, integerPart.Length);
                        if (Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            string grossIntegerPart = this.textBox21.Text.Trim()
                                .Substring(0, this.konggedian(this.textBox21.Text.Trim()));
                            // If textBox21 has no dot, this throws after textBox19 is set. The
                            // catch keeps textBox19 as just set and leaves textBox21 unchanged.
                            this.textBox21.Text = grossIntegerPart.Substring(0, grossIntegerPart.Length);
                        }
                    }
                    catch
                    {
                        this.textBox19.Text = this.textBox19.Text.Substring(0, this.textBox19.Text.Length);
                    }
                    base.Text += this.textBox19.Text;
                }
                // Rule 1 returns on every path, so renqing11 and rule 5 are never applied after
                // it.
                if (Form1denglu.main.renqing == "1")
                {
                    // Rule 1 turns a last digit of 5–9 into 5, so 127 becomes 125, and turns 0–4
                    // into 0, so 123 becomes 120.
                    if ((double.Parse(lastDigit) - 5.0) >= 0.0)
                    {
                        base.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext +
                                    "  找零折扣后实收:";
                        try
                        {
                            // This edits textBox19's own last character, so with decimals the last
                            // decimal becomes 5. For example, "12.37" becomes "12.35".
                            this.textBox19.Text = this.textBox19.Text.Trim()
                                                      .Substring(0, this.textBox19.Text.Trim().Length - 1) + "5";
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                this.textBox21.Text = this.textBox21.Text.Trim()
                                                          .Substring(0, this.textBox21.Text.Trim().Length - 1) + "5";
                            }
                        }
                        catch { }
                        base.Text += this.textBox19.Text;
                        return;
                    }
                    // A single-digit whole amount with a low last digit is left unchanged, and the
                    // title is not updated.
                    if ((double.Parse(lastDigit) < 5.0) && !lastDigit.Contains(".") &&
                        (double.Parse(this.textBox19.Text.Trim()) < 10.0))
                    {
                        return;
                    }
                    base.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext +
                                "  找零折扣后实收:";
                    try
                    {
                        // The low case starts from formatted, which is zhekoutext at the
                        // configured decimals, while the high case above edits textBox19's text.
                        this.textBox19.Text = formatted.Substring(0, formatted.Length - 1) + "0";
                        if (Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            this.textBox21.Text = this.textBox21.Text.Trim()
                                                      .Substring(0, this.textBox21.Text.Trim().Length - 1) + "0";
                        }
                    }
                    catch { }
                    base.Text += this.textBox19.Text;
                    return;
                }
                // Reached whenever renqing is not "1", including right after the 2, 3 and 4 passes
                // above, which do not return. lastDigit still comes from zhekoutext, not from the
                // text those passes already rounded.
                if (Form1denglu.main.renqing11 == "1")
                {
                    // renqing11: 0–2 become 0 (122 → 120), 3–7 become 5 (124 → 125), and 8–9 round
                    // up to the next ten (128 → 130).
                    if (double.Parse(lastDigit) <= 2.0)
                    {
                        base.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext +
                                    "  找零折扣后实收:";
                        string rounded = "0";
                        try
                        {
                            // textBox19 is left as it is when its text already contains ".0" at
                            // one decimal or ".00" at two.
                            if (((Form1denglu.main.jinexiaoshuwei != "1") ||
                                 !this.textBox19.Text.Contains(".0")) &&
                                ((Form1denglu.main.jinexiaoshuwei != "2") ||
                                 !this.textBox19.Text.Contains(".00")))
                            {
                                // For example, 12.31 at two decimals becomes "12.30".
                                rounded = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                this.textBox19.Text = rounded.Substring(0, rounded.Length - 1) + "0";
                                if (Form1denglu.main.qiyongkouhuokuan != "0")
                                {
                                    string roundedGross = double.Parse(this.textBox21.Text)
                                        .ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                    this.textBox21.Text = roundedGross.Substring(0, roundedGross.Length - 1) + "0";
                                }
                            }
                        }
                        catch { }
                        base.Text += this.textBox19.Text;
                        return;
                    }
                    if ((double.Parse(lastDigit) >= 3.0) && (double.Parse(lastDigit) <= 7.0))
                    {
                        base.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext +
                                    "  找零折扣后实收:";
                        string rounded = "0";
                        try
                        {
                            rounded = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            // For example, 12.34 at two decimals becomes "12.35".
                            this.textBox19.Text = rounded.Substring(0, rounded.Length - 1) + "5";
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                string roundedGross = double.Parse(this.textBox21.Text)
                                    .ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                // The gross is rebuilt from its own value at the configured
                                // decimals, ending in "5".
                                this.textBox21.Text = roundedGross.Substring(0, roundedGross.Length - 1) + "5";
                            }
                        }
                        catch { }
                        base.Text += this.textBox19.Text;
                        return;
                    }
                    base.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext +
                                "  找零折扣后实收:";
                    string roundedAmount = "0";
                    double step = 1.0;
                    try
                    {
                        roundedAmount = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                    }
                    catch { }
                    // step is one unit of the last shown decimal, as unit is in rule 4.
                    if (Form1denglu.main.jinexiaoshuwei == "0")
                    {
                        step = 1.0;
                    }
                    else if (Form1denglu.main.jinexiaoshuwei == "1")
                    {
                        step = 0.1;
                    }
                    else if (Form1denglu.main.jinexiaoshuwei == "2")
                    {
                        step = 0.01;
                    }
                    else
                    {
                        step = 1.0;
                    }
                    // Only 8 and 9 can reach this point.
                    if (lastDigit == "8")
                    {
                        this.textBox19.Text = (double.Parse(roundedAmount) + (2.0 * step)).ToString();
                        if (Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            // The gross gets the same step, chosen by the net amount's last digit,
                            // not its own.
                            string roundedGross = double.Parse(this.textBox21.Text)
                                .ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            this.textBox21.Text = (double.Parse(roundedGross) + (2.0 * step)).ToString();
                        }
                    }
                    else if (lastDigit == "9")
                    {
                        // For example, 12.9 at one decimal gives 12.9 + 0.1 = 13, shown as "13".
                        this.textBox19.Text = (double.Parse(roundedAmount) + (1.0 * step)).ToString();
                        if (Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            string roundedGross = double.Parse(this.textBox21.Text)
                                .ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            this.textBox21.Text = (double.Parse(roundedGross) + (1.0 * step)).ToString();
                        }
                    }
                    base.Text += this.textBox19.Text;
                    return;
                }
                // Only reached when renqing11 is not "1", because every renqing11 path returns.
                if (Form1denglu.main.renqing == "5")
                {
                    // Rule 5: 0–4 become 0 (123 → 120) and 6–9 become 5 (127 → 125). A 5 keeps the
                    // amount and only updates the title.
                    if (double.Parse(lastDigit) <= 4.0)
                    {
                        base.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext +
                                    "  找零折扣后实收:";
                        string rounded = "0";
                        try
                        {
                            // As in the renqing11 case, textBox19 is kept when it already shows
                            // ".0" or ".00" at those decimals.
                            if (((Form1denglu.main.jinexiaoshuwei != "1") ||
                                 !this.textBox19.Text.Contains(".0")) &&
                                ((Form1denglu.main.jinexiaoshuwei != "2") ||
                                 !this.textBox19.Text.Contains(".00")))
                            {
                                rounded = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                this.textBox19.Text = rounded.Substring(0, rounded.Length - 1) + "0";
                                if (Form1denglu.main.qiyongkouhuokuan != "0")
                                {
                                    string roundedGross = double.Parse(this.textBox21.Text)
                                        .ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                    this.textBox21.Text = roundedGross.Substring(0, roundedGross.Length - 1) + "0";
                                }
                            }
                        }
                        catch { }
                        base.Text += this.textBox19.Text;
                        return;
                    }
                    if ((double.Parse(lastDigit) >= 6.0) && (double.Parse(lastDigit) <= 9.0))
                    {
                        base.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext +
                                    "  找零折扣后实收:";
                        string rounded = "0";
                        try
                        {
                            amount = double.Parse(zhekoutext);
                            rounded = amount.ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            // For example, 12.37 at two decimals becomes "12.35".
                            this.textBox19.Text = rounded.Substring(0, rounded.Length - 1) + "5";
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                amount = double.Parse(this.textBox21.Text);
                                string roundedGross = amount.ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                this.textBox21.Text = roundedGross.Substring(0, roundedGross.Length - 1) + "5";
                            }
                        }
                        catch { }
                        base.Text += this.textBox19.Text;
                        return;
                    }
                    base.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext +
                                "  找零折扣后实收:";
                    base.Text += this.textBox19.Text;
                }
            }
            else
            {
                base.Text = "修改磅单";
            }
        }

        /// <summary>
        /// Works out the fee into textBox21 only. It applies no deduction or extras and only
        /// touches the title to reset it. Rate and tier modes always divide the weight by 1000.
        /// Mode 3 uses the weight as given. Unit prices divide by 1000 only for kg weights priced
        /// per ton.
        /// </summary>
        private void pizhongshoufei(double yyy)
        {
            // Vehicle-type amount overrides weight pricing here too, and only textBox21 is set.
            if (Form1denglu.main.qiyongchexing == "1" && this.textBox1.Text.Trim().Length > 0 && this.chexingjine > 0.0)
            {
                // textBox3 is cleared as in shoufei, but dingxingjine, textBox19 and the title are
                // not touched.
                this.textBox3.Text = "0";
                this.textBox21.Text = this.chexingjine.ToString();
            }
            else
            {
                // Unlike shoufei, no deposit or contract case forces two decimals here.
                string amountFormat = "f0";
                if (Form1denglu.main.jinexiaoshuwei == "1")
                {
                    amountFormat = "f1";
                }
                else if (Form1denglu.main.jinexiaoshuwei == "2")
                {
                    amountFormat = "f2";
                }
                // bei5jin and shijindanjia play no part here, so the amount is never doubled.
                if (Form1denglu.main.qiyongdanjia.Equals("1"))
                {
                    if ((Form1denglu.main.zhijiedanjia == "1") && (this.textBox3.Text.Trim().Length > 0) && (double.Parse(this.textBox3.Text.Trim()) > 0.0))
                    {
                        // The result is the price itself at the configured decimals, and the
                        // weight is ignored.
                        this.textBox21.Text = double.Parse(this.textBox3.Text.Trim()).ToString(amountFormat);
                    }
                    else if ((Form1denglu.main.zhijiedanjia != "1") && (this.textBox3.Text.Trim().Length > 0) && (double.Parse(this.textBox3.Text.Trim()) > 0.0))
                    {
                        double amount = 0.0;
                        if (Form1denglu.main.jiluG == "1")
                        {
                            if ((this.textBox9.Text.Trim().Length > 0) && (double.Parse(this.textBox9.Text.Trim()) > 0.0))
                            {
                                amount = double.Parse(this.textBox9.Text.Trim()) * double.Parse(this.textBox3.Text.Trim());
                                // Minimum charge is the unit price, as in shoufei.
                                if (amount <= 1.0)
                                {
                                    amount = double.Parse(this.textBox3.Text.Trim());
                                }
                                // This is formatted to amountFormat, not the two-decimal text
                                // shoufei writes to textBox21.
                                this.textBox21.Text = amount.ToString(amountFormat);
                            }
                        }
                        else
                        {
                            // Only kg weights priced per ton are divided. For example, 12500 kg at
                            // 30 per ton gives 375. Every other combination multiplies the weight
                            // as given.
                            if ((Form1denglu.main.kgdunshoufei == "吨") && (Form1denglu.main.kgdun == "kg"))
                            {
                                amount = (double.Parse(yyy.ToString()) / 1000.0) * double.Parse(this.textBox3.Text.Trim());
                            }
                            else
                            {
                                amount = double.Parse(yyy.ToString()) * double.Parse(this.textBox3.Text.Trim());
                            }
                            this.textBox21.Text = amount.ToString(amountFormat);
                        }
                    }
                }
                else if (Form1denglu.main.kaiqishoufei == "1")
                {
                    // For example, a weight of 12.5 at rate 10 gives 12.5 / 1000 × 10 = 0.125,
                    // which is then raised to 10.
                    double rateAmount = (double.Parse(yyy.ToString()) / 1000.0) * Form1denglu.main.bilishoufei;
                    if (rateAmount <= 1.0)
                    {
                        rateAmount = Form1denglu.main.bilishoufei;
                    }
                    this.textBox21.Text = rateAmount.ToString(amountFormat);
                }
                else if (Form1denglu.main.kaiqishoufei == "2")
                {
                    double tons = double.Parse(yyy.ToString()) / 1000.0;
                    // No tier match gives 0.
                    if (tons <= double.Parse(Form1denglu.main.baodi12))
                    {
                        // The baodifei text is copied as typed, as in shoufei.
                        this.textBox21.Text = Form1denglu.main.baodifei1;
                    }
                    else if ((tons >= double.Parse(Form1denglu.main.baodi21)) && (tons <= double.Parse(Form1denglu.main.baodi22)))
                    {
                        this.textBox21.Text = Form1denglu.main.baodifei2;
                    }
                    else if ((tons >= Form1denglu.main.fenduan7) && (tons <= Form1denglu.main.fenduan9))
                    {
                        this.textBox21.Text = Form1denglu.main.qian2.ToString(amountFormat);
                    }
                    else if ((tons >= Form1denglu.main.fenduan11) && (tons <= Form1denglu.main.fenduan13))
                    {
                        this.textBox21.Text = Form1denglu.main.qian3.ToString(amountFormat);
                    }
                    else if ((tons >= Form1denglu.main.fenduan15) && (tons <= Form1denglu.main.fenduan17))
                    {
                        this.textBox21.Text = Form1denglu.main.qian55.ToString(amountFormat);
                    }
                    else if ((tons >= Form1denglu.main.fenduan19) && (tons <= Form1denglu.main.fenduan21))
                    {
                        this.textBox21.Text = Form1denglu.main.qian66.ToString(amountFormat);
                    }
                    else
                    {
                        this.textBox21.Text = "0";
                    }
                }
                else if (Form1denglu.main.kaiqishoufei == "3")
                {
                    // The weight is compared without conversion, so 12500 kg is tested against the
                    // bounds as 12500, not 12.5.
                    double weight = yyy;
                    if ((weight >= double.Parse(Form1denglu.main.baodi11)) && (weight <= double.Parse(Form1denglu.main.baodi12)))
                    {
                        this.textBox21.Text = Form1denglu.main.baodifei1;
                    }
                    else if ((weight >= double.Parse(Form1denglu.main.baodi21)) && (weight <= double.Parse(Form1denglu.main.baodi22)))
                    {
                        this.textBox21.Text = Form1denglu.main.baodifei2;
                    }
                    else if ((weight >= Form1denglu.main.fenduan7) && (weight <= Form1denglu.main.fenduan9))
                    {
                        // The qian amounts keep their formatted text here, without the ".00"
                        // removal that mode 3 applies in shoufei.
                        this.textBox21.Text = Form1denglu.main.qian2.ToString(amountFormat);
                    }
                    else if ((weight >= Form1denglu.main.fenduan11) && (weight <= Form1denglu.main.fenduan13))
                    {
                        this.textBox21.Text = Form1denglu.main.qian3.ToString(amountFormat);
                    }
                    else if ((weight >= Form1denglu.main.fenduan15) && (weight <= Form1denglu.main.fenduan17))
                    {
                        this.textBox21.Text = Form1denglu.main.qian55.ToString(amountFormat);
                    }
                    else if ((weight >= Form1denglu.main.fenduan19) && (weight <= Form1denglu.main.fenduan21))
                    {
                        this.textBox21.Text = Form1denglu.main.qian66.ToString(amountFormat);
                    }
                    else
                    {
                        // This is the fallback rate on the unconverted weight. For example, 12500
                        // at rate 0.002 gives 25.
                        double rateFee = weight * Form1denglu.main.bilishoufei;
                        this.textBox21.Text = rateFee.ToString(amountFormat);
                    }
                }
                else
                {
                    // Zero only when neither unit prices nor any fee mode are enabled. A
                    // unit-price setup with a blank price keeps the old textBox21.
                    this.textBox21.Text = "0";
                }
                // Rounds textBox21 as currently shown. Only rules 1, 2, 3 and renqing11 apply
                // here; 4 and 5 leave the amount as calculated.
                if (double.Parse(this.textBox21.Text.Trim()) > 0.0)
                {
                    // lastDigit is taken from textBox21 as calculated, before any rule changes it.
                    string lastDigit = this.textBox21.Text.Trim().Substring(this.textBox21.Text.Trim().Length - 1);
                    if (Form1denglu.main.renqing == "2")
                    {
                        try
                        {
                            try
                            {
                                string integerPart = this.textBox21.Text.Trim().Substring(0, this.konggedian(this.textBox21.Text.Trim()));
                                this.textBox21.Text = integerPart.Substring(0, integerPart.Length - 1) + "0";
                            }
                            catch
                            {
                                this.textBox21.Text = this.textBox21.Text.Substring(0, this.textBox21.Text.Length - 1) + "0";
                            }
                        }
                        catch { }
                    }
                    else if (Form1denglu.main.renqing == "3")
                    {
                        try
                        {
                            string integerPart = this.textBox21.Text.Trim().Substring(0, this.konggedian(this.textBox21.Text.Trim()));
                            // Text without a dot throws, and the value stays as it is.
                            this.textBox21.Text = integerPart.Substring(0, integerPart.Length);
                        }
                        catch { }
                    }
                    if (Form1denglu.main.renqing == "1")
                    {
                        if ((double.Parse(lastDigit) - 5.0) >= 0.0)
                        {
                            // This edits the last character, so "12.37" becomes "12.35" and "127"
                            // becomes "125".
                            this.textBox21.Text = this.textBox21.Text.Trim().Substring(0, this.textBox21.Text.Trim().Length - 1) + "5";
                        }
                        else if (((double.Parse(lastDigit) < 5.0) && !lastDigit.Contains(".")) && (double.Parse(this.textBox21.Text.Trim()) < 10.0))
                        {
                            // A single-digit amount with a low last digit keeps its value, and
                            // only the title is reset.
                            base.Text = "修改磅单";
                        }
                        else
                        {
                            // For example, "123" becomes "120".
                            this.textBox21.Text = this.textBox21.Text.Trim().Substring(0, this.textBox21.Text.Trim().Length - 1) + "0";
                        }
                    }
                    else if (Form1denglu.main.renqing11 == "1")
                    {
                        // lastDigit is still the digit taken before any rule 2 or 3 pass.
                        if (double.Parse(lastDigit) <= 2.0)
                        {
                            this.textBox21.Text = this.textBox21.Text.Trim().Substring(0, this.textBox21.Text.Trim().Length - 1) + "0";
                        }
                        else if ((double.Parse(lastDigit) >= 3.0) && (double.Parse(lastDigit) <= 7.0))
                        {
                            this.textBox21.Text = this.textBox21.Text.Trim().Substring(0, this.textBox21.Text.Trim().Length - 1) + "5";
                        }
                        else
                        {
                            // The step is one unit of the last shown decimal. For example, "12.38"
                            // has two decimals, so the step is 0.01 and the result is 12.38 + 0.02
                            // = 12.4. Text without a dot uses 1, and more than three decimals use
                            // 0.0001.
                            double step = 1.0;
                            if (this.textBox21.Text.Contains("."))
                            {
                                string separator = ".";
                                char[] separators = separator.ToCharArray();
                                string amountText = this.textBox21.Text.Trim();
                                string[] parts = null;
                                parts = amountText.Split(separators);
                                string decimals = parts[1].Length.ToString();
                                if (decimals == "0")
                                {
                                    step = 1.0;
                                }
                                else if (decimals == "1")
                                {
                                    step = 0.1;
                                }
                                else if (decimals == "2")
                                {
                                    step = 0.01;
                                }
                                else if (decimals == "3")
                                {
                                    step = 0.001;
                                }
                                else
                                {
                                    step = 0.0001;
                                }
                            }
                            if (lastDigit == "8")
                            {
                                this.textBox21.Text = (double.Parse(this.textBox21.Text.Trim()) + (2.0 * step)).ToString();
                            }
                            else if (lastDigit == "9")
                            {
                                // For example, "12.9" gives 12.9 + 1 × 0.1 = 13, shown as "13".
                                this.textBox21.Text = (double.Parse(this.textBox21.Text.Trim()) + (1.0 * step)).ToString();
                            }
                        }
                    }
                }
                else
                {
                    // A non-positive amount only resets the title.
                    base.Text = "修改磅单";
                }
            }
        }

        /// <summary>
        /// This runs on every text change, so while kezhixing is set each typed character sends one
        /// query.
        /// </summary>
        private void comboBox1_TextChanged(object sender, EventArgs e)
        {
            // The lookup and recalculation only run while kezhixing is set.
            if (this.kezhixing)
            {
                // A query or conversion failure is swallowed. zhongliang then keeps its previous
                // value and jisuan is not called.
                try
                {
                    // Quotes in the packaging name are doubled so the SQL literal stays intact.
                    string sql = "select zhongliang from lingkoujiegou where lingkouwu='" + this.comboBox1.Text.Trim().Replace("'", "''") + "'";
                    DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                    // If several rows match, the last one wins. With no rows, zhongliang keeps its
                    // previous value.
                    foreach (DataRow row in table.Rows)
                    {
                        this.zhongliang = row[0].ToString();
                    }
                    // A "-" in textBox16 skips the recalculation.
                    if (this.textBox16.Text.Trim() != "-")
                    {
                        // jisuan is called after zhongliang is updated, so any use of zhongliang
                        // inside it sees the looked-up value.
                        this.jisuan();
                    }
                }
                catch { }
            }
        }
    }
}
