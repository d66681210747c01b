/*
 * Takes a weight from one of two scale indicators into a pair of buttons and keeps their sum in
 * qiuhe. It also builds the text for each LED line from form fields while collecting a spoken
 * version in VoiceBroadcast, then sends both to up to two displays. dianji picks the scale that
 * alone reads above zero, or else the one last recorded in textBox10. It writes the display text
 * into the chosen button and the unit-adjusted value into quzhong. fanhuiledshuzhi is the only
 * writer of VoiceBroadcast here, so zhixingLED must call it line by line in display order and only
 * after the weight, fee and balance fields hold their final values. The rest are small event
 * handlers for printing, dialogs, plate lookup and three checkboxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Threading;
using System.Data.SqlClient;
using System.IO.Ports;
namespace JALBELIO
{
    public partial class WeighingForm : ImeForm
    {
        /// <summary>
        /// Reached from button22_Click; it only forwards to dianji with the second-side arguments.
        /// </summary>
        private void dianji2()//取第二侧重量
        {
            // button22 receives the new reading and button21 is the other half it is summed with;
            // "取车尾重" is the caption button22 is put back to if both halves match.
            dianji(button22, button21, "取车尾重");
        }

        /// <summary>
        /// 取一侧重量: the reading goes into qu, the other side is ling; tishi is qu's caption while it
        /// holds no reading.
        /// </summary>
        private void dianji(Button qu, Button ling, string tishi)
        {
            // Both indicators returning "000000" is treated as no serial link, and the form
            // closes. Other zero forms such as "0.0" get past this string test and are caught by
            // the numeric test below.
            if (Form1denglu.main.getshuju().Equals("000000") && Form1denglu.main.getshuju2().Equals("000000"))
            {
                MessageBox.Show("如初次使用： 请用管理员登陆 在程序的主界面 按F4键 通讯设置！", "1:仪表未打开？2:COM口损坏？3:未设置通讯？");
                // The form is closed on the UI thread while the message box has already been
                // dismissed, because MessageBox.Show blocks until the user closes it.
                this.Close();
                // Without this return, the method would go on to read the text boxes and parse the
                // indicator strings of a form that is closing.
                return;
            }
            // A plate number is required, except when the prefix box holds "牛".
            if (textBox3.TextLength == 0 && chehaoBox.Text!="牛")
            {
                // The field name in the prompt comes from chehaoname on the main form, so the
                // wording follows the configured label for the plate.
                MessageBox.Show("请输入" + Form1denglu.main.chehaoname, "提示警告！");
                // Returning here leaves both buttons, quzhong and qiuhe exactly as they were.
                return;
            }
            // double.Parse throws FormatException if an indicator string is not numeric. This
            // guard rejects only the case where both scales read exactly zero.
            if (double.Parse(Form1denglu.main.getshuju()) == 0 && double.Parse(Form1denglu.main.getshuju2()) == 0)
            {
                MessageBox.Show("0 值为无效数值 不能称重！");
                return;
            }
            // The year check runs only when qiangzhicoms is exactly "1"; any other value skips it.
            if (Form1denglu.main.qiangzhicoms == "1")
            {
                System.DateTime currentTime = new System.DateTime();
                currentTime = System.DateTime.Now;    //获取系统现在的时间
                // The year from the PC clock is compared as a number with comsshijian, which must
                // parse as a number. A clock set earlier than that year blocks weighing.
                if (double.Parse(currentTime.ToString("yyyy")) < double.Parse(Form1denglu.main.comsshijian))
                {
                    MessageBox.Show("当前电脑时间为: " + System.DateTime.Now.ToString("yyyy-MM-dd") + "  系统日期不正常!!!!不允许过磅!!!!!", "请先将 电脑日期 修改为正常!");
                    // The buttons are not touched, so a blocked weighing leaves the previous
                    // reading on screen.
                    return;
                }
            }

            //判断是否允许不稳定取重
            double zhong1 = double.Parse(Form1denglu.main.getshuju());
            // zhong1 and zhong2 only decide which stable flag to test; the branches below call
            // getshuju and getshuju2 again instead of using these values.
            double zhong2 = double.Parse(Form1denglu.main.getshuju2());
            // yong1 is true when scale 1 alone reads above zero, or when scale 2 is not the lone
            // positive one and textBox10 says "1号秤". For example, with 500 and 300 both positive,
            // the choice falls to textBox10; if it holds neither label, yong1 and yong2 are both
            // false.
            bool yong1 = (zhong1 > 0 && zhong2 <= 0) || (!(zhong2 > 0 && zhong1 <= 0) && textBox10.Text.Trim() == "1号秤");
            // yong2 mirrors yong1 for scale 2. The two can't both be true, because each
            // lone-positive case rules out the other and textBox10 can hold only one label.
            bool yong2 = (zhong2 > 0 && zhong1 <= 0) || (!(zhong1 > 0 && zhong2 <= 0) && textBox10.Text.Trim() == "2号秤");
            // qiyongwending "0" turns the stability test off. Otherwise the stable flag of the
            // chosen scale is tested, and when neither yong1 nor yong2 is set, either scale being
            // stable is enough.
            if (Form1denglu.main.qiyongwending == "0" || (yong1 ? Form1denglu.main.wendingd1 : (yong2 ? Form1denglu.main.wendingd2 : (Form1denglu.main.wendingd1 || Form1denglu.main.wendingd2))))
            {

                // The active scale is the one reading above zero while the other reads zero or
                // less. It is written to textBox10 so that the fallback branches below can reuse
                // it when both scales read positive.
                if (double.Parse(Form1denglu.main.getshuju()) > 0 && double.Parse(Form1denglu.main.getshuju2()) <= 0)
                {
                    textBox10.Text = "1号秤";
                    // When xiaoshuweis is not "1", the text is the parsed reading printed back, so
                    // leading zeros drop. For example, "025.34" shows as "25.34", while quzhong
                    // below becomes 25340.
                    if (Form1denglu.main.xiaoshuweis != "1")
                    {
                        qu.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                    }
                    else
                    {
                        // With xiaoshuweis "1" the reading is taken as kilograms; kgdun "kg" shows
                        // it unchanged and any other unit triggers the division below.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            qu.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                        } 
                        else
                        {
                            // In tonne mode the kg reading is divided by 1000 and given
                            // zhongliangweishu decimals. For example, 25340 with "2" decimals
                            // shows "25.34".
                            qu.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                    }
                    if (Form1denglu.main.xiaoshuweis != "1")
                    {
                        // When xiaoshuweis is not "1", the raw reading is multiplied by 1000 for
                        // quzhong. For example, 25.34 becomes 25340.
                        quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000;
                    }
                    else
                    {
                        // With xiaoshuweis "1" the reading is already in the unit quzhong uses, so
                        // it is stored unscaled.
                        quzhong = double.Parse(Form1denglu.main.getshuju().Trim());
                    }
                    // Blue marks a captured reading; the prompt caption is shown in DimGray, as
                    // the reset below restores.
                    qu.ForeColor = Color.Blue;
                    // Identical text on both buttons is taken as the same axle group being weighed
                    // twice. The button is reset to its prompt and the method returns before qiuhe
                    // is recomputed. quzhong keeps the value assigned above.
                    if (qu.Text == ling.Text)
                    {
                        MessageBox.Show("不允许连续取重！请车辆移动位置！再取第二部分重量！", "提示警告！两次取重相同！！");
                        qu.Text = tishi;
                        qu.ForeColor = Color.DimGray;
                        return;
                    }
                }
                else if (double.Parse(Form1denglu.main.getshuju2()) > 0 && double.Parse(Form1denglu.main.getshuju()) <= 0)
                {
                    // Same steps as the scale-1 branch, but reading getshuju2, and textBox10
                    // records scale 2 for later fallbacks.
                    textBox10.Text = "2号秤";
                    if (Form1denglu.main.xiaoshuweis != "1")
                    {
                        // The display text for scale 2 still follows xiaoshuweis and kgdun, the
                        // same settings used for scale 1.
                        qu.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                    }
                    else
                    {
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            qu.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();

                        }
                        else
                        {
                            qu.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                    }
                    // For scale 2 the scaling of quzhong follows xiaoshuweis2, while the display
                    // text above follows xiaoshuweis.
                    if (Form1denglu.main.xiaoshuweis2 != "1")
                    {
                        quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000;
                    }
                    else
                    {
                        quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());
                    }
                    // The duplicate test compares display text, so two different raw readings that
                    // format to the same text are also rejected.
                    qu.ForeColor = Color.Blue;
                    if (qu.Text == ling.Text)
                    {
                        MessageBox.Show("不允许连续取重！请车辆移动位置！再取第二部分重量！", "提示警告！两次取重相同！！");
                        qu.Text = tishi;
                        qu.ForeColor = Color.DimGray;
                        return;
                    }
                }
                else if (textBox10.Text.Trim() == "1号秤")
                {
                    // Reached when it is not the case that exactly one scale reads above zero, for
                    // example when both are positive. The scale recorded by the last lone-positive
                    // capture is then read again.
                    if (Form1denglu.main.xiaoshuweis != "1")
                    {
                        // The formatting and scaling here are the same as in the scale-1 branch
                        // above.
                        qu.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                    }
                    else
                    {
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            qu.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                        }
                        else
                        {
                            qu.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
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
                    // The same duplicate-text check applies in this fallback as in the
                    // lone-positive branches.
                    qu.ForeColor = Color.Blue;
                    if (qu.Text == ling.Text)
                    {
                        MessageBox.Show("不允许连续取重！请车辆移动位置！再取第二部分重量！", "提示警告！两次取重相同！！");
                        qu.Text = tishi;
                        qu.ForeColor = Color.DimGray;
                        return;
                    }
                }
                else if (textBox10.Text.Trim() == "2号秤")
                {
                    // Fallback to scale 2 when textBox10 last recorded it; quzhong again follows
                    // xiaoshuweis2.
                    if (Form1denglu.main.xiaoshuweis != "1")
                    {
                        qu.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                    }
                    else
                    {
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            qu.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                        }
                        else
                        {
                            qu.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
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
                    qu.ForeColor = Color.Blue;
                    // If textBox10 holds neither label, no branch runs and qu keeps its old text
                    // and quzhong its old value, but qiuhe is still recomputed below.
                    if (qu.Text == ling.Text)
                    {
                        MessageBox.Show("不允许连续取重！请车辆移动位置！再取第二部分重量！", "提示警告！两次取重相同！！");
                        qu.Text = tishi;
                        qu.ForeColor = Color.DimGray;
                        return;
                    }
                }
                // Captions contain "取" and readings do not, so this tests that both halves hold
                // readings. For example, ling "12000" and qu "13500" give qiuhe 25500.
                if (ling.Text.Contains("取") == false && qu.Text.Contains("取") == false)
                {
                    qiuhe = Convert.ToDouble(ling.Text) + Convert.ToDouble(qu.Text);

                }
                else if (ling.Text.Contains("取") == true || qu.Text.Contains("取") == true)
                {
                    // -100 marks that at least one side still shows its prompt, so no total exists
                    // yet.
                    qiuhe = -100;
                }
                else
                {
                    qiuhe = 0;
                }
            }
            else
            {
                // This is reached only when the stability check is enabled and the scale that
                // would be read does not report stable. Only that scale's stable flag lets it
                // proceed.
                MessageBox.Show("重量不稳定！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private void button21_Click(object sender, EventArgs e)//取第一次重量
        {
            dianji1();
        }
        private void button22_Click(object sender, EventArgs e)//取第二次 重量
        {
            dianji2();
        }
        /// <summary>
        /// Printing is started only from this button here; it passes nothing to dayin.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)//打印
        {
            dayin();
        }
        private void toolStripMenuItem3_Click(object sender, EventArgs e)//预装单
        {
            yuzhuangdan form = new yuzhuangdan();
            // The dialog is modal, so this handler returns only after it closes, and nothing is
            // read back from it.
            form.ShowDialog();
        }
        private void button9_Click(object sender, EventArgs e)//预装单
        {
            // Same dialog as the menu item above, opened from a button instead.
            yuzhuangdan form = new yuzhuangdan();
            form.ShowDialog();
        }
        /// <summary>
        /// Each digit becomes its Chinese numeral, and every other character is kept as is. For
        /// example, "A123" becomes "A一二三". On any exception the text built so far is returned.
        /// </summary>
        public string changeToChinese(string chehao)
        {
            // chehaos collects the converted characters in input order and is what both return
            // paths give back.
            string chehaos = "";
            string zhushu = "";
            try
            {
                // A null chehao throws here, and the catch then returns the empty chehaos.
                char[] J_ch = chehao.ToCharArray();//车号切分
                for (int i = 0; i < J_ch.Length; i++)
                {
                    zhushu = J_ch[i].ToString();
                    // Each character is compared as a one-character string; only ASCII digits 0 to
                    // 9 match, so full-width digits and letters pass through.
                    if (zhushu == "0")
                    {
                        zhushu = "零";
                    }
                    else if (zhushu == "1")
                    {
                        zhushu = "一";
                    }
                    else if (zhushu == "2")
                    {
                        zhushu = "二";
                    }
                    else if (zhushu == "3")
                    {
                        zhushu = "三";
                    }
                    else if (zhushu == "4")
                    {
                        zhushu = "四";
                    }
                    else if (zhushu == "5")
                    {
                        zhushu = "五";
                    }
                    else if (zhushu == "6")
                    {
                        zhushu = "六";
                    }
                    else if (zhushu == "7")
                    {
                        zhushu = "七";
                    }
                    else if (zhushu == "9")
                    {
                        zhushu = "九";
                    }
                    else if (zhushu == "8")
                    {
                        zhushu = "八";
                    }
                    // Non-digit characters reach here unchanged. For example, "京A08" builds "京",
                    // "京A", "京A零" and then "京A零八".
                    chehaos = chehaos + zhushu;
                }
            }
            catch
            {
                return chehaos;
            }
            // An empty plate skips the loop and returns an empty string.
            return chehaos;
        }
        /// <summary>
        /// This maps a field key to the text for one LED line and, as a side effect, appends the
        /// spoken form to VoiceBroadcast. The call order therefore sets the order of the
        /// announcement. Ledhao only picks the label prefix for "md" and "pd": indices 13/14 on the
        /// first display, 26/27 on the second. Unknown keys return " ", and so do "dj", "fl" and
        /// "jine" when their box is empty or not positive.
        /// </summary>
        private string fanhuiledshuzhi(string shuzhi, string Ledhao)
        {
            // Each spoken part except "ch", "md" and "pd" starts with "[s3]", placed in front of
            // the field's configured label.
            if (shuzhi == "pm")
            {
                // Only the spoken text has "-", "_" and "一" read as "杠"; the LED gets the goods
                // name unchanged.
                VoiceBroadcast = VoiceBroadcast + "[s3]" + Form1denglu.main.pinmingname + comboBox2.Text.Replace("-", "杠").Replace("_", "杠").Replace("一", "杠");
                // The LED gets the raw goods name, so a name containing "-" shows the dash while
                // the voice says "杠".
                return comboBox2.Text;
            }
            else if (shuzhi == "md")
            {

                if (Ledhao=="zhu1")
                {
                    // daibangmaozhong is called once for the voice and again for the LED text, so
                    // both show whatever it returns at each call.
                    VoiceBroadcast = VoiceBroadcast + Form1denglu.main.Ledneirong1[13] + Form1denglu.main.daibangmaozhong() + "辆";
                    return Form1denglu.main.Ledneirong1[13] + Form1denglu.main.daibangmaozhong() + "辆";
                }
                else if (Ledhao == "zhu2")
                {
                    VoiceBroadcast = VoiceBroadcast + Form1denglu.main.Ledneirong1[26] + Form1denglu.main.daibangmaozhong() + "辆";
                    return Form1denglu.main.Ledneirong1[26] + Form1denglu.main.daibangmaozhong() + "辆";
                }
                else if(Ledhao=="fu1")
                {
                    VoiceBroadcast = VoiceBroadcast + Form1denglu.main.Ledneirong2[13] + Form1denglu.main.daibangmaozhong() + "辆";
                    return Form1denglu.main.Ledneirong2[13] + Form1denglu.main.daibangmaozhong() + "辆";
                }
                else if (Ledhao == "fu2")
                {
                    VoiceBroadcast = VoiceBroadcast + Form1denglu.main.Ledneirong2[26] + Form1denglu.main.daibangmaozhong() + "辆";
                    return Form1denglu.main.Ledneirong2[26] + Form1denglu.main.daibangmaozhong() + "辆";
                }
                else
                {
                    // Any Ledhao other than the four known ones gets the count without a label
                    // prefix.
                    VoiceBroadcast = VoiceBroadcast + Form1denglu.main.daibangmaozhong() + "辆";
                    return Form1denglu.main.daibangmaozhong() + "辆";
                }
            }
            else if (shuzhi == "pd")
            {
                if (Ledhao == "zhu1")
                {
                    // Same pattern as "md", using the daibangpizhong count and the label slots one
                    // index higher.
                    VoiceBroadcast = VoiceBroadcast + Form1denglu.main.Ledneirong1[14] + Form1denglu.main.daibangpizhong() + "辆";
                    return Form1denglu.main.Ledneirong1[14] + Form1denglu.main.daibangpizhong() + "辆";
                }
                else if (Ledhao == "zhu2")
                {
                    VoiceBroadcast = VoiceBroadcast + Form1denglu.main.Ledneirong1[27] + Form1denglu.main.daibangpizhong() + "辆";
                    return Form1denglu.main.Ledneirong1[27] + Form1denglu.main.daibangpizhong() + "辆";
                }
                else if (Ledhao == "fu1")
                {
                    VoiceBroadcast = VoiceBroadcast + Form1denglu.main.Ledneirong2[14] + Form1denglu.main.daibangpizhong() + "辆";
                    return Form1denglu.main.Ledneirong2[14] + Form1denglu.main.daibangpizhong() + "辆";
                }
                else if (Ledhao == "fu2")
                {
                    VoiceBroadcast = VoiceBroadcast + Form1denglu.main.Ledneirong2[27] + Form1denglu.main.daibangpizhong() + "辆";
                    return Form1denglu.main.Ledneirong2[27] + Form1denglu.main.daibangpizhong() + "辆";
                }
                else
                {
                    VoiceBroadcast = VoiceBroadcast + Form1denglu.main.daibangpizhong() + "辆";
                    return Form1denglu.main.daibangpizhong() + "辆";
                }

                
            }
            else if (shuzhi == "dw")
            {
                // Unlike the goods name, "一" is left as is here; only "-" and "_" are spoken as
                // "杠".
                VoiceBroadcast = VoiceBroadcast + "[s3]" + Form1denglu.main.danweiname + comboBox3.Text.Replace("-", "杠").Replace("_", "杠");
                return comboBox3.Text;
            }
            else if (shuzhi == "guige")
            {
                VoiceBroadcast = VoiceBroadcast + "[s3]" + Form1denglu.main.guigename + comboBox4.Text.Replace("-", "杠").Replace("_", "杠");
                return comboBox4.Text;
            }
            else if (shuzhi == "bei1")
            {
                VoiceBroadcast = VoiceBroadcast + "[s3]" + Form1denglu.main.bei1name + comboBox5.Text.Replace("-", "杠").Replace("_", "杠");
                return comboBox5.Text;
            }
            else if (shuzhi == "bei2")
            {
                VoiceBroadcast = VoiceBroadcast + "[s3]" + Form1denglu.main.bei2name + comboBox6.Text.Replace("-", "杠").Replace("_", "杠");
                return comboBox6.Text;
            }
            else if (shuzhi == "bei3")
            {
                VoiceBroadcast = VoiceBroadcast + "[s3]" + Form1denglu.main.bei3name + comboBox7.Text.Replace("-", "杠").Replace("_", "杠");
                return comboBox7.Text;
            }
            else if (shuzhi == "dj")
            {
                if (textBox4.Text.Length > 0)
                {
                    if (Convert.ToDouble(textBox4.Text) > 0)
                    {
                        VoiceBroadcast = VoiceBroadcast + "[s3]" + Form1denglu.main.danjianame + textBox4.Text + "元";
                        // The LED shows the price and unit only, without the configured label used
                        // in the voice.
                        return textBox4.Text + "元" ;
                    }
                }
               
            }
            else if (shuzhi == "fl")
            {
                if (textBox12.Text.Length > 0)
                {
                    if (Convert.ToDouble(textBox12.Text) > 0)
                    {
                        // The unit for both voice and LED is zhuanyongziduan, not a fixed word.
                        VoiceBroadcast = VoiceBroadcast + "[s3]" + Form1denglu.main.fangliangname + textBox12.Text + Form1denglu.main.zhuanyongziduan;
                        return textBox12.Text + Form1denglu.main.zhuanyongziduan;
                    }
                }
                    
            }
            else if (shuzhi == "jine")
            {
                if (textBox9.Text.Length > 0)
                {
                    if (Convert.ToDouble(textBox9.Text) > 0)
                    {
                        VoiceBroadcast = VoiceBroadcast + "[s3]" + Form1denglu.main.bangfeiname + textBox9.Text + "元";
                        // Unlike "dj", the LED text here carries the fee label and a colon before
                        // the amount.
                        return Form1denglu.main.bangfeiname+":" + textBox9.Text + "元";
                    }
                }
                    
            }
            else if (shuzhi == "cj")
            {
                // Only the spoken plate has its digits turned into Chinese numerals; the LED text
                // below keeps the plate as typed.
                VoiceBroadcast = VoiceBroadcast + "[s3]" + Form1denglu.main.chehaoname + changeToChinese(chehaoBox.Text.Trim() + textBox3.Text);
                string jine = "";
                if (textBox9.Text.Length > 0)
                {
                    if (Convert.ToDouble(textBox9.Text) > 0)
                    {
                        VoiceBroadcast = VoiceBroadcast + Form1denglu.main.bangfeiname + textBox9.Text + "元";
                        // The fee part reads "收" plus amount. For example, plate "京A123" with fee
                        // 20 gives "京A123收20元"; a blank or zero fee gives only the plate.
                        jine = "收" + textBox9.Text + "元";
                    }
                }
                return chehaoBox.Text.Trim()+ textBox3.Text + jine;
            }
            else if (shuzhi == "cz")
            {
                // The first positive weight wins, in the order net, then gross, then tare. The LED
                // text strips "kg" from the unit, so a kg unit shows no suffix while the voice
                // still says it.
                VoiceBroadcast = VoiceBroadcast + "[s3]" + Form1denglu.main.chehaoname + changeToChinese(chehaoBox.Text.Trim() + textBox3.Text);
                string jine = "";
                // The length test comes first, so an empty label23 is never parsed and the next
                // weight is tried.
                if (label23.Text.Length > 0 && Convert.ToDouble(label23.Text) > 0)
                {
                    VoiceBroadcast = VoiceBroadcast + Form1denglu.main.jingzhongname + label23.Text + Form1denglu.main.kgdun;
                    jine = "净重" + label23.Text + Form1denglu.main.kgdun.Replace("kg", "");
                }
                else if (label21.Text.Length > 0 && Convert.ToDouble(label21.Text) > 0)
                {
                    VoiceBroadcast = VoiceBroadcast + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
                    // For example, net "0", gross "25340" and kgdun "kg" give LED text "重车25340"
                    // after the plate, while the voice ends with "25340kg".
                    jine = "重车" + label21.Text + Form1denglu.main.kgdun.Replace("kg", "");
                }
                else if (label22.Text.Length > 0 && Convert.ToDouble(label22.Text) > 0)
                {
                    VoiceBroadcast = VoiceBroadcast + Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
                    jine = "空车" + label22.Text + Form1denglu.main.kgdun.Replace("kg", "");
                }
                return chehaoBox.Text.Trim() + textBox3.Text + jine;
            }
            else if (shuzhi == "zj")
            {
                // Same weight choice as "cz" without the plate, followed by the fee. For example,
                // net 18000 in "kg" and fee 20 give "净重18000收20元".
                VoiceBroadcast = VoiceBroadcast + "[s3]";
                string jine = "";
                if (label23.Text.Length > 0 && Convert.ToDouble(label23.Text) > 0)
                {
                    VoiceBroadcast = VoiceBroadcast + Form1denglu.main.jingzhongname + label23.Text + Form1denglu.main.kgdun;
                    jine = "净重" + label23.Text + Form1denglu.main.kgdun.Replace("kg", "");
                }
                else if (label21.Text.Length > 0 && Convert.ToDouble(label21.Text) > 0)
                {
                    VoiceBroadcast = VoiceBroadcast + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
                    jine = "重车" + label21.Text + Form1denglu.main.kgdun.Replace("kg", "");
                }
                else if (label22.Text.Length > 0 && Convert.ToDouble(label22.Text) > 0)
                {
                    VoiceBroadcast = VoiceBroadcast + Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
                    jine = "空车" + label22.Text + Form1denglu.main.kgdun.Replace("kg", "");
                }
                if (textBox9.Text.Length > 0)
                {
                    if (Convert.ToDouble(textBox9.Text) > 0)
                    {
                        VoiceBroadcast = VoiceBroadcast + Form1denglu.main.bangfeiname + textBox9.Text + "元";
                        jine = jine + "收" + textBox9.Text + "元";
                    }
                }
                
                // When no weight is positive and there is no fee, the LED line is an empty string
                // rather than " ".
                return jine;
            }
            else if (shuzhi == "jy")
            {
                // Fee first, then balance; the balance part is always added, so this line is never
                // empty.
                VoiceBroadcast = VoiceBroadcast + "[s3]";
                string jine = "";
                if (textBox9.Text.Length > 0)
                {
                    if (Convert.ToDouble(textBox9.Text) > 0)
                    {
                        VoiceBroadcast = VoiceBroadcast + Form1denglu.main.bangfeiname + textBox9.Text + "元";
                        // Removing ".00" shortens whole amounts; for example, "50.00" is shown as
                        // "50" and "50.50" is left as is.
                        jine = jine + "收" + textBox9.Text.Replace(".00", "") + "元";
                    }
                }
                if (label8.Text.Trim().Length > 0)
                {
                    // When hetongyue is zero, the balance comes from label8 with its "额:" prefix
                    // removed. Otherwise hetongyue is formatted to two decimals.
                    if (hetongyue == 0)
                    {
                        VoiceBroadcast = VoiceBroadcast + "余额" + label8.Text.Replace("额:", "").Replace(".00", "") + "元";
                        // In this branch the LED text has no "余" before the amount. For example,
                        // label8 "额:120.00" gives "120元".
                        jine = jine + label8.Text.Replace("额:", "").Replace(".00", "") + "元";
                    }
                    else
                    {
                        VoiceBroadcast = VoiceBroadcast + "余额" + hetongyue.ToString("f2").Replace(".00", "") + "元";
                        // For example, hetongyue 100 formats as "100.00" and shows "余100元", while
                        // 85.5 stays "余85.50元".
                        jine = jine + "余" + hetongyue.ToString("f2").Replace(".00", "") + "元";
                    }
                }
                else
                {
                    // With label8 empty, hetongyue is used even when it is zero, so 0.00 is
                    // announced as "0".
                    VoiceBroadcast = VoiceBroadcast + "余额" + hetongyue.ToString("f2").Replace(".00", "") + "元";
                    jine = jine + "余" + hetongyue.ToString("f2").Replace(".00", "") + "元";
                }
                return jine;
            }
            else if (shuzhi == "ye")
            {
                // Same balance text as "jy" without the fee, plus the optional top-up reminder.
                VoiceBroadcast = VoiceBroadcast + "[s3]";
                string jine = "";
                if (label8.Text.Trim().Length > 0)
                {
                    if (hetongyue == 0)
                    {
                        VoiceBroadcast = VoiceBroadcast + "余额" + label8.Text.Replace("额:", "").Replace(".00", "") + "元";
                        jine = jine + label8.Text.Replace("额:", "").Replace(".00", "") + "元";
                    }
                    else
                    {
                        VoiceBroadcast = VoiceBroadcast + "余额" + hetongyue.ToString("f2").Replace(".00", "") + "元";
                        jine = jine + "余" + hetongyue.ToString("f2").Replace(".00", "") + "元";
                    }
                }
                else
                {
                    VoiceBroadcast = VoiceBroadcast + "余额" + hetongyue.ToString("f2").Replace(".00", "") + "元";
                    jine = jine + "余" + hetongyue.ToString("f2").Replace(".00", "") + "元";
                }

                // With bei6jin "11", a top-up reminder is added when the balance is at most twice
                // the current fee. For example, a fee of 30 with a balance of 60 triggers it.
                // Parse errors are swallowed.
                if (Form1denglu.main.bei6jin == "11")
                {
                    try
                    {
                        if (textBox9.Text.Trim().Length > 0 && Convert.ToDouble(textBox9.Text.Trim()) > 0)
                        {
                            if (hetongyue <= (Convert.ToDouble(textBox9.Text.Trim()) * 2))
                            {
                                // The reminder goes only on the LED text; the voice is not
                                // extended.
                                jine = jine + "请及时充值";
                            }
                        }
                    }
                    catch { }
                }

                // jine always holds at least a balance here, so this key never returns " ".
                return jine;
            }
            else if (shuzhi == "ch")
            {
                // This is the only key with no "[s3]" before its spoken part.
                VoiceBroadcast = VoiceBroadcast + Form1denglu.main.chehaoname + changeToChinese(chehaoBox.Text.Trim() + textBox3.Text);
                return chehaoBox.Text.Trim() + textBox3.Text;
            }
            else if (shuzhi == "zl")
            {
                // When the net weight is positive, the voice reads gross, tare and net, but the
                // LED shows only the net weight.
                if (label23.Text.Length > 0 && Convert.ToDouble(label23.Text) > 0)
                {
                    VoiceBroadcast = VoiceBroadcast + "[s3]" + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
                    VoiceBroadcast = VoiceBroadcast + Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
                    VoiceBroadcast = VoiceBroadcast + Form1denglu.main.jingzhongname + label23.Text + Form1denglu.main.kgdun;
                    // Unlike "cz", the unit is kept in full here, so a kg unit shows as "kg" on
                    // the LED.
                    return label23.Text + Form1denglu.main.kgdun;
                }
                else if (label21.Text.Length > 0 && Convert.ToDouble(label21.Text) > 0)
                {
                    VoiceBroadcast = VoiceBroadcast + "[s3]" + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
                    // Without a positive net, the first positive of gross and then tare is used,
                    // in that order, and only that weight is spoken.
                    return label21.Text + Form1denglu.main.kgdun;
                }
                else if (label22.Text.Length > 0 && Convert.ToDouble(label22.Text) > 0)
                {
                    VoiceBroadcast = VoiceBroadcast + "[s3]" + Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
                    return label22.Text + Form1denglu.main.kgdun;
                }

                // A single space is returned when no weight is positive, the same as an unknown
                // key.
                return " ";
            }
            else if (shuzhi == "jz")
            {

                if (label23.Text.Length > 0)
                {
                    if (Convert.ToDouble(label23.Text) > 0)
                    {
                        VoiceBroadcast = VoiceBroadcast + "[s3]" + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
                        VoiceBroadcast = VoiceBroadcast + Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
                        VoiceBroadcast = VoiceBroadcast + Form1denglu.main.jingzhongname + label23.Text + Form1denglu.main.kgdun;
                        // Voice reads all three weights, but the LED shows only the net with a
                        // "净重" prefix.
                        return "净重" + label23.Text + Form1denglu.main.kgdun;
                    }
                }

                return " ";
            }
            else if (shuzhi == "mz")
            {
                if (label21.Text.Length > 0)
                {
                    if (Convert.ToDouble(label21.Text) > 0)
                    {
                        VoiceBroadcast = VoiceBroadcast + "[s3]" + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
                        // Only the gross weight is spoken and shown, with a "毛重" prefix, whatever
                        // the net and tare hold.
                        return "毛重" + label21.Text + Form1denglu.main.kgdun;
                    }
                }
                return " ";
            }
            else if (shuzhi == "pz")
            {
                if (label22.Text.Length > 0)
                {
                    if (Convert.ToDouble(label22.Text) > 0)
                    {
                        VoiceBroadcast = VoiceBroadcast + "[s3]" + Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
                        // Only the tare is spoken and shown, with a "皮重" prefix.
                        return "皮重" + label22.Text + Form1denglu.main.kgdun;
                    }
                }
                return " ";
            }
            // Reached by unknown keys and by "dj", "fl" and "jine" when their box is empty or not
            // positive.
            return " ";

        }
        /// <summary>
        /// This runs only when guigenamenei contains "^". Display 1 is enabled by Ledneirong1[0] ==
        /// "11". Its line count is in [1]: 2, 3 or 4, and any other value means one line. The field
        /// keys for its lines are in [6] to [9], and lines marked "静态文本" are not sent.
        /// </summary>
        private void zhixingLED()
        {
            if (Form1denglu.main.guigenamenei.Contains("^"))
            {

                if (Form1denglu.main.Ledneirong1[0] == "11")
                {
                    // For two lines, the keys in [6] and [7] go to zhujifasong0 and zhujifasong1;
                    // the send method's digit follows the line position.
                    if (Form1denglu.main.Ledneirong1[1] == "2")
                    {
                        // The "0" start value is never sent, because each send sits inside the
                        // same check that assigns fanhui.
                        string fanhui = "0";
                        if (Form1denglu.main.Ledneirong1[6] != "静态文本")
                        {
                            // fanhuiledshuzhi is called only for lines that are sent, so a static
                            // line adds nothing to VoiceBroadcast.
                            fanhui = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[6], "zhu1");
                            Form1denglu.main.zhujifasong0(fanhui);
                        }
                        // The 100 ms pauses between sends run on the UI thread, so each display
                        // can freeze the form for up to about 400 ms. The pause happens even when
                        // the line before it was skipped.
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[7] != "静态文本")
                        {
                            fanhui = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[7], "zhu1");
                            Form1denglu.main.zhujifasong1(fanhui);
                        }
                    }
                    else if (Form1denglu.main.Ledneirong1[1] == "3")
                    {
                        // For three lines, the key in [8] is added and goes to zhujifasong2.
                        string fanhui = "0";
                        if (Form1denglu.main.Ledneirong1[6] != "静态文本")
                        {
                            fanhui = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[6], "zhu1");
                            Form1denglu.main.zhujifasong0(fanhui);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[7] != "静态文本")
                        {
                            fanhui = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[7], "zhu1");
                            Form1denglu.main.zhujifasong1(fanhui);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[8] != "静态文本")
                        {
                            fanhui = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[8], "zhu1");
                            Form1denglu.main.zhujifasong2(fanhui);
                        }
                    }
                    else if (Form1denglu.main.Ledneirong1[1] == "4")
                    {
                        // For four lines, the key in [9] is added and goes to zhujifasong3, with a
                        // pause before each send after the first.
                        string fanhui = "0";
                        if (Form1denglu.main.Ledneirong1[6] != "静态文本")
                        {
                            fanhui = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[6], "zhu1");
                            Form1denglu.main.zhujifasong0(fanhui);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[7] != "静态文本")
                        {
                            fanhui = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[7], "zhu1");
                            Form1denglu.main.zhujifasong1(fanhui);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[8] != "静态文本")
                        {
                            fanhui = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[8], "zhu1");
                            Form1denglu.main.zhujifasong2(fanhui);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[9] != "静态文本")
                        {
                            fanhui = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[9], "zhu1");
                            Form1denglu.main.zhujifasong3(fanhui);
                        }
                    }
                    else
                    {
                        // Any other value in [1], including empty, sends just the first line.
                        string fanhui = "0";
                        if (Form1denglu.main.Ledneirong1[6] != "静态文本")
                        {
                            fanhui = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[6], "zhu1");
                            Form1denglu.main.zhujifasong0(fanhui);
                        }
                    }
                    // This pause runs for every line count, before the voice flag is tested.
                    System.Threading.Thread.Sleep(100);
                    // Voice for display 1 runs only when [10] is exactly "1"; the LED lines are
                    // sent either way.
                    if (Form1denglu.main.Ledneirong1[10] == "1")
                    {
                        // Voice for display 1 speaks everything VoiceBroadcast has gathered,
                        // including any text it held before this method ran.
                        Form1denglu.main.yuyinzhuji(VoiceBroadcast);
                    }
                }

                // Display 2 is tested independently of display 1, so it can run when [0] is not
                // "11". Its settings also live in Ledneirong1, and its lines pass "zhu2" so "md"
                // and "pd" use slots 26 and 27.
                if (Form1denglu.main.Ledneirong1[2] == "1")
                {
                    // VoiceBroadcast is cleared here so that display 2's voice carries only its
                    // own fields. Its line count is in [17], its keys in [19] to [22], and its
                    // voice flag in [23].
                    VoiceBroadcast = "";

                    // Same line-count layout as display 1, sent through the zhuji2haofasong
                    // methods.
                    if (Form1denglu.main.Ledneirong1[17] == "2")
                    {
                        string fanhui = "0";
                        if (Form1denglu.main.Ledneirong1[19] != "静态文本")
                        {
                            fanhui = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[19], "zhu2");
                            Form1denglu.main.zhuji2haofasong0(fanhui);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[20] != "静态文本")
                        {
                            fanhui = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[20], "zhu2");
                            Form1denglu.main.zhuji2haofasong1(fanhui);
                        }
                    }
                    else if (Form1denglu.main.Ledneirong1[17] == "3")
                    {
                        string fanhui = "0";
                        if (Form1denglu.main.Ledneirong1[19] != "静态文本")
                        {
                            fanhui = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[19], "zhu2");
                            Form1denglu.main.zhuji2haofasong0(fanhui);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[20] != "静态文本")
                        {
                            fanhui = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[20], "zhu2");
                            Form1denglu.main.zhuji2haofasong1(fanhui);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[21] != "静态文本")
                        {
                            fanhui = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[21], "zhu2");
                            Form1denglu.main.zhuji2haofasong2(fanhui);
                        }
                    }
                    else if (Form1denglu.main.Ledneirong1[17] == "4")
                    {
                        string fanhui = "0";
                        if (Form1denglu.main.Ledneirong1[19] != "静态文本")
                        {
                            fanhui = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[19], "zhu2");
                            Form1denglu.main.zhuji2haofasong0(fanhui);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[20] != "静态文本")
                        {
                            fanhui = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[20], "zhu2");
                            Form1denglu.main.zhuji2haofasong1(fanhui);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[21] != "静态文本")
                        {
                            fanhui = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[21], "zhu2");
                            Form1denglu.main.zhuji2haofasong2(fanhui);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[22] != "静态文本")
                        {
                            fanhui = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[22], "zhu2");
                            Form1denglu.main.zhuji2haofasong3(fanhui);
                        }
                    }
                    else
                    {
                        // Any other value in [17] sends only the key in [19].
                        string fanhui = "0";
                        if (Form1denglu.main.Ledneirong1[19] != "静态文本")
                        {
                            fanhui = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[19], "zhu2");
                            Form1denglu.main.zhuji2haofasong0(fanhui);
                        }
                    }
                    System.Threading.Thread.Sleep(100);
                    if (Form1denglu.main.Ledneirong1[23] == "1")
                    {
                        // The voice for display 2 carries only the parts added since
                        // VoiceBroadcast was cleared above.
                        Form1denglu.main.yuyinzhuji2(VoiceBroadcast);
                    }
                }
            }
        }

        /// <summary>
        /// This runs only when qiyongchaoxian is not "0". Slot 0 of the result is the plate and
        /// slot 1 goes to textBox1. If slot 0 is blank, nothing changes.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)//预装车辆
        {
            try
            {
                // qiyongchaoxian "0" makes the menu item do nothing at all.
                if (Form1denglu.main.qiyongchaoxian != "0")
                {
                    // Only slots 0 and 1 are read after the dialog returns.
                    string[] xinxi = new string[3];
                    Xianzaixinxi form = new Xianzaixinxi();
                    // The dialog fills xinxi through the ref argument, and the code reads it only
                    // after the dialog has closed.
                    form.ShowDialog(this, ref xinxi);
                    // The array slots start null. If the dialog leaves slot 0 unset, Trim throws
                    // and the empty catch ends the handler with no change.
                    if (xinxi[0].Trim().Length > 0)
                    {
                        if (Form1denglu.main.qiyongshengfenzimu == "1")
                        {
                            // With province letters enabled, the first character of the plate goes
                            // to chehaoBox and the rest to textBox3. A one-character plate leaves
                            // textBox3 empty.
                            chehaoBox.Text = xinxi[0].Substring(0, 1);
                            // tianpizh runs only when the prefix differs from dangqianshengfen, so
                            // repeated plates from the same province don't repeat it.
                            if (Form1denglu.main.dangqianshengfen != chehaoBox.Text)
                            {
                                Form1denglu.main.dangqianshengfen = chehaoBox.Text;

                                // pibaocun is true only for the duration of the tianpizh call,
                                // which runs only when the province prefix changes.
                                Form1denglu.main.pibaocun = true;

                                // The new prefix is stored before tianpizh is called, so
                                // dangqianshengfen already holds the new value during that call.
                                Form1denglu.main.tianpizh(chehaoBox.Text);
                                Form1denglu.main.pibaocun = false;
                            }
                            // The plate minus its first character fills textBox3; for example,
                            // "京A12345" splits into "京" and "A12345".
                            textBox3.Text = xinxi[0].Substring(1);
                        }
                        else
                        {
                            // Without province letters, the whole plate goes to textBox3 and
                            // chehaoBox keeps its current text.
                            textBox3.Text = xinxi[0];
                        }

                        // Slot 1 is copied even when it is empty, replacing whatever textBox1
                        // held.
                        textBox1.Text = xinxi[1];
                        // shuruchehao runs only after both plate boxes and textBox1 have been
                        // filled.
                        shuruchehao();
                    }

                }
            }
            catch { }
        }
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            // Checking box 3 clears boxes 1 and 2. Setting those to false raises their handlers,
            // which act only on a check, so no loop follows.
            if (checkBox3.Checked == true)
            {
                // checkBox1 is cleared before checkBox2, so two change events fire in that order.
                checkBox1.Checked = false;
                checkBox2.Checked = false;
            }
        }
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Checking box 2 clears boxes 1 and 3. Unchecking it leaves the other boxes as they
            // are.
            if (checkBox2.Checked == true)
            {
                // Together with the box-3 handler, at most one of boxes 2 and 3 stays checked
                // after a user check.
                checkBox1.Checked = false;
                checkBox3.Checked = false;
            }
        }
    }
}
