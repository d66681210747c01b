/*
 * Handles a weighing form where a vehicle is weighed in two parts, front then rear in either
 * order, on one of two scales, and adds the two readings to get a total. dianji1 and dianji2 share
 * the flow. Each checks that the reader is connected, that a plate is entered, that there is a
 * non-zero reading, that the date is valid and that the scale is stable. Each then writes only its
 * own button caption and quzhong, and remembers the scale in textBox10. qiuhe is formed only when
 * both captions hold numbers. The rest of the code handles voice prompts, field visibility for
 * incoming goods, numeric input filtering and spelling plate digits as Chinese numerals for
 * speech.
 */
namespace JALBELIO
{
    using Microsoft.Win32;
    using System;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    using System.Xml.XPath;

    public partial class Ellanor : ImeForm
    {
        /// <summary>
        /// Voice goes to the LED hosts only when guigenamenei contains '^'. Each host is gated by
        /// its own pair of Ledneirong1 entries, so either, both or neither may speak. The array
        /// must have at least 24 entries.
        /// </summary>
        private void xianglingLED(string yuyinaa)
        {
            // The '^' test is a plain substring check, so the marker anywhere in guigenamenei
            // turns voice on for both hosts.
            if (Form1denglu.main.guigenamenei.Contains("^"))
            {
                // Entries are compared as exact strings. Entry 0 must be the two characters "11",
                // so values such as "011" or " 11" do not enable the first host.
                if ((Form1denglu.main.Ledneirong1[0] == "11") && (Form1denglu.main.Ledneirong1[10] == "1"))
                {
                    Form1denglu.main.yuyinzhuji(yuyinaa);
                }
                // This check does not depend on the first one. Entry 23 is the highest index read,
                // which is where the 24-entry minimum comes from.
                if ((Form1denglu.main.Ledneirong1[2] == "1") && (Form1denglu.main.Ledneirong1[23] == "1"))
                {
                    Form1denglu.main.yuyinzhuji2(yuyinaa);
                }
            }
        }

        /// <summary>
        /// The menu item announces on the LED hosts and also plays the local clip, so both outputs
        /// give the same instruction.
        /// </summary>
        private void 停车熄火ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The LED voice text is sent before the local wav plays. The wav path is relative to
            // the startup folder under lingyin.
            this.xianglingLED("请司机停车熄火 ");
            // The path is built by concatenation, so the leading backslash supplies the separator
            // after Application.StartupPath.
            Form1denglu.main.PlaySound(Application.StartupPath + @"\lingyin\熄火.wav");
        }

