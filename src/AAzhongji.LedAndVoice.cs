/*
 * Backs part of the weighing form: print buttons, a numeric key filter, dialog launchers, building
 * text and speech for the LED panels, loading ID-card data, and releasing the card reader when the
 * form closes. zhixingLED drives the display path. For each configured line on up to two host
 * displays, it asks fanhuiledshuzhi for that line's text and sends it. fanhuiledshuzhi also
 * appends a spoken version to the shared field yuyinbobao, which zhixingLED then passes to the
 * voice call for that display. huashiFillData fills the ID fields (shenfenname, Address, IDNumber
 * and others), which the picture-box hover and double-click handlers read later.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Imaging;
namespace JALBELIO
{
    public partial class AAzhongji : ImeForm
    {
        /// <summary>
        /// Prints through dayin, then swaps the button pair. button21 becomes enabled and pale
        /// green, and button22 becomes disabled and transparent, so this button cannot be clicked
        /// again until something re-enables it.
        /// </summary>
        private void button22_MouseClick(object sender, MouseEventArgs e)
        {
            dayin();
            button21.BackColor = System.Drawing.Color.PaleGreen;
            button22.BackColor = System.Drawing.Color.Transparent;
            button21.Enabled = true;
            button22.Enabled = false;
        }
        /// <summary>
        /// Prints through dayin and leaves the button states as they are.
        /// </summary>
        private void button6_MouseClick(object sender, MouseEventArgs e)
        {
            dayin();
        }

        /// <summary>
        /// Limits typing to a signed decimal number, such as "-12.5". Each rule only sets Handled
        /// to true and none resets it, so a character is rejected if any rule rejects it. Only
        /// typed characters pass through KeyPress, so pasted text is not filtered here.
        /// </summary>
        private void textBox41_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejects anything other than the digits '0'–'9' (codes 48–57), backspace (code 8),
            // '.' and '-'.
            if ((e.KeyChar < 48 || e.KeyChar > 57) && (e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != '-'))
            {
                e.Handled = true;
            }
            // Allows a minus sign only while textBox41 is empty, so it can only be the first
            // character.
            if (e.KeyChar == '-' && textBox41.Text != "")
            {
                e.Handled = true;
            }
            // Rejects a second decimal point once the text already contains one.
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') != -1)
            {
                e.Handled = true;
            }
            // Rejects a decimal point as the first character.
            if (e.KeyChar == '.' && ((TextBox)sender).Text == "")
            {
                e.Handled = true;
            }
            // Rejects "-." so that a digit must follow the minus sign before a point. For example,
            // "-", then "3", then "." is accepted.
            if (((TextBox)sender).Text == "-" && e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens the yuzhuangdan form modally; button9_Click_2 opens the same form from a button.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            yuzhuangdan y = new yuzhuangdan();
            y.ShowDialog();
        }

        private void button9_Click_2(object sender, EventArgs e)
        {
            yuzhuangdan y = new yuzhuangdan();
            y.ShowDialog();
        }

        /// <summary>
        /// Speaks a given text without sending any LED text. Nothing happens unless guigenamenei
        /// contains "^". Voice 1 runs only when Ledneirong1[0] is "11" and Ledneirong1[10] is "1".
        /// Voice 2 runs only when Ledneirong1[2] is "1" and Ledneirong1[23] is "1". These are the
        /// same conditions zhixingLED uses before its voice calls.
        /// </summary>
        void xianglingLED(string yuyinaa)
        {
            if (Form1denglu.main.guigenamenei.Contains("^"))
            {
                if (Form1denglu.main.Ledneirong1[0] == "11" && Form1denglu.main.Ledneirong1[10] == "1")
                {
                    Form1denglu.main.yuyinzhuji(yuyinaa);
                }
                if (Form1denglu.main.Ledneirong1[2] == "1" && Form1denglu.main.Ledneirong1[23] == "1")
                {
                    Form1denglu.main.yuyinzhuji2(yuyinaa);
                }
            }
        }
        /// <summary>
        /// Replaces each ASCII digit with its Chinese numeral character and keeps every other
        /// character as it is, so "A12" becomes "A一二". The plate cases in fanhuiledshuzhi use it so
        /// the voice text carries each digit as its own character. If chehao is null, ToCharArray
        /// throws, the empty catch swallows it, and "" is returned.
        /// </summary>
        public string changeToChinese(string chehao)
        {
            string returnstring = "";
            string str = "";
            try
            {
                char[] chars = chehao.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    str = chars[i].ToString();
                    if (str == "0")
                    {
                        str = "零";
                    }
                    else if (str == "1")
                    {
                        str = "一";
                    }
                    else if (str == "2")
                    {
                        str = "二";
                    }
                    else if (str == "3")
                    {
                        str = "三";
                    }
                    else if (str == "4")
                    {
                        str = "四";
                    }
                    else if (str == "5")
                    {
                        str = "五";
                    }
                    else if (str == "6")
                    {
                        str = "六";
                    }
                    else if (str == "7")
                    {
                        str = "七";
                    }
                    else if (str == "9")
                    {
                        str = "九";
                    }
                    else if (str == "8")
                    {
                        str = "八";
                    }
                    // Every character is appended, whether it was converted or passed through
                    // unchanged.
                    returnstring += str;
                }
            }
            catch
            {
            }
            return returnstring;
        }
        private string fanhuiledshuzhi(string shuzhi, string Ledhao)
        {
            if (shuzhi == "pm")
            {
                // Speaks the label name plus comboBox2, with '-', '_' and '一' replaced by "杠" (so
                // "A-1" is spoken as "A杠1"). The LED gets the raw combo text.
                yuyinbobao += "[s3]" + Form1denglu.main.pinmingname + comboBox2.Text.Replace("-", "杠").Replace("_", "杠").Replace("一", "杠");
                return comboBox2.Text;
            }
            // Builds a count line: a per-display prefix, then daibangmaozhong(), then "辆". The
            // prefix comes from Ledneirong1[13] or [26] for host displays 1 and 2, Ledneirong2[13]
            // or [26] for "fu1" and "fu2", and is empty otherwise. daibangmaozhong() is called
            // twice, once for the voice text and once for the returned text.
            if (shuzhi == "md")
            {
                if (Ledhao == "zhu1")
                {
                    yuyinbobao += Form1denglu.main.Ledneirong1[13] + Form1denglu.main.daibangmaozhong() + "辆";
                    return Form1denglu.main.Ledneirong1[13] + Form1denglu.main.daibangmaozhong() + "辆";
                }
                else if (Ledhao == "zhu2")
                {
                    yuyinbobao += Form1denglu.main.Ledneirong1[26] + Form1denglu.main.daibangmaozhong() + "辆";
                    return Form1denglu.main.Ledneirong1[26] + Form1denglu.main.daibangmaozhong() + "辆";
                }
                else if (Ledhao == "fu1")
                {
                    yuyinbobao += Form1denglu.main.Ledneirong2[13] + Form1denglu.main.daibangmaozhong() + "辆";
                    return Form1denglu.main.Ledneirong2[13] + Form1denglu.main.daibangmaozhong() + "辆";
                }
                else if (Ledhao == "fu2")
                {
                    yuyinbobao += Form1denglu.main.Ledneirong2[26] + Form1denglu.main.daibangmaozhong() + "辆";
                    return Form1denglu.main.Ledneirong2[26] + Form1denglu.main.daibangmaozhong() + "辆";
                }
                else
                {
                    yuyinbobao += Form1denglu.main.daibangmaozhong() + "辆";
                    return Form1denglu.main.daibangmaozhong() + "辆";
                }
            }
            // Works the same way as "md", but takes the prefix from index 14 or 27 and the count
            // from daibangpizhong().
            if (shuzhi == "pd")
            {
                if (Ledhao == "zhu1")
                {
                    yuyinbobao += Form1denglu.main.Ledneirong1[14] + Form1denglu.main.daibangpizhong() + "辆";
                    return Form1denglu.main.Ledneirong1[14] + Form1denglu.main.daibangpizhong() + "辆";
                }
                else if (Ledhao == "zhu2")
                {
                    yuyinbobao += Form1denglu.main.Ledneirong1[27] + Form1denglu.main.daibangpizhong() + "辆";
                    return Form1denglu.main.Ledneirong1[27] + Form1denglu.main.daibangpizhong() + "辆";
                }
                else if (Ledhao == "fu1")
                {
                    yuyinbobao += Form1denglu.main.Ledneirong2[14] + Form1denglu.main.daibangpizhong() + "辆";
                    return Form1denglu.main.Ledneirong2[14] + Form1denglu.main.daibangpizhong() + "辆";
                }
                else if (Ledhao == "fu2")
                {
                    yuyinbobao += Form1denglu.main.Ledneirong2[27] + Form1denglu.main.daibangpizhong() + "辆";
                    return Form1denglu.main.Ledneirong2[27] + Form1denglu.main.daibangpizhong() + "辆";
                }
                else
                {
                    yuyinbobao += Form1denglu.main.daibangpizhong() + "辆";
                    return Form1denglu.main.daibangpizhong() + "辆";
                }
            }
            // "dw", "guige" and "bei1" replace '-' and '_' with "杠" only in the spoken text; the
            // LED gets the raw combo text.
            if (shuzhi == "dw")
            {
                yuyinbobao += "[s3]" + Form1denglu.main.danweiname + comboBox3.Text.Replace("-", "杠").Replace("_", "杠");
                return comboBox3.Text;
            }
            if (shuzhi == "guige")
            {
                yuyinbobao += "[s3]" + Form1denglu.main.guigename + comboBox4.Text.Replace("-", "杠").Replace("_", "杠");
                return comboBox4.Text;
            }
            if (shuzhi == "bei1")
            {
                yuyinbobao += "[s3]" + Form1denglu.main.bei1name + comboBox5.Text.Replace("-", "杠").Replace("_", "杠");
                return comboBox5.Text;
            }
            // "bei2" to "bei7" append the combo text to the voice exactly as it stands, with no
            // replacement.
            if (shuzhi == "bei2")
            {
                yuyinbobao += "[s3]" + Form1denglu.main.bei2name + comboBox6.Text;
                return comboBox6.Text;
            }
            if (shuzhi == "bei3")
            {
                yuyinbobao += "[s3]" + Form1denglu.main.bei3name + comboBox7.Text;
                return comboBox7.Text;
            }
            if (shuzhi == "bei4")
            {
                yuyinbobao += "[s3]" + Form1denglu.main.bei4name + comboBox8.Text;
                return comboBox8.Text;
            }
            if (shuzhi == "bei5")
            {
                yuyinbobao += "[s3]" + Form1denglu.main.bei5name + comboBox9.Text;
                return comboBox9.Text;
            }
            if (shuzhi == "bei6")
            {
                yuyinbobao += "[s3]" + Form1denglu.main.bei6name + comboBox11.Text;
                return comboBox11.Text;
            }
            if (shuzhi == "bei7")
            {
                yuyinbobao += "[s3]" + Form1denglu.main.bei7name + comboBox12.Text;
                return comboBox12.Text;
            }
            // Uses the unit price only when textBox4 is non-empty and greater than zero. Otherwise
            // it falls through every later check and returns " ".
            if (shuzhi == "dj")
            {
                if (textBox4.Text.Length > 0 && Convert.ToDouble(textBox4.Text) > 0)
                {
                    yuyinbobao += "[s3]" + Form1denglu.main.danjianame + textBox4.Text + "元";
                    return textBox4.Text + "元";
                }
            }
            // Builds the plate from chehaoBox (trimmed) plus textBox3, and speaks it digit by
            // digit. A positive fee in textBox9 is added to both outputs. For example, "A", "123"
            // and fee "10" give the LED text "A123收10元".
            if (shuzhi == "cj")
            {
                yuyinbobao += "[s3]" + Form1denglu.main.chehaoname + changeToChinese(chehaoBox.Text.Trim() + textBox3.Text);
                string s1 = "";
                if (textBox9.Text.Length > 0 && Convert.ToDouble(textBox9.Text) > 0)
                {
                    yuyinbobao += Form1denglu.main.bangfeiname + textBox9.Text + "元";
                    s1 = "收" + textBox9.Text + "元";
                }
                return chehaoBox.Text.Trim() + textBox3.Text + s1;
            }
            // Plate plus the first positive weight, checked in the order net (label23), gross
            // (label21), tare (label22). The LED unit is kgdun with "kg" removed. When kgdun is
            // "kg", a net of 1500 shows as "A123净重1500", while the voice keeps the full unit.
            if (shuzhi == "cz")
            {
                yuyinbobao += "[s3]" + Form1denglu.main.chehaoname + changeToChinese(chehaoBox.Text.Trim() + textBox3.Text);
                string s1 = "";
                if (label23.Text.Length > 0 && Convert.ToDouble(label23.Text) > 0)
                {
                    yuyinbobao += Form1denglu.main.jingzhongname + label23.Text + Form1denglu.main.kgdun;
                    s1 = "净重" + label23.Text + Form1denglu.main.kgdun.Replace("kg", "");
                }
                else if (label21.Text.Length > 0 && Convert.ToDouble(label21.Text) > 0)
                {
                    yuyinbobao += Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
                    s1 = "重车" + label21.Text + Form1denglu.main.kgdun.Replace("kg", "");
                }
                else if (label22.Text.Length > 0 && Convert.ToDouble(label22.Text) > 0)
                {
                    yuyinbobao += Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
                    s1 = "空车" + label22.Text + Form1denglu.main.kgdun.Replace("kg", "");
                }
                return chehaoBox.Text.Trim() + textBox3.Text + s1;
            }
            // Uses the same weight priority as "cz" but without the plate, then appends a positive
            // fee. A net of 1500 with a fee of 10 and kgdun "kg" gives "净重1500收10元".
            if (shuzhi == "zj")
            {
                yuyinbobao += "[s3]";
                string s1 = "";
                if (label23.Text.Length > 0 && Convert.ToDouble(label23.Text) > 0)
                {
                    yuyinbobao += Form1denglu.main.jingzhongname + label23.Text + Form1denglu.main.kgdun;
                    s1 = "净重" + label23.Text + Form1denglu.main.kgdun.Replace("kg", "");
                }
                else if (label21.Text.Length > 0 && Convert.ToDouble(label21.Text) > 0)
                {
                    yuyinbobao += Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
                    s1 = "重车" + label21.Text + Form1denglu.main.kgdun.Replace("kg", "");
                }
                else if (label22.Text.Length > 0 && Convert.ToDouble(label22.Text) > 0)
                {
                    yuyinbobao += Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
                    s1 = "空车" + label22.Text + Form1denglu.main.kgdun.Replace("kg", "");
                }
                if (textBox9.Text.Length > 0 && Convert.ToDouble(textBox9.Text) > 0)
                {
                    yuyinbobao += Form1denglu.main.bangfeiname + textBox9.Text + "元";
                    s1 += "收" + textBox9.Text + "元";
                }
                return s1;
            }
            // Fee first, then balance; both are always spoken with "[s3]" in front.
            if (shuzhi == "jy")
            {
                yuyinbobao += "[s3]";
                string ssss = "";
                if (textBox9.Text.Length > 0 && Convert.ToDouble(textBox9.Text) > 0)
                {
                    yuyinbobao += Form1denglu.main.bangfeiname + textBox9.Text + "元";
                    ssss += "收" + textBox9.Text.Replace(".00", "") + "元";
                }
                // Takes label56 as the balance source only when it has text and hetongyue is
                // exactly 0, stripping "额:" and ".00". This branch shows no "余" prefix on the LED,
                // whereas the hetongyue branch does.
                if (label56.Text.Trim().Length > 0 && hetongyue == 0)
                {
                    yuyinbobao += "余额" + label56.Text.Replace("额:", "").Replace(".00", "") + "元";
                    ssss += label56.Text.Replace("额:", "").Replace(".00", "") + "元";
                }
                else
                {
                    // hetongyue is formatted with two decimals and ".00" is dropped, so 250
                    // becomes "250" and 250.5 stays "250.50".
                    yuyinbobao += "余额" + hetongyue.ToString("f2").Replace(".00", "") + "元";
                    ssss += "余" + hetongyue.ToString("f2").Replace(".00", "") + "元";
                }

                return ssss;
            }
            // Gives the balance, using the same two sources as "jy", without the fee.
            if (shuzhi == "ye")
            {
                yuyinbobao += "[s3]";
                string ssss = "";

                if (label56.Text.Trim().Length > 0 && hetongyue == 0)
                {
                    yuyinbobao += "余额" + label56.Text.Replace("额:", "").Replace(".00", "") + "元";
                    ssss += label56.Text.Replace("额:", "").Replace(".00", "") + "元";
                }
                else
                {
                    yuyinbobao += "余额" + hetongyue.ToString("f2").Replace(".00", "") + "元";
                    ssss += "余" + hetongyue.ToString("f2").Replace(".00", "") + "元";
                }
                // When bei6jin is "11" and the fee is positive, a balance of at most twice the fee
                // adds "请及时充值" to the LED text only. For example, fee 10 and hetongyue 15 trigger
                // it, because 15 ≤ 20. Parse errors here are swallowed.
                if (Form1denglu.main.bei6jin == "11")
                {
                    try
                    {
                        if (textBox9.Text.Trim().Length > 0 && Convert.ToDouble(textBox9.Text.Trim()) > 0 && (hetongyue <= (Convert.ToDouble(textBox9.Text.Trim()) * 2)))
                        {
                            ssss += "请及时充值";
                        }
                    }
                    catch
                    {
                    }
                }
                return ssss;
            }
            // Uses the textBox12 amount only when it is positive, with zhuanyongziduan as its
            // unit; otherwise it falls through to " ".
            if (shuzhi == "fl")
            {
                if (textBox12.Text.Length > 0 && Convert.ToDouble(textBox12.Text) > 0)
                {
                    yuyinbobao += "[s3]" + Form1denglu.main.fangliangname + textBox12.Text + Form1denglu.main.zhuanyongziduan;
                    return textBox12.Text + Form1denglu.main.zhuanyongziduan;
                }
            }
            // LED text is the fee label name, a colon and the amount; a non-positive fee falls
            // through to " ".
            if (shuzhi == "jine")
            {
                if (textBox9.Text.Length > 0 && Convert.ToDouble(textBox9.Text) > 0)
                {
                    yuyinbobao += "[s3]" + Form1denglu.main.bangfeiname + textBox9.Text + "元";
                    return Form1denglu.main.bangfeiname + ":" + textBox9.Text + "元";
                }
            }
            // Plate only. Unlike the other keys, it adds no "[s3]" marker before the spoken
            // segment.
            if (shuzhi == "ch")
            {
                yuyinbobao += Form1denglu.main.chehaoname + changeToChinese(chehaoBox.Text.Trim() + textBox3.Text);
                return chehaoBox.Text.Trim() + textBox3.Text;
            }
            // With a positive net, it speaks gross, tare and net but shows only the net with
            // kgdun. Otherwise it shows gross alone, then tare alone, and " " when none of the
            // three is positive.
            if (shuzhi == "zl")
            {
                if (label23.Text.Length > 0 && Convert.ToDouble(label23.Text) > 0)
                {
                    yuyinbobao += "[s3]" + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
                    yuyinbobao += Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
                    yuyinbobao += Form1denglu.main.jingzhongname + label23.Text + Form1denglu.main.kgdun;
                    return label23.Text + Form1denglu.main.kgdun;
                }
                else if (label21.Text.Length > 0 && Convert.ToDouble(label21.Text) > 0)
                {
                    yuyinbobao += "[s3]" + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
                    return label21.Text + Form1denglu.main.kgdun;
                }
                else if (label22.Text.Length > 0 && Convert.ToDouble(label22.Text) > 0)
                {
                    yuyinbobao += "[s3]" + Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
                    return label22.Text + Form1denglu.main.kgdun;
                }
                else
                {
                    return " ";
                }
            }
            // The LED always begins "净重:". Without a positive net, the value is empty and nothing
            // is spoken.
            if (shuzhi == "jz")
            {
                if (label23.Text.Length > 0 && Convert.ToDouble(label23.Text) > 0)
                {
                    yuyinbobao += "[s3]" + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
                    yuyinbobao += Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
                    yuyinbobao += Form1denglu.main.jingzhongname + label23.Text + Form1denglu.main.kgdun;
                    return "净重:" + label23.Text + Form1denglu.main.kgdun;
                }
                else
                {
                    return "净重:";
                }
            }
            // Shows the gross weight with the "毛重:" prefix only when label21 is positive;
            // otherwise " " and no voice.
            if (shuzhi == "mz")
            {
                if (label21.Text.Length > 0 && Convert.ToDouble(label21.Text) > 0)
                {
                    yuyinbobao += "[s3]" + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
                    return "毛重:" + label21.Text + Form1denglu.main.kgdun;
                }
                else
                {
                    return " ";
                }
            }
            // Shows the tare weight with the "皮重:" prefix only when label22 is positive; otherwise
            // " " and no voice.
            if (shuzhi == "pz")
            {
                if (label22.Text.Length > 0 && Convert.ToDouble(label22.Text) > 0)
                {
                    yuyinbobao += "[s3]" + Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
                    return "皮重:" + label22.Text + Form1denglu.main.kgdun;
                }
                else
                {
                    return " ";
                }
            }
            // Unrecognised keys, and "dj", "fl" and "jine" with no positive value, end here.
            return " ";
        }
        /// <summary>
        /// Refreshes up to two host displays and their voice. Nothing runs unless guigenamenei
        /// contains "^". Host 1 (Ledneirong1[0] == "11") reads its line count from [1] ("2", "3" or
        /// "4"; any other value means one line) and its line keys from [6]–[9], sent through
        /// zhujifasong0–3. Host 2 (Ledneirong1[2] == "1") uses the count in [17], the keys in
        /// [19]–[22], and zhuji2haofasong0–3. For example, with [1] == "3", [6] == "ch", [7] ==
        /// "zl" and [8] == "静态文本", host 1 gets the plate and the weight, and its third line is
        /// skipped.
        /// </summary>
        private void zhixingLED()
        {
            if (Form1denglu.main.guigenamenei.Contains("^"))
            {
                if (Form1denglu.main.Ledneirong1[0] == "11")
                {
                    if (Form1denglu.main.Ledneirong1[1] == "2")
                    {
                        // A key of "静态文本" skips both the send and the voice segment for that line,
                        // so the panel keeps what it already shows.
                        if (Form1denglu.main.Ledneirong1[6] != "静态文本")
                        {
                            string ss = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[6], "zhu1");
                            Form1denglu.main.zhujifasong0(ss);
                        }
                        // Pauses the calling thread for 100 ms between successive sends to the
                        // same display.
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[7] != "静态文本")
                        {
                            string ss = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[7], "zhu1");
                            Form1denglu.main.zhujifasong1(ss);
                        }
                    }
                    else if (Form1denglu.main.Ledneirong1[1] == "3")
                    {
                        if (Form1denglu.main.Ledneirong1[6] != "静态文本")
                        {
                            string ss = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[6], "zhu1");
                            Form1denglu.main.zhujifasong0(ss);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[7] != "静态文本")
                        {
                            string ss = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[7], "zhu1");
                            Form1denglu.main.zhujifasong1(ss);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[8] != "静态文本")
                        {
                            string ss = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[8], "zhu1");
                            Form1denglu.main.zhujifasong2(ss);
                        }
                    }
                    else if (Form1denglu.main.Ledneirong1[1] == "4")
                    {
                        if (Form1denglu.main.Ledneirong1[6] != "静态文本")
                        {
                            string ss = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[6], "zhu1");
                            Form1denglu.main.zhujifasong0(ss);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[7] != "静态文本")
                        {
                            string ss = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[7], "zhu1");
                            Form1denglu.main.zhujifasong1(ss);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[8] != "静态文本")
                        {
                            string ss = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[8], "zhu1");
                            Form1denglu.main.zhujifasong2(ss);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[9] != "静态文本")
                        {
                            string ss = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[9], "zhu1");
                            Form1denglu.main.zhujifasong3(ss);
                        }
                    }
                    else
                    {
                        // Any count other than "2", "3" or "4" sends only the first line.
                        if (Form1denglu.main.Ledneirong1[6] != "静态文本")
                        {
                            string ss = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[6], "zhu1");
                            Form1denglu.main.zhujifasong0(ss);
                        }
                    }
                    System.Threading.Thread.Sleep(100);
                    // yuyinbobao now holds whatever it held before this call plus every host-1
                    // segment. It is not cleared at the start of the method.
                    if (Form1denglu.main.Ledneirong1[10] == "1")
                    {
                        Form1denglu.main.yuyinzhuji(yuyinbobao);
                    }
                }
                if (Form1denglu.main.Ledneirong1[2] == "1")
                {
                    // Cleared here so host 2 speaks only its own lines. After the call, yuyinbobao
                    // holds the host-2 text when host 2 is enabled.
                    yuyinbobao = "";
                    if (Form1denglu.main.Ledneirong1[17] == "2")
                    {
                        if (Form1denglu.main.Ledneirong1[19] != "静态文本")
                        {
                            string ss = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[19], "zhu2");
                            Form1denglu.main.zhuji2haofasong0(ss);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[20] != "静态文本")
                        {
                            string ss = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[20], "zhu2");
                            Form1denglu.main.zhuji2haofasong1(ss);
                        }
                    }
                    else if (Form1denglu.main.Ledneirong1[17] == "3")
                    {
                        if (Form1denglu.main.Ledneirong1[19] != "静态文本")
                        {
                            string ss = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[19], "zhu2");
                            Form1denglu.main.zhuji2haofasong0(ss);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[20] != "静态文本")
                        {
                            string ss = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[20], "zhu2");
                            Form1denglu.main.zhuji2haofasong1(ss);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[21] != "静态文本")
                        {
                            string ss = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[21], "zhu2");
                            Form1denglu.main.zhuji2haofasong2(ss);
                        }
                    }
                    else if (Form1denglu.main.Ledneirong1[17] == "4")
                    {
                        if (Form1denglu.main.Ledneirong1[19] != "静态文本")
                        {
                            string ss = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[19], "zhu2");
                            Form1denglu.main.zhuji2haofasong0(ss);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[20] != "静态文本")
                        {
                            string ss = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[20], "zhu2");
                            Form1denglu.main.zhuji2haofasong1(ss);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[21] != "静态文本")
                        {
                            string ss = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[21], "zhu2");
                            Form1denglu.main.zhuji2haofasong2(ss);
                        }
                        System.Threading.Thread.Sleep(100);
                        if (Form1denglu.main.Ledneirong1[22] != "静态文本")
                        {
                            string ss = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[22], "zhu2");
                            Form1denglu.main.zhuji2haofasong3(ss);
                        }
                    }
                    else
                    {
                        if (Form1denglu.main.Ledneirong1[19] != "静态文本")
                        {
                            string ss = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[19], "zhu2");
                            Form1denglu.main.zhuji2haofasong0(ss);
                        }
                    }
                    System.Threading.Thread.Sleep(100);
                    if (Form1denglu.main.Ledneirong1[23] == "1")
                    {
                        // Host 2 speaks only when Ledneirong1[23] is "1"; the LED lines above are
                        // sent regardless.
                        Form1denglu.main.yuyinzhuji2(yuyinbobao);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the plate from the Xianzaixinxi dialog, and only when qiyongchaoxian is not "0".
        /// The dialog fills the three-slot s1 array through ref. A non-empty s1[0] goes into the
        /// plate boxes, s1[1] goes into textBox1, and shuruchehao runs afterwards. Any exception,
        /// such as a null slot, is swallowed.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            try
            {
                if (Form1denglu.main.qiyongchaoxian != "0")
                {
                    string[] s1 = new string[3];
                    Xianzaixinxi y = new Xianzaixinxi();
                    y.ShowDialog(this, ref s1);
                    if (s1[0].Trim().Length > 0)
                    {
                        // When qiyongshengfenzimu is "1", the first character goes to chehaoBox
                        // and the rest to textBox3, so "A12345" is split into "A" and "12345".
                        if (Form1denglu.main.qiyongshengfenzimu == "1")
                        {
                            chehaoBox.Text = s1[0].Substring(0, 1);
                            textBox3.Text = s1[0].Substring(1, s1[0].Length - 1);
                        }
                        else
                        {
                            textBox3.Text = s1[0];
                        }
                        textBox1.Text = s1[1];
                        shuruchehao();
                    }
                }
            }
            catch
            {
            }
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            // Checking box 3 clears boxes 1 and 2. Unchecking it changes nothing, so all three can
            // end up unchecked.
            if (checkBox3.Checked == true)
            {
                checkBox1.Checked = false;
                checkBox2.Checked = false;

            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Checking box 2 clears boxes 1 and 3; unchecking it leaves the others alone.
            if (checkBox2.Checked == true)
            {
                checkBox1.Checked = false;
                checkBox3.Checked = false;

            }
        }

        /// <summary>
        /// Reads the current ID card through CVRSDK into fixed byte buffers. Each field is decoded
        /// as GB2312 with NULs removed and trimmed, then stored for the tooltip and detail dialog.
        /// The photo is shown from help\huashi\zp.bmp under the startup path. The fields are
        /// assigned only after all the reads, so an exception in a read changes none of them. An
        /// exception during decoding leaves the earlier fields updated. Either way, it is silently
        /// swallowed.
        /// </summary>
        public void huashiFillData()
        {
            try
            {
                Byte[] Name = new byte[LOCALE_STIME];//无法识别id卡姓名乱码故用此方法
                Int32 tmpLen = LOCALE_STIME;
                // The first array element is passed by ref so the native call writes into the
                // array. tmpLen is passed by ref and reset before each call.
                CVRSDK.GetPeopleName(ref Name[0], ref tmpLen);

                Byte[] IDCode = new byte[36];//无法识别id卡姓名乱码故用此方法
                tmpLen = 36;
                CVRSDK.GetPeopleIDCode(ref IDCode[0], ref tmpLen);

                Byte[] Nation = new byte[LOCALE_STIME];//无法识别id卡姓名乱码故用此方法
                tmpLen = 3;
                CVRSDK.GetPeopleNation(ref Nation[0], ref tmpLen);

                Byte[] StartDate = new byte[LOCALE_STIME];//无法识别id卡姓名乱码故用此方法
                tmpLen = 16;
                CVRSDK.GetStartDate(ref StartDate[0], ref tmpLen);

                Byte[] BirthDay = new byte[LOCALE_STIME];//无法识别id卡姓名乱码故用此方法
                tmpLen = 16;
                CVRSDK.GetPeopleBirthday(ref BirthDay[0], ref tmpLen);

                Byte[] PeopleAddress = new byte[70];//无法识别id卡姓名乱码故用此方法
                tmpLen = 70;
                CVRSDK.GetPeopleAddress(ref PeopleAddress[0], ref tmpLen);

                Byte[] EndDate = new byte[LOCALE_STIME];//无法识别id卡姓名乱码故用此方法
                tmpLen = 16;
                CVRSDK.GetEndDate(ref EndDate[0], ref tmpLen);

                Byte[] depart = new byte[LOCALE_STIME];//无法识别id卡姓名乱码故用此方法
                tmpLen = 30;
                CVRSDK.GetDepartment(ref depart[0], ref tmpLen);

                Byte[] sex = new byte[LOCALE_STIME];//无法识别id卡姓名乱码故用此方法
                tmpLen = 3;
                CVRSDK.GetPeopleSex(ref sex[0], ref tmpLen);
                //读论证卡SN
                Byte[] ord = new byte[LOCALE_SLONGDATE];//无法识别id卡姓名乱码故用此方法
                CVRSDK.CVR_GetSAMID(ref ord[0]);
                // IDCode is decoded twice, once for the on-screen card number label and once for
                // the IDNumber field.
                lab_kaohao.Text = System.Text.Encoding.GetEncoding("GB2312").GetString(IDCode).Replace("\0", "").Trim();
                pictureBox2.ImageLocation = Application.StartupPath + "\\help\\huashi\\zp.bmp";
                pictureBox2.Visible = true;
                shenfenname = System.Text.Encoding.GetEncoding("GB2312").GetString(Name).Replace("\0", "").Trim();
                Address = System.Text.Encoding.GetEncoding("GB2312").GetString(PeopleAddress).Replace("\0", "").Trim();
                IDNumber = System.Text.Encoding.GetEncoding("GB2312").GetString(IDCode).Replace("\0", "").Trim();
                gender = System.Text.Encoding.GetEncoding("GB2312").GetString(sex).Replace("\0", "").Trim();
                birthDay = System.Text.Encoding.GetEncoding("GB2312").GetString(BirthDay).Replace("\0", "").Trim();
                qianfajiguan = System.Text.Encoding.GetEncoding("GB2312").GetString(depart).Replace("\0", "").Trim();
                minzu = System.Text.Encoding.GetEncoding("GB2312").GetString(Nation).Replace("\0", "").Trim();
                // photoAddress holds the same path as the picture box, for the detail dialog
                // opened on double-click.
                photoAddress = Application.StartupPath + "\\help\\huashi\\zp.bmp";
            }
            catch
            {

            }
        }


        private void AAzhongji_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases reader resources before the form closes.
            DisposeCard();
        }

        /// <summary>
        /// Releases resources chosen by qiyongneidao: "33" closes the CVRSDK port, "44" disposes
        /// aa, and "55" disposes image and closes Card2's reader. The two "55" steps have separate
        /// try blocks, so a failure in the first still lets the reader close.
        /// </summary>
        private void DisposeCard()
        {
            try
            {

                if (Form1denglu.main.qiyongneidao == "33")
                {
                    CVRSDK.CVR_CloseComm();
                }
                else if (Form1denglu.main.qiyongneidao == "44")
                {
                    try
                    {
                        if (aa != null)
                        {
                            aa.Dispose();
                        }
                    }
                    catch
                    {
                    }
                }
                else if (Form1denglu.main.qiyongneidao == "55")
                {
                    try
                    {
                        if (image != null)
                        {
                            image.Dispose();
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        Card2.CloseCardReader();
                    }
                    catch
                    {

                    }

                }
                // Runs for every mode, including modes with none of the codes above.
                if (showPicture != null)
                {
                    showPicture.Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the name and address as a tooltip only when the picture box has an image, the mode
        /// is "33", "44" or "55", and the name is non-empty. A null name throws and is swallowed,
        /// so no tooltip appears.
        /// </summary>
        private void pictureBox2_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if (pictureBox2.Image != null)
                {
                    if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55")
                    {
                        if (shenfenname.Length > 0)
                        {
                            string ss = "";
                            ss = "姓名:" + shenfenname + "\n住址: " + Address;
                            toolTip1.SetToolTip(pictureBox2, ss);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the full ID detail dialog with the stored fields, but only when a photo is loaded
        /// and a name was read.
        /// </summary>
        private void pictureBox2_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (pictureBox2.Image != null && shenfenname.Length > 0)
                {
                    xianshishenfenzheng y = new xianshishenfenzheng(shenfenname, gender, minzu, birthDay, Address, IDNumber, qianfajiguan, photoAddress);
                    y.ShowDialog();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 压缩图片文件
        /// </summary>
        /// <param name="yuanlujing">原始文件路径</param>
        /// <param name="yasuolujing">压缩文件路径</param>
        public void yasuotupian(string yuanlujing, string yasuolujing)
        {
            // Deletes any existing target file first. A failure there is ignored and the save is
            // still attempted.
            try
            {
                if (System.IO.File.Exists(yasuolujing))
                {
                    System.IO.File.Delete(yasuolujing);
                }
            }
            catch
            {
            }
            try
            {
                // Saves the picture box's current image as JPEG; the yuanlujing path plays no
                // part. With no image, the save throws and is swallowed, so the call ends with the
                // old target deleted and nothing written.
                pictureBox2.Image.Save(yasuolujing, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            catch
            {
            }
        }
    }
}
