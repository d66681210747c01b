/*
 * Handles data entry on a weighing form: it expands short codes typed into combo boxes into full
 * names, works out the difference textBox8 minus textBox1 into label23, and compares that value
 * with the figure in textBox6 to show a shortfall or a surplus. Recalculation runs as a chain: a
 * change to textBox8 rewrites label23 and calls the charge routines, and sunhao reruns whenever
 * label23 or textBox6 change. zhixing caps label23 at the textBox6 figure and pushes the excess
 * back into textBox8. The tanchubei methods open picker dialogs and rebuild their combo lists when
 * the shared gaibian flag asks for it. qiyongjinchuhuo shows or hides control groups according to
 * the settings on Form1denglu.main.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Data;

using System.Windows.Forms;
using System.Data.OleDb;
using System.Media;


namespace JALBELIO
{
    public partial class Ellanor123 : ImeForm
    {
        /// <summary>
        /// Enter in comboBox4 either expands a code or moves focus on. When guigetanchu is "1" and
        /// the box has text, the text is matched against guige.zhujifu and replaced by the stored
        /// name. The other columns of that row can then set freight and per-vehicle amounts. An
        /// empty box, or any other guigetanchu value, sends focus to button4 if it is enabled and
        /// otherwise to button5.
        /// </summary>
        private void comboBox4_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the value "1" turns on the code lookup. Any other value leaves Enter as a plain
            // focus move.
            if (Form1denglu.main.guigetanchu == "1")
            {
                
                if (e.KeyCode == Keys.Enter)
                {
                    if (this.comboBox4.Text.Trim().Length > 0)
                    {
                        string BBB = "";
                        try
                        {
                            // Single quotes in the typed text are doubled, so the text stays
                            // inside the quoted SQL literal. Column 0 is the name, column 1 the
                            // freight amount and column 2 the per-vehicle amount.
                            string ssss = "select name,yunfeijine,jine from guige where zhujifu ='" + this.comboBox4.Text.Trim().Replace("'", "''") + "' ";
                            DataTable ttt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, ssss);
                            // Each matching row is handled in turn, so with duplicate codes the
                            // last row's values are the ones left in the fields. With no match the
                            // loop does not run and the typed text stays as it was.
                            foreach (DataRow drrr in ttt.Rows)
                            {
                                BBB = drrr[0].ToString();
                                this.comboBox4.Text = BBB;


                                // Mode "1" treats column 1 as a fixed freight amount. Mode "2"
                                // copies it into textBox37 as text. Any other mode ignores the
                                // column.
                                if (Form1denglu.main.yunfeixiao == "1")
                                {
                                    // A null or non-numeric column 1 makes double.Parse throw. The
                                    // empty catch then abandons the rest of this row, including
                                    // the focus and caret moves at the end of the loop.
                                    yunfeijine = double.Parse(drrr[1].ToString());
                                    this.textBox39.Text = yunfeijine.ToString();
                                    // A positive fixed amount zeroes textBox37 and textBox41 and
                                    // copies the amount into textBox48. For example, 120 gives
                                    // "0", "0" and "120".
                                    if (yunfeijine > 0)
                                    {
                                        this.textBox37.Text = "0";
                                        this.textBox41.Text = "0";
                                        this.textBox48.Text = yunfeijine.ToString();
                                    }
                                    else
                                    {
                                        // With no fixed amount, and only when yunfeinei is "0",
                                        // the default rate morenyunjia goes into textBox37. sunhao
                                        // then recomputes the freight from it.
                                        if (Form1denglu.main.yunfeinei == "0")
                                        {
                                            this.textBox37.Text = Form1denglu.main.morenyunjia;
                                            sunhao();
                                        }
                                    }
                                }
                                else if (Form1denglu.main.yunfeixiao == "2")
                                {
                                    // Copied without parsing, so a non-numeric value here does not
                                    // throw.
                                    this.textBox37.Text = drrr[1].ToString();
                                }


                                // The per-vehicle amount in column 2 is used only when
                                // qiyongchexing is "1". chexingjianse is set to true in both
                                // branches below.
                                if (Form1denglu.main.qiyongchexing == "1")
                                {
                                    chexingjine = double.Parse(drrr[2].ToString());
                                    this.label39.Text = chexingjine.ToString();
                                    // A positive per-vehicle amount zeroes the unit price in
                                    // textBox4 and puts the amount into textBox9. textBox22 is
                                    // switched to danjianame in black.
                                    if (chexingjine > 0)
                                    {
                                        this.textBox4.Text = "0";
                                        this.textBox9.Text = chexingjine.ToString();
                                        chexingjianse = true;
                                        this.textBox22.ForeColor = System.Drawing.Color.Black;
                                        this.textBox22.Text = Form1denglu.main.danjianame;
                                    }
                                    else
                                    {
                                        chexingjine = 0;
                                        chexingjianse = true;
                                        // The length test comes first, so an empty label23 never
                                        // reaches double.Parse. textBox9 is cleared only when
                                        // there is no positive label23 value yet.
                                        if (label23.Text.Trim().Length == 0 || double .Parse(label23.Text.Trim())==0)
                                        {
                                            this.textBox9.Text = "0";
                                        }

                                        // With no per-vehicle amount, the price comes either from
                                        // the customer link (kehuliandanjia "1") or from the
                                        // product-based price routine.
                                        if (Form1denglu.main.kehuliandanjia == "1")
                                        {
                                            chakehuguanlian();
                                        }
                                        else{pinmdanjiashoufei();}

                                    }
                                }

                                // The caret is placed after the expanded name so further typing
                                // appends to it.
                                comboBox4.Focus();
                                comboBox4.SelectionStart = comboBox4.Text.Trim().Length;
                            }
                            
                        }
                        catch
                        { }
                    }
                    else
                    {
                        // Enter on an empty box moves focus to the first enabled button of the
                        // pair, with button5 as the fallback.
                        if (this.button4.Enabled == true)
                        {
                            this.button4.Focus();//if
                        }
                        else this.button5.Focus();
                    }
                }
            }
            else
            {
                // With the lookup turned off, Enter always moves focus, whatever the box holds.
                if (e.KeyCode == Keys.Enter)
                {
                    if (this.button4.Enabled == true)
                    {
                        this.button4.Focus();//if
                    }
                    else this.button5.Focus();
                }
               
            }
        }
        /// <summary>
        /// Same Enter handling as comboBox4, keyed on bei1tanchu. The lookup in bei1 only replaces
        /// the text with the name and does not touch other fields.
        /// </summary>
        private void comboBox5_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.bei1tanchu == "1")
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (this.comboBox5.Text.Trim().Length > 0)
                    {
                        string BBB = "";
                        try
                        {

                            string ssss = "select name from bei1 where zhujifu ='" + this.comboBox5.Text.Trim().Replace("'", "''") + "' ";

                            // ExecuteScalar yields the first column of the first row.
                            // Convert.ToString turns a null or DBNull result into an empty string,
                            // so a missing code reaches the length check below instead of
                            // throwing.
                            BBB = Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, ssss));
                            // The typed text is replaced only when a non-blank name comes back.
                            // Otherwise the code stays in the box.
                            if (BBB.Trim().Length > 0)
                            {
                                this.comboBox5.Text = BBB;
                                comboBox5.Focus();
                                comboBox5.SelectionStart = comboBox5.Text.Trim().Length;

                            }
                        }
                        catch
                        { }
                    }
                    else
                    {
                        if (this.button4.Enabled == true)
                        {
                            this.button4.Focus();//if
                        }
                        else this.button5.Focus();
                    }
                }
            }
            else
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (this.button4.Enabled == true)
                    {
                        this.button4.Focus();//if
                    }
                    else this.button5.Focus();
                }
            }
        }
        /// <summary>
        /// Same pattern as comboBox5_KeyDown, keyed on bei2tanchu and reading bei2name from bei2.
        /// </summary>
        private void comboBox6_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.bei2tanchu == "1")
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (this.comboBox6.Text.Trim().Length > 0)
                    {
                        string BBB = "";
                        try
                        {

                            string ssss = "select bei2name from bei2 where zhujifu ='" + this.comboBox6.Text.Trim().Replace("'", "''") + "' ";
                            BBB = Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, ssss));
                            if (BBB.Trim().Length > 0)
                            {
                                this.comboBox6.Text = BBB;
                                this.comboBox6.Focus();
                                this.comboBox6.SelectionStart = comboBox6.Text.Trim().Length;
                            }
                        }
                        catch
                        { }
                    }
                    else
                    {
                        if (this.button4.Enabled == true)
                        {
                            this.button4.Focus();//if
                        }
                        else this.button5.Focus();
                    }
                }
            }
            else
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (this.button4.Enabled == true)
                    {
                        this.button4.Focus();//if
                    }
                    else this.button5.Focus();
                }
            }
        }
        /// <summary>
        /// Compares label23 with the figure in textBox6 and shows the signed difference in
        /// textBox7. Its label goes in textBox26 and the zhangdun flag is set. It then always
        /// reruns the freight calculation and its rounding, even if the comparison step failed.
        /// </summary>
        private void sunhao()
        {
            try
            {
                try
                {
                    // The comparison runs only when label23 holds a positive number. Otherwise the
                    // else branch resets textBox7 to "0" and restores the normal colour.
                    if ((this.label23.Text.Trim().Length > 0)&&(Convert .ToDouble(this.label23.Text.Trim())>0))
                    {
                        double yuanlaide = 0;
                        yuanlaide = Convert.ToDouble(this.textBox6.Text.Trim());
                        // bixu is label23 minus textBox6 and can be negative. For example, label23
                        // 48 and textBox6 50 give bixu -2.
                        double bixu = Convert.ToDouble(this.label23.Text.Trim()) - yuanlaide;
                        // A textBox6 figure of zero or less is treated as absent. The difference
                        // is then shown as "0" and zhangdun is set to false.
                        if (this.textBox6.TextLength > 0 && yuanlaide > 0)
                        {
                            // A label23 value below textBox6 counts as a shortfall: the difference
                            // is shown in red and textBox26 gets sunhaoname. An equal or larger
                            // value goes to the gain branch.
                            if (Convert.ToDouble(this.label23.Text.Trim()) < yuanlaide)
                            {
                                try
                                {
                                    // chalv is the relative difference. With 48 against 50 it is
                                    // -2 / 50 = -0.04.
                                    chalv = bixu / yuanlaide;
                                }
                                catch
                                { }

                                // In ton mode two decimals are kept and ".00" is dropped, so -2
                                // shows "-2" and -2.5 shows "-2.50". Other modes round to a whole
                                // number.
                                if (Form1denglu.main.kgdun == "吨")
                                {
                                    this.textBox7.Text = (bixu).ToString("f2").Replace(".00", "");
                                }
                                else
                                {
                                    this.textBox7.Text = (bixu).ToString("f0");
                                }

                                this.textBox6.ForeColor = System.Drawing.Color.Red;
                                this.textBox7.ForeColor = System.Drawing.Color.Red;
                                // zhangdun false marks a shortfall, and other code can read this
                                // shared field.
                                zhangdun = false;

                                this.textBox26.Text = Form1denglu.main.sunhaoname;
                            }
                            else
                            {

                                // Equal values also land here. A difference of 0 is therefore
                                // labelled as a gain, with zhangdun true and chalv 0.
                                try
                                {
                                    chalv = bixu / yuanlaide;
                                }
                                catch
                                { }
                                // The gain label is a fixed literal, unlike the configurable
                                // sunhaoname used for a shortfall.
                                this.textBox26.Text = "涨吨";
                                zhangdun = true;
                                if (Form1denglu.main.kgdun == "吨")
                                {
                                    this.textBox7.Text = (bixu).ToString("f2").Replace(".00", "");
                                }
                                else
                                {
                                    this.textBox7.Text = (bixu).ToString("f0");
                                }

                                // The normal text colour comes from the configured ziR, ziG and
                                // ziB components. It replaces any red left from an earlier
                                // shortfall.
                                System.Drawing.Color zdys = new System.Drawing.Color();
                                zdys = System.Drawing.Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                                this.textBox7.ForeColor = zdys;
                                this.textBox6.ForeColor = zdys;

                            }
                        }
                        else
                        {
                            // No usable textBox6 figure: the difference is reset to "0" and the
                            // colours return to normal, so a red shortfall does not stay on
                            // screen.
                            this.textBox26.Text = Form1denglu.main.sunhaoname;
                            zhangdun = false;
                            this.textBox7.Text = "0";
                            System.Drawing.Color zdys = new System.Drawing.Color();
                            zdys = System.Drawing.Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                            this.textBox7.ForeColor = zdys;
                            this.textBox6.ForeColor = zdys;

                        }

                    }
                    else
                    {
                        // No positive label23 value yet: same reset as above. zhangdun is left
                        // unchanged here.
                        this.textBox26.Text = Form1denglu.main.sunhaoname;
                        System.Drawing.Color zdys = new System.Drawing.Color();
                        zdys = System.Drawing.Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                        this.textBox7.ForeColor = zdys;
                        this.textBox6.ForeColor = zdys;
                        this.textBox7.Text="0";

                    }
                }
                catch
                {
                }
                // Runs after the inner try, so freight is recomputed even when parsing above
                // failed.
                jiesuanyunfei();
                // An empty textBox39 is set to "0" first, so the double.Parse on the next line has
                // a number to read.
                if (this.textBox39.Text.Length == 0)
                {
                    this.textBox39.Text = "0";
                }
                // The rounding works on the freight amount currently shown in textBox39.
                ApplyFreightRounding(double.Parse(this.textBox39.Text));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Caps label23 at the textBox6 figure, moves the excess off textBox8, then reruns the
        /// volume and charge calculations and writes label38 in words to label25. Every failure is
        /// swallowed, and the inner tries let the later steps run even when an earlier one failed.
        /// </summary>
        private void zhixing()
        {
            try
            {
                { 
                    try
                    {
                        // Both label23 and textBox6 must be positive before any cap is applied.
                        // Otherwise the colours are just reset.
                        if ((this.label23.Text.Trim().Length > 0)&&(double.Parse(this.label23.Text.Trim()) > 0))
                        {
                            if (this.textBox6.TextLength > 0 && double.Parse(this.textBox6.Text.Trim()) > 0)
                            {

                                // kie is the excess of label23 over textBox6. Example: textBox8
                                // 80, textBox1 25, label23 55 and textBox6 50 give kie 5.
                                double kie = double.Parse(this.label23.Text.Trim()) - double.Parse(this.textBox6.Text.Trim());
                                if (kie > 0)
                                {
                                    // The excess comes off textBox8 as well. With the example, hhj
                                    // is 80 - 5 = 75, and 75 - 25 again gives the capped 50 in
                                    // label23.
                                    double hhj = double.Parse(this.textBox8.Text.Trim()) - kie;
                                    // label23 is set before textBox8, so any TextChanged handlers
                                    // react to the capped value first.
                                    this.label23.Text = this.textBox6.Text;

                                    if (Form1denglu.main.kgdun == "吨")
                                    {
                                        this.textBox8.Text = (hhj).ToString("f2").Replace(".00", "");
                                    }
                                    else
                                    {
                                        this.textBox8.Text = (hhj).ToString("f0");
                                    }


                                    // These writes come after label23 and textBox8 change, so they
                                    // hold over anything handlers on those controls wrote to
                                    // textBox7, the colours or zhangdun.
                                    this.textBox7.Text = "0";
                                    this.textBox6.ForeColor = System.Drawing.Color.Red;
                                    this.textBox7.ForeColor = System.Drawing.Color.Red;
                                    zhangdun = false;
                                }
                                else
                                {
                                    // When label23 does not exceed textBox6 (kie is zero or less),
                                    // nothing is capped and only the normal colours are restored.
                                    System.Drawing.Color zdys = new System.Drawing.Color();
                                    zdys = System.Drawing.Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                                    this.textBox7.ForeColor = zdys;
                                    this.textBox6.ForeColor = zdys;

                                }
                             
                            }
                            else
                            {
                                
                                // A missing or zero textBox6 figure leaves the values alone and
                                // only resets textBox7 and the colours.
                                this.textBox7.Text = "0";
                                System.Drawing.Color zdys = new System.Drawing.Color();
                                zdys = System.Drawing.Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                                this.textBox7.ForeColor = zdys;
                                this.textBox6.ForeColor = zdys;

                            }

                        }
                        else
                        {
                            System.Drawing.Color zdys = new System.Drawing.Color();
                            zdys = System.Drawing.Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                            this.textBox7.ForeColor = zdys;
                            this.textBox6.ForeColor = zdys;
                            this.textBox7.Text = "0";

                        }
                    }
                    catch
                    {
                    }

                    // fangshu always runs. The charge is then based on label38 when qiyonglingkou
                    // is on, and on label23 otherwise.
                    try 
                    {
                        fangshu();
                        // With qiyonglingkou on, shizhong receives label23 first, and the charge
                        // uses label38 rather than label23.
                        if (Form1denglu.main.qiyonglingkou != "0")
                        {
                            shizhong(double.Parse(label23.Text));

                            // A charge is computed only when unit pricing (qiyongdanjia "1") or
                            // kaiqishoufei is on, and only when label38 is not blank.
                            if ((Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0") && label38.Text.Trim().Length > 0)
                            {
                                shoufei(double.Parse(label38.Text));
                            }


                        }
                        else
                        {
                            // Same charge condition without qiyonglingkou, using label23 when it
                            // is not blank.
                            if (Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0")
                            {
                                if (label23.Text.Trim().Length > 0)
                                {
                                    shoufei(double.Parse(label23.Text));
                                }

                            }
                        }


                        

                        // With maozhongshoufei "1" and a positive textBox8, shoufei runs again on
                        // textBox8. Being last, this call is the charge that remains.
                        if (Form1denglu.main.maozhongshoufei == "1" && this.textBox8 .Text.Trim().Length>0 && double.Parse(textBox8.Text.Trim())>0)
                        {
                            shoufei(double.Parse(textBox8.Text.Trim()));
                        }
                    }
                    catch 
                    {}

                    // Both branches convert label38. An empty or non-numeric label38 throws here,
                    // and the outer catch swallows it.
                    if(Form1denglu.main.qiyonglingkou!="0")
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
        /// Any change to label23 reruns the comparison. With bei6jin "11" the freight calculation
        /// also runs after sunhao, so it sees the updated zhangdun and chalv.
        /// </summary>
        private void label23_TextChanged(object sender, EventArgs e)
        {
            sunhao();

            if (Form1denglu.main.bei6jin == "11") 
            {
                CalculateVegetableFreight();
            }
        }
        /// <summary>
        /// Editing the textBox6 figure reruns the same comparison against label23.
        /// </summary>
        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            sunhao();
        }
        /// <summary>
        /// A bare "0" is cleared on click, but only while button4 or button5 is enabled, so typing
        /// replaces it rather than appending to it. The IME mode is set to Hangul every time.
        /// </summary>
        private void textBox6_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.textBox6.Text.Trim() == "0")
                {
                    if (this.button5.Enabled == true || this.button4.Enabled == true)
                    {
                        this.textBox6.Text = "";
                    }
                }
                // Set on every click, whether or not the text was cleared.
                this.textBox6.ImeMode = ImeMode.Hangul;

            }
            catch
            { }
        }
        /// <summary>
        /// Same click behaviour as textBox6_MouseClick, for textBox7.
        /// </summary>
        private void textBox7_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.textBox7.Text.Trim() == "0")
                {
                    if (this.button5.Enabled == true || this.button4.Enabled == true)
                    {
                        this.textBox7.Text = "";
                    }
                }
                this.textBox7.ImeMode = ImeMode.Hangul;
            }
            catch
            { }
        }
        /// <summary>
        /// Same click behaviour as textBox6_MouseClick, for textBox1.
        /// </summary>
        private void textBox1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.textBox1.Text.Trim() == "0")
                {
                    if (this.button5.Enabled == true || this.button4.Enabled == true)
                    {
                        this.textBox1.Text = "";
                    }
                }
                this.textBox1.ImeMode = ImeMode.Hangul;
            }
            catch
            { }
        }
        /// <summary>
        /// Filters keystrokes so that textBox8 accepts only digits, the decimal point and
        /// backspace. Pasted text does not go through this handler.
        /// </summary>
        private void textBox8_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == ' ')  //不允许输入空格     
                {
                    e.Handled = true;
                    return;
                }
                // Any key outside '0' to '9' is rejected at first. The next check lets '.' and
                // backspace (character 8) through again.
                e.Handled = !(e.KeyChar >= 48 && e.KeyChar <= 57);
                // More than one decimal point can still be typed. Text that then fails to parse is
                // caught in textBox8_TextChanged.
                if (e.KeyChar == '.' || e.KeyChar == 8) //允许输入小数点和退格键     
                {
                    e.Handled = false;
                }
            }
            catch 
            {}


        }
        /// <summary>
        /// Mirrors textBox8 into label21 and sets which weight labels are visible. When both
        /// textBox8 and textBox1 are positive, it rewrites label23 as their difference and runs the
        /// weight, volume and charge routines. An empty textBox8 leaves everything untouched.
        /// </summary>
        private void textBox8_TextChanged(object sender, EventArgs e)
        {
            if (this.textBox8.Text.Length > 0)
            {
                // label21 always gets the text. It is hidden only when quedingtishiB is "1".
                if (Form1denglu.main.quedingtishiB != "1")
                {
                    label21.Visible = true;
                    label21.Text = this.textBox8.Text;
                }
                else
                {
                    label21.Visible = false;
                    label21.Text = this.textBox8.Text;
                }
                // With bei1cinei 44, visibility follows the form state instead. label21 starts
                // hidden and is shown again by the branches below.
                if (Form1denglu.main.bei1cinei == 44)
                {
                    label21.Visible = false;

                    {
                        // With a serial number present and both buttons disabled, label21,
                        // label22, label23 and label38 are shown. label38 is shown only when
                        // qiyonglingkou is on.
                        if ((serialNumberLabel.Text.Trim().Length > 0) && (button4.Enabled == false) && (button5.Enabled == false))
                        {

                            label21.Visible = true;
                            label22.Visible = true;
                            label23.Visible = true;
                            if (Form1denglu.main.qiyonglingkou != "0")
                            {
                                label38.Visible = true;
                            }
                        }
                        else if ((serialNumberLabel.Text.Trim().Length > 0) && (button4.Enabled == true) && maopi == "pz")
                        {

                            // With button4 enabled and maopi "pz", only label21 stays visible
                            // among these labels.
                            label21.Visible = true;
                            label22.Visible = false;
                            label23.Visible = false;
                            label38.Visible = false;
                        }

                    }

                    // When isSwapped is set, label22 takes the place of a visible label21.
                    if ((isSwapped) && (label21.Visible == true))
                    {
                        label22.Visible = true;
                        label21.Visible = false;
                    }

                }
                // kie stays 0 unless both weights are positive. In that case label23 keeps its old
                // text and the charge uses the old value.
                double kie = 0;
                try 
                {
                    // A non-numeric textBox8 makes double.Parse throw. The empty catch then skips
                    // all recalculation.
                    if (this.textBox8.Text.Length > 0 && double.Parse(this.textBox8.Text) > 0)
                    {
                        // An empty or zero textBox1 leaves label23 alone, but the textBox8-based
                        // charge below can still run.
                        if ((this.textBox1.Text.Length>0)&&(double.Parse(textBox1.Text)>0))
                        {
                            kie = double.Parse(this.textBox8.Text) - double.Parse(this.textBox1.Text);
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                // In kg the difference is written unrounded. In tons it uses
                                // zhongliangweishu decimals, with a trailing ".00" removed. Example with 2
                                // decimals: 50 - 20 gives "30", and 50.5 - 20 gives "30.50".
                                this.label23.Text = (kie).ToString();
                            }
                            else
                            {
                                // With 3 decimals 30 becomes "30.000" and is not trimmed. Only an
                                // exact ".00" ending is removed.
                                string netText = (kie).ToString("f" + Form1denglu.main.zhongliangweishu);
                                this.label23.Text = netText.EndsWith(".00") ? netText.Substring(0, netText.Length - 3) : netText;
                            }

                            // label23 is parsed back from its formatted text, so shizhong and
                            // shoufei get the rounded value, not kie itself.
                            shizhong(double.Parse(label23.Text));

                            // Volume is recomputed only when qiyongfangliang is "1".
                            if (Form1denglu.main.qiyongfangliang == "1")
                            {
                                fangshu();
                            }

                            // The label23-based charge is computed first, so with maozhongshoufei
                            // on, the textBox8-based call below is the one that remains.
                            shoufei(double.Parse(label23.Text));
                            
                        }

                        // Runs whenever textBox8 is positive, even when textBox1 is missing and no
                        // label23 value was computed.
                        if (Form1denglu.main.maozhongshoufei == "1" && this.textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim())>0)
                        {
                            shoufei(double.Parse(textBox8.Text.Trim()));
                        }
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Stores the current local time as text in the shared xitongshijian value and in the
        /// Gongsi table. Failures are ignored.
        /// </summary>
        private void gengxinbaocunshijian()
        {
            try
            {
                // The UPDATE has no WHERE clause, so every row of Gongsi gets the same time.
                string Update = "UPDATE Gongsi set xitongshijian='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";

                // The in-memory copy is set before the database write, so it stays updated even if
                // the write fails.
                Form1denglu.main.xitongshijian = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, Update);
            }
            catch { }
        }

        
        /// <summary>
        /// The picker for the third extra field, comboBox7.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            tanchubei3();

        }
        /// <summary>
        /// Opens the bei4 picker for comboBox8.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            tanchubei4();
        }

        /// <summary>
        /// Opens the bei4 picker only when textBox3 has text. It rebuilds comboBox8 if gaibian
        /// reports a change and puts the returned choice into the box. Focus then moves to button4
        /// or button5 even when the dialog was not opened.
        /// </summary>
        private void tanchubei4()
        {
            try
            {
                // With an empty textBox3 no dialog opens, and only the focus move below runs.
                if (this.textBox3.Text.Trim().Length > 0)
                {

                    string Rrrr = "";
                    bei4 cc444 = new bei4("mmmmmmmm");

                    // The dialog returns the chosen text through Rrrr. An empty result leaves
                    // comboBox8 unchanged.
                    cc444.ShowDialog(this, ref Rrrr);

                    // gaibian is a shared flag. It is changed to "31bei4" so that the list is
                    // rebuilt only once per "bei4" signal.
                    if (Form1denglu.main.gaibian == "bei4")
                    {
                        Form1denglu.main.gaibian = "31bei4";
                        try
                        {

                            // With bei4xiala "1" the list starts with a blank entry of spaces.
                            comboBox8.Items.Clear();
                            if (Form1denglu.main.bei4xiala == "1")
                            {
                                comboBox8.Items.Remove("        ");
                                comboBox8.Items.Add("        ");
                            }

                            // All elements of bei4zu except the last are added, each trimmed.
                            for (int ii = 0; ii < Form1denglu.main.bei4zu.Length - 1; ii++)
                            {

                                this.comboBox8.Items.Add(Form1denglu.main.bei4zu[ii].Trim());
                            }

                        }
                        catch
                        { }
                    }
                    // Only a non-blank result changes comboBox8.
                    if (Rrrr.Trim().Length > 0)
                    {
                        // In list mode the choice is removed and added again, so it appears once,
                        // at the end, and is then selected. Otherwise the text is set directly.
                        if (Form1denglu.main.bei4xiala == "1")
                        {
                            comboBox8.Items.Remove(Rrrr);
                            comboBox8.Items.Add(Rrrr);
                            comboBox8.SelectedIndex = this.comboBox8.Items.IndexOf(Rrrr);
                        }
                        else
                        {
                            this.comboBox8.Text = Rrrr;
                        }
                    }
                }
                // Focus moves to button4 when it is enabled, otherwise to button5.
                if (this.button4.Enabled == true)
                {
                    this.button4.Focus();//if
                }
                else this.button5.Focus();
            }
            catch
            { }
        }
        /// <summary>
        /// Same flow as tanchubei4 for the bei6 picker and comboBox11. It adds no blank leading
        /// entry, and it sets the IME mode and places the caret at the end of the text.
        /// </summary>
        private void tanchubei6()
        {

            try
            {
                if (this.textBox3.Text.Trim().Length > 0)
                {
                    string Rrrr = "";
                    bei6 cc666 = new bei6("mmmmmmmm");

                    cc666.ShowDialog(this, ref Rrrr);

                    // Rebuilds the list from bei6zu, except its last element, when gaibian is
                    // "bei6", then changes the flag so the rebuild is not repeated.
                    if (Form1denglu.main.gaibian == "bei6")
                    {
                        Form1denglu.main.gaibian = "31bei6";
                        try
                        {

                            comboBox11.Items.Clear();

                            for (int ii = 0; ii < Form1denglu.main.bei6zu.Length - 1; ii++)
                            {

                                this.comboBox11.Items.Add(Form1denglu.main.bei6zu[ii].Trim());
                            }

                        }
                        catch
                        { }
                    }
                    if (Rrrr.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei6xiala == "1")
                        {
                            comboBox11.Items.Remove(Rrrr);
                            comboBox11.Items.Add(Rrrr);
                            comboBox11.SelectedIndex = this.comboBox11.Items.IndexOf(Rrrr);
                        }
                        else
                        {
                            this.comboBox11.Text = Rrrr;
                        }
                    }
                    // The caret goes after the chosen text so typing continues from there.
                    this.comboBox11.ImeMode = ImeMode.Hangul;
                    this.comboBox11.SelectionStart = comboBox11.Text.Length;
                }
                if (this.button4.Enabled == true)
                {
                    this.button4.Focus();//if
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
        /// Same flow as tanchubei4 for the bei7 picker and comboBox12, including the blank leading
        /// entry when bei7xiala is "1". It also sets the IME mode and the caret position.
        /// </summary>
        private void tanchubei7()
        {
            try 
            {
                if (this.textBox3.Text.Trim().Length > 0)
                {
                    string Rrrr = "";
                    bei7 cc777 = new bei7("mmmmmmmm");

                    cc777.ShowDialog(this, ref Rrrr);

                    if (Form1denglu.main.gaibian == "bei7")
                    {
                        Form1denglu.main.gaibian = "31bei7";
                        try
                        {

                            comboBox12.Items.Clear();
                            if (Form1denglu.main.bei7xiala == "1")
                            {
                                comboBox12.Items.Remove("        ");
                                comboBox12.Items.Add("        ");
                            }

                            for (int ii = 0; ii < Form1denglu.main.bei7zu.Length - 1; ii++)
                            {

                                this.comboBox12.Items.Add(Form1denglu.main.bei7zu[ii].Trim());
                            }

                        }
                        catch
                        { }
                    }
                    if (Rrrr.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei7xiala == "1")
                        {
                            comboBox12.Items.Remove(Rrrr);
                            comboBox12.Items.Add(Rrrr);
                            comboBox12.SelectedIndex = this.comboBox12.Items.IndexOf(Rrrr);
                        }
                        else
                        {
                            this.comboBox12.Text = Rrrr;
                        }
                    }
                    this.comboBox12.ImeMode = ImeMode.Hangul;
                    this.comboBox12.SelectionStart = comboBox12.Text.Length;
                }
                if (this.button4.Enabled == true)
                {
                    this.button4.Focus();//if
                }
                else
                {
                    this.button5.Focus();
                }
            }
            catch
            { }

           
        }
        /// <summary>
        /// Opens one of two bei5 dialogs and applies the returned name to comboBox9. With a
        /// two-character bei5jin it also reads thresholds and special prices from the result and
        /// sets the unit price in textBox4 from them. Focus then moves to button4 or button5.
        /// </summary>
        private void tanchubei5()
        {
            try 
            {
                if (this.textBox3.Text.Trim().Length > 0)
                {
                    // The dialog fills up to 15 slots. Slot 0 is the name, 1 and 2 are normal
                    // prices, 3 and 4 go to fengding and fengding2, and 5 to 8 are two threshold
                    // and special price pairs.
                    string[] Rrrr = new string[15];

                    // A one-character bei5jin opens bei5. Any other length opens
                    // bei555.
                    if (Form1denglu.main.bei5jin.Length == 1)
                    {
                        bei5 cc555 = new bei5("mmmmmmmm");
                        cc555.ShowDialog(this, ref Rrrr);
                    }
                    else
                    {
                        bei555 ccs555 = new bei555("mmmmmmmm");
                        ccs555.ShowDialog(this, ref Rrrr);
                    }

                    // Rebuilds comboBox9 from bei5zu, except its last element, when gaibian is
                    // "bei5". The blank leading entry is added when bei5xiala is "1".
                    if (Form1denglu.main.gaibian == "bei5")
                    {
                        Form1denglu.main.gaibian = "31bei5";
                        try
                        {

                            comboBox9.Items.Clear();
                            if (Form1denglu.main.bei5xiala == "1")
                            {
                                comboBox9.Items.Remove("        ");
                                comboBox9.Items.Add("        ");
                            }

                            for (int ii = 0; ii < Form1denglu.main.bei5zu.Length - 1; ii++)
                            {

                                this.comboBox9.Items.Add(Form1denglu.main.bei5zu[ii].Trim());
                            }

                        }
                        catch
                        { }
                    }
                    // Only a non-blank slot 0 changes comboBox9. In list mode the entry is moved
                    // to the end of the list and selected.
                    if (Rrrr[0].Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei5xiala == "1")
                        {
                            comboBox9.Items.Remove(Rrrr[0]);
                            comboBox9.Items.Add(Rrrr[0]);
                            comboBox9.SelectedIndex = this.comboBox9.Items.IndexOf(Rrrr[0]);
                        }
                        else
                        {
                            this.comboBox9.Text = Rrrr[0];
                        }
                    }

                    try
                    {
                        // The price rules apply only when bei5jin has exactly two characters. A
                        // conversion failure in slots 5 to 8 skips this whole block.
                        if (Form1denglu.main.bei5jin.Length == 2)
                        {
                            // These four values are kept in fields, so other code can read them
                            // after the dialog closes.
                            maijinpizhong = Convert.ToDouble(Rrrr[5]);
                            teshudanjia1 = Convert.ToDouble(Rrrr[6]);
                            maichupizhong = Convert.ToDouble(Rrrr[7]);
                            teshudanjia2 = Convert.ToDouble(Rrrr[8]);

                            // A comboBox4 text containing "买" is tested first, so text holding
                            // both "买" and "卖" takes this branch. Example: maijinpizhong 10 and
                            // textBox1 "8" give textBox4 = teshudanjia1. A textBox1 of 12 gives
                            // slot 1.
                            if (this.comboBox4.Text.Contains("买") == true)
                            {
                                try
                                {
                                    // An empty textBox1 uses the normal price in slot 1 instead of
                                    // the special price.
                                    if (this.textBox1.Text.Trim().Length > 0 && Convert.ToDouble(this.textBox1.Text) <= maijinpizhong)
                                    {
                                        this.textBox4.Text = teshudanjia1.ToString();
                                    }
                                    else
                                    {
                                        this.textBox4.Text = Rrrr[1];
                                    }
                                }
                                catch
                                {
                                    this.textBox4.Text = Rrrr[1];
                                }
                            }
                            else if (this.comboBox4.Text.Contains("卖") == true)
                            {
                                try
                                {
                                    // An empty or non-numeric textBox1 throws here. The catch then
                                    // falls back to the normal price in slot 2.
                                    if (Convert.ToDouble(this.textBox1.Text) <= maichupizhong)
                                    {
                                        this.textBox4.Text = teshudanjia2.ToString();
                                    }
                                    else
                                    {
                                        this.textBox4.Text = Rrrr[2];
                                    }
                                }
                                catch
                                {
                                    this.textBox4.Text = Rrrr[2];
                                }
                            }
                            else
                            {
                                // With neither marker in comboBox4, the unit price is set to "0".
                                this.textBox4.Text = "0";
                            }



                            // fengding and fengding2 are taken from slots 3 and 4 only when
                            // fajianbaocun is "11".
                            if (Form1denglu.main.fajianbaocun == "11") 
                            {
                                fengding = Convert.ToDouble(Rrrr[3]);
                                fengding2 = Convert.ToDouble(Rrrr[4]);
                            }
                        }

                    }
                    catch 
                    { }

                    // Runs whenever textBox3 has text, whether or not a choice was made.
                    this.comboBox9.ImeMode = ImeMode.Hangul;
                    this.comboBox9.SelectionStart = comboBox9.Text.Length;
                }
                if (this.button4.Enabled == true)
                {
                    this.button4.Focus();//if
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
        private void button18_Click(object sender, EventArgs e)
        {
            tanchubei5();
            
        }
        
        private void shezhidaxiao()
        {
        }

        /// <summary>
        /// Sets the visibility of each optional field group from the settings on Form1denglu.main.
        /// Later checks override earlier ones: the kou1jin and kou2jin test hides shared deduction
        /// controls, and wuquanbuxian hides the price controls whatever danjiajin and
        /// qiyongkouhuokuan say. It ends by calling shezhidaxiao and teshushezhixianshi.
        /// </summary>
        private void qiyongjinchuhuo()
        {
            
            // textBox24 shows chehaoname when chehaojin is "1" and danweinamejin otherwise.
            if (Form1denglu.main.chehaojin == "1")
            {
                this.textBox24.Text = Form1denglu.main.chehaoname;
            }
            else
            {
                this.textBox24.Text = Form1denglu.main.danweinamejin;
            }
            // There is no else branch here, so these controls are only ever shown and never
            // hidden.
            if (Form1denglu.main.pinmingjin == "1")
            {
                this.textBox17.Visible = true;
                this.comboBox2.Visible = true;
                this.button10.Visible = true;
            }
            if (Form1denglu.main.danweijin == "1")
            {
                this.textBox18.Visible = true;
                this.comboBox3.Visible = true;
                this.button11.Visible = true;
            }
            else
            {
                this.textBox18.Visible = false;
                this.comboBox3.Visible = false;
                this.button11.Visible = false;
            }
            if (Form1denglu.main.guigejin == "1")
            {
                this.textBox19.Visible = true;
                this.comboBox4.Visible = true;               
                this.button12.Visible = true;

            }
            else
            {
                this.textBox19.Visible = false;
                this.comboBox4.Visible = false;
                this.button12.Visible = false;
            }
            if (Form1denglu.main.bei1jin == "1")
            {
                this.textBox20.Visible = true;
                this.comboBox5.Visible = true;
                this.button13.Visible = true;
            }
            else
            {
                this.textBox20.Visible = false;
                this.comboBox5.Visible = false;
                this.button13.Visible = false;
            }
            if (Form1denglu.main.qiyongbei2 == "1")
            {
                this.textBox21.Visible = true;
                this.comboBox6.Visible = true;
                this.button14.Visible = true;
            }
            else
            {
                this.textBox21.Visible = false;
                this.comboBox6.Visible = false;
                this.button14.Visible = false;
            }
            if (Form1denglu.main.qiyongbei3 == "1")
            {
                this.textBox31.Visible = true;
                this.comboBox7.Visible = true;
                this.button16.Visible = true;
            }
            else
            {
                this.textBox31.Visible = false;
                this.comboBox7.Visible = false;
                this.button16.Visible = false;
            }
            if (Form1denglu.main.qiyongbei4 == "1")
            {
                this.textBox32.Visible = true;
                this.comboBox8.Visible = true;
                this.button17.Visible = true;
            }
            else
            {
                this.textBox32.Visible = false;
                this.comboBox8.Visible = false;
                this.button17.Visible = false;
            }
            if (Form1denglu.main.qiyongbei5 == "1")
            {
                this.textBox33.Visible = true;
                this.comboBox9.Visible = true;
                // With a two-character bei5jin, button18 is hidden for every user except one whose
                // name is "管理员". Other users cannot then open the bei5 picker from it.
                if (Form1denglu.main.bei5jin.Length == 2 && Form1denglu.main.name != "管理员")
                {
                    this.button18.Visible = false;
                }
                else
                {
                    this.button18.Visible = true;
                }
                
            }
            else
            {
                this.textBox33.Visible = false;
                this.comboBox9.Visible = false;
                this.button18.Visible = false;
            }
            if (Form1denglu.main.qiyongbei6 == "1")
            {
                this.textBox34.Visible = true;
                this.comboBox11.Visible = true;
                this.button19.Visible = true;
            }
            else
            {
                this.textBox34.Visible = false;
                this.comboBox11.Visible = false;
                this.button19.Visible = false;
            }
            if (Form1denglu.main.qiyongbei7 == "1")
            {
                this.textBox35.Visible = true;
                this.comboBox12.Visible = true;
                this.button20.Visible = true;
            }
            else
            {
                this.textBox35.Visible = false;
                this.comboBox12.Visible = false;
                this.button20.Visible = false;
            }

            // Turning on kou1jin also shows textBox22, label38 and label30. These may be hidden
            // again by later checks.
            if (Form1denglu.main.kou1jin == "1")
            {
                this.textBox30.Visible = true;
                this.textBox5.Visible = true;
                this.label34.Visible = true;
                // With "相乘", comboBox1 replaces textBox30 for entering the deduction.
                if (Form1denglu.main.gongshikouzhong == "相乘")
                {
                    this.textBox30.Visible = false;
                    this.comboBox1.Visible = true;
                }
                else
                {
                    this.textBox30.Visible = true;
                    this.comboBox1.Visible = false;
                }

                this.textBox22.Visible = true;
                this.label38.Visible = true;
                this.label30.Visible = true;
            }
            else
            {
                this.textBox30.Visible = false;
                this.textBox5.Visible = false;
                this.label34.Visible = false;
                this.comboBox1.Visible = false;
            }
            // When wulianxiao is "重量", label49 shows the weight unit from kgdun.
            if (Form1denglu.main.kou2jin == "1")
            {
                // Otherwise label49 keeps whatever text it already had.
                if (Form1denglu.main.wulianxiao == "重量")
                {
                    label49.Text = Form1denglu.main.kgdun;
                }
                this.textBox27.Visible = true;
                this.textBox2.Visible = true;
                this.label49.Visible = true;
                this.textBox16.Visible = true;
                this.label38.Visible = true;
                this.label30.Visible = true;

            }
            else
            {
                this.textBox27.Visible = false;
                this.textBox2.Visible = false;
                this.label49.Visible = false;
            }
            if (Form1denglu.main.danjiajin == "1")
            {
                this.textBox22.Visible = true;
                this.textBox4.Visible = true;
                this.label35.Visible = true;
                this.textBox23.Visible = true;
                this.textBox9.Visible = true;
                this.label43.Visible = true;
            }
            else
            {
                this.textBox22.Visible = false;
                this.textBox4.Visible = false;
                this.label35.Visible = false;
                this.textBox23.Visible = false;
                this.textBox9.Visible = false;
                this.label43.Visible = false;
            }
            if (Form1denglu.main.qiyongkouhuokuan != "0")
            {
                this.textBox42.Visible = true;
                this.textBox43.Visible = true;
                this.label7.Visible = true;
                this.textBox50.Visible = true;
                this.textBox51.Visible = true;
                this.label10.Visible = true;
            }
            else
            {
                this.textBox42.Visible = false;
                this.textBox43.Visible = false;
                this.label7.Visible = false;
                this.textBox50.Visible = false;
                this.textBox51.Visible = false;
                this.label10.Visible = false;
            }
            if (Form1denglu.main.yunfeijin == "1")
            {
                this.textBox36.Visible = true;
                this.textBox37.Visible = true;
                this.label1.Visible = true;
                this.textBox38.Visible = true;
                this.textBox39.Visible = true;
                this.label5.Visible = true;

            }
            else
            {
                this.textBox36.Visible = false;
                this.textBox37.Visible = false;
                this.label1.Visible = false;
                this.textBox38.Visible = false;
                this.textBox39.Visible = false;
                this.label5.Visible = false;
            }
            if (Form1denglu.main.kouyunfeijin == "1")
            {
                this.textBox40.Visible = true;
                this.textBox41.Visible = true;
                this.label6.Visible = true;
                this.textBox45.Visible = true;
                this.textBox48.Visible = true;
                this.label24.Visible = true;
            }
            else
            {
                this.textBox40.Visible = false;
                this.textBox41.Visible = false;
                this.label6.Visible = false;
                this.textBox45.Visible = false;
                this.textBox48.Visible = false;
                this.label24.Visible = false;
            }
            // With both kou1jin and kou2jin "0", every deduction control is hidden. If either is
            // on, the shared textBox16, label38 and label30 are shown.
            if (Form1denglu.main.kou2jin == "0" && Form1denglu.main.kou1jin == "0")
            {
                this.textBox16.Visible = false;
                this.label38.Visible = false;
                this.label30.Visible = false;
                this.textBox30.Visible = false;
                this.textBox5.Visible = false;
                this.label34.Visible = false;
                this.comboBox1.Visible = false;
                this.textBox27.Visible = false;
                this.textBox2.Visible = false;
                this.label49.Visible = false;
            }
            else
            {
                this.textBox16.Visible = true;
                this.label38.Visible = true;
                this.label30.Visible = true;
            }
            if (Form1denglu.main.fangxijin == "1")
            {
                this.textBox28.Visible = true;
                this.textBox11.Visible = true;
                this.textBox29.Visible = true;
                this.textBox12.Visible = true;
                this.label48.Visible = true;
            }
            else
            {
                this.textBox28.Visible = false;
                this.textBox11.Visible = false;
                this.textBox29.Visible = false;
                this.textBox12.Visible = false;
                this.label48.Visible = false;
            }

            if (Form1denglu.main.yuanfajin == "1")
            {
                this.textBox25.Visible = true;
                this.textBox6.Visible = true;
                this.label51.Visible = true;
                this.textBox26.Visible = true;
                this.textBox7.Visible = true;
                this.label52.Visible = true;
            }
            else
            {
                this.textBox25.Visible = false;
                this.textBox6.Visible = false;
                this.label51.Visible = false;
                this.textBox26.Visible = false;
                this.textBox7.Visible = false;
                this.label52.Visible = false;
            }

            // With erliannei "11", and only freight and unit price on among these six options,
            // three controls are moved to fixed positions.
            if (Form1denglu.main.erliannei == "11")
            {
                if (Form1denglu.main.qiyongyunfei != "0"
                    && Form1denglu.main.qiyongdanjia != "0"
                    && Form1denglu.main.qiyonglingkou == "0"
                    && Form1denglu.main.qiyongkouhuokuan == "0"
                    && Form1denglu.main.qiyongfangliang == "0"
                    && Form1denglu.main.qiyongyuanfa == "0")
                {
                    textBox44.Location = new System.Drawing.Point(314, 327);
                    textBox46.Location = new System.Drawing.Point(392, 321);
                    label46.Location = new System.Drawing.Point(480, 328);

                }


            }
            // When wuquanbuxian is false, the price controls and the textBox42, textBox43 and
            // label7 group are hidden, whatever was set above.
            if (!Form1denglu.main.wuquanbuxian)
            {
                textBox22.Visible = false;
                textBox4.Visible = false;
                label35.Visible = false;
                textBox23.Visible = false;
                textBox9.Visible = false;
                label43.Visible = false;

                textBox42.Visible = false;
                textBox43.Visible = false;
                label7.Visible = false;
            }

            // These run last, so anything they change takes priority over the visibility set
            // above.
            shezhidaxiao();
            teshushezhixianshi();
        }

        /// <summary>
        /// Opens the bei6 picker for comboBox11.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            tanchubei6();
        }

        /// <summary>
        /// Opens the bei7 picker for comboBox12.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            tanchubei7();
        }

        /// <summary>
        /// Sets the IME mode to Hangul on each click.
        /// </summary>
        private void comboBox11_MouseClick(object sender, MouseEventArgs e)
        {
            this.comboBox11.ImeMode = ImeMode.Hangul;
        }

        private void comboBox12_MouseClick(object sender, MouseEventArgs e)
        {
            this.comboBox12.ImeMode = ImeMode.Hangul;
        }

        /// <summary>
        /// Enter with text looks up bei6.zhujifu and replaces the code with bei6name, with no
        /// setting to switch the lookup off. Enter on an empty box moves focus to button4 or
        /// button5.
        /// </summary>
        private void comboBox11_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (this.comboBox11.Text.Trim().Length > 0)
                {
                    string BBB = "";
                    try
                    {

                        string ssss = "select bei6name from bei6 where zhujifu ='" + this.comboBox11.Text.Trim().Replace("'", "''") + "' ";
                        BBB = Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, ssss));
                        if (BBB.Trim().Length > 0)
                        {
                            this.comboBox11.Text = BBB;
                            this.comboBox11.Focus();
                            this.comboBox11.SelectionStart = comboBox11.Text.Trim().Length;
                        }
                    }
                    catch
                    { }
                }
                else
                {
                    if (this.button4.Enabled == true)
                    {
                        this.button4.Focus();//if
                    }
                    else this.button5.Focus();
                }
            }
        }

    }
}
