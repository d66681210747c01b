using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class WeighingForm : ImeForm
    {
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            string lujing = "";
            Fenggeshezhi xx = new Fenggeshezhi();
            xx.ShowDialog(this, ref lujing);
            // ApplyUiSettings runs after the modal dialog returns, whatever the dialog did.
            ApplyUiSettings();
        }

        private void checkBox2_MouseHover(object sender, EventArgs e)
        {
            // The tooltip follows the caption. If the caption offers next time's tare, the text
            // says this gross becomes next tare; otherwise this tare becomes next gross.
            if (this.checkBox2.Text == "作为下次" + Form1denglu.main.pizhongname)
            {
                this.toolTip3.SetToolTip(this.checkBox2, string.Concat(new string[]
                {
                    "保存",
                    Form1denglu.main.jingzhongname,
                    "的同时　将本次",
                    Form1denglu.main.maozhongname,
                    "做为下次",
                    Form1denglu.main.pizhongname
                }));
                return;
            }
            this.toolTip3.SetToolTip(this.checkBox2, string.Concat(new string[]
            {
                "保存",
                Form1denglu.main.jingzhongname,
                "的同时　将本次",
                Form1denglu.main.pizhongname,
                "做为下次",
                Form1denglu.main.maozhongname
            }));
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox1.Checked)
            {
                // Checking checkBox1 unchecks checkBox2 and checkBox3.
                this.checkBox2.Checked = false;
                this.checkBox3.Checked = false;
                // A plate of one character or less sends focus back to textBox3; otherwise focus
                // goes to button4.
                if (this.textBox3.Text.Length <= 1)
                {
                    this.textBox3.Focus();
                    return;
                }
                this.button4.Focus();
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                Process[] calculators = Process.GetProcessesByName("calc");
                // Launches only when no process named "calc" is running; any failure is ignored.
                if (calculators.Length == 0)
                {
                    WeighingForm.ShellExecute(IntPtr.Zero, new StringBuilder("Open"), new StringBuilder("C:\\WINDOWS\\system32\\calc.exe"), new StringBuilder(""), new StringBuilder(""), 1);
                }
            }
            catch
            {
            }
        }

        private void comboBox2_KeyUp(object sender, KeyEventArgs e)
        {
            this.comboBox2.ImeMode = ImeMode.Hangul;
        }

        private void button15_Click(object sender, EventArgs e)
        {
            try
            {
                Shoudongzhipi yaoqing;
                string lujing;
                try
                {
                    // Card state is cleared before the dialog opens, and a failure here does not
                    // block the manual entry.
                    this.DisposeCard();
                    this.CardNumberLabel.Text = string.Empty;
                    if (this.pictureBox2.Image != null)
                    {
                        this.pictureBox2.Image = null;
                        this.pictureBox2.Visible = false;
                    }
                }
                catch { }
                yaoqing = new Shoudongzhipi("调用");
                lujing = "";
                yaoqing.ShowDialog(this, ref lujing);
                if (Form1denglu.main.qiyongshengfenzimu == "1")
                {
                    // With qiyongshengfenzimu "1", the dialog result is split the same way. An
                    // empty result throws here, which skips shuruchehao.
                    this.chehaoBox.Text = lujing.Substring(0, 1);
                    this.textBox3.Text = lujing.Substring(1);
                }
                else
                {
                    this.textBox3.Text = lujing;
                }
                this.shuruchehao();
            }
            catch { }
            // Runs even if the dialog step failed. qiyongneidao "55", "44" and "33" each select
            // one call on the main form; any other value does nothing.
            try
            {
                if (Form1denglu.main.qiyongneidao == "55")
                {
                    Form1denglu.main.putianlianjie();
                }
                else if (Form1denglu.main.qiyongneidao == "44")
                {
                    Form1denglu.main.xinzhongxinchushi();
                }
                else if (Form1denglu.main.qiyongneidao == "33")
                {
                    Form1denglu.main.lianjie();
                }
            }
            catch
            {
            }
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The filter applies only when qiyongshurupizhong is "1"; otherwise every key reaches
            // textBox1.
            if (Form1denglu.main.qiyongshurupizhong == "1")
            {
                // Space is swallowed explicitly. Apart from digits, '.' and backspace, every other
                // key is rejected.
                if (e.KeyChar == ' ')
                {
                    e.Handled = true;
                    return;
                }
                e.Handled = ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != '\b');
                if (e.KeyChar == '.' || e.KeyChar == '\b')
                {
                    e.Handled = false;
                }
            }
        }

        /// <summary>
        /// Mirrors tare into label22 and sets which of label21, label22, label23 and label38 are
        /// visible. When gross and tare are both positive, it recomputes the net and everything
        /// derived from it.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (this.textBox1.Text.Length > 0)
            {
                this.label22.Text = this.textBox1.Text;
                if (Form1denglu.main.qiyongshurupizhong == "1")
                {
                    this.label22.Visible = false;
                }
                else
                {
                    this.label22.Visible = true;
                }
                // bei1cinei is compared as a number, unlike the string flags elsewhere. Only 44
                // switches to visibility driven by the record state.
                if (Form1denglu.main.bei1cinei == 44)
                {
                    this.label22.Visible = false;
                    // With a serial number and both save buttons disabled, all weights show. With
                    // button4 enabled and maopi "mz", only label22 shows.
                    if (this.SerialNumberLabel.Text.Trim().Length > 0 && !this.button4.Enabled && !this.button5.Enabled)
                    {
                        this.label21.Visible = true;
                        this.label22.Visible = true;
                        this.label23.Visible = true;
                        if (Form1denglu.main.qiyonglingkou != "0")
                        {
                            this.label38.Visible = true;
                        }
                    }
                    else if (this.SerialNumberLabel.Text.Trim().Length > 0 && this.button4.Enabled && this.maopi == "mz")
                    {
                        this.label22.Visible = true;
                        this.label21.Visible = false;
                        this.label23.Visible = false;
                        this.label38.Visible = false;
                    }
                    // When isSwapped is set, label21 is shown in place of label22.
                    if (this.isSwapped && this.label22.Visible)
                    {
                        this.label21.Visible = true;
                        this.label22.Visible = false;
                    }
                }
                try
                {
                    if (this.textBox8.Text.Length > 0 && double.Parse(this.textBox8.Text) > 0.0 && this.textBox1.Text.Length > 0 && double.Parse(this.textBox1.Text) > 0.0)
                    {
                        // net = gross (textBox8) minus tare (textBox1), for example 30.5 - 12.25 =
                        // 18.25. Both must be positive before anything is derived.
                        double jing = double.Parse(this.textBox8.Text) - double.Parse(this.textBox1.Text);
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            this.label23.Text = jing.ToString();
                        }
                        else
                        {
                            // For "kg" the raw double text is used. Otherwise zhongliangweishu
                            // sets the number of decimals and an all-zero fraction of two or more
                            // digits is removed: with 2 digits, 18.00 shows "18" and 18.25 stays "18.25".
                            this.label23.Text = StripZeroFraction(jing.ToString("f" + Form1denglu.main.zhongliangweishu));
                        }
                        // Assigning label23.Text has already fired label23_TextChanged, so sunhao
                        // has run once before this point. shizhong then reads the net back from
                        // the label in its formatted form.
                        this.shizhong(double.Parse(this.label23.Text));
                        try
                        {
                            // Wrapped on its own so that a failing fee check does not stop fangshu
                            // and sunhao.
                            this.shoufeipanduan();
                        }
                        catch { }
                        if (Form1denglu.main.qiyongfangliang == "1")
                        {
                            this.fangshu();
                        }
                        this.sunhao();
                    }
                }
                catch
                {
                }
            }
        }

        private static string StripZeroFraction(string s)
        {
            int dot = s.IndexOf('.');
            if (dot >= 0 && s.Length - dot - 1 >= 2 && s.Substring(dot + 1).Trim('0').Length == 0)
            {
                return s.Substring(0, dot);
            }
            return s;
        }

        private void textBox2_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Unlike the other weight boxes, textBox2 clears "0" without checking the save
                // buttons.
                if (this.textBox2.Text.Trim() == "0")
                {
                    this.textBox2.Text = "";
                }
            }
            catch { }
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                float d;
                // Text that does not parse is cleared, and so is text longer than one character
                // that starts with '.', so ".5" is cleared even though it parses. Clearing raises
                // TextChanged again with empty text, which sets the same empty value and stops.
                if (!float.TryParse(this.textBox2.Text, out d) || (this.textBox2.Text.Trim().Length > 1 && this.textBox2.Text.Trim()[0] == '.'))
                {
                    this.textBox2.Text = "";
                }
            }
            catch { }
        }

        private void textBox2_KeyUp(object sender, KeyEventArgs e)
        {
            // Acts only once a positive net exists. An empty textBox5 becomes "0" before queding
            // runs, and queding is skipped once tihuanguo is set. Focus then returns to textBox2
            // with the caret at the end.
            if (this.label23.Text.Trim().Length > 0 && double.Parse(this.label23.Text.Trim()) > 0.0)
            {
                if (this.textBox5.Text.Trim().Length == 0)
                {
                    this.textBox5.Text = "0";
                }
                if (!this.tihuanguo)
                {
                    this.queding();
                }
                this.textBox2.Focus();
                this.textBox2.ImeMode = ImeMode.Hangul;
                this.textBox2.SelectionStart = this.textBox2.Text.Length;
            }
        }

        private void comboBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.pinmingtanchu == "1")
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (this.comboBox2.Text.Trim().Length > 0)
                    {
                        try
                        {
                            string name = "";
                            // The typed text is a shorthand matched against zhujifu, and single
                            // quotes are doubled so the value stays one SQL string literal. If the
                            // lookup throws, the typed text stays and focus still moves to
                            // comboBox3.
                            string str2 = "select pinmingname from pinming where zhujifu ='" + this.comboBox2.Text.Trim().Replace("'", "''") + "' ";
                            name = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, str2).ToString();
                            this.comboBox2.Text = name;
                        }
                        catch { }
                        this.comboBox3.Focus();
                    }
                    else if (e.KeyCode == Keys.Enter)
                    {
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
            }
            else if (e.KeyCode == Keys.Enter)
            {
                if (this.button4.Enabled)
                {
                    this.button4.Focus();
                }
                else
                {
                    this.button5.Focus();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                // Down arrow follows the configured field order. The *cixu values are positions,
                // and focus goes to the field whose position comes right after comboBox2's.
                // Position "4" moves through whichever optional fields are switched on and ends at
                // button4; any other position leaves focus where it is.
                if (Form1denglu.main.pinmingcixu == "1")
                {
                    if (Form1denglu.main.danweicixu == "2")
                    {
                        this.comboBox3.Focus();
                        this.comboBox3.SelectionStart = this.comboBox3.Text.Trim().Length;
                    }
                    else if (Form1denglu.main.guigecixu == "2")
                    {
                        this.comboBox4.Focus();
                        this.comboBox4.SelectionStart = this.comboBox4.Text.Trim().Length;
                    }
                    else if (Form1denglu.main.bei1cixu == "2")
                    {
                        this.comboBox5.Focus();
                        this.comboBox5.SelectionStart = this.comboBox5.Text.Trim().Length;
                    }
                }
                else if (Form1denglu.main.pinmingcixu == "2")
                {
                    if (Form1denglu.main.danweicixu == "3")
                    {
                        this.comboBox3.Focus();
                        this.comboBox3.SelectionStart = this.comboBox3.Text.Trim().Length;
                    }
                    else if (Form1denglu.main.guigecixu == "3")
                    {
                        this.comboBox4.Focus();
                        this.comboBox4.SelectionStart = this.comboBox4.Text.Trim().Length;
                    }
                    else if (Form1denglu.main.bei1cixu == "3")
                    {
                        this.comboBox5.Focus();
                        this.comboBox5.SelectionStart = this.comboBox5.Text.Trim().Length;
                    }
                }
                else if (Form1denglu.main.pinmingcixu == "4")
                {
                    if (Form1denglu.main.qiyongbei2 == "1")
                    {
                        this.comboBox6.Focus();
                        this.comboBox6.SelectionStart = this.comboBox6.Text.Trim().Length;
                    }
                    else if (Form1denglu.main.qiyongyuanfa != "0")
                    {
                        this.textBox6.Focus();
                        this.textBox6.SelectionStart = this.textBox6.Text.Trim().Length;
                    }
                    else if (Form1denglu.main.qiyongfangliang != "0")
                    {
                        this.textBox12.Focus();
                        this.textBox12.SelectionStart = this.textBox12.Text.Trim().Length;
                    }
                    else if (Form1denglu.main.qiyonglingkou != "0")
                    {
                        this.textBox5.Focus();
                        this.textBox5.SelectionStart = this.textBox5.Text.Trim().Length;
                    }
                    else if (Form1denglu.main.qiyongdanjia == "1")
                    {
                        this.textBox4.Focus();
                        this.textBox4.SelectionStart = this.textBox4.Text.Trim().Length;
                    }
                    else
                    {
                        this.button4.Focus();
                    }
                }
            }
        }

        private void comboBox3_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.danweitanchu == "1")
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (this.comboBox3.Text.Trim().Length > 0)
                    {
                        try
                        {
                            string name = "";
                            // Column order: 0 name, 1 liushui, 2 guige, 3 bei1, 4 bei2, then six
                            // pin/dan pairs at 5/6 through 15/16. The index reads below depend on
                            // this order.
                            string str2 = "select danweiname,liushui,guige,bei1,bei2,pin1,dan1,pin2,dan2,pin3,dan3,pin4,dan4,pin5,dan5,pin6,dan6 from danwei where zhujifu ='" + this.comboBox3.Text.Trim().Replace("'", "''") + "' ";
                            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str2);
                            // Every matching row is applied in turn, so with duplicate shorthands
                            // the last row's values remain.
                            foreach (DataRow row in dt.Rows)
                            {
                                name = row[0].ToString();
                                this.comboBox3.Text = name;
                                if (Form1denglu.main.qiyongyucunkuan == "1")
                                {
                                    this.StockSerial = row[1].ToString();
                                    // The price fields are hidden only when StockSerial is longer
                                    // than two characters, erhao is "44" and the user is not
                                    // "管理员". Every other case shows them again.
                                    if (this.StockSerial.Length > 2 && Form1denglu.main.erhao == "44" && Form1denglu.main.name != "管理员")
                                    {
                                        this.textBox24.Visible = false;
                                        this.textBox4.Visible = false;
                                        this.label35.Visible = false;
                                        this.textBox25.Visible = false;
                                        this.textBox9.Visible = false;
                                        this.label43.Visible = false;
                                    }
                                    else
                                    {
                                        this.textBox24.Visible = true;
                                        this.textBox4.Visible = true;
                                        this.label35.Visible = true;
                                        this.textBox25.Visible = true;
                                        this.textBox9.Visible = true;
                                        this.label43.Visible = true;
                                    }
                                }
                                if (Form1denglu.main.guanlianguige == "1")
                                {
                                    // Underscores are stripped from the linked values before they
                                    // are shown.
                                    this.comboBox4.Text = row[2].ToString().Replace("_", "");
                                }
                                if (Form1denglu.main.guanlianbei1 == "1")
                                {
                                    this.comboBox5.Text = row[3].ToString().Replace("_", "");
                                }
                                if (Form1denglu.main.guanlianbei2 == "1")
                                {
                                    this.comboBox6.Text = row[4].ToString().Replace("_", "");
                                }
                                // A customer price applies only when kehuliandanjia is "1",
                                // chexingjine is exactly 0 and a product is entered. The first pin
                                // column equal to the product supplies textBox4. With no match the
                                // caption reverts, but textBox4 keeps its previous price.
                                if (Form1denglu.main.kehuliandanjia == "1" && this.chexingjine == 0.0 && this.comboBox2.Text.Length > 0)
                                {
                                    if (this.comboBox2.Text == row[5].ToString())
                                    {
                                        this.textBox24.Text = "订价";
                                        this.textBox24.ForeColor = Color.DarkRed;
                                        this.textBox4.Text = row[6].ToString();
                                    }
                                    else if (this.comboBox2.Text == row[7].ToString())
                                    {
                                        this.textBox24.Text = "订价";
                                        this.textBox24.ForeColor = Color.DarkRed;
                                        this.textBox4.Text = row[8].ToString();
                                    }
                                    else if (this.comboBox2.Text == row[9].ToString())
                                    {
                                        this.textBox24.Text = "订价";
                                        this.textBox24.ForeColor = Color.DarkRed;
                                        this.textBox4.Text = row[10].ToString();
                                    }
                                    else if (this.comboBox2.Text == row[11].ToString())
                                    {
                                        this.textBox24.Text = "订价";
                                        this.textBox24.ForeColor = Color.DarkRed;
                                        this.textBox4.Text = row[12].ToString();
                                    }
                                    else if (this.comboBox2.Text == row[13].ToString())
                                    {
                                        this.textBox24.Text = "订价";
                                        this.textBox24.ForeColor = Color.DarkRed;
                                        this.textBox4.Text = row[14].ToString();
                                    }
                                    else if (this.comboBox2.Text == row[15].ToString())
                                    {
                                        this.textBox24.Text = "订价";
                                        this.textBox24.ForeColor = Color.DarkRed;
                                        this.textBox4.Text = row[16].ToString();
                                    }
                                    else
                                    {
                                        this.textBox24.Text = Form1denglu.main.danjianame;
                                        this.textBox24.ForeColor = Color.Black;
                                    }
                                }
                            }
                            // Focus moves on only after a lookup that did not throw.
                            this.comboBox4.Focus();
                        }
                        catch
                        {
                        }
                    }
                    else if (e.KeyCode == Keys.Enter)
                    {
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
            }
            else if (e.KeyCode == Keys.Enter)
            {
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

        private void comboBox4_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.guigetanchu == "1")
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (this.comboBox4.Text.Trim().Length > 0)
                    {
                        try
                        {
                            string name = "";
                            string str2 = "select name from guige where zhujifu ='" + this.comboBox4.Text.Trim().Replace("'", "''") + "' ";
                            name = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, str2).ToString();
                            this.comboBox4.Text = name;
                            // The caret is placed, then focus leaves for comboBox5, so the caret
                            // position matters only when the user comes back.
                            this.comboBox4.Focus();
                            this.comboBox4.SelectionStart = this.comboBox4.Text.Trim().Length;
                            this.comboBox5.Focus();
                        }
                        catch
                        {
                        }
                    }
                    else if (e.KeyCode == Keys.Enter)
                    {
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
            }
            else if (e.KeyCode == Keys.Enter)
            {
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

        private void comboBox5_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.bei1tanchu == "1")
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (this.comboBox5.Text.Trim().Length > 0)
                    {
                        try
                        {
                            string name = "";
                            string str2 = "select name from bei1 where zhujifu ='" + this.comboBox5.Text.Trim().Replace("'", "''") + "' ";
                            name = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, str2).ToString();
                            this.comboBox5.Text = name;
                            this.comboBox5.Focus();
                            this.comboBox5.SelectionStart = this.comboBox5.Text.Trim().Length;
                            this.comboBox6.Focus();
                        }
                        catch
                        {
                        }
                    }
                    else if (e.KeyCode == Keys.Enter)
                    {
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
            }
            else if (e.KeyCode == Keys.Enter)
            {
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

        private void comboBox6_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.bei2tanchu == "1")
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (this.comboBox6.Text.Trim().Length > 0)
                    {
                        try
                        {
                            string name = "";
                            string str2 = "select bei2name from bei2 where zhujifu ='" + this.comboBox6.Text.Trim().Replace("'", "''") + "' ";
                            name = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, str2).ToString();
                            this.comboBox6.Text = name;
                            this.comboBox6.Focus();
                            this.comboBox6.SelectionStart = this.comboBox6.Text.Trim().Length;
                            this.comboBox7.Focus();
                        }
                        catch
                        {
                        }
                        // After Enter, text longer than four characters skips comboBox7 and goes
                        // straight to the save button. This check runs even when the lookup
                        // failed.
                        if (this.comboBox6.Text.Trim().Length > 4)
                        {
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
                    else if (e.KeyCode == Keys.Enter)
                    {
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
            }
            else if (e.KeyCode == Keys.Enter)
            {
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

        /// <summary>
        /// Compares net (label23) with the figure in textBox6. It writes the difference to textBox7
        /// and sets zhangdun, the textBox30 caption and the colours. It runs whenever label23 or
        /// textBox6 changes, and a parse error leaves every field as it was.
        /// </summary>
        private void sunhao()
        {
            try
            {
                if (this.label23.Text.Trim().Length > 0 && double.Parse(this.label23.Text.Trim()) > 0.0)
                {
                    double yuan = 0.0;
                    // textBox6 is converted before its length is checked. Text that cannot be
                    // converted leaves the method through the catch with nothing changed.
                    yuan = Convert.ToDouble(this.textBox6.Text.Trim());
                    // sun is net minus the textBox6 figure, and chalv is sun divided by that
                    // figure, so a shortfall gives negative values. Example: net 19.6 against 20
                    // gives sun -0.4 and chalv -0.02; net 20.5 gives 0.5 and 0.025.
                    double sun = Convert.ToDouble(this.label23.Text.Trim()) - yuan;
                    if (this.textBox6.TextLength > 0 && yuan > 0.0)
                    {
                        // Only a strictly smaller net counts as a loss. Equal weights take the
                        // gain branch, showing "涨吨" with zhangdun true.
                        if (Convert.ToDouble(this.label23.Text.Trim()) < yuan)
                        {
                            try
                            {
                                this.chalv = sun / yuan;
                            }
                            catch { }
                            if (Form1denglu.main.kgdun == "吨")
                            {
                                // In tonnes two decimals are kept and an exact ".00" is dropped,
                                // so -0.40 stays "-0.40" but 2.00 shows "2". Otherwise the
                                // difference is rounded to whole units.
                                this.textBox7.Text = sun.ToString("f2").Replace(".00", "");
                            }
                            else
                            {
                                this.textBox7.Text = sun.ToString("f0");
                            }
                            this.zhangdun = false;
                            this.textBox30.Text = Form1denglu.main.sunhaoname;
                            this.textBox6.ForeColor = Color.Red;
                            this.textBox7.ForeColor = Color.Red;
                        }
                        else
                        {
                            try
                            {
                                this.chalv = sun / yuan;
                            }
                            catch { }
                            if (Form1denglu.main.kgdun == "吨")
                            {
                                this.textBox7.Text = sun.ToString("f2").Replace(".00", "");
                            }
                            else
                            {
                                this.textBox7.Text = sun.ToString("f0");
                            }
                            this.textBox30.Text = "涨吨";
                            this.zhangdun = true;
                            Color yanse = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                            this.textBox7.ForeColor = yanse;
                            this.textBox6.ForeColor = yanse;
                        }
                    }
                    else
                    {
                        this.textBox30.Text = Form1denglu.main.sunhaoname;
                        this.zhangdun = false;
                        this.textBox7.Text = "0";
                        Color yanse2 = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                        this.textBox7.ForeColor = yanse2;
                        this.textBox6.ForeColor = yanse2;
                    }
                }
                else
                {
                    this.textBox30.Text = Form1denglu.main.sunhaoname;
                    this.zhangdun = false;
                    Color yanse3 = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                    this.textBox7.ForeColor = yanse3;
                    this.textBox6.ForeColor = yanse3;
                    this.textBox7.Text = "0";
                }
            }
            catch
            {
            }
        }

        private void zhixing()
        {
            try
            {
                if (this.label23.Text.Trim().Length > 0 && double.Parse(this.label23.Text.Trim()) > 0.0)
                {
                    if (this.textBox6.TextLength > 0 && double.Parse(this.textBox6.Text.Trim()) > 0.0)
                    {
                        // sun is net minus the textBox6 figure. Only a positive excess is trimmed;
                        // zero or a shortfall is only displayed.
                        double sun = double.Parse(this.label23.Text.Trim()) - double.Parse(this.textBox6.Text.Trim());
                        if (sun > 0.0)
                        {
                            double go = double.Parse(this.textBox8.Text.Trim()) - sun;
                            // Caps the net at the textBox6 figure. label23 is set first, then
                            // gross in textBox8 is lowered by the excess, so gross minus tare
                            // still equals the capped net. Example: gross 32, net 20.5 and
                            // textBox6 20 give an excess of 0.5, gross 31.5 and net 20.
                            this.label23.Text = this.textBox6.Text;
                            if (Form1denglu.main.kgdun == "吨")
                            {
                                this.textBox8.Text = go.ToString("f2").Replace(".00", "");
                            }
                            else
                            {
                                this.textBox8.Text = go.ToString("f0");
                            }
                            // The label23 and textBox8 assignments above fire their TextChanged
                            // handlers, which rerun sunhao and the net calculation. These lines
                            // run after them, so they set the final textBox7 text, the colours and
                            // zhangdun.
                            this.textBox7.Text = "0";
                            this.textBox6.ForeColor = Color.Red;
                            this.textBox7.ForeColor = Color.Red;
                            this.zhangdun = false;
                        }
                        else
                        {
                            Color yanse = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                            this.textBox7.ForeColor = yanse;
                            this.textBox6.ForeColor = yanse;
                            if (Form1denglu.main.kgdun == "吨")
                            {
                                this.textBox7.Text = sun.ToString("f2").Replace(".00", "");
                            }
                            else
                            {
                                this.textBox7.Text = sun.ToString("f0");
                            }
                        }
                    }
                    else
                    {
                        Color yanse2 = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                        this.textBox7.ForeColor = yanse2;
                        this.textBox6.ForeColor = yanse2;
                    }
                    this.fangshu();
                    if (Form1denglu.main.qiyonglingkou == "1")
                    {
                        // With qiyonglingkou "1", shizhong runs first and the fee is taken from
                        // label38 instead of the net. The fee is skipped while label38 is empty.
                        this.shizhong(double.Parse(this.label23.Text));
                        if ((Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0") && this.label38.Text.Trim().Length > 0)
                        {
                            this.shoufei(double.Parse(this.label38.Text));
                        }
                    }
                    else if (Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0")
                    {
                        if (this.label23.Text.Trim().Length > 0)
                        {
                            this.shoufei(double.Parse(this.label23.Text));
                        }
                    }
                    // With maozhongshoufei "1", shoufei also runs on gross, and this call comes
                    // after the net-based one.
                    if (Form1denglu.main.maozhongshoufei == "1" && this.textBox8.Text.Trim().Length > 0 && double.Parse(this.textBox8.Text.Trim()) > 0.0)
                    {
                        this.shoufei(double.Parse(this.textBox8.Text.Trim()));
                    }
                    // label25 gets Daxie.daxie of the same weight chosen at the qiyonglingkou test
                    // above: label38 or the net.
                    if (Form1denglu.main.qiyonglingkou == "1")
                    {
                        this.label25.Text = Daxie.daxie(double.Parse(this.label38.Text.Trim()));
                    }
                    else
                    {
                        this.label25.Text = Daxie.daxie(double.Parse(this.label23.Text.Trim()));
                    }
                }
                else
                {
                    Color yanse3 = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                    this.textBox7.ForeColor = yanse3;
                    this.textBox6.ForeColor = yanse3;
                    this.textBox7.Text = "0";
                }
            }
            catch
            {
            }
        }

        private void label23_TextChanged(object sender, EventArgs e)
        {
            this.sunhao();
        }

        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            this.sunhao();
        }

        private void textBox6_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A "0" is cleared on click so typing replaces it, but only while a save button is
                // enabled.
                if (this.textBox6.Text.Trim() == "0" && (this.button5.Enabled || this.button4.Enabled))
                {
                    this.textBox6.Text = "";
                }
                this.textBox6.ImeMode = ImeMode.Hangul;
            }
            catch
            {
            }
        }

        private void textBox7_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.textBox7.Text.Trim() == "0" && (this.button5.Enabled || this.button4.Enabled))
                {
                    this.textBox7.Text = "";
                }
                this.textBox7.ImeMode = ImeMode.Hangul;
            }
            catch
            {
            }
        }

        private void textBox1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.textBox1.Text.Trim() == "0" && (this.button5.Enabled || this.button4.Enabled))
                {
                    this.textBox1.Text = "";
                }
                this.textBox1.ImeMode = ImeMode.Hangul;
            }
            catch
            {
            }
        }

        private void textBox8_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == ' ')
                {
                    e.Handled = true;
                }
                else
                {
                    // The same filter as textBox1, but always active.
                    e.Handled = (e.KeyChar < '0' || e.KeyChar > '9');
                    if (e.KeyChar == '.' || e.KeyChar == '\b')
                    {
                        e.Handled = false;
                    }
                }
            }
            catch
            {
            }
        }

        private void textBox8_TextChanged(object sender, EventArgs e)
        {
            if (this.textBox8.Text.Length > 0)
            {
                try
                {
                    // label21 is refreshed only for a positive gross. Zero or unparsable text
                    // leaves it showing the last value.
                    if (double.Parse(this.textBox8.Text) > 0.0)
                    {
                        this.label21.Text = this.textBox8.Text;
                    }
                }
                catch { }
                if (Form1denglu.main.quedingtishiB == "1")
                {
                    this.label21.Visible = false;
                }
                else
                {
                    this.label21.Visible = true;
                }
                if (Form1denglu.main.bei1cinei == 44)
                {
                    this.label21.Visible = false;
                    if (this.SerialNumberLabel.Text.Trim().Length > 0 && !this.button4.Enabled && !this.button5.Enabled)
                    {
                        this.label21.Visible = true;
                        this.label22.Visible = true;
                        this.label23.Visible = true;
                        if (Form1denglu.main.qiyonglingkou != "0")
                        {
                            this.label38.Visible = true;
                        }
                    }
                    else if (this.SerialNumberLabel.Text.Trim().Length > 0 && this.button4.Enabled && this.maopi == "pz")
                    {
                        this.label21.Visible = true;
                        this.label22.Visible = false;
                        this.label23.Visible = false;
                        this.label38.Visible = false;
                    }
                    // When isSwapped is set, label22 is shown in place of label21.
                    if (this.isSwapped && this.label21.Visible)
                    {
                        this.label22.Visible = true;
                        this.label21.Visible = false;
                    }
                }
                try
                {
                    if (this.textBox8.Text.Length > 0 && double.Parse(this.textBox8.Text) > 0.0)
                    {
                        if (this.textBox1.Text.Length > 0 && double.Parse(this.textBox1.Text) > 0.0)
                        {
                            double jing = double.Parse(this.textBox8.Text) - double.Parse(this.textBox1.Text);
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                this.label23.Text = jing.ToString();
                            }
                            else
                            {
                                this.label23.Text = StripZeroFraction(jing.ToString("f" + Form1denglu.main.zhongliangweishu));
                            }
                            this.shizhong(double.Parse(this.label23.Text));
                            if (Form1denglu.main.qiyongfangliang == "1")
                            {
                                this.fangshu();
                            }
                            // On this path shoufei takes the net directly.
                            this.shoufei(double.Parse(this.label23.Text));
                        }
                        // The fee on gross applies even while tare is still empty or zero.
                        if (Form1denglu.main.maozhongshoufei == "1" && this.textBox8.Text.Trim().Length > 0 && double.Parse(this.textBox8.Text.Trim()) > 0.0)
                        {
                            this.shoufei(double.Parse(this.textBox8.Text.Trim()));
                        }
                    }
                }
                catch { }
            }
        }

        private void label24_MouseHover(object sender, EventArgs e)
        {
            if (Form1denglu.main.canshu == "0")
            {
                // The tooltip is attached to textBox24, not the hovered label, and only when
                // canshu is "0"; once set, it is not removed.
                this.toolTip4.SetToolTip(this.textBox24, "管理员在增加用户的时候，没有赋予您可临时修改单价的 参数权限");
            }
        }

        private void label46_MouseHover(object sender, EventArgs e)
        {
            if (Form1denglu.main.canshu == "0")
            {
                // The tooltip is attached to textBox28, under the same canshu "0" rule.
                this.toolTip4.SetToolTip(this.textBox28, "管理员没有赋予您可临时修改放量系数的 参数权限");
            }
        }

        private void gengxinbaocunshijian()
        {
            try
            {
                // The UPDATE has no WHERE clause, so every Gongsi row gets the time. The main
                // form's copy uses the same format.
                string q = "UPDATE Gongsi set xitongshijian='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                Form1denglu.main.xitongshijian = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, q);
            }
            catch { }
        }

        private void textBox3_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow from the plate goes to whichever field has position "1".
            if (e.KeyCode == Keys.Down)
            {
                if (Form1denglu.main.pinmingcixu == "1")
                {
                    this.comboBox2.Focus();
                    this.comboBox2.SelectionStart = this.comboBox2.Text.Trim().Length;
                }
                else if (Form1denglu.main.danweicixu == "1")
                {
                    this.comboBox3.Focus();
                    this.comboBox3.SelectionStart = this.comboBox3.Text.Trim().Length;
                }
                else if (Form1denglu.main.guigecixu == "1")
                {
                    this.comboBox4.Focus();
                    this.comboBox4.SelectionStart = this.comboBox4.Text.Trim().Length;
                }
                else if (Form1denglu.main.bei1cixu == "1")
                {
                    this.comboBox5.Focus();
                    this.comboBox5.SelectionStart = this.comboBox5.Text.Trim().Length;
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (Form1denglu.main.chehaozhuji == "1")
                {
                    if (this.textBox3.Text.Trim().Length > 0)
                    {
                        try
                        {
                            string name = "";
                            string str2 = "select name from chechehao where zhujifu ='" + this.textBox3.Text.Trim().Replace("'", "''") + "' ";
                            name = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, str2).ToString();
                            // Assigned before the split so that, if Substring throws on an empty
                            // name, textBox3 still holds the full looked-up value.
                            this.textBox3.Text = name;
                            if (Form1denglu.main.qiyongshengfenzimu == "1")
                            {
                                // The first character goes to chehaoBox and the rest to textBox3:
                                // "A12345" becomes "A" and "12345".
                                this.chehaoBox.Text = name.Substring(0, 1);
                                this.textBox3.Text = name.Substring(1);
                            }
                            else
                            {
                                this.textBox3.Text = name;
                            }
                            this.textBox3.Focus();
                            this.textBox3.SelectionStart = this.textBox3.Text.Trim().Length;
                        }
                        catch
                        {
                        }
                        // Focus moves to comboBox2 whether or not the lookup succeeded. With
                        // chehaozhuji "1", Enter on an empty plate does nothing.
                        this.comboBox2.Focus();
                        return;
                    }
                }
                else
                {
                    if (this.button4.Enabled)
                    {
                        this.button4.Focus();
                        return;
                    }
                    this.button5.Focus();
                }
            }
        }

        private void button16_Click(object sender, EventArgs e)
        {
            this.tanchubei3();
        }

        private void comboBox7_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.bei3zhuji == "1")
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (this.comboBox7.Text.Trim().Length > 0)
                    {
                        try
                        {
                            string name = "";
                            string str2 = "select bei3name from bei3 where zhujifu ='" + this.comboBox7.Text.Trim().Replace("'", "''") + "' ";
                            name = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, str2).ToString();
                            this.comboBox7.Text = name;
                            // Focus stays on comboBox7 after the lookup.
                            this.comboBox7.Focus();
                            this.comboBox7.SelectionStart = this.comboBox7.Text.Trim().Length;
                        }
                        catch
                        {
                        }
                    }
                    else if (e.KeyCode == Keys.Enter)
                    {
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
            }
            else if (e.KeyCode == Keys.Enter)
            {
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

        private void comboBox7_MouseClick(object sender, MouseEventArgs e)
        {
            this.comboBox7.ImeMode = ImeMode.Hangul;
        }

        private void comboBox3_TextChanged(object sender, EventArgs e)
        {
            // chakehuguanlian runs only while comboBox3 itself has focus and textBox3 does not, so
            // text set from code while focus is elsewhere does not trigger it.
            if (!this.textBox3.Focused && this.comboBox3.Focused)
            {
                this.chakehuguanlian();
            }
        }
    }
}
