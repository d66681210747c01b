/*
 * Lets an operator weigh a vehicle in two parts on one of two scales. dianji1 puts the front part
 * into button21 and dianji2 puts the rear part into button22. Each reads both live scale values
 * from Form1denglu.main, runs the same gates, then picks a scale. The chosen scale is remembered
 * in textBox10, quzhong holds the raw value of the latest capture, and TotalWeight is recomputed
 * from both captions. Either part may be taken first. The file also switches freight and price
 * fields, filters keys in textBox41, prints, opens the preset dialog and spells digits as Chinese
 * numerals.
 */
using System;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Ellanor123 : ImeForm
    { 
        /// <summary>
        /// Only acts on the 进出货 form with a 发货单 header; otherwise visibility is left as it is. In
        /// the 进货 branch groups are only ever shown, never hidden, so a group stays visible until
        /// another mode runs the else branch.
        /// </summary>
        private void teshushezhixianshi()
        {
            // Both settings are compared as exact strings, so a value with extra spaces or a
            // different header fails the check.
            if (Form1denglu.main.bei1name == "进出货"&&Form1denglu.main.paichetaitou== "发货单")
            {

                // The mode is read from comboBox5's text at call time, so the fields follow a
                // change of mode only when this method is called again.
                if (comboBox5.Text == "进货")
                {

                    // Freight fields need qiyongyunfei to be exactly "1". "0", empty or any other
                    // value leaves them as they were.
                    if (Form1denglu.main.qiyongyunfei == "1")
                    {
                        textBox36.Visible = true;
                        textBox37.Visible = true;
                        label1.Visible = true;
                        textBox38.Visible = true;
                        textBox39.Visible = true;
                        label5.Visible = true;
                    }
                    // The deduction group follows qiyongkouyunfei on its own, apart from the
                    // freight group, so either, both or neither may show.
                    if (Form1denglu.main.qiyongkouyunfei == "1")
                    {
                        textBox45.Visible = true;
                        textBox48.Visible = true;
                        label24.Visible = true;
                        textBox40.Visible = true;
                        textBox41.Visible = true;
                        label6.Visible = true;
                    }
                    // Any value other than "0" turns on the origin fields, unlike the "1" checks
                    // used for freight.
                    if (Form1denglu.main.qiyongyuanfa != "0")
                    {
                        textBox25.Visible = true;
                        textBox6.Visible = true;
                        label51.Visible = true;
                        textBox26.Visible = true;
                        textBox7.Visible = true;
                        label52.Visible = true;
                    }
                    // The price fields show if charging is on (any value other than "0") or if
                    // unit price is set to "1".
                    if (Form1denglu.main.kaiqishoufei != "0"|| Form1denglu.main.qiyongdanjia=="1")
                    {
                        // Example: kaiqishoufei "0" with qiyongdanjia "1" still shows the price
                        // fields. kaiqishoufei empty also shows them, since only "0" counts as
                        // charging off.
                        textBox23.Visible = true;
                        textBox9.Visible = true;
                        label43.Visible = true;
                    }
                }
                else
                {
                    // Leaving 进货 hides every freight, deduction, origin and price control in one
                    // pass.
                    textBox36.Visible = false;
                    textBox37.Visible = false;
                    textBox38.Visible = false;
                    textBox39.Visible = false;
                    textBox45.Visible = false;
                    textBox48.Visible = false;
                    label1.Visible = false;
                    label5.Visible = false;
                    label6.Visible = false;
                    label24.Visible = false;
                    textBox40.Visible = false;
                    textBox41.Visible = false;
                    label6.Visible = false;

                    // Origin and price controls are hidden together with the freight groups, so
                    // returning to 进货 brings each group back only if its own flag still allows it.
                    textBox25.Visible = false;
                    textBox6.Visible = false;
                    label51.Visible = false;
                    textBox26.Visible = false;
                    textBox7.Visible = false;
                    label52.Visible = false;
                    textBox23.Visible = false;
                    textBox9.Visible = false;
                    label43.Visible = false;
                }
            }
        }
        #region 打印Button Event
        /// <summary>
        /// Printing is wired to MouseClick, so it runs only on a mouse click; the Click handler
        /// below does nothing.
        /// </summary>
        private void button6_MouseClick(object sender, MouseEventArgs e)
        {
            // dayin is called directly, without checking button21, button22 or TotalWeight first.
            dayin();
        }
        /// <summary>
        /// Keyboard activation of a button raises Click but not MouseClick, so pressing Enter or
        /// Space on button6 does not print.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {

        }
        #endregion
        /// <summary>
        /// Setting e.Handled to true drops the key before it reaches the box. Examples: on an empty
        /// box "-" is kept and a following "." is blocked. On "12.5" a second "." is blocked. On
        /// "3" a "-" is blocked. Backspace passes every rule, so text can always be deleted.
        /// </summary>
        private void textBox41_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入数字和小数点
            if ((e.KeyChar < '0' || e.KeyChar > '9'))
            {
                // Lets through digits, backspace (8), '.' and '-'; every other key is dropped.
                if (e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != '-')
                {
                    e.Handled = true;
                }
            }
            // A minus is accepted only when the box is empty, so it can only come first.
            if (e.KeyChar == '-' && textBox41.Text != "")
            {
                // This rule reads textBox41 directly, while the rules below read the sender's
                // text.
                e.Handled = true;
            }
            //只能有一个小数点
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') != -1)
            {
                e.Handled = true;
            }
            //第一个字符不能是小数点
            if (e.KeyChar == '.' && ((TextBox)sender).Text == "")
            {
                e.Handled = true;
            }
            // Blocks "-." so a decimal point always follows at least one digit.
            if (((TextBox)sender).Text == "-" && e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any exception from fangshu is discarded, so an edit in progress never raises out of this
        /// handler.
        /// </summary>
        private void textBox41_TextChanged(object sender, EventArgs e)
        {
            // fangshu runs on every change, including each keystroke and text set by code, so it
            // sees partial values such as "-" or "12.".
            try
            {
                fangshu();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes the front part of the weight into button21. The checks run in order: instrument
        /// link, vehicle number, zero readings, PC clock, then stability. The first failing check
        /// stops the capture.
        /// </summary>
        private void dianji1()
        {

            // Both scales reading exactly the text "000000" is taken as no link to the instrument,
            // and the form is closed. This is a plain text compare, so "0" or "0.00" do not match
            // here. Those are caught by the numeric check below.
            if (Form1denglu.main.getshuju().Equals("000000") && Form1denglu.main.getshuju2().Equals("000000"))
            {
                // The message tells a first-time user to log in as administrator and press F4 on
                // the main screen for communication settings. The caption lists an unopened
                // instrument, a broken COM port or missing setup as causes.
                MessageBox.Show("如初次使用： 请用管理员登陆 在程序的主界面 按F4键 通讯设置！", "1:仪表未打开？2:COM口损坏？3:未设置通讯？");
                // Close ends the form, and the return stops this method so no later check reads
                // the scales.
                this.Close();
                return;
            }
            // A vehicle number is required unless chehaoBox reads "牛".
            if (textBox3.TextLength == 0 && chehaoBox.Text != "牛")
            {
                // The prompt builds its wording from chehaoname, so it follows the configured
                // label for the vehicle number.
                MessageBox.Show("请输入" + Form1denglu.main.chehaoname + "", "提示警告！");
                return;
            }
            // double.Parse throws on a non-numeric reading. A zero on just one scale is accepted;
            // only both zero is refused.
            if (double.Parse(Form1denglu.main.getshuju()) == 0 && double.Parse(Form1denglu.main.getshuju2()) == 0)
            {
                MessageBox.Show("0 值为无效数值 不能称重！");
                return;
            }
            // The date gate applies only when qiangzhicoms is exactly "1".
            if (Form1denglu.main.qiangzhicoms == "1")
            {
                // Example: with comsshijian set to year N, a clock in year N-1 is refused and N or
                // later passes. A non-numeric comsshijian makes double.Parse throw.
                DateTime time = DateTime.Now;

                // When forced, the clock's year, read as a number, must not be below comsshijian.
                // If it is lower, weighing is refused until the PC date is corrected.
                if (double.Parse(time.ToString("yyyy")) < (double.Parse(Form1denglu.main.comsshijian)))
                {
                    // The message shows the current PC date so the operator can see what to
                    // correct.
                    MessageBox.Show("当前电脑时间为: " + System.DateTime.Now.ToString("yyyy-MM-dd") + "  系统日期不正常!!!!不允许过磅!!!!!", "请先将 电脑日期 修改为正常!");
                    return;
                }
            }





            // Weighing goes ahead when the stability check is turned off ("0") or when the scale
            // being read reports stable: the one reading above zero alone, else the one named in
            // textBox10. Otherwise only a message is shown and nothing is changed.
            double zhong1 = double.Parse(Form1denglu.main.getshuju());
            double zhong2 = double.Parse(Form1denglu.main.getshuju2());
            // yong1 and yong2 pick which stability flag to test and mirror the branch order below.
            // Example: 1号秤 reads 5000 and 2号秤 reads 0, so yong1 is true and only wendingd1 counts.
            // If both read above zero and textBox10 names neither scale, both are false, and
            // either flag being stable is enough.
            bool yong1 = (zhong1 > 0 && zhong2 <= 0) || (!(zhong2 > 0 && zhong1 <= 0) && textBox10.Text.Trim() == "1号秤");
            bool yong2 = (zhong2 > 0 && zhong1 <= 0) || (!(zhong1 > 0 && zhong2 <= 0) && textBox10.Text.Trim() == "2号秤");
            // qiyongwending "0" skips the stability test. Any other value, including empty,
            // requires it.
            if (Form1denglu.main.qiyongwending == "0" || (yong1 ? Form1denglu.main.wendingd1 : (yong2 ? Form1denglu.main.wendingd2 : (Form1denglu.main.wendingd1 || Form1denglu.main.wendingd2))))
            {
                // Scale 1 is chosen only when it alone reads above zero. It is then recorded in
                // textBox10 for later captures.
                if (double.Parse(Form1denglu.main.getshuju()) > 0 && double.Parse(Form1denglu.main.getshuju2()) <= 0)
                {
                    textBox10.Text = "1号秤";
                    // When xiaoshuweis is not "1", the caption is the reading reparsed and printed
                    // by double.ToString, so padding and trailing zeros drop out. For example,
                    // "015.320" becomes "15.32".
                    if (Form1denglu.main.xiaoshuweis != "1")
                    {
                        button21.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                    }
                    else
                    {
                        // With xiaoshuweis "1", kgdun "kg" shows the reading unscaled. Any other
                        // kgdun value is treated as tonnes.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            button21.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                        }
                        else
                        {
                            // In tonne mode the reading is divided by 1000 and shown with
                            // zhongliangweishu decimals, while quzhong keeps the raw reading. For
                            // example, a reading of 15320 with zhongliangweishu "2" shows "15.32"
                            // and stores quzhong 15320.
                            button21.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                    }
                    if (Form1denglu.main.xiaoshuweis != "1")
                    {
                        // When xiaoshuweis is not "1" the reading is shown as is but quzhong is
                        // the reading times 1000. For example, 15.32 shows "15.32" and stores
                        // quzhong 15320, the same quzhong as tonne mode.
                        quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000;
                    }
                    else
                    {
                        quzhong = double.Parse(Form1denglu.main.getshuju().Trim());
                    }
                    // Blue marks a captured value. The DimGray reset below returns the button to
                    // its prompt look.
                    button21.ForeColor = System.Drawing.Color.Blue;
                    // A rear caption equal to the new front caption means the same reading was
                    // taken twice without the vehicle moving. Only this button is reset to its
                    // prompt, and textBox10 and quzhong keep the values just set.
                    if (button22.Text == button21.Text)
                    {
                        MessageBox.Show("不允许连续取重！请车辆移动位置！再取第二部分重量！", "提示警告！两次取重相同！！");
                        button21.Text = "取车头重";
                        button21.ForeColor = System.Drawing.Color.DimGray;
                        // The return skips the total step, so TotalWeight keeps whatever the last
                        // completed capture set.
                        return;
                    }
                }
                else if (double.Parse(Form1denglu.main.getshuju2()) > 0 && double.Parse(Form1denglu.main.getshuju()) <= 0)
                {
                    // This branch mirrors the scale 1 branch. The caption format follows
                    // xiaoshuweis and kgdun, but quzhong here follows xiaoshuweis2, so the two
                    // settings can put caption and quzhong on different scales.
                    textBox10.Text = "2号秤";
                    if (Form1denglu.main.xiaoshuweis != "1")
                    {
                        button21.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                    }
                    else
                    {

                        if (Form1denglu.main.kgdun == "kg")
                        {
                            button21.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                        }
                        else
                        {
                            button21.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                    }
                    if (Form1denglu.main.xiaoshuweis2 != "1")
                    {
                        quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000;
                    }
                    else
                    {
                        quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());
                    }
                    button21.ForeColor = System.Drawing.Color.Blue;
                    // The duplicate test compares caption text. Two readings that format to the
                    // same string count as equal, and a prompt caption never matches a number.
                    if (button22.Text == button21.Text)
                    {
                        MessageBox.Show("不允许连续取重！请车辆移动位置！再取第二部分重量！", "提示警告！两次取重相同！！");
                        button21.Text = "取车头重";
                        button21.ForeColor = System.Drawing.Color.DimGray;
                        return;
                    }

                }

                else if (textBox10.Text.Trim() == "1号秤")
                {
                    // Reached when neither scale alone reads above zero, for example both loaded,
                    // or both at or below zero but not both zero. The scale remembered in
                    // textBox10 is used. If textBox10 names neither scale, no branch runs and
                    // button21 keeps its old caption before the total step.
                    if (Form1denglu.main.xiaoshuweis != "1")
                    {
                        button21.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                    }
                    else
                    {
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            button21.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                        }
                        else
                        {
                            button21.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                    }
                    if (Form1denglu.main.xiaoshuweis != "1")
                    {
                        quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000;
                    }
                    else
                    {
                        quzhong = double.Parse(Form1denglu.main.getshuju().Trim());
                    }
                    button21.ForeColor = System.Drawing.Color.Blue;
                    if (button22.Text == button21.Text)
                    {
                        MessageBox.Show("不允许连续取重！请车辆移动位置！再取第二部分重量！", "提示警告！两次取重相同！！");
                        button21.Text = "取车头重";
                        button21.ForeColor = System.Drawing.Color.DimGray;
                        return;
                    }
                }
                else if (textBox10.Text.Trim() == "2号秤")
                {
                    // Same fallback for a remembered 2号秤, reading getshuju2 and using xiaoshuweis2
                    // for quzhong.
                    if (Form1denglu.main.xiaoshuweis != "1")
                    {
                        button21.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                    }
                    else
                    {
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            button21.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                        }
                        else
                        {
                            button21.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                    }
                    if (Form1denglu.main.xiaoshuweis2 != "1")
                    {
                        quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000;
                    }
                    else
                    {
                        quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());
                    }
                    button21.ForeColor = System.Drawing.Color.Blue;
                    if (button22.Text == button21.Text)
                    {
                        MessageBox.Show("不允许连续取重！请车辆移动位置！再取第二部分重量！", "提示警告！两次取重相同！！");
                        button21.Text = "取车头重";
                        button21.ForeColor = System.Drawing.Color.DimGray;
                        return;
                    }

                }

                // Example in tonne mode: a front of 15.32 and a rear of 12.10 give TotalWeight
                // 27.42. The total is in the units the captions show, not the raw units of
                // quzhong. Any caption without "取" is parsed as a number here.
                if (!button21.Text.Contains("取") && !button22.Text.Contains("取"))
                {
                    TotalWeight = Convert.ToDouble(button21.Text) + Convert.ToDouble(button22.Text);
                }
                else
                {
                    if ((button21.Text.Contains("取") || button22.Text.Contains("取")))
                    {
                        // Placeholder captions contain "取". A total of -100 marks that the front
                        // or rear part has not been taken yet.
                        TotalWeight = -100.0;
                    }
                    else
                    {
                        TotalWeight = 0.0;
                    }
                }
            }
            else
            {
                MessageBox.Show("重量不稳定！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Takes the rear part of the weight into button22 using the same checks and scale choice
        /// as dianji1. A rejected duplicate resets button22 to its own prompt.
        /// </summary>
        private void dianji2()
        {

            // Same link check as dianji1. The rear capture repeats every gate, so either part can
            // be taken first.
            if (Form1denglu.main.getshuju().Equals("000000") && Form1denglu.main.getshuju2().Equals("000000"))
            {
                MessageBox.Show("如初次使用： 请用管理员登陆 在程序的主界面 按F4键 通讯设置！", "1:仪表未打开？2:COM口损坏？3:未设置通讯？");
                this.Close();
                return;
            }
            if (textBox3.TextLength == 0 && chehaoBox.Text != "牛")
            {
                MessageBox.Show("请输入" + Form1denglu.main.chehaoname + "", "提示警告！");
                return;
            }
            if (double.Parse(Form1denglu.main.getshuju()) == 0 && double.Parse(Form1denglu.main.getshuju2()) == 0)
            {
                MessageBox.Show("0 值为无效数值 不能称重！");
                return;
            }
            if (Form1denglu.main.qiangzhicoms == "1")
            {
                DateTime time = DateTime.Now;

                if (double.Parse(time.ToString("yyyy")) < (double.Parse(Form1denglu.main.comsshijian)))
                {
                    MessageBox.Show("当前电脑时间为: " + System.DateTime.Now.ToString("yyyy-MM-dd") + "  系统日期不正常!!!!不允许过磅!!!!!", "请先将 电脑日期 修改为正常!");
                    return;
                }
            }





            // Scale choice and stability test work as in dianji1. textBox10 may already hold the
            // scale set by the front capture.
            double zhong1 = double.Parse(Form1denglu.main.getshuju());
            double zhong2 = double.Parse(Form1denglu.main.getshuju2());
            bool yong1 = (zhong1 > 0 && zhong2 <= 0) || (!(zhong2 > 0 && zhong1 <= 0) && textBox10.Text.Trim() == "1号秤");
            bool yong2 = (zhong2 > 0 && zhong1 <= 0) || (!(zhong1 > 0 && zhong2 <= 0) && textBox10.Text.Trim() == "2号秤");
            if (Form1denglu.main.qiyongwending == "0" || (yong1 ? Form1denglu.main.wendingd1 : (yong2 ? Form1denglu.main.wendingd2 : (Form1denglu.main.wendingd1 || Form1denglu.main.wendingd2))))
            {
                if (double.Parse(Form1denglu.main.getshuju()) > 0 && double.Parse(Form1denglu.main.getshuju2()) <= 0)
                {
                    textBox10.Text = "1号秤";
                    if (Form1denglu.main.xiaoshuweis != "1")
                    {
                        button22.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                    }
                    else
                    {

                        if (Form1denglu.main.kgdun == "kg")
                        {
                            button22.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                        }
                        else
                        {
                            button22.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                    }
                    if (Form1denglu.main.xiaoshuweis != "1")
                    {
                        quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000;
                    }
                    else
                    {
                        quzhong = double.Parse(Form1denglu.main.getshuju().Trim());
                    }
                    button22.ForeColor = System.Drawing.Color.Blue;
                    // Unlike dianji1, a duplicate here clears the rear caption, so the front value
                    // already taken is kept.
                    if (button22.Text == button21.Text)
                    {
                        MessageBox.Show("不允许连续取重！请车辆移动位置！再取第二部分重量！", "提示警告！两次取重相同！！");
                        button22.Text = "取车尾重";
                        button22.ForeColor = System.Drawing.Color.DimGray;
                        // As in dianji1, returning here leaves TotalWeight at its previous value.
                        return;
                    }
                }
                else if (double.Parse(Form1denglu.main.getshuju2()) > 0 && double.Parse(Form1denglu.main.getshuju()) <= 0)
                {
                    textBox10.Text = "2号秤";
                    if (Form1denglu.main.xiaoshuweis != "1")
                    {
                        button22.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                    }
                    else
                    {

                        if (Form1denglu.main.kgdun == "kg")
                        {
                            button22.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                        }
                        else
                        {
                            button22.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                    }
                    // quzhong follows xiaoshuweis2, as in dianji1's scale 2 branch.
                    if (Form1denglu.main.xiaoshuweis2 != "1")
                    {
                        quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000;
                    }
                    else
                    {
                        quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());
                    }
                    button22.ForeColor = System.Drawing.Color.Blue;
                    if (button22.Text == button21.Text)
                    {
                        MessageBox.Show("不允许连续取重！请车辆移动位置！再取第二部分重量！", "提示警告！两次取重相同！！");
                        button22.Text = "取车尾重";
                        button22.ForeColor = System.Drawing.Color.DimGray;
                        return;
                    }

                }

                else if (textBox10.Text.Trim() == "1号秤")
                {
                    // Falls back to the scale remembered in textBox10, as in dianji1.
                    if (Form1denglu.main.xiaoshuweis != "1")
                    {
                        button22.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                    }
                    else
                    {
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            button22.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                        }
                        else
                        {
                            button22.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                    }
                    if (Form1denglu.main.xiaoshuweis != "1")
                    {
                        quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000;
                    }
                    else
                    {
                        quzhong = double.Parse(Form1denglu.main.getshuju().Trim());
                    }
                    button22.ForeColor = System.Drawing.Color.Blue;
                    if (button22.Text == button21.Text)
                    {
                        MessageBox.Show("不允许连续取重！请车辆移动位置！再取第二部分重量！", "提示警告！两次取重相同！！");
                        button22.Text = "取车尾重";
                        button22.ForeColor = System.Drawing.Color.DimGray;
                        return;
                    }
                }
                else if (textBox10.Text.Trim() == "2号秤")
                {
                    if (Form1denglu.main.xiaoshuweis != "1")
                    {
                        button22.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                    }
                    else
                    {
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            button22.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                        }
                        else
                        {
                            button22.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                    }
                    if (Form1denglu.main.xiaoshuweis2 != "1")
                    {
                        quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000;
                    }
                    else
                    {
                        quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());
                    }
                    button22.ForeColor = System.Drawing.Color.Blue;
                    if (button22.Text == button21.Text)
                    {
                        MessageBox.Show("不允许连续取重！请车辆移动位置！再取第二部分重量！", "提示警告！两次取重相同！！");
                        button22.Text = "取车尾重";
                        button22.ForeColor = System.Drawing.Color.DimGray;
                        return;
                    }

                }

                // The total is recomputed from both captions after each successful capture, so
                // retaking either part updates it.
                if (!button21.Text.Contains("取") && !button22.Text.Contains("取"))
                {
                    TotalWeight = Convert.ToDouble(button21.Text) + Convert.ToDouble(button22.Text);
                }
                else
                {
                    if ((button21.Text.Contains("取") || button22.Text.Contains("取")))
                    {
                        TotalWeight = -100.0;
                    }
                    else
                    {
                        TotalWeight = 0.0;
                    }
                }
            }
            else
            {
                MessageBox.Show("重量不稳定！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Neither button handler disables its button, so a part can be retaken, which overwrites
        /// its caption and quzhong.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            dianji2();
        }
        private void button21_Click(object sender, EventArgs e)
        {
            dianji1();
        }
        /// <summary>
        /// 采购预设值
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Opens the 采购预设值 dialog modally. button9 opens the same dialog.
            yuzhuangdan yuzhuang = new yuzhuangdan();
            // ShowDialog blocks until the dialog closes. Nothing is read back from it here.
            yuzhuang.ShowDialog();
        }

        /// <summary>
        /// Opens the same dialog as the menu item above.
        /// </summary>
        private void button9_Click_2(object sender, EventArgs e)
        {
            yuzhuangdan yuzhuang = new yuzhuangdan();
            yuzhuang.ShowDialog();
        }
        /// <summary>
        /// 汉字转换方法
        /// </summary>
        public string changeToChinese(string chehao)
        {
            // Chinese collects the converted characters and stays "" for empty input.
            string Chinese = "";
            string s2 = "";
            // A null chehao throws at ToCharArray, and the catch makes the method return the empty
            // string.
            try
            {
                char[] c2 = chehao.ToCharArray();
                // Each character is mapped on its own. Digits become single Chinese numerals and
                // anything else is copied, so "A108" becomes "A一零八" with no place values.
                for (int i = 0; i < c2.Length; i++)
                {
                    s2 = c2[i].ToString();
                    if (s2 == "0")
                    {
                        s2 = "零";
                    }
                    else if (s2 == "1")
                    {
                        s2 = "一";
                    }
                    else if (s2 == "2")
                    {
                        s2 = "二";
                    }
                    else if (s2 == "3")
                    {
                        s2 = "三";
                    }
                    else if (s2 == "4")
                    {
                        s2 = "四";
                    }
                    else if (s2 == "5")
                    {
                        s2 = "五";
                    }
                    else if (s2 == "6")
                    {
                        s2 = "六";
                    }
                    else if (s2 == "7")
                    {
                        s2 = "七";
                    }
                    else if (s2 == "9")
                    {
                        s2 = "九";
                    }
                    else if (s2 == "8")
                    {
                        s2 = "八";
                    }
                    Chinese = Chinese + s2;
                }
            }
            catch
            {
            }
            return Chinese;
        }
    }
}
