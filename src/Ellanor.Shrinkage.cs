/*
 * Reconciles a weighing's net weight with an entered comparison weight, then re-runs the freight
 * and fee steps that depend on those weights. The net weight lives in label23, the gross in
 * textBox8, the tare in textBox1 and the comparison weight in textBox6. textBox8_TextChanged
 * derives the net as gross minus tare and charges fees. sunhao turns the net-minus-comparison
 * difference into textBox7, its label in textBox26, the zhangdun flag and the field chalv. zhixing
 * and zhixing2 shift the gross so that the net equals the comparison weight. The tanchubei methods
 * open pick dialogs and load their results into combo boxes, and shezhidaxiao lays out the panels
 * from the zuoce and youce counts and the Form1denglu.main settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
namespace JALBELIO
{
    public partial class Ellanor : ImeForm
    {
        //涨吨/损耗 运算
        private void sunhao()
        {
            // The outer try lets a bad textBox39 value end the method quietly. The inner try lets
            // the freight steps below still run when the weight parsing fails.
            try
            {
                try
                {
                    // Work starts only when label23 holds a positive number. Otherwise the else
                    // branch at the end shows "0" with the normal colours and leaves zhangdun
                    // unchanged.
                    if (label23.Text.Trim().Length > 0 && Convert.ToDouble(label23.Text.Trim()) > 0.0)
                    {
                        // An empty textBox6 leaves duibi at 0, which sends control to the "no
                        // comparison weight" branch.
                        double duibi = 0.0;
                        if (textBox6.TextLength > 0)
                        {
                            duibi = Convert.ToDouble(textBox6.Text.Trim());
                        }
                        // The difference is net minus comparison, so it is negative when the net
                        // falls short. For example, a net of 980 against 1000 gives cha = -20 and
                        // chalv = -0.02.
                        double cha = Convert.ToDouble(label23.Text.Trim()) - duibi;
                        if (textBox6.TextLength > 0 && duibi > 0.0)
                        {
                            // A net strictly below the comparison weight is a loss. An equal net
                            // goes to the else branch, where cha is 0.
                            if (Convert.ToDouble(label23.Text.Trim()) < duibi)
                            {
                                try
                                {
                                    chalv = cha / duibi;
                                }
                                catch
                                {
                                }
                                // In ton mode the difference gets two decimals and a ".00" ending
                                // is dropped, so -2 shows as "-2" and -0.5 as "-0.50". Any other
                                // unit setting rounds to a whole number, so -20 shows as "-20".
                                if (Form1denglu.main.kgdun == "吨")
                                {
                                    textBox7.Text = cha.ToString("f2").Replace(".00", "");
                                }
                                else
                                {
                                    textBox7.Text = cha.ToString("f0");
                                }
                                textBox6.ForeColor = Color.Red;
                                textBox7.ForeColor = Color.Red;
                                // When qiyongyuanfa is "3", a loss sets zhangdun. In every other
                                // mode a loss clears it.
                                if (Form1denglu.main.qiyongyuanfa == "3")
                                {
                                    zhangdun = true;
                                }
                                else
                                {
                                    zhangdun = false;
                                }
                                // A loss always labels textBox26 with the configured sunhaoname.
                                textBox26.Text = Form1denglu.main.sunhaoname;
                            }
                            else
                            {
                                try
                                {
                                    chalv = cha / duibi;
                                }
                                catch
                                {
                                }
                                // For a gain or an equal weight, mode "3" clears zhangdun and
                                // leaves textBox26 as it was. Other modes label the row "涨吨" and
                                // set zhangdun, so cha = 0 also sets the flag there.
                                if (Form1denglu.main.qiyongyuanfa == "3")
                                {
                                    zhangdun = false;
                                }
                                else
                                {
                                    textBox26.Text = "涨吨";
                                    zhangdun = true;
                                }
                                if (Form1denglu.main.kgdun == "吨")
                                {
                                    textBox7.Text = cha.ToString("f2").Replace(".00", "");
                                }
                                else
                                {
                                    textBox7.Text = cha.ToString("f0");
                                }
                                // A gain uses the configured text colour ziR/ziG/ziB, while a loss
                                // turns both boxes red.
                                var color = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                                textBox7.ForeColor = color;
                                textBox6.ForeColor = color;
                            }
                        }
                        else
                        {
                            // This branch covers a missing or non-positive comparison weight: it
                            // shows no difference, clears zhangdun and resets the label and
                            // colours.
                            textBox26.Text = Form1denglu.main.sunhaoname;
                            zhangdun = false;
                            textBox7.Text = "0";
                            var color = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                            textBox7.ForeColor = color;
                            textBox6.ForeColor = color;
                        }
                    }
                    else
                    {
                        textBox26.Text = Form1denglu.main.sunhaoname;
                        var color = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                        textBox7.ForeColor = color;
                        textBox6.ForeColor = color;
                        textBox7.Text = "0";
                    }
                }
                catch
                {
                }
                // jiesuanyunfei runs after every recalculation, even when the weight step failed
                // or was skipped.
                jiesuanyunfei();
                // An empty textBox39 is written back as "0" so the parse below has a number.
                // Non-numeric text makes the parse throw into the outer catch, which skips
                // yunfeizhekou.
                if (textBox39.Text.Length == 0)
                {
                    textBox39.Text = "0";
                }
                yunfeizhekou(double.Parse(textBox39.Text));
            }
            catch
            {
            }
        }

        //净重超过对比重量时 按对比重量折算毛重 2024.5.1
        private void zhixing()
        {
            // The outer catch keeps any parse failure here from leaving the method. The inner try
            // blocks let the fee steps run even when the weight adjustment throws.
            try
            {
                try
                {
                    // Both the net weight and the comparison weight must be positive. If they are
                    // not, only the colours and textBox7 are reset, and the gross is left alone.
                    if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0.0)
                    {
                        if (textBox6.TextLength > 0 && double.Parse(textBox6.Text.Trim()) > 0.0)
                        {
                            double cha = double.Parse(label23.Text.Trim()) - double.Parse(textBox6.Text.Trim());
                            // Only a net above the comparison weight is adjusted here. zhixing2
                            // handles the opposite case.
                            if (cha > 0.0)
                            {
                                // The gross drops by the excess so that gross minus tare matches
                                // the comparison weight. For example, a net of 1050 against 1000
                                // gives cha = 50, and a gross of 1200 becomes 1150.
                                double maozhong = double.Parse(textBox8.Text.Trim()) - cha;
                                // Setting label23.Text and textBox8.Text raises their TextChanged
                                // events, so any handlers attached to them run again with the new
                                // values.
                                label23.Text = textBox6.Text;
                                if (Form1denglu.main.kgdun == "吨")
                                {
                                    textBox8.Text = maozhong.ToString("f2").Replace(".00", "");
                                }
                                else
                                {
                                    textBox8.Text = maozhong.ToString("f0");
                                }
                                // After the adjustment the net equals the comparison weight, so
                                // the difference shows as "0" and zhangdun is cleared. The red
                                // colouring still marks the row as adjusted.
                                textBox7.Text = "0";
                                textBox6.ForeColor = Color.Red;
                                textBox7.ForeColor = Color.Red;
                                zhangdun = false;
                            }
                            else
                            {
                                var color = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                                textBox7.ForeColor = color;
                                textBox6.ForeColor = color;
                            }
                        }
                        else
                        {
                            textBox7.Text = "0";
                            var color = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                            textBox7.ForeColor = color;
                            textBox6.ForeColor = color;
                        }
                    }
                    else
                    {
                        var color = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                        textBox7.ForeColor = color;
                        textBox6.ForeColor = color;
                        textBox7.Text = "0";
                    }
                }
                catch
                {
                }
                try
                {
                    // fangshu runs first, before any fee call, whatever the settings.
                    fangshu();
                    // When qiyonglingkou is not "0", shizhong runs on the net weight and the fee
                    // is charged on label38's value. Otherwise the fee is charged on the net
                    // weight. In both cases a fee is charged only if qiyongdanjia is "1" or
                    // kaiqishoufei is not "0".
                    if (Form1denglu.main.qiyonglingkou != "0")
                    {
                        shizhong(double.Parse(label23.Text));
                        if ((Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0") && label38.Text.Trim().Length > 0)
                        {
                            shoufei(double.Parse(label38.Text));
                        }
                    }
                    else if (Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0")
                    {
                        if (label23.Text.Trim().Length > 0)
                        {
                            shoufei(double.Parse(label23.Text));
                        }
                    }
                    // Gross-weight charging comes after the net-based call, so when
                    // maozhongshoufei is "1" its shoufei call is the last one made.
                    if (Form1denglu.main.maozhongshoufei == "1" && textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0.0)
                    {
                        shoufei(double.Parse(textBox8.Text.Trim()));
                    }
                }
                catch
                {
                }
                // label25 gets Daxie.daxie of label38 in both branches. An empty or non-numeric
                // label38 throws into the outer catch, and label25 keeps its old text.
                if (Form1denglu.main.qiyonglingkou != "0")
                {
                    label25.Text = Daxie.daxie(double.Parse(label38.Text.Trim()));
                }
                else
                {
                    label25.Text = Daxie.daxie(double.Parse(label38.Text.Trim()));
                }
            }
            catch (Exception)
            {
            }
        }


        //净重不足对比重量时 按对比重量折算毛重 2024.5.1
        private void zhixing2()
        {
            // This mirrors zhixing but handles a net that falls short of the comparison weight.
            try
            {
                try
                {
                    if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0.0)
                    {
                        if (textBox6.TextLength > 0 && double.Parse(textBox6.Text.Trim()) > 0.0)
                        {
                            double cha = double.Parse(label23.Text.Trim()) - double.Parse(textBox6.Text.Trim());
                            // Only a net below the comparison weight is adjusted here. An equal or
                            // larger net just gets the normal colours.
                            if (cha < 0.0)
                            {
                                // cha is negative here, so subtracting it raises the gross. For
                                // example, a net of 950 against 1000 gives cha = -50, and a gross
                                // of 1100 becomes 1150.
                                double maozhong = double.Parse(textBox8.Text.Trim()) - cha;
                                label23.Text = textBox6.Text;
                                if (Form1denglu.main.kgdun == "吨")
                                {
                                    textBox8.Text = maozhong.ToString("f2").Replace(".00", "");
                                }
                                else
                                {
                                    textBox8.Text = maozhong.ToString("f0");
                                }
                                // The net now equals the comparison weight, so the difference is
                                // zeroed and zhangdun is cleared.
                                textBox7.Text = "0";
                                textBox6.ForeColor = Color.Red;
                                textBox7.ForeColor = Color.Red;
                                zhangdun = false;
                            }
                            else
                            {
                                var color = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                                textBox7.ForeColor = color;
                                textBox6.ForeColor = color;
                            }
                        }
                        else
                        {
                            textBox7.Text = "0";
                            var color = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                            textBox7.ForeColor = color;
                            textBox6.ForeColor = color;
                        }
                    }
                    else
                    {
                        var color = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                        textBox7.ForeColor = color;
                        textBox6.ForeColor = color;
                        textBox7.Text = "0";
                    }
                }
                catch
                {
                }
                try
                {
                    // The fee sequence is the same as in zhixing: fangshu, then shizhong and a fee
                    // on label38 when qiyonglingkou is not "0", otherwise a fee on the net, then
                    // an optional fee on the gross.
                    fangshu();
                    if (Form1denglu.main.qiyonglingkou != "0")
                    {
                        shizhong(double.Parse(label23.Text));
                        if ((Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0") && label38.Text.Trim().Length > 0)
                        {
                            shoufei(double.Parse(label38.Text));
                        }
                    }
                    else if (Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0")
                    {
                        if (label23.Text.Trim().Length > 0)
                        {
                            shoufei(double.Parse(label23.Text));
                        }
                    }
                    if (Form1denglu.main.maozhongshoufei == "1" && textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0.0)
                    {
                        shoufei(double.Parse(textBox8.Text.Trim()));
                    }
                }
                catch
                {
                }
                // Both branches write the same conversion of label38. A parse failure leaves
                // label25 unchanged.
                if (Form1denglu.main.qiyonglingkou != "0")
                {
                    label25.Text = Daxie.daxie(double.Parse(label38.Text.Trim()));
                }
                else
                {
                    label25.Text = Daxie.daxie(double.Parse(label38.Text.Trim()));
                }
            }
            catch (Exception)
            {
            }
        }



        //净重变化 重新计算涨吨扣吨
        private void label23_TextChanged(object sender, EventArgs e)
        {
            // Each change to the net weight re-runs the difference, freight and discount steps.
            // shucaiyunfei runs only when bei6jin is "11".
            sunhao();
            if (Form1denglu.main.bei6jin == "11")
            {
                shucaiyunfei();
            }
        }
        //对比重量变化 重新计算涨吨扣吨
        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            // Editing the comparison weight re-runs the same calculation as a change to the net
            // weight.
            sunhao();
        }
        //为0时点击清空
        private void textBox6_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A "0" placeholder is cleared on click only while button5 or button4 is enabled.
                // Either way the IME mode is set to Hangul.
                if (textBox6.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox6.Text = string.Empty;
                    }
                }
                textBox6.ImeMode = ImeMode.Hangul;
            }
            catch
            {
            }
        }

        //为0时点击清空
        private void textBox7_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A "0" is cleared only while button5 or button4 is enabled, so the box can be
                // typed into directly.
                if (textBox7.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox7.Text = string.Empty;
                    }
                }
                textBox7.ImeMode = ImeMode.Hangul;
            }
            catch
            {
            }
        }
        //为0时点击清空 2024.5.1
        private void textBox1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The tare box follows the same rule: a "0" is cleared only while button5 or
                // button4 is enabled.
                if (textBox1.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox1.Text = string.Empty;
                    }
                }
                textBox1.ImeMode = ImeMode.Hangul;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Filters gross-weight typing: a key is suppressed when e.Handled is true. Digits, '.' and
        /// backspace pass, and every other key, including space, is blocked.
        /// </summary>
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
                    // The key is blocked unless it is a digit. The next check then lets '.' and
                    // backspace through.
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

        /// <summary>
        /// Shows the gross weight in label21, recomputes the net as gross minus tare and charges
        /// fees on it. An empty gross skips all of this.
        /// </summary>
        private void textBox8_TextChanged(object sender, EventArgs e)
        {
            if (textBox8.Text.Length > 0)
            {
                label21.Text = textBox8.Text;
                // label21 is shown unless quedingtishiB is "1". When bei1cinei is 44, the rules
                // below replace this.
                label21.Visible = Form1denglu.main.quedingtishiB != "1";
                if (Form1denglu.main.bei1cinei == 44)
                {
                    label21.Visible = false;
                    // With a serial number present and both button4 and button5 disabled, the
                    // gross, net and label22 labels are shown, and label38 too when qiyonglingkou
                    // is not "0".
                    if (liushuihaol.Text.Trim().Length > 0 && button4.Enabled == false && button5.Enabled == false)
                    {
                        label21.Visible = true;
                        label22.Visible = true;
                        label23.Visible = true;
                        if (Form1denglu.main.qiyonglingkou != "0")
                        {
                            label38.Visible = true;
                        }
                    }
                    else if (liushuihaol.Text.Trim().Length > 0 && button4.Enabled && maopi == "pz")
                    {
                        label21.Visible = true;
                        label22.Visible = false;
                        label23.Visible = false;
                        label38.Visible = false;
                    }
                    // When zhuanhuanguo is set, a visible label21 is swapped for label22.
                    if (zhuanhuanguo && label21.Visible)
                    {
                        label22.Visible = true;
                        label21.Visible = false;
                    }
                }
                try
                {
                    // The net is computed only when both the gross and the tare are positive. The
                    // gross-weight fee below needs only a positive gross.
                    if (textBox8.Text.Length > 0 && double.Parse(textBox8.Text) > 0.0)
                    {
                        if (textBox1.Text.Length > 0 && double.Parse(textBox1.Text) > 0.0)
                        {
                            double jingzhong = double.Parse(textBox8.Text) - double.Parse(textBox1.Text);
                            // In kg mode the net uses default number formatting. Otherwise it uses
                            // zhongliangweishu decimals and drops a ".00" ending. With 2 decimals,
                            // 12.5 - 2.5 gives "10.00", which becomes "10". With 3 decimals,
                            // "10.000" does not end with ".00" and is kept.
                            if (Form1denglu.main.kgdun == "kg")
                                label23.Text = jingzhong.ToString();
                            else
                            {
                                string jingzhongText = jingzhong.ToString("f" + Form1denglu.main.zhongliangweishu);
                                label23.Text = jingzhongText.EndsWith(".00") ? jingzhongText.Substring(0, jingzhongText.Length - 3) : jingzhongText;
                            }

                            // Writing label23 above has already raised its TextChanged event. The
                            // weight-dependent steps then run on the parsed net: shizhong, then
                            // fangshu when qiyongfangliang is "1", then shoufei.
                            shizhong(double.Parse(label23.Text));
                            if (Form1denglu.main.qiyongfangliang == "1")
                            {
                                fangshu();
                            }
                            shoufei(double.Parse(label23.Text));
                        }
                        // When maozhongshoufei is "1", the gross is charged after the net, so this
                        // shoufei call is the last one made.
                        if (Form1denglu.main.maozhongshoufei == "1" && textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0.0)
                        {
                            shoufei(double.Parse(textBox8.Text.Trim()));
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Stamps the current time, formatted "yyyy-MM-dd HH:mm:ss", into the shared xitongshijian
        /// field and into xitongshijian of the Gongsi table. The UPDATE has no WHERE clause, so it
        /// writes every row. Errors are swallowed.
        /// </summary>
        private void gengxinbaocunshijian()
        {
            try
            {
                string text = "UPDATE Gongsi set xitongshijian='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                Form1denglu.main.xitongshijian = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, text);
            }
            catch
            {
            }
        }
        private void button16_Click(object sender, EventArgs e)
        {
            tanchubei3();
        }

        private void button17_Click(object sender, EventArgs e)
        {
            tanchubei4();
        }
        /// <summary>
        /// Opens the bei4 picker and applies its result to comboBox8. The dialog opens only when
        /// textBox3 has text, but focus moves back to a button either way.
        /// </summary>
        private void tanchubei4()
        {
            try
            {
                if (textBox3.Text.Trim().Length > 0)
                {
                    string text = "";
                    // The dialog returns the picked value through the ref parameter, and it can
                    // also flag a change to the item list by setting gaibian to "bei4".
                    new bei4("mmmmmmmm").ShowDialog(this, ref text);
                    // gaibian is changed to "31bei4" so the same change is not handled twice, and
                    // comboBox8 is then rebuilt from bei4zu.
                    if (Form1denglu.main.gaibian == "bei4")
                    {
                        Form1denglu.main.gaibian = "31bei4";
                        try
                        {
                            comboBox8.Items.Clear();
                            // When bei4xiala is "1", a blank entry of eight spaces is put first so
                            // the user can pick nothing.
                            if (Form1denglu.main.bei4xiala == "1")
                            {
                                comboBox8.Items.Remove("        ");
                                comboBox8.Items.Add("        ");
                            }
                            // The loop stops one short of the end, so the last element of bei4zu
                            // is not added.
                            for (int i = 0; i < Form1denglu.main.bei4zu.Length - 1; i++)
                            {
                                comboBox8.Items.Add(Form1denglu.main.bei4zu[i].Trim());
                            }
                        }
                        catch
                        {
                        }
                    }
                    // In drop-down mode the chosen text is removed and re-added, which places it
                    // once at the end of the list before it is selected. Otherwise it is just
                    // written into the box's text.
                    if (text.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei4xiala == "1")
                        {
                            comboBox8.Items.Remove(text);
                            comboBox8.Items.Add(text);
                            comboBox8.SelectedIndex = comboBox8.Items.IndexOf(text);
                        }
                        else
                        {
                            comboBox8.Text = text;
                        }
                    }
                }
                // Focus returns to button4 when it is enabled, and to button5 otherwise.
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
            catch
            {
            }
        }












        /// <summary>
        /// Opens the bei6 picker for comboBox11 when textBox3 has text, then returns focus to
        /// button4 or button5.
        /// </summary>
        private void tanchubei6()
        {
            try
            {
                if (textBox3.Text.Trim().Length > 0)
                {
                    string text = "";
                    new bei6("mmmmmmmm").ShowDialog(this, ref text);
                    // A "bei6" change signal rebuilds comboBox11 from every bei6zu element except
                    // the last. Unlike the bei4 and bei7 lists, no blank entry is added.
                    if (Form1denglu.main.gaibian == "bei6")
                    {
                        Form1denglu.main.gaibian = "31bei6";
                        //2024.5.1
                        try
                        {
                            comboBox11.Items.Clear();
                            for (int i = 0; i < Form1denglu.main.bei6zu.Length - 1; i++)
                            {
                                comboBox11.Items.Add(Form1denglu.main.bei6zu[i].Trim());
                            }
                        }
                        catch { }
                    }
                    // A non-empty choice goes to the end of the list and is selected in drop-down
                    // mode, or is written into the box's text otherwise.
                    if (text.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei6xiala == "1")
                        {
                            comboBox11.Items.Remove(text);
                            comboBox11.Items.Add(text);
                            comboBox11.SelectedIndex = comboBox11.Items.IndexOf(text);
                        }
                        else
                        {
                            comboBox11.Text = text;
                        }
                    }
                    // The caret is placed after the text so the user can keep typing.
                    comboBox11.ImeMode = ImeMode.Hangul;
                    comboBox11.SelectionStart = comboBox11.Text.Length;
                }
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the bei7 picker for comboBox12, using the same flow as tanchubei4, including the
        /// blank first entry when bei7xiala is "1".
        /// </summary>
        private void tanchubei7()
        {
            try
            {
                if (textBox3.Text.Trim().Length > 0)
                {
                    string text = "";
                    new bei7("mmmmmmmm").ShowDialog(this, ref text);
                    if (Form1denglu.main.gaibian == "bei7")
                    {
                        // The signal is changed to "31bei7" before comboBox12 is rebuilt from
                        // every bei7zu element except the last.
                        Form1denglu.main.gaibian = "31bei7";
                        //2024.5.1
                        try
                        {
                            comboBox12.Items.Clear();
                            if (Form1denglu.main.bei7xiala == "1")
                            {
                                comboBox12.Items.Remove("        ");
                                comboBox12.Items.Add("        ");
                            }
                            for (int i = 0; i < Form1denglu.main.bei7zu.Length - 1; i++)
                            {
                                comboBox12.Items.Add(Form1denglu.main.bei7zu[i].Trim());
                            }
                        }
                        catch { }
                    }
                    // A non-empty choice is selected in comboBox12, moved to the end of the list
                    // in drop-down mode or written into the box's text otherwise.
                    if (text.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei7xiala == "1")
                        {
                            comboBox12.Items.Remove(text);
                            comboBox12.Items.Add(text);
                            comboBox12.SelectedIndex = comboBox12.Items.IndexOf(text);
                        }
                        else
                        {
                            comboBox12.Text = text;
                        }
                    }
                    comboBox12.ImeMode = ImeMode.Hangul;
                    comboBox12.SelectionStart = comboBox12.Text.Length;
                }
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens a bei5 picker, loads its choice into comboBox9, and with a two-character bei5jin
        /// also sets the unit price and the tare thresholds.
        /// </summary>
        private void tanchubei5()
        {
            try
            {
                if (textBox3.Text.Trim().Length > 0)
                {
                    // The dialog fills a 15-slot array through ref. Slot 0 is the chosen text, and
                    // slots 1 to 8 feed the pricing below.
                    string[] array = new string[15];
                    // A one-character bei5jin opens bei5. Any other length opens bei555.
                    if (Form1denglu.main.bei5jin.Length == 1)
                    {
                        new bei5("mmmmmmmm").ShowDialog(this, ref array);
                    }
                    else
                    {
                        new bei555("mmmmmmmm").ShowDialog(this, ref array);
                    }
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
                            // comboBox9 is rebuilt from every bei5zu element except the last, with
                            // a blank entry first when bei5xiala is "1".
                            for (int i = 0; i < Form1denglu.main.bei5zu.Length - 1; i++)
                            {
                                comboBox9.Items.Add(Form1denglu.main.bei5zu[i].Trim());
                            }
                        }
                        catch { }
                    }
                    if (array[0].Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei5xiala == "1")
                        {
                            comboBox9.Items.Remove(array[0]);
                            comboBox9.Items.Add(array[0]);
                            comboBox9.SelectedIndex = comboBox9.Items.IndexOf(array[0]);
                        }
                        else
                        {
                            comboBox9.Text = array[0];
                        }
                    }
                    try
                    {
                        // Pricing applies only when bei5jin has two characters. Slots 5 and 7 are
                        // the buy and sell tare limits, and slots 6 and 8 their special prices. A
                        // failed conversion here aborts the rest of the block and leaves textBox4
                        // unchanged.
                        if (Form1denglu.main.bei5jin.Length == 2)
                        {
                            maijinpizhong = Convert.ToDouble(array[5]);
                            teshudanjia1 = Convert.ToDouble(array[6]);
                            maichupizhong = Convert.ToDouble(array[7]);
                            teshudanjia2 = Convert.ToDouble(array[8]);
                            // For a buy, a tare at or below maijinpizhong gets teshudanjia1,
                            // otherwise slot 1's price. For example, with a limit of 500 and a
                            // tare of 400, textBox4 becomes teshudanjia1. An empty tare falls to
                            // slot 1.
                            if (comboBox4.Text.Contains("买"))
                            {
                                try
                                {
                                    if (textBox1.Text.Trim().Length > 0 && Convert.ToDouble(textBox1.Text) <= maijinpizhong)
                                    {
                                        textBox4.Text = teshudanjia1.ToString();
                                    }
                                    else
                                    {
                                        textBox4.Text = array[1];
                                    }
                                }
                                catch
                                {
                                    textBox4.Text = array[1];
                                }
                            }
                            else if (comboBox4.Text.Contains("卖"))
                            {
                                try
                                {
                                    // For a sell, an empty or non-numeric tare throws, and the
                                    // catch falls back to slot 2's price.
                                    if (Convert.ToDouble(textBox1.Text) <= maichupizhong)
                                    {
                                        textBox4.Text = teshudanjia2.ToString();
                                    }
                                    else
                                    {
                                        textBox4.Text = array[2];
                                    }
                                }
                                catch
                                {
                                    textBox4.Text = array[2];
                                }
                            }
                            else
                            {
                                // When comboBox4 names neither direction, the price is "0".
                                textBox4.Text = "0";
                            }
                            // fengding and fengding2 are read from slots 3 and 4 only when
                            // fajianbaocun is "11".
                            if (Form1denglu.main.fajianbaocun == "11")
                            {
                                fengding = Convert.ToDouble(array[3]);
                                fengding2 = Convert.ToDouble(array[4]);
                            }
                        }
                    }
                    catch
                    {
                    }
                    comboBox9.ImeMode = ImeMode.Hangul;
                    comboBox9.SelectionStart = comboBox9.Text.Length;
                }
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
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

        //2024.5.1 根据显示项调整布局
        private void shezhidaxiao()
        {
            // The first matching branch sets the layout, so order matters. For example, with zuoce
            // 9 and youce 4, the next test fails on zuoce < 9. The zuoce == 10 || youce == 4 test
            // then matches first and hides the panels, so the zuoce == 9 branch is never reached.
            if (teshufenbian)
            {
                // When teshufenbian is set, the comparison and difference rows move as well, and
                // their exact positions depend on whether qiyongkou2 is "1".
                if (Form1denglu.main.qiyongkou2 == "1")
                {
                    textBox25.Location = new Point(12, 288);
                    textBox6.Location = new Point(88, 283);
                    label51.Location = new Point(180, 290);
                    textBox26.Location = new Point(12, 326);
                    textBox7.Location = new Point(88, 321);
                    label52.Location = new Point(180, 329);
                    panel5.Visible = true;
                    panel2.Visible = true;
                    panel3.Visible = true;
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(6, 412);
                    panel3.Location = new Point(5, 12);
                    panel5.Size = new Size(526, 120);
                    panel5.Location = new Point(6, 470);
                    panel2.Size = new Size(525, 95);
                    base.Size = new Size(643, 538);
                }
                else
                {
                    textBox25.Location = new Point(12, 326);
                    textBox6.Location = new Point(88, 321);
                    label51.Location = new Point(180, 329);
                    textBox26.Location = new Point(12, 365);
                    textBox7.Location = new Point(88, 360);
                    label52.Location = new Point(180, 366);
                    panel5.Visible = true;
                    panel2.Visible = true;
                    panel3.Visible = true;
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(6, 451);
                    panel3.Location = new Point(5, 8);
                    panel5.Location = new Point(6, 502);
                    panel2.Size = new Size(525, 65);
                    base.Size = new Size(643, 562);
                }
            }
            else if (youce == 4 && Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.qiyongyunfei == "1" && Form1denglu.main.yunfeinei == "1" && zuoce < 9)
            {
                panel5.Visible = true;
                panel2.Visible = true;
                panel3.Visible = true;
                panel2.BackColor = Color.FromArgb(255, 255, 225);
                panel2.Location = new Point(6, 451);
                panel3.Location = new Point(5, 8);
                panel5.Location = new Point(6, 502);
                panel2.Size = new Size(525, 65);
                base.Size = new Size(643, 562);
            }
            else if (zuoce == 10 || youce == 4)
            {
                // Here the lower panels are hidden, but their positions and sizes are still set
                // for when they are shown.
                panel5.Visible = false;
                panel2.Visible = false;
                panel3.Visible = false;
                panel2.BackColor = Color.FromArgb(255, 255, 225);
                panel2.Location = new Point(6, 489);
                panel2.Size = new Size(525, 52);
                panel3.Location = new Point(5, 7);
                panel5.Location = new Point(6, 538);
                panel5.Size = new Size(525, 300);
                panel1.Location = new Point(6, 57);
                base.Size = new Size(643, 588);
            }
            else if (zuoce == 9)
            {
                panel5.Visible = true;
                panel2.Visible = true;
                panel3.Visible = true;
                panel2.BackColor = Color.FromArgb(255, 255, 225);
                panel2.Location = new Point(6, 489);
                panel2.Size = new Size(525, 52);
                panel3.Location = new Point(5, 7);
                panel5.Location = new Point(6, 538);
                panel5.Size = new Size(525, 300);
                panel1.Location = new Point(6, 57);
                base.Size = new Size(643, 588);
            }
            else if (zuoce <= 5 && youce == 1)
            {
                panel5.Visible = true;
                panel2.Visible = true;
                panel3.Visible = true;
                panel2.BackColor = Color.FromArgb(255, 255, 225);
                panel2.Location = new Point(6, 318);
                panel2.Size = new Size(525, 150);
                // This is the only branch that takes panel3's y position from
                // IME_CHOTKEY_SHAPE_TOGGLE instead of a literal.
                panel3.Location = new Point(5, IME_CHOTKEY_SHAPE_TOGGLE);
                panel5.Location = new Point(6, 392);
                panel5.Size = new Size(525, 300);
                panel1.Location = new Point(6, 76);
                base.Size = new Size(643, 492);
            }
            else
            {
                panel1.Location = new Point(6, 57);
                // From here the layout is chosen mainly by youce, then by zuoce. Counts above the
                // handled ranges hide the panels and use the tallest form size.
                if (youce > 3)
                {
                    panel5.Visible = false;
                    panel2.Visible = false;
                    panel3.Visible = false;
                    base.Size = new Size(643, 605);
                }
                else if (youce == 3)
                {
                    if (zuoce > 8)
                    {
                        panel5.Visible = false;
                        panel2.Visible = false;
                        panel3.Visible = false;
                        base.Size = new Size(643, 605);
                    }
                    else if (zuoce == 8)
                    {
                        panel5.Visible = true;
                        panel2.Visible = true;
                        panel3.Visible = true;
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(6, 451);
                        panel3.Location = new Point(5, 8);
                        panel5.Location = new Point(6, 502);
                        panel2.Size = new Size(525, 65);
                        base.Size = new Size(643, 562);
                    }
                    else if (Form1denglu.main.qiyongkou2 == "1")
                    {
                        panel5.Visible = true;
                        panel2.Visible = true;
                        panel3.Visible = true;
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(6, 412);
                        panel3.Location = new Point(5, 12);
                        panel5.Size = new Size(526, 120);
                        panel5.Location = new Point(6, 470);
                        panel2.Size = new Size(525, 95);
                        base.Size = new Size(643, 538);
                    }
                    else if(Form1denglu.main.erliannei == "11" && Form1denglu.main.qiyongyunfei != "0" && Form1denglu.main.qiyongdanjia != "0" && Form1denglu.main.qiyonglingkou == "0" && Form1denglu.main.qiyongkouhuokuan == "0")
                    {
                        panel5.Visible = true;
                        panel2.Visible = true;
                        panel3.Visible = true;
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(6, 412);
                        panel3.Location = new Point(5, 12);
                        panel5.Size = new Size(526, 120);
                        panel5.Location = new Point(6, 470);
                        panel2.Size = new Size(525, 95);
                        base.Size = new Size(643, 538);
                    }
                    else
                    {
                        panel5.Visible = true;
                        panel2.Visible = true;
                        panel3.Visible = true;
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(6, 451);
                        panel3.Location = new Point(5, 8);
                        panel5.Location = new Point(6, 502);
                        panel2.Size = new Size(525, 65);
                        base.Size = new Size(643, 562);
                    }
                }
                else if (zuoce > 8)
                {
                    panel5.Visible = false;
                    panel2.Visible = false;
                    panel3.Visible = false;
                    base.Size = new Size(643, 605);
                }
                else if (zuoce == 8)
                {
                    panel5.Visible = true;
                    panel2.Visible = true;
                    panel3.Visible = true;
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(6, 451);
                    panel3.Location = new Point(5, 11);
                    panel5.Location = new Point(6, 503);
                    panel2.Size = new Size(525, 68);
                    base.Size = new Size(643, 570);
                }
                else if (zuoce == 7)
                {
                    panel5.Visible = true;
                    panel2.Visible = true;
                    panel3.Visible = true;
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(6, 412);
                    panel3.Location = new Point(5, 11);
                    panel5.Location = new Point(6, 471);
                    panel2.Size = new Size(525, 68);
                    panel5.Size = new Size(525, 109);
                    base.Size = new Size(643, 526);
                }
                else
                {
                    // With zuoce below 7 and youce not 3, the layout here depends on qiyonglingkou
                    // and qiyongkou2 both being "1" together with zuoce below 6 or youce 2. If
                    // that fails, zuoce 6 or youce 2 picks the middle size.
                    if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.qiyongkou2 == "1" && (zuoce < 6 || youce == 2))
                    {
                        panel5.Visible = true;
                        panel2.Visible = true;
                        panel3.Visible = true;
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(6, 337);
                        panel3.Location = new Point(5, 20);
                        panel5.Location = new Point(6, 428);
                        panel2.Size = new Size(525, 110);
                        panel5.Size = new Size(525, 300);
                        base.Size = new Size(643, 496);
                    }
                    else if (zuoce == 6 || youce == 2)
                    {
                        panel5.Visible = true;
                        panel2.Visible = true;
                        panel3.Visible = true;
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(6, 374);
                        panel3.Location = new Point(5, 11);
                        panel5.Location = new Point(6, 430);
                        panel2.Size = new Size(525, 68);
                        panel5.Size = new Size(525, 159);
                        base.Size = new Size(643, 508);
                    }
                    else
                    {
                        panel5.Visible = true;
                        panel2.Visible = true;
                        panel3.Visible = true;
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(6, 337);
                        panel3.Location = new Point(5, 20);
                        panel5.Location = new Point(6, 428);
                        panel2.Size = new Size(525, 110);
                        panel5.Size = new Size(525, 300);
                        base.Size = new Size(643, 496);
                    }
                }
            }
            // This runs after whichever branch matched above. With a two-character bei5jin,
            // bei6jin "11" and qiyongbei5 "1", it moves panel2, shows dgvInfo and enlarges the
            // form past every earlier size.
            if (Form1denglu.main.bei5jin.Length == 2 && Form1denglu.main.bei6jin == "11" && Form1denglu.main.qiyongbei5 == "1")
            {
                panel2.Location = new Point(6, 451);
                dgvInfo.Visible = true;
                dgvInfo.Location = new Point(4, 506);
                base.Size = new Size(643, 677);
            }
        }
    }
}