        /// <summary>
        /// The menu opens on hover, not on click, so resting the pointer over the picture box is
        /// enough to bring it up again.
        /// </summary>
        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            // Offsets are fixed to place the menu relative to panel1 inside pictureBox1's
            // coordinates.
            this.contextMenuStrip2.Show(this.pictureBox1, new Point(this.panel1.Location.X + 0x4e, this.panel1.Location.Y - 0x91));
        }

        /// <summary>
        /// There is no fixed text for a custom announcement, so only the wav is played and nothing
        /// is sent to the LED hosts.
        /// </summary>
        private void 自制喊话ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form1denglu.main.PlaySound(Application.StartupPath + @"\lingyin\自定义.wav");
        }

        private void 重新上磅ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same order as the stop prompt: text to the LED hosts first, then the local clip.
            this.xianglingLED("请重新上磅重新称重 ");
            Form1denglu.main.PlaySound(Application.StartupPath + @"\lingyin\重新.wav");
        }

        /// <summary>
        /// Validates the price text, may force it to "0", then recalculates deduction and total.
        /// The steps run in that order so the recalculations see the cleaned value.
        /// </summary>
        private void textBox9_TextChanged(object sender, EventArgs e)
        {
            // Any exception from the cast, the parse or the recalculations is swallowed. A failure
            // stops at whatever step it reached and shows no message.
            try
            {
                // The sender is cast rather than textBox9 being used directly. A sender that is
                // not a TextBox throws here and lands in the empty catch.
                TextBox box = (TextBox) sender;
                float single1 = -1f;
                // Text that does not parse as a float, or that starts with '.' and has more than
                // one character, is cleared. Clearing fires TextChanged again, and that second run
                // sees empty text.
                if (!float.TryParse(box.Text, out single1) || ((box.Text.Trim().Length > 1) && (box.Text.Trim()[0] == '.')))
                {
                    box.Text = "";
                }
                // Under this combination of settings, an empty or zero textBox43 forces the price
                // field to "0".
                if (((this.textBox4.Text == "0") && (Form1denglu.main.qiyongchexing == "0")) && ((Form1denglu.main.kaiqishoufei == "0") && (Form1denglu.main.qiyongdanjia == "1")))
                {
                    // Trim makes whitespace count as empty. For example, "  " and " 0 " in
                    // textBox43 both force the price to "0", while "0.0" does not, because it is
                    // compared as text.
                    if ((this.textBox43.Text.Trim().Length == 0) || (this.textBox43.Text.Trim() == "0"))
                    {
                        this.textBox9.Text = "0";
                    }
                }
                // Deduction is recalculated only when freight and freight deduction are both on
                // and dancinei is 11. The total amount is always recalculated afterwards.
                if (((Form1denglu.main.qiyongyunfei == "1") && (Form1denglu.main.qiyongkouyunfei == "1")) && (Form1denglu.main.dancinei == 11))
                {
                    // sunhao runs before jisuanhejijine, so the total picks up the deduction
                    // recalculated from the new price.
                    this.sunhao();
                }
                // This runs even after the text was just cleared, so an invalid entry recalculates
                // the total from an empty price field.
                this.jisuanhejijine();
            }
            catch
            {
            }
        }

        private void comboBox5_TextChanged(object sender, EventArgs e)
        {
            // Each edit of the direction text re-applies visibility, so typing into the combo box
            // hides the fields until the text exactly matches the incoming value.
            this.teshushezhixianshi();
        }

        private void teshushezhixianshi()
        {
            // Freight, deduction, origin and price fields apply only to incoming goods on the
            // delivery-note layout. Any other direction hides them all. Outside that layout,
            // visibility is left unchanged.
            if ((Form1denglu.main.bei1name == "进出货") && (Form1denglu.main.paichetaitou == "发货单"))
            {
                // The comparison is exact. Text with extra spaces counts as another direction and
                // takes the hide-all branch.
                if (this.comboBox5.Text == "进货")
                {
                    // Inside the incoming branch, groups are only ever switched on. A group whose
                    // setting is off keeps whatever visibility it already had, for example shown
                    // by designer defaults.
                    if (Form1denglu.main.qiyongyunfei == "1")
                    {
                        this.textBox36.Visible = true;
                        this.textBox37.Visible = true;
                        this.label1.Visible = true;
                        this.textBox38.Visible = true;
                        this.textBox39.Visible = true;
                        this.label5.Visible = true;
                    }
                    if (Form1denglu.main.qiyongkouyunfei == "1")
                    {
                        this.textBox45.Visible = true;
                        this.textBox48.Visible = true;
                        this.label24.Visible = true;
                        this.textBox40.Visible = true;
                        this.textBox41.Visible = true;
                        this.label6.Visible = true;
                    }
                    // Unlike the other groups this tests != "0", so any other value, including an
                    // empty string, shows the origin fields.
                    if (Form1denglu.main.qiyongyuanfa != "0")
                    {
                        this.textBox25.Visible = true;
                        this.textBox6.Visible = true;
                        this.label51.Visible = true;
                        this.textBox26.Visible = true;
                        this.textBox7.Visible = true;
                        this.label52.Visible = true;
                    }
                    // Price fields are shown when charging is on or unit price is enabled.
                    if ((Form1denglu.main.kaiqishoufei != "0") || (Form1denglu.main.qiyongdanjia == "1"))
                    {
                        this.textBox23.Visible = true;
                        this.textBox9.Visible = true;
                        this.label43.Visible = true;
                    }
                }
                else
                {
                    // The hide branch turns off all four groups (freight, deduction, origin and
                    // price) whatever the individual settings are.
                    this.textBox36.Visible = false;
                    this.textBox37.Visible = false;
                    this.textBox38.Visible = false;
                    this.textBox39.Visible = false;
                    this.textBox45.Visible = false;
                    this.textBox48.Visible = false;
                    this.label1.Visible = false;
                    this.label5.Visible = false;
                    this.label6.Visible = false;
                    this.label24.Visible = false;
                    this.textBox40.Visible = false;
                    this.textBox41.Visible = false;
                    this.label6.Visible = false;
                    this.textBox25.Visible = false;
                    this.textBox6.Visible = false;
                    this.label51.Visible = false;
                    this.textBox26.Visible = false;
                    this.textBox7.Visible = false;
                    this.label52.Visible = false;
                    this.textBox23.Visible = false;
                    this.textBox9.Visible = false;
                    this.label43.Visible = false;
                }
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Printing is left entirely to dayin. The button does no checks of its own before
            // calling it.
            this.dayin();
        }

        private void textBox41_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, backspace, '.' and '-'. '-' is blocked once textBox41 has any text,
            // so it can only be the first character. A single '.' is allowed, but not first and
            // not right after a lone '-'. Pasted text bypasses these checks.
            if (((e.KeyChar < '0') || (e.KeyChar > '9')) && ((e.KeyChar != '\b') && (e.KeyChar != '.')) && (e.KeyChar != '-'))
            {
                // The first rule blocks every character outside the allowed set. The later rules
                // can only add blocks and never lift one, so their order does not change the
                // result.
                e.Handled = true;
            }
            if ((e.KeyChar == '-') && (this.textBox41.Text != ""))
            {
                e.Handled = true;
            }
            // At most one '.' is allowed. For example, "12.5" blocks a second '.', while "125"
            // accepts one.
            if ((e.KeyChar == '.') && (((TextBox) sender).Text.IndexOf('.') != -1))
            {
                e.Handled = true;
            }
            // Together with the next rule: an empty box rejects '.', "-" rejects '.', and "-1"
            // accepts '.', giving "-1." and then "-1.5".
            if ((e.KeyChar == '.') && (((TextBox) sender).Text == ""))
            {
                e.Handled = true;
            }
            if ((((TextBox) sender).Text == "-") && (e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        private void textBox41_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // fangshu runs on every change, including partial text such as "-" or "3.".
                // Anything it throws on such text is swallowed by the empty catch.
                this.fangshu();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes the front part into button21. dianji2 mirrors this for the rear part into
        /// button22, with its own prompt text. Any change to one has to be made in both to keep the
        /// pair and the total consistent.
        /// </summary>
        private void dianji1()
        {
            // The string "000000" from both readers is treated as no instrument connection. The
            // form closes, so no partial weighing survives.
            if (Form1denglu.main.getshuju().Equals("000000") && Form1denglu.main.getshuju2().Equals("000000"))
            {
                // After the message the form is closed and the if/else chain ends, so none of the
                // later checks or readings run for this click.
                MessageBox.Show("如初次使用： 请用管理员登陆 在程序的主界面 按F4键 通讯设置！", "1:仪表未打开？2:COM口损坏？3:未设置通讯？");
                base.Close();
            }
            else if ((this.textBox3.TextLength == 0) && (this.chehaoBox.Text != "牛"))
            {
                // The plate check is skipped when chehaoBox holds that single value, so that
                // category can be weighed with an empty plate field.
                MessageBox.Show("请输入" + Form1denglu.main.chehaoname, "提示警告！");
            }
            else if ((double.Parse(Form1denglu.main.getshuju()) == 0.0) && (double.Parse(Form1denglu.main.getshuju2()) == 0.0))
            {
                // Only both readings at zero block weighing, so one loaded scale is enough.
                // double.Parse throws on reader text that is not numeric, and nothing in this
                // method catches it.
                MessageBox.Show("0 值为无效数值 不能称重！");
            }
            else
            {
                // When the date check is on, a computer year earlier than comsshijian blocks
                // weighing. Only the year is compared, e.g. 2019 < 2020 blocks. A non-numeric
                // comsshijian throws from double.Parse.
                if (Form1denglu.main.qiangzhicoms == "1")
                {
                    DateTime now = DateTime.Now;
                    if (double.Parse(now.ToString("yyyy")) < double.Parse(Form1denglu.main.comsshijian))
                    {
                        MessageBox.Show("当前电脑时间为: " + DateTime.Now.ToString("yyyy-MM-dd") + "  系统日期不正常!!!!不允许过磅!!!!!", "请先将 电脑日期 修改为正常!");
                        return;
                    }
                }
                // The stability check rejects when the scale that would be read does not report
                // stable: the one reading above zero alone, else the one named in textBox10. When
                // neither is read, either stable flag is enough.
                double zhong1 = double.Parse(Form1denglu.main.getshuju());
                // The reader is queried again here and below instead of reusing zhong1 and zhong2,
                // so each later branch test sees the current reading.
                double zhong2 = double.Parse(Form1denglu.main.getshuju2());
                // Worked cases: scale 1 at 5 with scale 2 at 0 gives yong1 true. Both at 5 falls
                // back to textBox10. Both negative, for example -2 and -1, also falls back to
                // textBox10, because neither single-load case applies.
                bool yong1 = (zhong1 > 0.0 && zhong2 <= 0.0) || (!(zhong2 > 0.0 && zhong1 <= 0.0) && this.textBox10.Text.Trim() == "1号秤");
                bool yong2 = (zhong2 > 0.0 && zhong1 <= 0.0) || (!(zhong1 > 0.0 && zhong2 <= 0.0) && this.textBox10.Text.Trim() == "2号秤");
                // yong1 and yong2 are never both true. The single-load cases exclude each other,
                // and each fallback needs a different name in textBox10, so at most one scale's
                // flag is tested.
                if ((Form1denglu.main.qiyongwending != "0") && !(yong1 ? Form1denglu.main.wendingd1 : (yong2 ? Form1denglu.main.wendingd2 : (Form1denglu.main.wendingd1 || Form1denglu.main.wendingd2))))
                {
                    MessageBox.Show("重量不稳定！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // str1 only holds the numeric format string, such as "F2", built in the
                    // display branches.
                    string str1;
                    // The scale is chosen by which one carries load: only scale 1 positive gives
                    // scale 1, only scale 2 positive gives scale 2. If both read positive, the
                    // scale remembered in textBox10 from the previous part is used. If textBox10
                    // holds neither name, no reading is taken and only the total is recalculated.
                    if ((double.Parse(Form1denglu.main.getshuju()) > 0.0) && (double.Parse(Form1denglu.main.getshuju2()) <= 0.0))
                    {
                        // textBox10 is written before the duplicate check, so a rejected reading
                        // still leaves scale 1 remembered for the next part.
                        this.textBox10.Text = "1号秤";
                        // The display and the stored value use different flags. The display
                        // divides by 1000 only when xiaoshuweis is "1" and the unit is not "kg",
                        // and formats to zhongliangweishu decimals; e.g. 18520 with "2" shows
                        // "18.52". quzhong is scaled ×1000 when xiaoshuweis is not "1"; otherwise
                        // the raw reading is kept.
                        if (Form1denglu.main.xiaoshuweis != "1")
                        {
                            this.button21.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                        }
                        else if (Form1denglu.main.kgdun == "kg")
                        {
                            this.button21.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                        }
                        else
                        {
                            // zhongliangweishu is appended to "F", so a value such as "3" gives
                            // "F3". A value that makes an invalid format string makes ToString
                            // throw a FormatException here.
                            str1 = "F" + Form1denglu.main.zhongliangweishu;
                            this.button21.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000.0).ToString(str1);
                        }
                        if (Form1denglu.main.xiaoshuweis != "1")
                        {
                            this.quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000.0;
                        }
                        else
                        {
                            this.quzhong = double.Parse(Form1denglu.main.getshuju().Trim());
                        }
                        // Blue marks a taken reading. The duplicate branch below puts back DimGray
                        // together with the prompt text.
                        this.button21.ForeColor = Color.Blue;
                        // Two equal consecutive readings mean the vehicle did not move between
                        // parts. Only the displayed text is compared, so readings that differ
                        // below the shown precision also count as equal. The button is reset to
                        // its prompt so the total cannot be formed from the duplicate.
                        if (this.button22.Text == this.button21.Text)
                        {
                            // The return skips the total step, so qiuhe keeps the value from the
                            // previous call, not -100.
                            MessageBox.Show("不允许连续取重！请车辆移动位置！再取第二部分重量！", "提示警告！两次取重相同！！");
                            this.button21.Text = "取车头重";
                            this.button21.ForeColor = Color.DimGray;
                            return;
                        }
                    }
                    else if ((double.Parse(Form1denglu.main.getshuju2()) > 0.0) && (double.Parse(Form1denglu.main.getshuju()) <= 0.0))
                    {
                        // Same steps as the scale 1 branch, reading getshuju2 instead and
                        // remembering scale 2.
                        this.textBox10.Text = "2号秤";
                        if (Form1denglu.main.xiaoshuweis != "1")
                        {
                            this.button21.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                        }
                        else if (Form1denglu.main.kgdun == "kg")
                        {
                            this.button21.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                        }
                        else
                        {
                            str1 = "F" + Form1denglu.main.zhongliangweishu;
                            this.button21.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000.0).ToString(str1);
                        }
                        // For scale 2, quzhong is scaled by xiaoshuweis2, while the display branch
                        // above still tests xiaoshuweis. So the two can scale differently when the
                        // flags differ.
                        if (Form1denglu.main.xiaoshuweis2 != "1")
                        {
                            this.quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000.0;
                        }
                        else
                        {
                            this.quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());
                        }
                        this.button21.ForeColor = Color.Blue;
                        if (this.button22.Text == this.button21.Text)
                        {
                            MessageBox.Show("不允许连续取重！请车辆移动位置！再取第二部分重量！", "提示警告！两次取重相同！！");
                            this.button21.Text = "取车头重";
                            this.button21.ForeColor = Color.DimGray;
                            return;
                        }
                    }
                    else if (this.textBox10.Text.Trim() == "1号秤")
                    {
                        if (Form1denglu.main.xiaoshuweis != "1")
                        {
                            this.button21.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                        }
                        else if (Form1denglu.main.kgdun == "kg")
                        {
                            this.button21.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                        }
                        else
                        {
                            str1 = "F" + Form1denglu.main.zhongliangweishu;
                            this.button21.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000.0).ToString(str1);
                        }
                        // This branch only ever reads scale 1, so quzhong uses the scale 1 flag,
                        // xiaoshuweis.
                        if (Form1denglu.main.xiaoshuweis != "1")
                        {
                            this.quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000.0;
                        }
                        else
                        {
                            this.quzhong = double.Parse(Form1denglu.main.getshuju().Trim());
                        }
                        this.button21.ForeColor = Color.Blue;
                        if (this.button22.Text == this.button21.Text)
                        {
                            MessageBox.Show("不允许连续取重！请车辆移动位置！再取第二部分重量！", "提示警告！两次取重相同！！");
                            this.button21.Text = "取车头重";
                            this.button21.ForeColor = Color.DimGray;
                            return;
                        }
                    }
                    else if (this.textBox10.Text.Trim() == "2号秤")
                    {
                        // The remembered scale 2 path uses getshuju2 for both display and quzhong.
                        // Its display still follows xiaoshuweis, like every branch.
                        if (Form1denglu.main.xiaoshuweis != "1")
                        {
                            this.button21.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                        }
                        else if (Form1denglu.main.kgdun == "kg")
                        {
                            this.button21.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                        }
                        else
                        {
                            str1 = "F" + Form1denglu.main.zhongliangweishu;
                            this.button21.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000.0).ToString(str1);
                        }
                        if (Form1denglu.main.xiaoshuweis2 != "1")
                        {
                            this.quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000.0;
                        }
                        else
                        {
                            this.quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());
                        }
                        this.button21.ForeColor = Color.Blue;
                        if (this.button22.Text == this.button21.Text)
                        {
                            MessageBox.Show("不允许连续取重！请车辆移动位置！再取第二部分重量！", "提示警告！两次取重相同！！");
                            this.button21.Text = "取车头重";
                            this.button21.ForeColor = Color.DimGray;
                            return;
                        }
                    }
                    // Readiness is read from the button captions: a caption holding the prompt
                    // character means that part has not been taken. The reset branches above put
                    // the prompt text back, so a rejected reading also counts as not taken.
                    if (!((this.button21.Text.Contains("取") || this.button22.Text.Contains("取"))))
                    {
                        // The total adds the rounded captions, not quzhong. For example, "18.52"
                        // and "12.30" give 30.82 in display units. Both captions are formatted and
                        // parsed with the current culture, so they round-trip.
                        this.qiuhe = Convert.ToDouble(this.button21.Text) + Convert.ToDouble(this.button22.Text);
                    }
                    else if ((this.button21.Text.Contains("取") || this.button22.Text.Contains("取")))
                    {
                        // -100 marks that at least one part is still unweighed (its button still
                        // shows its prompt text). Code that reads qiuhe has to treat -100 as "not
                        // ready" rather than as a weight.
                        this.qiuhe = -100.0;
                    }
                    else
                    {
                        // The first two conditions cover every case, so qiuhe is set only to a sum
                        // or to -100 here.
                        this.qiuhe = 0.0;
                    }
                }
            }
        }

        /// <summary>
        /// Same guards and scale choice as dianji1, but writes button22. On a duplicate it resets
        /// only button22 to its own prompt, leaving button21's reading in place.
        /// </summary>
        private void dianji2()
        {
            if (Form1denglu.main.getshuju().Equals("000000") && Form1denglu.main.getshuju2().Equals("000000"))
            {
                MessageBox.Show("如初次使用： 请用管理员登陆 在程序的主界面 按F4键 通讯设置！", "1:仪表未打开？2:COM口损坏？3:未设置通讯？");
                base.Close();
            }
            else if ((this.textBox3.TextLength == 0) && (this.chehaoBox.Text != "牛"))
            {
                MessageBox.Show("请输入" + Form1denglu.main.chehaoname, "提示警告！");
            }
            else if ((double.Parse(Form1denglu.main.getshuju()) == 0.0) && (double.Parse(Form1denglu.main.getshuju2()) == 0.0))
            {
                MessageBox.Show("0 值为无效数值 不能称重！");
            }
            else
            {
                if (Form1denglu.main.qiangzhicoms == "1")
                {
                    DateTime now = DateTime.Now;
                    if (double.Parse(now.ToString("yyyy")) < double.Parse(Form1denglu.main.comsshijian))
                    {
                        MessageBox.Show("当前电脑时间为: " + DateTime.Now.ToString("yyyy-MM-dd") + "  系统日期不正常!!!!不允许过磅!!!!!", "请先将 电脑日期 修改为正常!");
                        return;
                    }
                }
                double zhong1 = double.Parse(Form1denglu.main.getshuju());
                double zhong2 = double.Parse(Form1denglu.main.getshuju2());
                bool yong1 = (zhong1 > 0.0 && zhong2 <= 0.0) || (!(zhong2 > 0.0 && zhong1 <= 0.0) && this.textBox10.Text.Trim() == "1号秤");
                bool yong2 = (zhong2 > 0.0 && zhong1 <= 0.0) || (!(zhong1 > 0.0 && zhong2 <= 0.0) && this.textBox10.Text.Trim() == "2号秤");
                if ((Form1denglu.main.qiyongwending != "0") && !(yong1 ? Form1denglu.main.wendingd1 : (yong2 ? Form1denglu.main.wendingd2 : (Form1denglu.main.wendingd1 || Form1denglu.main.wendingd2))))
                {
                    MessageBox.Show("重量不稳定！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    string str1;
                    // As in dianji1, the single-load cases are tested first, so a scale that alone
                    // carries load overrides the scale remembered in textBox10.
                    if ((double.Parse(Form1denglu.main.getshuju()) > 0.0) && (double.Parse(Form1denglu.main.getshuju2()) <= 0.0))
                    {
                        this.textBox10.Text = "1号秤";
                        if (Form1denglu.main.xiaoshuweis != "1")
                        {
                            this.button22.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                        }
                        else if (Form1denglu.main.kgdun == "kg")
                        {
                            this.button22.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                        }
                        else
                        {
                            str1 = "F" + Form1denglu.main.zhongliangweishu;
                            this.button22.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000.0).ToString(str1);
                        }
                        if (Form1denglu.main.xiaoshuweis != "1")
                        {
                            this.quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000.0;
                        }
                        else
                        {
                            this.quzhong = double.Parse(Form1denglu.main.getshuju().Trim());
                        }
                        this.button22.ForeColor = Color.Blue;
                        if (this.button22.Text == this.button21.Text)
                        {
                            MessageBox.Show("不允许连续取重！请车辆移动位置！再取第二部分重量！", "提示警告！两次取重相同！！");
                            // The rear prompt text contains the same marker character, so the
                            // readiness test below treats the rear part as not taken.
                            this.button22.Text = "取车尾重";
                            this.button22.ForeColor = Color.DimGray;
                            return;
                        }
                    }
                    else if ((double.Parse(Form1denglu.main.getshuju2()) > 0.0) && (double.Parse(Form1denglu.main.getshuju()) <= 0.0))
                    {
                        this.textBox10.Text = "2号秤";
                        if (Form1denglu.main.xiaoshuweis != "1")
                        {
                            this.button22.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                        }
                        else if (Form1denglu.main.kgdun == "kg")
                        {
                            this.button22.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                        }
                        else
                        {
                            str1 = "F" + Form1denglu.main.zhongliangweishu;
                            this.button22.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000.0).ToString(str1);
                        }
                        if (Form1denglu.main.xiaoshuweis2 != "1")
                        {
                            this.quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000.0;
                        }
                        else
                        {
                            this.quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());
                        }
                        this.button22.ForeColor = Color.Blue;
                        if (this.button22.Text == this.button21.Text)
                        {
                            MessageBox.Show("不允许连续取重！请车辆移动位置！再取第二部分重量！", "提示警告！两次取重相同！！");
                            this.button22.Text = "取车尾重";
                            this.button22.ForeColor = Color.DimGray;
                            return;
                        }
                    }
                    else if (this.textBox10.Text.Trim() == "1号秤")
                    {
                        if (Form1denglu.main.xiaoshuweis != "1")
                        {
                            this.button22.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                        }
                        else if (Form1denglu.main.kgdun == "kg")
                        {
                            this.button22.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                        }
                        else
                        {
                            str1 = "F" + Form1denglu.main.zhongliangweishu;
                            this.button22.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000.0).ToString(str1);
                        }
                        if (Form1denglu.main.xiaoshuweis != "1")
                        {
                            this.quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000.0;
                        }
                        else
                        {
                            this.quzhong = double.Parse(Form1denglu.main.getshuju().Trim());
                        }
                        this.button22.ForeColor = Color.Blue;
                        if (this.button22.Text == this.button21.Text)
                        {
                            MessageBox.Show("不允许连续取重！请车辆移动位置！再取第二部分重量！", "提示警告！两次取重相同！！");
                            this.button22.Text = "取车尾重";
                            this.button22.ForeColor = Color.DimGray;
                            return;
                        }
                    }
                    else if (this.textBox10.Text.Trim() == "2号秤")
                    {
                        if (Form1denglu.main.xiaoshuweis != "1")
                        {
                            this.button22.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                        }
                        else if (Form1denglu.main.kgdun == "kg")
                        {
                            this.button22.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                        }
                        else
                        {
                            str1 = "F" + Form1denglu.main.zhongliangweishu;
                            this.button22.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000.0).ToString(str1);
                        }
                        if (Form1denglu.main.xiaoshuweis2 != "1")
                        {
                            this.quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000.0;
                        }
                        else
                        {
                            this.quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());
                        }
                        this.button22.ForeColor = Color.Blue;
                        if (this.button22.Text == this.button21.Text)
                        {
                            MessageBox.Show("不允许连续取重！请车辆移动位置！再取第二部分重量！", "提示警告！两次取重相同！！");
                            this.button22.Text = "取车尾重";
                            this.button22.ForeColor = Color.DimGray;
                            return;
                        }
                    }
                    // Either part may be taken first, because each method writes only its own
                    // caption. The total appears on whichever call completes the second part.
                    if (!((this.button21.Text.Contains("取") || this.button22.Text.Contains("取"))))
                    {
                        this.qiuhe = Convert.ToDouble(this.button21.Text) + Convert.ToDouble(this.button22.Text);
                    }
                    else if ((this.button21.Text.Contains("取") || this.button22.Text.Contains("取")))
                    {
                        this.qiuhe = -100.0;
                    }
                    else
                    {
                        this.qiuhe = 0.0;
                    }
                }
            }
        }

        private void button22_Click(object sender, EventArgs e)
        {
            // Taking the rear part does not depend on the front one, so clicking this first is
            // allowed.
            this.dianji2();
        }

        private void button21_Click(object sender, EventArgs e)
        {
            // Repeating a click overwrites that part's caption and quzhong with the new reading,
            // as long as it differs from the other part.
            this.dianji1();
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // A new dialog instance is created and shown modally each time, so the form waits
            // until it is closed.
            new yuzhuangdan().ShowDialog();
        }

        private void button9_Click_2(object sender, EventArgs e)
        {
            // Same dialog as the menu item, opened from a button.
            new yuzhuangdan().ShowDialog();
        }

        /// <summary>
        /// Turns each digit into its Chinese numeral for the voice announcement, e.g. "A205"
        /// becomes "A二零五". Non-digit characters pass through unchanged. A null plate returns ""
        /// because the exception is caught.
        /// </summary>
        public string changeToChinese(string chehao)
        {
            string str = "";
            string str2 = "";
            try
            {
                // A null plate throws here, before any character is added, so the catch leaves str
                // empty and "" is returned.
                char[] chArray = chehao.ToCharArray();
                // An empty plate skips the loop and returns "". Letters, spaces and other
                // characters are appended as they are.
                for (int i = 0; i < chArray.Length; i++)
                {
                    str2 = chArray[i].ToString();
                    if (str2 == "0")
                    {
                        str2 = "零";
                    }
                    else if (str2 == "1")
                    {
                        str2 = "一";
                    }
                    else if (str2 == "2")
                    {
                        str2 = "二";
                    }
                    else if (str2 == "3")
                    {
                        str2 = "三";
                    }
                    else if (str2 == "4")
                    {
                        str2 = "四";
                    }
                    else if (str2 == "5")
                    {
                        str2 = "五";
                    }
                    else if (str2 == "6")
                    {
                        str2 = "六";
                    }
                    else if (str2 == "7")
                    {
                        str2 = "七";
                    }
                    else if (str2 == "9")
                    {
                        str2 = "九";
                    }
                    else if (str2 == "8")
                    {
                        str2 = "八";
                    }
                    // Every character is appended exactly once, converted or not, so the result
                    // has the same length as the plate.
                    str = str + str2;
                }
            }
            catch
            {
            }
            return str;
        }
    }
}
