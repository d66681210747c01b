/*
 * Weighing-form logic for unit prices, volume conversion and fee fields. Every branch is driven by
 * string flags on the shared settings object Form1denglu.main, mostly "0"/"1", plus the form
 * fields chexingjine, chexingjianse, chexingxuan, cishusiji and yiqiandanjia. User actions and
 * dialog results write into text boxes and combo boxes. The TextChanged handlers then sanitise
 * numeric input and cascade into fangshu, shoufeipanduan or shoufei, so one assignment can trigger
 * several recalculations. Database lookups go through AccessHelper against Form1denglu.main.SQL.
 * Most methods catch and ignore every exception, so a failed parse or lookup simply ends that
 * step.
 */
namespace JALBELIO
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class WeighingForm : ImeForm
    {
        /// <summary>
        /// Derives a figure in textBox12 from the weight in label38 and the factor in textBox11.
        /// The beiyong1 flag chooses the formula and kgdun the unit scaling. It runs only when
        /// qiyongfangliang is "1"; otherwise it blanks both boxes. If label38 is empty or not
        /// positive, nothing changes. If the factor is empty or not positive, textBox12 becomes
        /// "0". Any parse exception is swallowed, leaving textBox12 as it was.
        /// </summary>
        private void fangshu()
        {
            try
            {
                if (Form1denglu.main.qiyongfangliang == "1")
                {
                    if ((this.label38.Text.Trim().Length > 0) && (double.Parse(this.label38.Text.Trim()) > 0.0))
                    {
                        if ((this.textBox11.Text.Trim().Length > 0) && (double.Parse(this.textBox11.Text.Trim()) > 0.0))
                        {
                            double num = 0.0;
                            // Modes "0" and "3" divide weight by the factor, first dividing a kg
                            // weight by 1000. Example: label38 "5000", kgdun "kg", textBox11 "2.5"
                            // gives 5000/1000/2.5 = 2. A beiyong1 value outside "0" to "5" leaves
                            // num at 0.
                            if ((Form1denglu.main.beiyong1 == "0") || (Form1denglu.main.beiyong1 == "3"))
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    num = (double.Parse(this.label38.Text.Trim()) / 1000.0) / double.Parse(this.textBox11.Text.Trim());
                                }
                                else
                                {
                                    num = double.Parse(this.label38.Text.Trim()) / double.Parse(this.textBox11.Text.Trim());
                                }
                            }
                            else if ((Form1denglu.main.beiyong1 == "1") || (Form1denglu.main.beiyong1 == "2"))
                            {
                                // Modes "1" and "2" multiply instead. Example: 5000 kg with factor
                                // 2.5 gives 5 × 2.5 = 12.5.
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    num = (double.Parse(this.label38.Text.Trim()) / 1000.0) * double.Parse(this.textBox11.Text.Trim());
                                }
                                else
                                {
                                    num = double.Parse(this.label38.Text.Trim()) * double.Parse(this.textBox11.Text.Trim());
                                }
                            }
                            else if (Form1denglu.main.beiyong1 == "4")
                            {
                                // Mode "4" multiplies the weight unscaled when kgdun is "kg", and
                                // multiplies it by 1000 for any other unit.
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    num = double.Parse(this.label38.Text.Trim()) * double.Parse(this.textBox11.Text.Trim());
                                }
                                else
                                {
                                    num = (double.Parse(this.label38.Text.Trim()) * 1000.0) * double.Parse(this.textBox11.Text.Trim());
                                }
                            }
                            else if (Form1denglu.main.beiyong1 == "5")
                            {
                                // Mode "5" divides the weight unscaled when kgdun is "kg", and
                                // multiplies it by 1000 before dividing for any other unit.
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    num = double.Parse(this.label38.Text.Trim()) / double.Parse(this.textBox11.Text.Trim());
                                }
                                else
                                {
                                    num = (double.Parse(this.label38.Text.Trim()) * 1000.0) / double.Parse(this.textBox11.Text.Trim());
                                }
                            }
                            // Style "a" formats with one more decimal than wanted and then chops
                            // characters off the end. Because the format rounds first, the result
                            // is rounded at the extra digit, then cut. Example for fangweishu1
                            // "1": 2.3456 gives "2.35" and then "2.3", while 2.999 gives "3.00"
                            // and then "3.0".
                            if (Form1denglu.main.fangshi == "a")
                            {
                                if (Form1denglu.main.fangweishu1 == "1")
                                {
                                    // Each assignment to textBox12 fires textBox12_TextChanged, so
                                    // the intermediate value is seen by that handler before the
                                    // shortened value replaces it.
                                    this.textBox12.Text = num.ToString("f2");
                                    try
                                    {
                                        string text1 = this.textBox12.Text.Trim();
                                        this.textBox12.Text = text1.Substring(0, text1.Length - 1);
                                    }
                                    catch
                                    {
                                    }
                                }
                                else if (Form1denglu.main.fangweishu1 == "2")
                                {
                                    this.textBox12.Text = num.ToString("f3");
                                    try
                                    {
                                        string text2 = this.textBox12.Text.Trim();
                                        this.textBox12.Text = text2.Substring(0, text2.Length - 1);
                                    }
                                    catch
                                    {
                                    }
                                }
                                else if (Form1denglu.main.fangweishu1 == "0")
                                {
                                    // With fangweishu1 "0", two characters are dropped: the digit
                                    // and the decimal separator. Example: 12.34 gives "12.3" and
                                    // then "12"; 12.96 gives "13.0" and then "13".
                                    this.textBox12.Text = num.ToString("f1");
                                    try
                                    {
                                        string text3 = this.textBox12.Text.Trim();
                                        this.textBox12.Text = text3.Substring(0, text3.Length - 2);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            else if (Form1denglu.main.fangshi == "b")
                            {
                                // Style "b" uses fangweishu2 as the decimal count. Replace(".00",
                                // "") can only alter the two-decimal format, where it turns "3.00"
                                // into "3". One-decimal and zero-decimal output never contains
                                // ".00".
                                if (Form1denglu.main.fangweishu2 == "1")
                                {
                                    this.textBox12.Text = num.ToString("f1").Replace(".00", "");
                                }
                                else if (Form1denglu.main.fangweishu2 == "2")
                                {
                                    this.textBox12.Text = num.ToString("f2").Replace(".00", "");
                                }
                                else if (Form1denglu.main.fangweishu2 == "0")
                                {
                                    this.textBox12.Text = num.ToString("f0").Replace(".00", "");
                                }
                            }
                            else
                            {
                                // Any other fangshi value falls back to two decimals, dropping a
                                // ".00" ending. Example: 4 gives "4" and 4.5 gives "4.50".
                                this.textBox12.Text = num.ToString("f2").Replace(".00", "");
                            }
                        }
                        else
                        {
                            // A weight is present but the factor is missing or not positive, so
                            // the derived figure is forced to "0".
                            this.textBox12.Text = "0";
                        }
                    }
                }
                else
                {
                    // With the feature off, both boxes are blanked. The blank textBox11 fires its
                    // own TextChanged, which does not call back here because the flag is not "1".
                    this.textBox11.Text = "";
                    this.textBox12.Text = "";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Key release in textBox5 recomputes the fee and, when the weight in label23 is positive,
        /// re-runs queding. label23 must be empty or numeric here: unlike most handlers in this
        /// file, a failed double.Parse is not caught.
        /// </summary>
        private void textBox5_KeyUp(object sender, KeyEventArgs e)
        {
            if ((this.label23.Text.Trim().Length > 0) && this.button5.Enabled)
            {
                // shoufeipanduan runs before the weight test, so the fee is refreshed even when
                // the weight turns out to be zero.
                this.shoufeipanduan();
                if (double.Parse(this.label23.Text.Trim()) > 0.0)
                {
                    // queding is skipped while tihuanguo is set. Focus and caret are then put back
                    // at the end of textBox5 so typing can continue.
                    if (!this.tihuanguo)
                    {
                        this.queding();
                    }
                    this.textBox5.Focus();
                    this.textBox5.ImeMode = ImeMode.Hangul;
                    this.textBox5.SelectionStart = this.textBox5.Text.Length;
                }
                else
                {
                    // A zero or negative weight clears the derived fields label38, textBox9,
                    // textBox12 and textBox7 to "0".
                    this.label38.Text = "0";
                    this.textBox9.Text = "0";
                    this.textBox12.Text = "0";
                    this.textBox7.Text = "0";
                }
            }
        }

        /// <summary>
        /// Changing comboBox1 re-runs queding only when a positive weight in label23 and some text
        /// in textBox5 are both present, and tihuanguo is not set. Focus then moves to button4.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((this.label23.Text.Trim().Length > 0) && (this.textBox5.Text.Trim().Length > 0)) && (double.Parse(this.label23.Text.Trim()) > 0.0))
            {
                if (!this.tihuanguo)
                {
                    this.queding();
                }
                this.button4.Focus();
            }
        }

        /// <summary>
        /// Opens the Bei2 dialog while textBox3 has text, then applies its results to comboBox6.
        /// The dialog returns its choice through the ref parameter. It reports a changed list by
        /// leaving gaibian equal to "bei2".
        /// </summary>
        private void tanchubei2()
        {
            try
            {
                if (this.textBox3.Text.Trim().Length > 0)
                {
                    string param = "";
                    new Bei2("mmmmmmmm").ShowDialog(this, ref param);
                    if (Form1denglu.main.gaibian == "bei2")
                    {
                        try
                        {
                            // The list is rebuilt from bei2zu, skipping its last element because
                            // the loop stops at Length - 1. When bei2xiala is "1", an entry of
                            // eight spaces is added first as a selectable blank.
                            this.comboBox6.Items.Clear();
                            if (Form1denglu.main.bei2xiala == "1")
                            {
                                this.comboBox6.Items.Remove("        ");
                                this.comboBox6.Items.Add("        ");
                            }
                            for (int i = 0; i < (Form1denglu.main.bei2zu.Length - 1); i++)
                            {
                                this.comboBox6.Items.Add(Form1denglu.main.bei2zu[i].Trim());
                            }
                        }
                        catch
                        {
                            Form1denglu.main.gaibian = "31bei2";
                        }
                        // gaibian is changed to "31bei2" whether or not the rebuild threw, so this
                        // method will not rebuild again until the dialog sets "bei2" once more.
                        Form1denglu.main.gaibian = "31bei2";
                    }
                    if (param.Trim().Length > 0)
                    {
                        // In drop-down mode the returned value is removed and re-added so it
                        // appears once, at the end, and is then selected. Otherwise the value is
                        // written straight into the editable text.
                        if (Form1denglu.main.bei2xiala == "1")
                        {
                            this.comboBox6.Items.Remove(param);
                            this.comboBox6.Items.Add(param);
                            this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(param);
                        }
                        else
                        {
                            this.comboBox6.Text = param;
                        }
                    }
                    this.comboBox6.ImeMode = ImeMode.Hangul;
                    this.comboBox6.SelectionStart = this.comboBox6.Text.Length;
                    this.button4.Focus();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same flow as tanchubei2, for the bei3 dialog and comboBox7. It reads bei3xiala and
        /// bei3zu and resets gaibian to "31bei3".
        /// </summary>
        private void tanchubei3()
        {
            try
            {
                if (this.textBox3.Text.Trim().Length > 0)
                {
                    string param = "";
                    new bei3("mmmmmmmm").ShowDialog(this, ref param);
                    if (Form1denglu.main.gaibian == "bei3")
                    {
                        try
                        {
                            this.comboBox7.Items.Clear();
                            if (Form1denglu.main.bei3xiala == "1")
                            {
                                this.comboBox7.Items.Remove("        ");
                                this.comboBox7.Items.Add("        ");
                            }
                            for (int i = 0; i < (Form1denglu.main.bei3zu.Length - 1); i++)
                            {
                                this.comboBox7.Items.Add(Form1denglu.main.bei3zu[i].Trim());
                            }
                        }
                        catch
                        {
                        }
                        Form1denglu.main.gaibian = "31bei3";
                    }
                    if (param.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei3xiala == "1")
                        {
                            this.comboBox7.Items.Remove(param);
                            this.comboBox7.Items.Add(param);
                            this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(param);
                        }
                        else
                        {
                            this.comboBox7.Text = param;
                        }
                    }
                    this.comboBox7.ImeMode = ImeMode.Hangul;
                    this.comboBox7.SelectionStart = this.comboBox7.Text.Length;
                    this.button4.Focus();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closing this form calls kognzhongse on the main form object.
        /// </summary>
        private void maopizhong_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form1denglu.main.kognzhongse();
        }

        /// <summary>
        /// Every time the form is activated, IME mode Hangul is reapplied to its input controls.
        /// The virtual screen size is then checked against the values stored in Form2main.kuan and
        /// Form2main.gao.
        /// </summary>
        private void maopizhong_Activated(object sender, EventArgs e)
        {
            this.comboBox1.ImeMode = ImeMode.Hangul;
            this.chehaoBox.ImeMode = ImeMode.Hangul;
            this.comboBox2.ImeMode = ImeMode.Hangul;
            this.comboBox3.ImeMode = ImeMode.Hangul;
            this.textBox3.ImeMode = ImeMode.Hangul;
            this.textBox4.ImeMode = ImeMode.Hangul;
            this.textBox5.ImeMode = ImeMode.Hangul;
            this.comboBox5.ImeMode = ImeMode.Hangul;
            this.comboBox6.ImeMode = ImeMode.Hangul;
            this.comboBox4.ImeMode = ImeMode.Hangul;
            this.textBox9.ImeMode = ImeMode.Hangul;
            this.textBox10.ImeMode = ImeMode.Hangul;
            this.textBox11.ImeMode = ImeMode.Hangul;
            this.textBox12.ImeMode = ImeMode.Hangul;
            this.textBox1.ImeMode = ImeMode.Hangul;
            this.textBox6.ImeMode = ImeMode.Hangul;
            this.textBox7.ImeMode = ImeMode.Hangul;
            try
            {
                Rectangle rectangle = SystemInformation.VirtualScreen;
                int width = rectangle.Width;
                int height = rectangle.Height;
                // If either dimension differs, both bRunning flags on the main object are cleared
                // and the whole application exits, not just this form.
                if ((width != Form2main.kuan) || (height != Form2main.gao))
                {
                    Form1denglu.main.bRunning = false;
                    Form1denglu.main.bRunning2 = false;
                    Application.Exit();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Key release in the price box textBox4 refreshes the fee. When qiyongdanjia and
        /// zhijiedanjia are both "1", the typed price is also copied straight into the fee box
        /// textBox9.
        /// </summary>
        private void textBox4_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                shoufeipanduan();
                if ((Form1denglu.main.qiyongdanjia == "1") && (Form1denglu.main.zhijiedanjia == "1"))
                {
                    this.textBox9.Text = this.textBox4.Text;
                }
                try
                {
                    if ((double.Parse(this.textBox4.Text.Trim()) == 0.0) && (Form1denglu.main.qiyongdanjia == "1"))
                    {
                        // A zero price clears textBox9 and label40. It keeps them when
                        // qiyongchexing is "1" and a serial number is shown, so a fixed spec
                        // amount already in textBox9 survives.
                        if ((Form1denglu.main.qiyongchexing != "1") || (this.SerialNumberLabel.Text.Trim().Length <= 0))
                        {
                            this.textBox9.Text = "0";
                            this.label40.Text = "0";
                        }
                        // The title is "毛重" when maopi is "mz" or "mao", and "皮重" for any other
                        // value. The same choice recurs throughout this file.
                        if ((maopi != "mz") && (maopi != "mao"))
                        {
                            this.Text = "皮重";
                        }
                        else
                        {
                            this.Text = "毛重";
                        }
                    }
                }
                catch
                {
                    // An unparsable price, including empty text, always clears the fee. This
                    // happens regardless of the qiyongdanjia and serial-number conditions that
                    // apply to a zero value.
                    this.textBox9.Text = "0";
                    this.label40.Text = "0";
                    if ((maopi != "mz") && (maopi != "mao"))
                    {
                        this.Text = "皮重";
                    }
                    else
                    {
                        this.Text = "毛重";
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the maozhongjilu record list, passing maopi, the negated qichushijian and
        /// bangdangeshis. If a serial number comes back, the vehicle number stored for it in table
        /// chengzhong is loaded.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Resetting cishusiji to 0 re-arms the one-shot fallback pricing in
                // chexingjiance's empty-spec branch.
                cishusiji = 0;
                string liushuihao = "";
                maozhongji = new maozhongjilu(maopi, -qichushijian, bangdangeshis, "qiye");
                maozhongji.ShowDialog(this, ref liushuihao);
                if (liushuihao.Length > 0)
                {
                    try
                    {
                        string cmdText = "select chehao from chengzhong where liushuihao= '" + liushuihao.Replace("'", "''") + "'";
                        string str3 = "";
                        str3 = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, cmdText).ToString();
                        // In province-letter mode the first character goes to chehaoBox and the
                        // rest to textBox3. Example: "A12345" gives "A" and "12345".
                        if (Form1denglu.main.qiyongshengfenzimu == "1")
                        {
                            this.chehaoBox.Text = str3.Substring(0, 1);
                            this.textBox3.Text = str3.Substring(1);
                        }
                        else
                        {
                            this.textBox3.Text = str3;
                        }
                    }
                    catch
                    {
                    }
                }
                // shuruchehao runs even when the dialog returned nothing. Focus then goes to
                // button4 if it is enabled, otherwise button5; the other buttons in this file
                // follow the same rule.
                this.shuruchehao();
                if (this.button4.Enabled)
                {
                    this.button4.Focus();
                }
                else
                {
                    this.button5.Focus();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens one of two product dialogs depending on guigepinming, then moves focus to
        /// whichever save button is enabled.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            if (Form1denglu.main.guigepinming == "1")
            {
                this.tanchupinming2();
            }
            else
            {
                this.tanchupinming();
            }
            if (this.button4.Enabled)
            {
                this.button4.Focus();
            }
            else
            {
                this.button5.Focus();
            }
        }

        /// <summary>
        /// Opens the Zengjiapinming dialog, which fills a 7-slot array through the ref parameter.
        /// Slot 0 goes to comboBox2, 1 to comboBox4, 2 to textBox4, 3 to textBox5 or textBox2, and
        /// 4 to textBox11; slots 5 and 6 are not read here. A null slot that gets trimmed throws,
        /// and the outer catch then skips every later step.
        /// </summary>
        private void tanchupinming2()
        {
            try
            {
                string[] param = new string[7];
                new Zengjiapinming("mmmmmmmm").ShowDialog(this, ref param);
                if (Form1denglu.main.gaibian == "pinming")
                {
                    try
                    {
                        // When the dialog reports a changed product list via gaibian "pinming",
                        // comboBox2 is rebuilt from pinmingzu, skipping its last element. gaibian
                        // is then moved to "31pinming" so the rebuild is consumed.
                        this.comboBox2.Items.Clear();
                        for (int i = 0; i < (Form1denglu.main.pinmingzu.Length - 1); i++)
                        {
                            this.comboBox2.Items.Add(Form1denglu.main.pinmingzu[i].Trim());
                        }
                    }
                    catch
                    {
                    }
                    Form1denglu.main.gaibian = "31pinming";
                }
                if (param[0].Trim().Length > 0)
                {
                    if (Form1denglu.main.pinmingxiala == "1")
                    {
                        this.comboBox2.Items.Remove(param[0]);
                        this.comboBox2.Items.Add(param[0]);
                        this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(param[0]);
                    }
                    else
                    {
                        this.comboBox2.Text = param[0];
                    }
                }
                // Price selection applies only when qiyongdanjia is "1" and zhijiedanjia is "2".
                // The spec "代磅收费" takes its price from dangqianbili and clears any spec amount. It
                // zeroes the fee only when no positive weight exists.
                if ((Form1denglu.main.qiyongdanjia == "1") && (Form1denglu.main.zhijiedanjia == "2"))
                {
                    if (this.comboBox4.Text.Trim() == "代磅收费")
                    {
                        this.textBox4.Text = this.dangqianbili.ToString();
                        this.chexingjine = 0.0;
                        this.chexingjianse = false;
                        try
                        {
                            if ((this.label23.Text.Trim().Length == 0) || (double.Parse(this.label23.Text.Trim()) == 0.0))
                            {
                                this.textBox9.Text = "0";
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Otherwise the dialog's price is used first. In spec mode, chexingjiance
                        // runs if it has not yet done so. A positive spec amount with a serial
                        // number then replaces the price with "0" and puts the amount in the fee.
                        // With no amount and a serial number, the product-table price is applied.
                        this.textBox4.Text = param[2];
                        if (Form1denglu.main.qiyongchexing == "1")
                        {
                            if (!this.chexingjianse)
                            {
                                this.chexingjiance();
                            }
                            if (this.chexingjianse)
                            {
                                if (this.chexingjine > 0.0)
                                {
                                    if (this.SerialNumberLabel.Text.Length > 0)
                                    {
                                        this.textBox4.Text = "0";
                                        this.textBox9.Text = this.chexingjine.ToString();
                                    }
                                }
                                else if (this.SerialNumberLabel.Text.Length > 0)
                                {
                                    this.pinmdanjiashoufei();
                                }
                            }
                        }
                        else
                        {
                            this.pinmdanjiashoufei();
                        }
                    }
                }
                // When guanliankoulv is "1", the dialog's deduction value goes to textBox5 in
                // percent mode. It also goes to textBox2 when qiyongkou2 is on and wulianxiao is
                // anything but "重量".
                if (Form1denglu.main.guanliankoulv == "1")
                {
                    if ((Form1denglu.main.qiyonglingkou == "1") && (Form1denglu.main.gongshikouzhong == "%"))
                    {
                        this.textBox5.Text = param[3];
                    }
                    if ((Form1denglu.main.qiyongkou2 == "1") && (Form1denglu.main.wulianxiao != "重量"))
                    {
                        this.textBox2.Text = param[3];
                    }
                }
                if (Form1denglu.main.qiyongfangliang == "1")
                {
                    // Assigning textBox11 fires its TextChanged, which recomputes textBox12
                    // through fangshu.
                    this.textBox11.Text = param[4];
                }
                if ((Form1denglu.main.guigepinming == "1") && (param[1].Trim().Length > 0))
                {
                    if (Form1denglu.main.guigexiala == "1")
                    {
                        this.comboBox4.Items.Remove(param[1]);
                        this.comboBox4.Items.Add(param[1]);
                        this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(param[1]);
                    }
                    else
                    {
                        this.comboBox4.Text = param[1];
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the product table's values for the product named in comboBox2 when qiyongdanjia
        /// is "1" and zhijiedanjia is "2". It reads koulv, pinmingdanjia and fangxi; if several
        /// rows match, the last row wins. If none match, danjia and fangxi stay "".
        /// </summary>
        private void pinmdanjiashoufei()
        {
            if ((Form1denglu.main.qiyongdanjia == "1") && (Form1denglu.main.zhijiedanjia == "2"))
            {
                string danjia = "";
                string fangxi = "";
                try
                {
                    string cmdText = "select koulv,pinmingdanjia,fangxi from pinming where pinmingname='" + this.comboBox2.Text.Trim().Replace("'", "''") + "' ";
                    DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText);
                    foreach (DataRow row in table.Rows)
                    {
                        if ((Form1denglu.main.qiyonglingkou == "1") && (Form1denglu.main.gongshikouzhong == "%"))
                        {
                            // koulv is copied into textBox5 only in the percent deduction mode.
                            this.textBox5.Text = row[0].ToString();
                        }
                        danjia = row[1].ToString();
                        fangxi = row[2].ToString();
                    }
                }
                catch
                {
                }
                // The spec "代磅收费" overrides any table price with bilishoufei and clears the spec
                // amount state.
                if (this.comboBox4.Text.Trim() == "代磅收费")
                {
                    this.textBox4.Text = Form1denglu.main.bilishoufei.ToString();
                    this.chexingjine = 0.0;
                    this.chexingjianse = false;
                    try
                    {
                        if ((this.label23.Text.Trim().Length == 0) || (double.Parse(this.label23.Text.Trim()) == 0.0))
                        {
                            this.textBox9.Text = "0";
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        // A remembered previous price wins when the product and unit both match
                        // the previous entry. Example: yiqianpinming "X", yiqiandanjia 12,
                        // comboBox2 "X" and a matching unit give textBox4 "12". Otherwise the
                        // table price is used only when duodanjia is "0"; for other values
                        // textBox4 is left untouched.
                        if ((this.yiqianpinming.Trim().Length > 0) && (this.yiqiandanjia > 0.0))
                        {
                            if (this.comboBox2.Text.Trim() == this.yiqianpinming.Trim())
                            {
                                if (this.comboBox3.Text.Trim() == this.PreviousUnit.Trim())
                                {
                                    this.textBox4.Text = this.yiqiandanjia.ToString();
                                }
                                else if (Form1denglu.main.duodanjia == "0")
                                {
                                    this.textBox4.Text = danjia;
                                }
                            }
                            else if (Form1denglu.main.duodanjia == "0")
                            {
                                this.textBox4.Text = danjia;
                            }
                        }
                        else if (Form1denglu.main.duodanjia == "0")
                        {
                            this.textBox4.Text = danjia;
                        }
                    }
                    catch
                    {
                    }
                }
                try
                {
                    // The table's fangxi fills textBox11 only when it currently reads exactly "0".
                    // That assignment fires textBox11_TextChanged, which clears any text
                    // float.TryParse rejects and calls fangshu itself.
                    if ((Form1denglu.main.qiyongfangliang == "1") && (this.textBox11.Text == "0"))
                    {
                        this.textBox11.Text = fangxi;
                        if (this.textBox11.Text.Trim() != "-")
                        {
                            this.fangshu();
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    // After the price is settled, the fee is recomputed. A zero or unparsable
                    // price then zeroes textBox9 and label40 and resets the title.
                    this.shoufeipanduan();
                    try
                    {
                        if (double.Parse(this.textBox4.Text.Trim()) == 0.0)
                        {
                            this.textBox9.Text = "0";
                            this.label40.Text = "0";
                            if ((maopi != "mz") && (maopi != "mao"))
                            {
                                this.Text = "皮重";
                            }
                            else
                            {
                                this.Text = "毛重";
                            }
                        }
                    }
                    catch
                    {
                        this.textBox9.Text = "0";
                        this.label40.Text = "0";
                        if ((maopi != "mz") && (maopi != "mao"))
                        {
                            this.Text = "皮重";
                        }
                        else
                        {
                            this.Text = "毛重";
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Opens the unit dialog, then returns focus to the unit box comboBox3.
        /// </summary>
        private void button11_Click_1(object sender, EventArgs e)
        {
            this.tanchudanwei();
            this.comboBox3.Focus();
        }

        /// <summary>
        /// Opens the spec dialog through tanchuguige.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            this.tanchuguige();
        }

        /// <summary>
        /// Opens the first remark dialog through tanchubei1.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            this.tanchubei1();
        }

        /// <summary>
        /// Opens the second remark dialog through tanchubei2.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            this.tanchubei2();
        }

        /// <summary>
        /// Opens the pizhongjilu list. Unlike button1, the returned string is used directly as the
        /// vehicle number, with no database lookup.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                cishusiji = 0;
                string liushuihao = "";
                pizhongji = new pizhongjilu(maopi, -qichushijian, bangdangeshis, "qiye");
                pizhongji.ShowDialog(this, ref liushuihao);
                if (liushuihao.Length > 0)
                {
                    // When the province letter changes, dangqianshengfen is updated and tianpizh
                    // is called for the new letter. pibaocun is true only for the duration of that
                    // call.
                    if (Form1denglu.main.qiyongshengfenzimu == "1")
                    {
                        this.chehaoBox.Text = liushuihao.Substring(0, 1);
                        if (Form1denglu.main.dangqianshengfen != this.chehaoBox.Text)
                        {
                            Form1denglu.main.dangqianshengfen = this.chehaoBox.Text;
                            Form1denglu.main.pibaocun = true;
                            Form1denglu.main.tianpizh(this.chehaoBox.Text);
                            Form1denglu.main.pibaocun = false;
                        }
                        this.textBox3.Text = liushuihao.Substring(1);
                    }
                    else
                    {
                        this.textBox3.Text = liushuihao;
                    }
                    // shuruchehao and the focus move happen only when the dialog returned
                    // something.
                    this.shuruchehao();
                    if (this.button4.Enabled)
                    {
                        this.button4.Focus();
                    }
                    else
                    {
                        this.button5.Focus();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Chooses one of several actions by settings, checked in order. With qiyongxiaoshou "1"
        /// and maopi "mz", or qiyongxiaoshou "11", the Huayan dialog supplies a vehicle number.
        /// Otherwise, with qiyongpaiche "1" and dayintishi "0", it prints. If neither applies,
        /// qiyonglingdan picks which other dialog opens.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                cishusiji = 0;
                if (((Form1denglu.main.qiyongxiaoshou == "1") && (maopi == "mz")) || (Form1denglu.main.qiyongxiaoshou == "11"))
                {
                    string shezhi = "";
                    new Huayan("未过磅").ShowDialog(this, ref shezhi);
                    if (shezhi.Length > 0)
                    {
                        try
                        {
                            // The returned string is split into province letter and number the
                            // same way as in button1_Click, then shuruchehao loads that vehicle.
                            if (Form1denglu.main.qiyongshengfenzimu == "1")
                            {
                                this.chehaoBox.Text = shezhi.Substring(0, 1);
                                this.textBox3.Text = shezhi.Substring(1);
                            }
                            else
                            {
                                this.textBox3.Text = shezhi;
                            }
                        }
                        catch
                        {
                        }
                        this.shuruchehao();
                    }
                }
                else if ((Form1denglu.main.qiyongpaiche == "1") && (Form1denglu.main.dayintishi == "0"))
                {
                    try
                    {
                        // Printing through yulan3.dayin with the current serial number requires a
                        // positive weight in label23. Otherwise a message is shown and nothing
                        // prints.
                        if ((this.label23.Text.Trim().Length > 0) && (double.Parse(this.label23.Text.Trim()) > 0.0))
                        {
                            yulan3.dayin(this.SerialNumberLabel.Text.Trim());
                        }
                        else
                        {
                            MessageBox.Show("还没有 " + Form1denglu.main.jingzhongname + " 不能打印！");
                        }
                    }
                    catch
                    {
                    }
                }
                else if (Form1denglu.main.qiyonglingdan == "0")
                {
                    // qiyonglingdan "0" opens Jingzhong and "1" opens Lingdanguobang; any other
                    // value opens lingdanshoufei2 with "guobang".
                    jingz = new Jingzhong("qiye");
                    jingz.ShowDialog();
                }
                else if (Form1denglu.main.qiyonglingdan == "1")
                {
                    new Lingdanguobang().ShowDialog();
                }
                else
                {
                    new lingdanshoufei2("guobang").ShowDialog();
                }
                if (this.button4.Enabled)
                {
                    this.button4.Focus();
                }
                else
                {
                    this.button5.Focus();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clicking a price box that shows "0" empties it so the user can type directly. This
        /// happens only while one of the save buttons, button4 or button5, is enabled. The IME mode
        /// is then reset.
        /// </summary>
        private void textBox4_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.textBox4.Text.Trim() == "0")
                {
                    if (this.button5.Enabled || this.button4.Enabled)
                    {
                        this.textBox4.Text = "";
                    }
                }
                this.textBox4.ImeMode = ImeMode.Hangul;
            }
            catch
            {
            }
        }

        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            try
            {
                float num;
                // Text that float.TryParse rejects, including empty text, is replaced with "".
                if (!float.TryParse(this.textBox4.Text, out num) || ((this.textBox4.Text.Trim().Length > 1) && (this.Text[0] == '.')))
                {
                    this.textBox4.Text = "";
                }
                // A price of "0" zeroes the fee only when spec pricing and kaiqishoufei are off
                // and qiyongdanjia is on.
                if (((this.textBox4.Text == "0") && (Form1denglu.main.qiyongchexing == "0")) && ((Form1denglu.main.kaiqishoufei == "0") && (Form1denglu.main.qiyongdanjia == "1")))
                {
                    this.textBox9.Text = "0";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same empty-on-click rule as textBox4_MouseClick, for textBox5.
        /// </summary>
        private void textBox5_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.textBox5.Text.Trim() == "0")
                {
                    if (this.button5.Enabled || this.button4.Enabled)
                    {
                        this.textBox5.Text = "";
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// After sanitising, shizhong is called with the weight when both the weight in label23 and
        /// the value in textBox5 are positive.
        /// </summary>
        private void textBox5_TextChanged(object sender, EventArgs e)
        {
            try
            {
                float num;
                if (!float.TryParse(this.textBox5.Text, out num) || ((this.textBox5.Text.Trim().Length > 1) && (this.Text[0] == '.')))
                {
                    this.textBox5.Text = "";
                }
                if ((((this.label23.Text.Trim().Length > 0) && (double.Parse(this.label23.Text.Trim()) > 0.0)) && (this.textBox5.Text.Trim().Length > 0)) && (double.Parse(this.textBox5.Text.Trim()) > 0.0))
                {
                    this.shizhong(double.Parse(this.label23.Text));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same empty-on-click rule, for the fee box textBox9.
        /// </summary>
        private void textBox9_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.textBox9.Text.Trim() == "0")
                {
                    if (this.button5.Enabled || this.button4.Enabled)
                    {
                        this.textBox9.Text = "";
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same empty-on-click rule, for the factor box textBox11.
        /// </summary>
        private void textBox11_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.textBox11.Text.Trim() == "0")
                {
                    if (this.button5.Enabled || this.button4.Enabled)
                    {
                        this.textBox11.Text = "";
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each accepted edit of the factor recomputes textBox12 through fangshu, so the derived
        /// figure follows every keystroke.
        /// </summary>
        private void textBox11_TextChanged(object sender, EventArgs e)
        {
            try
            {
                float num;
                if (!float.TryParse(this.textBox11.Text, out num) 
                    || ((this.textBox11.Text.Trim().Length > 1) 
                    && (this.Text[0] == '.')))
                {
                    this.textBox11.Text = "";
                }
                if (Form1denglu.main.qiyongfangliang == "1")
                {
                    this.fangshu();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same empty-on-click rule, for textBox12.
        /// </summary>
        private void textBox12_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.textBox12.Text.Trim() == "0")
                {
                    if (this.button5.Enabled || this.button4.Enabled)
                    {
                        this.textBox12.Text = "";
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// When jiluG is "1", a positive value calls shoufei with 22.0. A zero or empty value
        /// zeroes the fee only when no spec amount (chexingjine) is set, so a fixed amount is kept.
        /// </summary>
        private void textBox12_TextChanged(object sender, EventArgs e)
        {
            try
            {
                float num;
                if (!float.TryParse(this.textBox12.Text, out num) || ((this.textBox12.Text.Trim().Length > 1) && (this.Text[0] == '.')))
                {
                    this.textBox12.Text = "";
                }
                if (Form1denglu.main.jiluG == "1")
                {
                    if ((this.textBox12.Text.Trim().Length > 0) && (double.Parse(this.textBox12.Text.Trim()) > 0.0))
                    {
                        this.shoufei(22.0);
                    }
                    else if (this.chexingjine == 0.0)
                    {
                        this.textBox9.Text = "0";
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The fee box is only sanitised here; it triggers no recalculation.
        /// </summary>
        private void textBox9_TextChanged(object sender, EventArgs e)
        {
            try
            {
                float num;
                if (!float.TryParse(this.textBox9.Text, out num) || ((this.textBox9.Text.Trim().Length > 1) && (this.Text[0] == '.')))
                {
                    this.textBox9.Text = "";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clicking the unit box resets its IME mode.
        /// </summary>
        private void comboBox3_MouseClick(object sender, MouseEventArgs e)
        {
            this.comboBox3.ImeMode = ImeMode.Hangul;
        }

        /// <summary>
        /// Besides resetting the IME mode, a click opens the spec dialog when qiyongdanjia and
        /// guigeduodanjia are both "1".
        /// </summary>
        private void comboBox4_MouseClick(object sender, MouseEventArgs e)
        {
            this.comboBox4.ImeMode = ImeMode.Hangul;
            if ((Form1denglu.main.qiyongdanjia == "1") && (Form1denglu.main.guigeduodanjia == "1"))
            {
                this.tanchuguige();
            }
        }

        /// <summary>
        /// Clicking comboBox5 resets its IME mode.
        /// </summary>
        private void comboBox5_MouseClick(object sender, MouseEventArgs e)
        {
            this.comboBox5.ImeMode = ImeMode.Hangul;
        }

        /// <summary>
        /// Clicking comboBox6 resets its IME mode.
        /// </summary>
        private void comboBox6_MouseClick(object sender, MouseEventArgs e)
        {
            this.comboBox6.ImeMode = ImeMode.Hangul;
        }

        /// <summary>
        /// Lets the user pick the input font colour. Exact white (255, 255, 255) is refused with a
        /// message and this form is closed; any other colour, including near-white, is accepted.
        /// </summary>
        private void 字体颜色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (((this.colorDialog1.Color.R == 0xff) && (this.colorDialog1.Color.G == 0xff)) && (this.colorDialog1.Color.B == 0xff))
                    {
                        MessageBox.Show("不允许用白色字体！");
                        this.Close();
                    }
                    else
                    {
                        // The chosen components are stored on the main object and applied at once
                        // via shezhiyanse. The UPDATE has no WHERE clause, so it writes the values
                        // into every row of table Color.
                        Form1denglu.main.ziR = this.colorDialog1.Color.R;
                        Form1denglu.main.ziG = this.colorDialog1.Color.G;
                        Form1denglu.main.ziB = this.colorDialog1.Color.B;
                        this.shezhiyanse();
                        string cmdText = "UPDATE  Color set  ziR='" + Form1denglu.main.ziR.ToString() + "' ,ziG='" + Form1denglu.main.ziG.ToString() + "',ziB='" + Form1denglu.main.ziB.ToString() + "'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, cmdText);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds one colour from the stored ziR, ziG and ziB values and applies it as the text
        /// colour of the input controls.
        /// </summary>
        private void shezhiyanse()
        {
            try
            {
                Color c = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                this.chehaoBox.ForeColor = c;
                this.textBox3.ForeColor = c;
                this.comboBox2.ForeColor = c;
                this.comboBox3.ForeColor = c;
                this.comboBox4.ForeColor = c;
                this.textBox4.ForeColor = c;
                this.comboBox8.ForeColor = c;
                this.comboBox5.ForeColor = c;
                this.textBox2.ForeColor = c;
                this.textBox5.ForeColor = c;
                this.comboBox6.ForeColor = c;
                this.comboBox7.ForeColor = c;
                this.textBox11.ForeColor = c;
                this.textBox12.ForeColor = c;
                this.comboBox1.ForeColor = c;
                this.textBox9.ForeColor = c;
                this.textBox10.ForeColor = c;
                this.textBox1.ForeColor = c;
                this.textBox6.ForeColor = c;
                this.textBox7.ForeColor = c;
                this.textBox8.ForeColor = c;
                this.textBox9.ForeColor = c;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Spec changes are checked only while comboBox4 itself has focus and textBox3 does not, so
        /// text set while focus is elsewhere does not run chexingjiance.
        /// </summary>
        private void comboBox4_TextChanged(object sender, EventArgs e)
        {
            if (!this.textBox3.Focused && this.comboBox4.Focused)
            {
                this.chexingjiance();
            }
        }

        /// <summary>
        /// Applies spec-based pricing. It runs only while chexingxuan is true and sets it to false
        /// on entry, and it never sets it back, so later calls do nothing until other code re-arms
        /// it. It acts only when qiyongchexing is "1" or zhijiedanjia is "3".
        /// </summary>
        private void chexingjiance()
        {
            if (chexingxuan)
            {
                if ((Form1denglu.main.qiyongchexing == "1") || (Form1denglu.main.zhijiedanjia == "3"))
                {
                    chexingxuan = false;
                    try
                    {
                        if ((maopi != "mz") && (maopi != "mao"))
                        {
                            this.Text = "皮重";
                        }
                        else
                        {
                            this.Text = "毛重";
                        }
                    }
                    catch
                    {
                    }
                    if (this.comboBox4.Text.Trim().Length > 0)
                    {
                        // The spec "代磅收费" labels textBox22 with danjianame and prices from
                        // bilishoufei. It clears the spec amount and flag, then zeroes the fee
                        // without a weight or recomputes it with one.
                        if (this.comboBox4.Text.Trim() == "代磅收费")
                        {
                            this.textBox22.ForeColor = Color.Black;
                            this.textBox22.Text = Form1denglu.main.danjianame;
                            this.textBox4.Text = Form1denglu.main.bilishoufei.ToString();
                            this.chexingjine = 0.0;
                            this.chexingjianse = false;
                            try
                            {
                                if ((this.label23.Text.Trim().Length == 0) || (double.Parse(this.label23.Text.Trim()) == 0.0))
                                {
                                    this.textBox9.Text = "0";
                                }
                                else
                                {
                                    this.shoufeipanduan();
                                }
                            }
                            catch
                            {
                            }
                        }
                        else if (Form1denglu.main.qiyongchexing == "1")
                        {
                            try
                            {
                                // In spec mode, guige.jine is looked up for the spec name; any
                                // failure leaves chexingjine at 0. A positive amount becomes the
                                // fee and the price is set to "0". Example: jine 50 gives textBox9
                                // "50" and textBox4 "0".
                                string cmdText = "select jine from guige where name='" + this.comboBox4.Text.Trim().Replace("'", "''") + "' ";
                                this.chexingjine = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, cmdText).ToString());
                                this.label39.Text = this.chexingjine.ToString();
                            }
                            catch
                            {
                                this.chexingjine = 0.0;
                            }
                            if (this.chexingjine > 0.0)
                            {
                                this.textBox9.Text = this.chexingjine.ToString();
                                this.chexingjianse = true;
                                this.textBox4.Text = "0";
                                this.textBox24.ForeColor = Color.Black;
                                this.textBox24.Text = Form1denglu.main.danjianame;
                            }
                            else
                            {
                                // With no spec amount, the price falls back to customer-linked
                                // pricing when kehuliandanjia is "1", otherwise to the product
                                // table. chexingjianse is set true in both cases, so
                                // tanchupinming2 will not call this method again.
                                this.chexingjine = 0.0;
                                this.chexingjianse = true;
                                if ((this.label23.Text.Trim().Length == 0) || (double.Parse(this.label23.Text.Trim()) == 0.0))
                                {
                                    this.textBox9.Text = "0";
                                }
                                if (Form1denglu.main.kehuliandanjia == "1")
                                {
                                    this.chakehuguanlian();
                                }
                                else
                                {
                                    this.pinmdanjiashoufei();
                                }
                            }
                            this.shoufeipanduan();
                        }
                        else if (((Form1denglu.main.zhijiedanjia == "3") && (Form1denglu.main.guigeduodanjia == "0")) && (this.textBox24.Text != "订价"))
                        {
                            // With zhijiedanjia "3", guigeduodanjia "0", and textBox24 not reading
                            // "订价", the price comes from guige.danjia. A failed lookup leaves num
                            // at 0, so the price box shows "0".
                            this.chexingjine = 0.0;
                            double num = 0.0;
                            try
                            {
                                string cmdText = "select danjia from guige where name='" + this.comboBox4.Text.Trim().Replace("'", "''") + "' ";
                                num = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, cmdText).ToString());
                            }
                            catch
                            {
                                this.chexingjine = 0.0;
                            }
                            this.textBox4.Text = num.ToString();
                            this.shoufeipanduan();
                        }
                        else
                        {
                            // Any other spec only marks the check as done. It sets the default
                            // price morendanjia when qiyongdanjia is on, zhijiedanjia is "0", and
                            // there is no positive previous price.
                            this.chexingjine = 0.0;
                            this.chexingjianse = true;
                            if ((Form1denglu.main.qiyongdanjia == "1") && ((Form1denglu.main.zhijiedanjia == "0") && (this.yiqiandanjia <= 0.0)))
                            {
                                this.textBox4.Text = Form1denglu.main.morendanjia.ToString();
                            }
                        }
                    }
                    else
                    {
                        // An empty spec clears fengding and the spec amount. The fallback pricing
                        // below runs once per reset of cishusiji: the first call moves it from 0
                        // to 1 and later calls skip it until button1, button2 or button3 set it
                        // back to 0.
                        this.fengding = 0.0;
                        this.chexingjine = 0.0;
                        if ((this.comboBox4.Text.Trim().Length == 0) && (this.cishusiji < 1))
                        {
                            this.cishusiji++;
                            if (Form1denglu.main.kehuliandanjia == "1")
                            {
                                this.textBox9.Text = "0";
                                this.chakehuguanlian();
                            }
                            else if (Form1denglu.main.qiyongdanjia == "1")
                            {
                                this.pinmdanjiashoufei();
                            }
                            else if (this.label23.Text.Length > 0)
                            {
                                this.shoufeipanduan();
                            }
                            else
                            {
                                this.textBox9.Text = "0";
                            }
                        }
                        // The default price is applied here regardless of cishusiji, under the
                        // same conditions as above plus textBox24 not reading "订价".
                        if ((((this.textBox24.Text != "订价") && (Form1denglu.main.qiyongdanjia == "1")) && (Form1denglu.main.zhijiedanjia == "0")) && (this.yiqiandanjia <= 0.0))
                        {
                            this.textBox4.Text = Form1denglu.main.morendanjia.ToString();
                        }
                    }
                }
            }
        }
    }
}
