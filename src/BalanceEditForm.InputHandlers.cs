/*
 * Handles input on the balance edit form. It checks numeric fields as they are typed, swaps short
 * codes for full names by looking them up in the Access database through
 * AccessHelper.ExecuteDataTable, and re-runs the derived weight, volume, fee and freight figures.
 * Most handlers do nothing unless kezhixing is true. Flags on Form1denglu.main choose which
 * branches run, and shizhong is called only while zhengzaizhixing is false. Changes to textBox10
 * or textBox44 lead into sunhao, which runs fangshu, jiesuanyunfei and RoundFreight. Fee changes
 * go through shoufei. Almost every step sits in an empty catch, so a parse or query error stops
 * the rest of that step silently and leaves its fields as they were.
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
        /// Fills the unit price in textBox3 from the customer's own price pairs in danwei, but only
        /// when the kehuliandanjia flag is "1", chexingjine is 0 and both customer and product are
        /// filled in. Otherwise it falls back to jiancepinpin. The local zt records the outcome for
        /// the follow-up call: "0" means no customer row was read, a price string means a pair
        /// matched, and "aas" means the customer exists but none of its six products matched.
        /// </summary>
        private void CheckCustomerUnitPrice(string s, string laiyuan)
        {
            if (kezhixing)
            {
                // zt stays "0" only if the query returns no row or throws before the first row is
                // read.
                string zt = "0";

                if (Form1denglu.main.kehuliandanjia == "1" && chexingjine == 0 && textBox6.Text.Length > 0 && textBox7.Text.Length > 0)
                {
                    try
                    {
                        // The twelve columns come as six name/price pairs. The product name is at
                        // an even index and its price at the next odd index, so r[0]/r[1] is the
                        // first pair and r[10]/r[11] the sixth.
                        string SQL = "select pin1,dan1,pin2,dan2,pin3,dan3,pin4,dan4,pin5,dan5,pin6,dan6 from danwei where danweiname='" + textBox6.Text.Trim().Replace("'", "''") + "' ";
                        DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, SQL);
                        foreach (DataRow r in dt.Rows)
                        {
                            // zt is set before any comparison, so a row that throws partway still
                            // sends the second try block to jisuan rather than jiancepinpin.
                            zt = "1";

                            // The product text is compared untrimmed and exactly. The first
                            // matching pair wins: if textBox7 equals both r[2] and r[6], the price
                            // comes from r[3].
                            if (textBox7.Text == r[0].ToString())
                            {
                                // Each matched branch labels textBox33 "订价" in dark red. The
                                // no-match branch puts back danjianame in black, so the colour
                                // shows where the current price came from.
                                textBox33.Text = "订价";
                                textBox33.ForeColor = Color.DarkRed;
                                zt = r[1].ToString();       //价格1
                                textBox3.Text = zt;
                            }
                            else if (textBox7.Text == r[2].ToString())  //价格2
                            {
                                textBox33.Text = "订价";
                                textBox33.ForeColor = Color.DarkRed;
                                zt = r[3].ToString();
                                textBox3.Text = zt;
                            }
                            else if (textBox7.Text == r[4].ToString())  //价格3
                            {
                                textBox33.Text = "订价";
                                textBox33.ForeColor = Color.DarkRed;
                                zt = r[5].ToString();
                                textBox3.Text = zt;
                            }
                            else if (textBox7.Text == r[6].ToString())  //价格4
                            {
                                textBox33.Text = "订价";
                                textBox33.ForeColor = Color.DarkRed;
                                zt = r[7].ToString();
                                textBox3.Text = zt;
                            }
                            else if (textBox7.Text == r[8].ToString())  //价格5
                            {
                                textBox33.Text = "订价";
                                textBox33.ForeColor = Color.DarkRed;
                                zt = r[9].ToString();
                                textBox3.Text = zt;
                            }
                            else if (textBox7.Text == r[10].ToString())  //价格6
                            {
                                textBox33.Text = "订价";
                                textBox33.ForeColor = Color.DarkRed;
                                zt = r[11].ToString();
                                textBox3.Text = zt;
                            }
                            else                                          //没检查到单价，重新算
                            {
                                // None of the six product columns matched, so the price is worked
                                // out again from the normal rules instead of the customer list.
                                textBox33.Text = Form1denglu.main.danjianame;
                                textBox33.ForeColor = Color.Black;
                                // "aas" is neither "0" nor a price. It only makes the block after
                                // the loop call jisuan instead of jiancepinpin.
                                zt = "aas";

                                // With qiyongdanjia "1", chexingjine 0 and zhijiedanjia "3", the
                                // price is keyed on the spec in textBox1 through chexingjiance. An
                                // empty spec sets the price to "0" instead.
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
                                else
                                {
                                    // In any other pricing mode the product lookup jiancepinpin
                                    // runs, but only if a product name is present.
                                    if (textBox7.Text.Trim().Length > 0)
                                    {
                                        jiancepinpin();
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                    // This block runs whether or not the lookup threw. If danwei returns several
                    // rows, the zt from the last row decides which follow-up runs.
                    try
                    {
                        // No customer row was found, or the query failed before reading one, so
                        // pricing falls back to the product alone.
                        if (zt == "0")          //没检查到匹配客户
                        {
                            jiancepinpin();
                        }
                        else
                        {
                            // A customer row was found, whether or not a price matched, so the
                            // totals are recomputed with jisuan using whatever textBox3 now holds.
                            jisuan();
                        }
                    }
                    catch { }
                }
                else
                {
                    // Customer pricing is off or not applicable here, so only the product-based
                    // lookup runs, and only when a product is entered.
                    if (textBox7.Text.Trim().Length > 0)
                    {
                        jiancepinpin();
                    }
                }
            }
        }
        /// <summary>
        /// 弹出单位档案
        /// </summary>
        private void textBox6_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the customer field opens the picker through tanchudanwei.
            tanchudanwei();
        }
        /// <summary>
        /// Double-click openers for the spec field and the two remark fields, each through its own
        /// tanchu method.
        /// </summary>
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
        /// Clears the gross field textBox11 whenever its text is not a number. In one vehicle mode
        /// it also mirrors the gross value into the dependent fields.
        /// </summary>
        private void textBox11_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing)
            {
                try
                {
                    Single dP;
                    // Anything Single.TryParse rejects is wiped at once. A lone "-" or "." typed
                    // as the first character, or letters, leave the field empty.
                    if (!Single.TryParse(textBox11.Text, out dP) || textBox11.Text.Trim().Length > 1 && (Text[0] == '.'))
                    {
                        textBox11.Text = "";
                    }
                    // When chehaoBox holds "牛", the gross value is copied into textBox10 and
                    // textBox15, and textBox5, textBox16 and textBox42 are forced to "0". Each of
                    // these assignments raises that box's own TextChanged handler in turn.
                    if (chehaoBox.Text == "牛")
                    {
                        textBox10.Text = textBox11.Text;
                        textBox15.Text = textBox11.Text;
                        textBox5.Text = "0";
                        textBox16.Text = "0";
                        textBox42.Text = "0";
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Checks textBox5 and, when weight-based charging is set, passes a positive value to
        /// pizhongshoufei. It clears the fee in textBox21 otherwise.
        /// </summary>
        private void textBox5_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing)
            {
                try
                {
                    Single lP;
                    if (!Single.TryParse(textBox5.Text, out lP) || textBox5.Text.Trim().Length > 1 && (Text[0] == '.'))
                    {
                        textBox5.Text = "";
                    }
                    if (textBox5.Text.Trim().Length > 0)
                    {
                        // Charging counts as on when kaiqishoufei is anything but "0", or when
                        // unit pricing (qiyongdanjia "1") is enabled.
                        if (!Form1denglu.main.kaiqishoufei.Equals("0") || Form1denglu.main.qiyongdanjia.Equals("1"))
                        {
                            if (Form1denglu.main.zongzhongshoufei == "1")
                            {
                                // Zero or a negative value sets the fee textBox21 to "0". That in
                                // turn fires textBox21_TextChanged and so shoufeibianhua.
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
                }
                catch { }
            }
        }
        
        /// <summary>
        /// After checking textBox16, it recomputes shizhong from textBox10 when that value is
        /// positive.
        /// </summary>
        private void textBox16_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing)
            {
                try
                {
                    Single pP;
                    if (!Single.TryParse(textBox16.Text, out pP) || textBox16.Text.Trim().Length > 1 && (Text[0] == '.'))
                    {
                        textBox16.Text = "";
                    }
                    // An empty or non-numeric textBox10 makes double.Parse throw. The catch then
                    // skips shizhong for this change.
                    if (double.Parse(textBox10.Text.Trim()) > 0 && double.Parse(textBox10.Text.Trim()) > 0 && zhengzaizhixing == false)
                    {
                        shizhong(double.Parse(textBox10.Text));
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Checks textBox19, then re-runs sunhao, but only in the freight-deduction setup.
        /// </summary>
        private void textBox19_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing)
            {
                try
                {
                    Single rP;
                    if (!Single.TryParse(textBox19.Text, out rP) || textBox19.Text.Trim().Length > 1 && (Text[0] == '.'))
                    {
                        textBox19.Text = "";
                    }
                    // All three settings must hold at once: qiyongyunfei "1", qiyongkouyunfei "1"
                    // and dancinei equal to 11. Otherwise a change here triggers nothing beyond
                    // validation.
                    if (Form1denglu.main.qiyongyunfei == "1" && Form1denglu.main.qiyongkouyunfei == "1" && Form1denglu.main.dancinei == 11)     //是否扣除运费
                    {
                        sunhao();
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// 方数派生值
        /// </summary>
        private void fangshu()
        {
            // Writes textBox9 from the weight in textBox15 and the factor in textBox2. The formula
            // is chosen by beiyong1 and kgdun, and the formatting by fangshi with fangweishu1 or
            // fangweishu2. Nothing changes while textBox10 is empty or not positive. Any parse
            // failure leaves textBox9 as it was.
            if (kezhixing)
            {
                try
                {
                    // With qiyongfangliang "0" the feature is off, so both the factor and the
                    // result are reset to "0".
                    if (Form1denglu.main.qiyongfangliang != "0")
                    {
                        if (textBox10.Text.Trim().Length > 0 && (double.Parse(textBox10.Text.Trim()) > 0))
                        {
                            if (textBox2.Text.Trim().Length > 0 && double.Parse(textBox2.Text.Trim()) > 0)
                            {
                                double z = 0;

                                // Modes "0" and "3" divide the weight by the factor, and a "kg"
                                // weight is turned into tonnes first. Example: textBox15 = 25000
                                // and textBox2 = 2.5 give 25000 / 1000 / 2.5 = 10.
                                if (Form1denglu.main.beiyong1 == "0" || Form1denglu.main.beiyong1 == "3")
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        z = (double.Parse(textBox15.Text.Trim()) / 1000) / double.Parse(textBox2.Text.Trim());     //将公斤转换成吨
                                    }
                                    else
                                    {
                                        z = double.Parse(textBox15.Text.Trim()) / double.Parse(textBox2.Text.Trim());
                                    }
                                }
                                else if (Form1denglu.main.beiyong1 == "1" || Form1denglu.main.beiyong1 == "2")
                                {
                                    // Modes "1" and "2" multiply instead. Example: 25000 kg and a
                                    // factor of 2.5 give 25 × 2.5 = 62.5.
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        z = double.Parse(textBox15.Text.Trim()) / 1000 * double.Parse(textBox2.Text.Trim());
                                    }
                                    else
                                    {
                                        z = double.Parse(textBox15.Text.Trim()) * double.Parse(textBox2.Text.Trim());
                                    }
                                }
                                else if (Form1denglu.main.beiyong1 == "4")
                                {
                                    // Modes "4" and "5" work in kilograms: a "kg" weight is used
                                    // as is, and any other unit is multiplied by 1000. Example for
                                    // mode "4" in tonnes: 25 × 1000 × 2.5 = 62500.
                                    if (Form1denglu.main.kgdun == "kg")//当单位是公斤时
                                    {
                                        z = double.Parse(textBox15.Text.Trim()) * double.Parse(textBox2.Text.Trim());
                                    }
                                    else
                                    {
                                        z = double.Parse(textBox15.Text.Trim()) * 1000 * double.Parse(textBox2.Text.Trim());
                                    }
                                }
                                else if (Form1denglu.main.beiyong1 == "5")
                                {
                                    // Mode "5" divides in kilograms. Example in tonnes: 25 × 1000
                                    // / 2.5 = 10000. Any beiyong1 value not listed leaves z at 0.
                                    if (Form1denglu.main.kgdun == "kg")//当单位是公斤时
                                    {
                                        z = double.Parse(textBox15.Text.Trim()) / double.Parse(textBox2.Text.Trim());
                                    }
                                    else
                                    {
                                        z = double.Parse(textBox15.Text.Trim()) * 1000 / double.Parse(textBox2.Text.Trim());
                                    }
                                }

                                // Style "a" formats with one decimal more than wanted, then cuts
                                // characters off the end. Example with fangweishu1 "1": z = 10.456
                                // gives "10.46", then "10.4".
                                if (Form1denglu.main.fangshi == "a")
                                {
                                    if (Form1denglu.main.fangweishu1 == "1")
                                    {
                                        textBox9.Text = z.ToString("f2");
                                        // If the string is shorter than the cut, Substring throws
                                        // and the catch keeps the uncut formatted value.
                                        try
                                        {
                                            string zz = textBox9.Text.Trim();
                                            textBox9.Text = zz.Substring(0, zz.Length - 1);
                                        }
                                        catch { }
                                    }
                                    else if (Form1denglu.main.fangweishu1 == "2")
                                    {
                                        // Three decimals, then one character cut. Example: 10.456
                                        // gives "10.456", then "10.45".
                                        textBox9.Text = z.ToString("f3");
                                        try
                                        {
                                            string zz = textBox9.Text.Trim();
                                            textBox9.Text = zz.Substring(0, zz.Length - 1);
                                        }
                                        catch { }
                                    }
                                    else if (Form1denglu.main.fangweishu1 == "0")
                                    {
                                        // One decimal, then two characters cut, which removes the
                                        // point and the digit after it. Example: 10.456 gives
                                        // "10.5", then "10". Rounding happens before the cut, so
                                        // 9.96 gives "10.0" and then "10".
                                        textBox9.Text = z.ToString("f1");
                                        try
                                        {
                                            string zz = textBox9.Text.Trim();
                                            textBox9.Text = zz.Substring(0, zz.Length - 2);
                                        }
                                        catch { }
                                    }
                                }
                                else if (Form1denglu.main.fangshi == "b")
                                {
                                    // Style "b" rounds normally. Replace(".00", "") can only match
                                    // the two-decimal format, where "12.00" becomes "12". It
                                    // changes nothing for the one- and zero-decimal formats.
                                    if (Form1denglu.main.fangweishu2 == "1")
                                    {
                                        textBox9.Text = z.ToString("f1").Replace(".00", "");
                                    }
                                    else if (Form1denglu.main.fangweishu2 == "2")
                                    {
                                        textBox9.Text = z.ToString("f2").Replace(".00", "");
                                    }
                                    else if (Form1denglu.main.fangweishu2 == "0")
                                    {
                                        textBox9.Text = z.ToString("f0").Replace(".00", "");
                                    }
                                }
                                else
                                {
                                    // Any other style shows two decimals with a trailing ".00"
                                    // removed. Example: 7.5 shows as "7.50", and 7 shows as "7".
                                    textBox9.Text = z.ToString("f2").Replace(".00", "");
                                }
                            }
                            else
                            {
                                // A blank or non-positive factor shows a result of "0". Like every
                                // write here, it fires textBox9_TextChanged.
                                textBox9.Text = "0";
                            }
                        }
                    }
                    else
                    {
                        textBox2.Text = "0";
                        textBox9.Text = "0";
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Each key release in the factor field recomputes textBox9 straight away.
        /// </summary>
        private void textBox2_KeyUp(object sender, KeyEventArgs e)
        {
            fangshu();
        }

        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '.', backspace (0x08) and '-' reach the box. Text such as "1.2.3" can
            // still be typed; fangshu's double.Parse then throws and textBox9 keeps its old value.
            e.Handled = (e.KeyChar < '0' || e.KeyChar > '9');
            if (e.KeyChar == '.' || e.KeyChar == 0x08 || e.KeyChar == '-')
            {
                e.Handled = false;
            }
            
        }

        /// <summary>
        /// Checks textBox9. When the jiluG flag is "1" and the value is positive, it charges
        /// through shoufei, so every fangshu result can trigger a charge.
        /// </summary>
        private void textBox9_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing)
            {
                try
                {
                    Single sP;
                    if (!Single.TryParse(textBox9.Text, out sP) || textBox9.Text.Trim().Length > 1 && (Text[0] == '.'))
                    {
                        textBox9.Text = "";
                    }
                    if (Form1denglu.main.jiluG == "1" && textBox9.Text.Trim().Length > 0 && double.Parse(textBox9.Text.Trim()) > 0)
                    {
                        shoufei(22);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Clicking a numeric field that holds exactly "0" empties it so typing starts clean, and
        /// sets the IME mode on each click. Emptying the field fires its TextChanged handler with
        /// "".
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
        /// The text fields (product, customer, spec, remarks) only get their IME mode set on click.
        /// Their contents are never cleared.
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
        /// Checks the fee field, then re-runs the fee chain. After that it refreshes textBox89 from
        /// textBox87 and textBox15, and this last part runs even while kezhixing is false.
        /// </summary>
        private void textBox21_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing)
            {
                try
                {
                    // sender is cast, so any other box wired to this handler is checked in its own
                    // text.
                    TextBox edit = (TextBox)sender;
                    Single fP;
                    if (!Single.TryParse(edit.Text, out fP) || edit.Text.Trim().Length > 1 && (Text[0] == '.'))
                    {
                        edit.Text = "";
                    }
                }
                catch { }
                // This sits outside the try, so it runs even when validation threw.
                shoufeibianhua();
            }

            try
            {
                if (textBox15.Text.Trim().Length > 0 && Convert.ToDouble(textBox15.Text.Trim()) > 0)
                {
                    double dtval = CalculateDifference(Convert.ToDouble(textBox87.Text.Trim()), Convert.ToDouble(textBox15.Text.Trim()));
                    textBox89.Text = Convert.ToString(dtval);
                }
                else
                {
                    textBox89.Text = "";
                }
            }
            catch { }

        }

        /// <summary>
        /// Re-applies charges after the fee changes, but only when textBox21 is not empty. With
        /// qiyonglingkou "1", shizhong runs first and then shoufei reads textBox15. Otherwise
        /// shoufei reads textBox10 directly.
        /// </summary>
        private void shoufeibianhua()
        {
            try
            {
                if (kezhixing && textBox21.TextLength > 0)
                {
                    if (Form1denglu.main.qiyonglingkou == "1")
                    {
                        if (textBox10.TextLength > 0 && zhengzaizhixing == false)
                        {
                            // Commas are removed before parsing, so "12,340" is read as 12340.
                            shizhong(double.Parse(textBox10.Text.Trim().Replace(",", "")));
                        }
                        if ((Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0") && textBox15.Text.Trim().Length > 0)
                        {
                            shoufei(double.Parse(textBox15.Text.Trim().Replace(",", "")));
                        }
                    }
                    else
                    {
                        if (Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0")
                        {
                            if (textBox10.Text.Trim().Length > 0)
                            {
                                shoufei(double.Parse(textBox10.Text.Trim().Replace(",", "")));
                            }
                        }
                    }

                    // With maozhongshoufei "1", shoufei can run a second time in the same pass,
                    // this time on the gross weight in textBox11.
                    if (Form1denglu.main.maozhongshoufei == "1" && textBox11.Text.Trim().Length > 0 && double.Parse(textBox11.Text.Trim()) > 0)
                    {
                        shoufei(double.Parse(textBox11.Text.Trim()));
                    }
                }
            }
            catch
            {
            }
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
        /// Checks textBox42, then recomputes shizhong from textBox10. An empty textBox10 throws,
        /// and the catch skips the recompute.
        /// </summary>
        private void textBox42_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (kezhixing)
                {
                    Single oP;
                    if (!Single.TryParse(textBox42.Text, out oP) || textBox42.Text.Trim().Length > 1 && (Text[0] == '.'))
                    {
                        textBox42.Text = "";
                    }
                    if (textBox42.Text.Trim().Length > 0 && (double.Parse(textBox10.Text.Trim()) > 0) && double.Parse(textBox10.Text.Trim()) > 0 && zhengzaizhixing == false)
                    {
                        shizhong(double.Parse(textBox10.Text));
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// When textBox42 is empty or zero and textBox16 is "0", textBox15 takes textBox10's value.
        /// A parse failure, such as a lone "-", lands in the catch, which applies the same rule.
        /// </summary>
        private void textBox42_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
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
                if (textBox16.Text == "0")
                {
                    textBox15.Text = textBox10.Text;
                }
            }

            // Text that is exactly "-" skips the recalculation while a minus sign is being typed.
            // "-5" runs it.
            if (textBox42.Text.Trim() != "-")
            {
                jisuan();
                fangshu();
                jiesuanyunfei();
                // This parse is outside any try, so textBox66 must hold a number whenever this
                // point is reached.
                RoundFreight(double.Parse(textBox66.Text));
            }
        }

        /// <summary>
        /// Runs only when the pinmingtanchu flag is "1" and Enter is pressed in a non-empty product
        /// field.
        /// </summary>
        private void textBox7_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter swaps a product mnemonic code for the product name. No match
            // leaves the text as typed; several matches leave the last one.
            if (Form1denglu.main.pinmingtanchu == "1" && e.KeyCode == Keys.Enter && textBox7.Text.Trim().Length > 0)
            {
                string XXX = "";
                try
                {
                    // Single quotes are doubled so that a code containing ' stays inside the SQL
                    // string literal.
                    string SQL = "select pinmingname from pinming where zhujifu ='" + textBox7.Text.Trim().Replace("'", "''") + "' ";
                    DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, SQL);
                    foreach (DataRow r in dt.Rows)
                    {
                        XXX = r[0].ToString();
                        textBox7.Text = XXX;
                        textBox7.Focus();
                        textBox7.SelectionStart = textBox7.Text.Trim().Length;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Enter swaps a customer code for the customer's name. Each guanlian flag then copies that
        /// customer's spec and remarks bei1 to bei5 into their boxes. This runs only when
        /// chexingjine is 0. With several matches, the last row's values remain.
        /// </summary>
        private void textBox6_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.danweitanchu == "1" && e.KeyCode == Keys.Enter && textBox6.Text.Trim().Length > 0 && chexingjine == 0)
            {
                string XXX = "";
                try
                {
                    string SQL = "select danweiname,guige,bei1,bei2,bei3,bei4,bei5 from danwei where zhujifu ='" + textBox6.Text.Trim().Replace("'", "''") + "' ";
                    DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, SQL);
                    foreach (DataRow r in dt.Rows)
                    {
                        XXX = r[0].ToString();
                        // Assigning textBox6 raises textBox6_TextChanged at once. With
                        // qiyongdanjia "1", the customer price check therefore runs before the
                        // linked fields below are filled in.
                        textBox6.Text = XXX;

                        if (Form1denglu.main.guanlianguige == "1")
                        {
                            // Every underscore is removed from the stored value, so "A_1" is shown
                            // as "A1".
                            textBox1.Text = r[1].ToString().Replace("_", "");
                            // The spec-based price guigedanjia runs only in pricing mode "3" and
                            // only when the copied spec is not empty.
                            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "3")
                            {
                                if (textBox1.Text.Trim().Length > 0)
                                {
                                    guigedanjia();
                                }
                            }
                        }
                        if (Form1denglu.main.guanlianbei1 == "1")
                        {
                            textBox4.Text = r[2].ToString().Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei2 == "1")
                        {
                            textBox12.Text = r[3].ToString().Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei3 == "1")
                        {
                            textBox49.Text = r[4].ToString().Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei4 == "1")
                        {
                            textBox51.Text = r[5].ToString().Replace("_", "");
                        }
                        if (Form1denglu.main.guanlianbei5 == "1")
                        {
                            textBox53.Text = r[6].ToString().Replace("_", "");
                        }

                        textBox6.Focus();
                        textBox6.SelectionStart = textBox6.Text.Trim().Length;  //光标置于句尾
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Works the same as the product-code swap, but against the guige table and gated by
        /// guigetanchu.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.guigetanchu == "1" && e.KeyCode == Keys.Enter && textBox1.Text.Trim().Length > 0)
            {
                string XXX = "";
                try
                {
                    string SQL = "select name from guige where zhujifu ='" + textBox1.Text.Trim().Replace("'", "''") + "' ";
                    DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, SQL);
                    foreach (DataRow r in dt.Rows)
                    {
                        XXX = r[0].ToString();
                        textBox1.Text = XXX;
                        textBox1.Focus();
                        textBox1.SelectionStart = textBox1.Text.Trim().Length;  //光标置于句尾
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Works the same against the bei1 table, gated by bei1tanchu. The shown name comes from
        /// the column name.
        /// </summary>
        private void textBox4_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.bei1tanchu == "1" && e.KeyCode == Keys.Enter && textBox4.Text.Trim().Length > 0)
            {
                string XXX = "";
                try
                {
                    string SQL = "select name from bei1 where zhujifu ='" + textBox4.Text.Trim().Replace("'", "''") + "' ";
                    DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, SQL);
                    foreach (DataRow r in dt.Rows)
                    {
                        XXX = r[0].ToString();
                        textBox4.Text = XXX;
                        textBox4.Focus();
                        textBox4.SelectionStart = textBox4.Text.Trim().Length;  //光标置于句尾
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Works the same against the bei2 table, gated by bei2tanchu. Here the name column is
        /// bei2name.
        /// </summary>
        private void textBox12_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.bei2tanchu == "1" && e.KeyCode == Keys.Enter && textBox12.Text.Trim().Length > 0)
            {
                string XXX = "";
                try
                {
                    string SQL = "select bei2name from bei2 where zhujifu ='" + textBox12.Text.Trim().Replace("'", "''") + "' ";
                    DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, SQL);
                    foreach (DataRow r in dt.Rows)
                    {
                        XXX = r[0].ToString();
                        textBox12.Text = XXX;
                        textBox12.Focus();
                        textBox12.SelectionStart = textBox12.Text.Trim().Length;  //光标置于句尾
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Any change to textBox44 or textBox10 re-runs sunhao, so code elsewhere that writes
        /// either box starts the whole chain.
        /// </summary>
        private void textBox44_TextChanged(object sender, EventArgs e)
        {
            sunhao();
        }

        private void textBox10_TextChanged(object sender, EventArgs e)
        {
            sunhao();
        }

        /// <summary>
        /// Compares textBox10 with textBox44. A shortfall is written to textBox46 in red with the
        /// sunhaoname label and zhangdun false. A surplus shows "涨吨", sets zhangdun true and puts
        /// "0" in textBox46. Example in 吨: textBox44 = 30 and textBox10 = 28 give "2.00", then "2".
        /// In kilograms, 30000 and 29500 give "500".
        /// </summary>
        private void sunhao()
        {
            try
            {
                if (kezhixing)
                {
                    if (textBox10.Text.Trim().Length > 0 && double.Parse(textBox10.Text.Trim()) > 0)
                    {
                        if (textBox44.TextLength > 0 && double.Parse(textBox44.Text.Trim()) > 0)
                        {
                            // Equal values take the shortfall branch and show a difference of "0".
                            if (double.Parse(textBox10.Text.Trim()) <= double.Parse(textBox44.Text.Trim()))
                            {
                                double z = double.Parse(textBox44.Text.Trim()) - double.Parse(textBox10.Text.Trim());
                                if (Form1denglu.main.kgdun == "吨")
                                {
                                    textBox46.Text = z.ToString("f2").Replace(".00", "");
                                }
                                else
                                {
                                    textBox46.Text = z.ToString("f0");
                                }

                                textBox44.ForeColor = Color.Red;
                                textBox46.ForeColor = Color.Red;
                                textBox45.Text = Form1denglu.main.sunhaoname;
                                zhangdun = false;
                            }
                            else
                            {
                                textBox45.Text = "涨吨";

                                zhangdun = true;

                                textBox46.Text = "0";
                                // The surplus and blank cases paint both boxes in the configured
                                // ziR/ziG/ziB colour instead of red.
                                Color s = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                                textBox46.ForeColor = s;
                                textBox44.ForeColor = s;
                            }
                        }
                        else
                        {
                            zhangdun = false;
                            textBox45.Text = Form1denglu.main.sunhaoname;
                            textBox46.Text = "0";
                            Color s = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                            textBox46.ForeColor = s;
                            textBox44.ForeColor = s;
                        }

                        // textBox74 mirrors textBox10 whenever textBox10 is positive, and is set
                        // to "0" otherwise.
                        textBox74.Text = textBox10.Text;
                    }
                    else
                    {
                        textBox45.Text = Form1denglu.main.sunhaoname;
                        zhangdun = false;
                        Color s = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                        textBox46.ForeColor = s;
                        textBox44.ForeColor = s;
                        textBox46.Text = "0";
                        textBox74.Text = "0";
                    }

                    // These run after every branch. A parse failure above jumps to the outer catch
                    // and skips them, along with RoundFreight's unguarded parse of textBox66.
                    fangshu();
                    jiesuanyunfei();
                    RoundFreight(double.Parse(textBox66.Text));

                }
            }
            catch { }
        }

        /// <summary>
        /// Moves the settlement weight textBox10 onto textBox44 and shifts gross textBox11 by the
        /// same amount. It then recomputes fangshu, shizhong and the charges. Example: textBox10 =
        /// 29.5, textBox44 = 30 and textBox11 = 45 give s = -0.5, so textBox10 becomes 30 and
        /// textBox11 becomes "45.50".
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
                            // s must be taken before textBox10 is overwritten on the next lines.
                            // Otherwise it would always come out as 0.
                            double s = double.Parse(textBox10.Text.Trim()) - double.Parse(textBox44.Text.Trim());//结算与实际差
                            double ss = double.Parse(textBox11.Text.Trim()) - s;
                            // This assignment fires textBox10_TextChanged, so sunhao runs with
                            // equal values and shows a difference of "0" before the rest of this
                            // method continues.
                            textBox10.Text = textBox44.Text;
                            if (Form1denglu.main.kgdun == "吨")
                            {
                                // The ".00" removal only applies to whole numbers: 45.5 stays
                                // "45.50", while 46 becomes "46".
                                textBox11.Text = ss.ToString("f2").Replace(".00", "");
                            }
                            else
                            {
                                textBox11.Text = ss.ToString("f0");
                            }
                            textBox46.Text = "0";

                            textBox44.ForeColor = Color.Red;
                            textBox46.ForeColor = Color.Red;
                            zhangdun = false;
                        }
                        else
                        {
                            textBox46.Text = "0";
                            Color s = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                            textBox46.ForeColor = s;
                            textBox44.ForeColor = s;
                        }
                    }
                    else
                    {
                        Color s = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                        textBox46.ForeColor = s;
                        textBox44.ForeColor = s;
                        textBox46.Text = "0";
                    }

                    fangshu();                       //根据实际重量计算方数

                    // The charging branches match shoufeibianhua, except that each shoufei call
                    // here also needs chexingjine to be 0.
                    if (Form1denglu.main.qiyonglingkou == "1")
                    {
                        if (zhengzaizhixing == false)
                        {
                            // textBox10 is parsed without a length check. An empty value throws,
                            // and the catch skips every remaining charge in this method.
                            shizhong(double.Parse(textBox10.Text.Trim().Replace(",", "")));              //根据实际重量计算时重
                        }
                        if ((Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0") && textBox15.Text.Trim().Length > 0 && chexingjine == 0)
                        {
                            shoufei(double.Parse(textBox15.Text.Trim().Replace(",", "")));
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

                    if (Form1denglu.main.maozhongshoufei == "1" && textBox11.Text.Trim().Length > 0 && double.Parse(textBox11.Text.Trim()) > 0 && chexingjine == 0)
                    {
                        shoufei(double.Parse(textBox11.Text.Trim()));
                    }

                }
            }
            catch { }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // The settings form is modal: ShowDialog blocks this form until it is closed.
            SettingsEditForm zl = new SettingsEditForm();
            zl.ShowDialog();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Save is handled entirely by baocunpanduan.
            baocunpanduan();
        }

        private void 关闭窗口ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Clears the settled flag of the current record after two Yes confirmations. It proceeds
        /// only when textBox56 contains "已".
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("您是否要本笔取消：" + textBox56.Text + ":的结算状态？？？？", "信息警示第一次！！仅管理员和财务账户可进行此操作！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (MessageBox.Show("您是否真的要取消本笔：" + textBox56.Text + ":的结算状态？？？？", "第二次！警示！仅管理员和财务账户可进行此操作！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    if (textBox56.Text.Contains("已"))
                    {
                        try
                        {
                            // The record is matched by its liushuihao from textBox20, and jiesuan
                            // is set to "_".
                            string sql = "UPDATE chengzhong set jiesuan='_' where liushuihao='" + textBox20.Text.Trim().Replace("'", "''") + "'";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);

                            // The form updates and the main list reloads only after the update
                            // succeeds. If the database call throws, the catch leaves the form as
                            // it was and shows no message.
                            textBox56.Text = ".";
                            textBox56.Enabled = false;
                            button2.Visible = false;
                            // Form1denglu.main.data() reloads the main window so that it shows the
                            // cleared status.
                            Form1denglu.main.data();

                            MessageBox.Show("本笔结算状态已取消！");
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// With unit pricing on, every change to the customer text, including each typed character,
        /// runs the customer price check.
        /// </summary>
        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            if (Form1denglu.main.qiyongdanjia == "1")
            {
                CheckCustomerUnitPrice("", "");
            }
        }
    }
}
