/*
 * Works out the amount actually charged on a weighing form and generates its serial numbers.
 * zhekoujisuan takes a discounted amount and rounds or truncates its last digit in textBox9, and
 * in textBox51 when that box is enabled. The mode is picked from flags on the shared
 * Form1denglu.main object. When that object's display flag is on, the method also rewrites the
 * form caption, and it always leaves the final figure in dingxingjine. comboBox2_MouseClick fills
 * in a vehicle prefix chosen in a dialog. chanshengliushuihao and dangrileijiliu read the counter
 * row in the liushuihao table, write back the incremented values, and fill the serial-number
 * labels and the optional barcode.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Security.Cryptography;

namespace JALBELIO
{
    public partial class Ellanor : ImeForm
    {
        /// <summary>
        /// Rounds the amount in textBox9 (and textBox51 when qiyongkouhuokuan is not "0") according
        /// to Form1denglu.main.renqing and renqing11, then stores the result in dingxingjine.
        /// zhekoutext is the unrounded amount, and the digit it ends with picks the branch. When
        /// textBox9 is not positive, only the caption is reset. The two early returns leave both
        /// the boxes and dingxingjine untouched.
        /// </summary>
        private void zhekoujisuan(string zhekoutext)
        {
            // A stored prepaid serial of more than two characters together with guicinei "11"
            // skips all rounding.
            if (yucunliushui.Length > 2 && Form1denglu.main.guicinei == "11")
            {
                return;
            }
            // The contract on-account payment type is never rounded.
            if (comboBox4.Text == "合同挂帐")
            {
                return;
            }
            // Rounding only applies to a positive amount. Zero or less goes to the final else,
            // which resets the caption to the plain gross or tare word. A non-numeric textBox9
            // throws here, since no catch surrounds this parse.
            if (double.Parse(textBox9.Text) > 0.0)
            {
                // The amount is formatted with jinexiaoshuwei decimals so that its last character
                // is the lowest digit kept. For example, "23.456" with "2" becomes "23.46", and
                // text2 is then "6".
                string text = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                string text2 = text.Substring(text.Length - 1);
                // Modes "2", "4" and "3" form one chain. The renqing "1" / renqing11 / renqing "5"
                // chain below is tested separately, so a later branch can further change the value
                // set here.
                if (Form1denglu.main.renqing == "2")
                {
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  金额取整后实收:";
                    }
                    try
                    {
                        // Cuts textBox9 to the prefix whose length konggedian returns, then
                        // replaces that prefix's last character with "0".
                        string text3 = textBox9.Text.Trim().Substring(0, konggedian(textBox9.Text.Trim()));
                        textBox9.Text = text3.Substring(0, text3.Length - 1) + "0";
                        if (Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            string text4 = textBox51.Text.Trim().Substring(0, konggedian(textBox51.Text.Trim()));
                            textBox51.Text = text4.Substring(0, text4.Length - 1) + "0";
                        }
                    }
                    catch
                    {
                        // If the prefix cut fails, the whole text gets its last character zeroed
                        // instead, e.g. "37" becomes "30". textBox51 is not touched on this path.
                        textBox9.Text = textBox9.Text.Substring(0, textBox9.Text.Length - 1) + "0";
                    }
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        Text += textBox9.Text;
                    }
                }
                else if (Form1denglu.main.renqing == "4")
                {
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + " 尾数四舍五入后实收:";
                    }
                    // Mode "4" rounds the last kept digit half-up to a multiple of ten units of
                    // that digit's place.
                    if (double.Parse(text2) >= 5.0)
                    {
                        string s = "0";
                        string s2 = "0";
                        // num is the value of one unit in the last kept place. Decimals "0", "1"
                        // and "2" give 1, 0.1 and 0.01, and any other setting falls back to 1. If
                        // parsing fails, s and s2 stay "0", so the result is built from zero.
                        double num = 1.0;
                        try
                        {
                            s = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            s2 = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.jinexiaoshuwei == "0")
                        {
                            num = 1.0;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "1")
                        {
                            num = 0.1;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "2")
                        {
                            num = 0.01;
                        }
                        else
                        {
                            num = 1.0;
                        }
                        // Adds (10 − last digit) units so the digit rolls over. For example, with
                        // 0 decimals "237" has digit 7, gives 237 + 3·1 = 240, and is written via
                        // double.ToString, not the fixed format.
                        if (text2 == "5")
                        {
                            textBox9.Text = (double.Parse(s) + 5.0 * num).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = (double.Parse(s2) + 5.0 * num).ToString();
                            }
                        }
                        else if (text2 == "6")
                        {
                            textBox9.Text = (double.Parse(s) + 4.0 * num).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = (double.Parse(s2) + 4.0 * num).ToString();
                            }
                        }
                        else if (text2 == "7")
                        {
                            textBox9.Text = (double.Parse(s) + 3.0 * num).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = (double.Parse(s2) + 3.0 * num).ToString();
                            }
                        }
                        else if (text2 == "8")
                        {
                            textBox9.Text = (double.Parse(s) + 2.0 * num).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = (double.Parse(s2) + 2.0 * num).ToString();
                            }
                        }
                        else if (text2 == "9")
                        {
                            textBox9.Text = (double.Parse(s) + 1.0 * num).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = (double.Parse(s2) + 1.0 * num).ToString();
                            }
                        }
                    }
                    else
                    {
                        // A last digit from 0 to 4 is simply replaced by "0", e.g. "234" becomes
                        // "230". Any parse failure leaves both boxes as they were.
                        try
                        {
                            string text5 = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            textBox9.Text = text5.Substring(0, text5.Length - 1) + "0";
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                string text6 = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                textBox51.Text = text6.Substring(0, text6.Length - 1) + "0";
                            }
                        }
                        catch
                        {
                        }
                    }
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        Text += textBox9.Text;
                    }
                }
                else if (Form1denglu.main.renqing == "3")
                {
                    // Mode "3" takes its value from label39, not from textBox9 or zhekoutext.
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + " 舍去小数后实收:";
                    }
                    try
                    {
                        // Takes the prefix of label39 whose length konggedian returns.
                        // Substring(0, Length) keeps all of it, so textBox9 receives the whole
                        // prefix unchanged.
                        string text7 = label39.Text.Trim().Substring(0, konggedian(label39.Text.Trim()));
                        textBox9.Text = text7.Substring(0, text7.Length);
                        if (Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            string text8 = textBox51.Text.Trim().Substring(0, konggedian(textBox51.Text.Trim()));
                            textBox51.Text = text8.Substring(0, text8.Length);
                        }
                    }
                    catch
                    {
                        // On failure textBox9 keeps its own full text.
                        textBox9.Text = textBox9.Text.Substring(0, textBox9.Text.Length);
                    }
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        Text += textBox9.Text;
                    }
                }
                // Mode "1" works on textBox9's own text rather than on the formatted zhekoutext:
                // it only swaps the final character.
                if (Form1denglu.main.renqing == "1")
                {
                    // A digit of 5 or more becomes "5", e.g. "37" becomes "35" and "7" becomes
                    // "5".
                    if (double.Parse(text2) - 5.0 >= 0.0)
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (Text.Contains("毛重"))
                            {
                                Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                Text = "皮重   应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }
                        try
                        {
                            textBox9.Text = textBox9.Text.Trim().Substring(0, textBox9.Text.Trim().Length - 1) + "5";
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = textBox51.Text.Trim().Substring(0, textBox51.Text.Trim().Length - 1) + "5";
                            }
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                Text += " 代磅收费模式";
                            }
                        }
                    }
                    else if (!(double.Parse(text2) < 5.0) || text2.Contains(".") || !(double.Parse(textBox9.Text) < 10.0))
                    {
                        // Reached when the digit is below 5. Since text2 is a single digit, only
                        // textBox9 ≥ 10 passes the test, e.g. "32" becomes "30". An amount below
                        // 10 such as "3" is left as it is, with no caption change.
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (Text.Contains("毛重"))
                            {
                                Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                Text = "皮重   应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }
                        try
                        {
                            textBox9.Text = textBox9.Text.Trim().Substring(0, textBox9.Text.Trim().Length - 1) + "0";
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox51.Text = textBox51.Text.Trim().Substring(0, textBox51.Text.Trim().Length - 1) + "0";
                            }
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                Text += " 代磅收费模式";
                            }
                        }
                    }
                }
                else if (Form1denglu.main.renqing11 == "1")
                {
                    // With renqing11 "1" the last digit is split into three bands: 0–2 go down to
                    // 0, 3–7 go to 5, and 8–9 go up to the next ten. With 0 decimals, 241 becomes
                    // 240, 246 becomes 245, and 248 becomes 250.
                    if (double.Parse(text2) <= 2.0)
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (Text.Contains("毛重"))
                            {
                                Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                Text = "皮重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }
                        string text9 = "0";
                        try
                        {
                            // When textBox9 already contains ".0" (one decimal) or ".00" (two
                            // decimals), the boxes are left untouched. Otherwise both are rebuilt
                            // from the formatted amount with a final "0".
                            if (Form1denglu.main.jinexiaoshuwei != "1" || !textBox9.Text.Contains(".0"))
                            {
                                if (Form1denglu.main.jinexiaoshuwei != "2" || !textBox9.Text.Contains(".00"))
                                {
                                    text9 = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                    textBox9.Text = text9.Substring(0, text9.Length - 1) + "0";
                                    if (Form1denglu.main.qiyongkouhuokuan != "0")
                                    {
                                        string text10 = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                        textBox51.Text = text10.Substring(0, text10.Length - 1) + "0";
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                Text += " 代磅收费模式";
                            }
                        }
                    }
                    else if (double.Parse(text2) >= 3.0 && double.Parse(text2) <= 7.0)
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (Text.Contains("毛重"))
                            {
                                Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                Text = "皮重   应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }
                        string text11 = "0";
                        try
                        {
                            // The value is rebuilt from zhekoutext, not from textBox9, with its
                            // last digit forced to "5".
                            text11 = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            textBox9.Text = text11.Substring(0, text11.Length - 1) + "5";
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                string text12 = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                textBox51.Text = text12.Substring(0, text12.Length - 1) + "5";
                            }
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                Text += " 代磅收费模式";
                            }
                        }
                    }
                    else
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (Text.Contains("毛重"))
                            {
                                Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                Text = "皮重   应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }
                        // Same per-place unit as num in mode "4". If s3 stays "0" after a parse
                        // failure, the result becomes just the added units.
                        string s3 = "0";
                        double num2 = 1.0;
                        try
                        {
                            s3 = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.jinexiaoshuwei == "0")
                        {
                            num2 = 1.0;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "1")
                        {
                            num2 = 0.1;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "2")
                        {
                            num2 = 0.01;
                        }
                        else
                        {
                            num2 = 1.0;
                        }
                        // Only 8 and 9 reach here as real digits. They round up by 2 or 1 units,
                        // e.g. "248" + 2 = 250, and textBox51 is raised the same way from its own
                        // formatted value.
                        if (text2 == "8")
                        {
                            textBox9.Text = (double.Parse(s3) + 2.0 * num2).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                string s4 = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                textBox51.Text = (double.Parse(s4) + 2.0 * num2).ToString();
                            }
                        }
                        else if (text2 == "9")
                        {
                            textBox9.Text = (double.Parse(s3) + 1.0 * num2).ToString();
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                string s5 = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                textBox51.Text = double.Parse(s5) + 1.0 * num2 + "";
                            }
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                Text += " 代磅收费模式";
                            }
                        }
                    }
                }
                else if (Form1denglu.main.renqing == "5")
                {
                    // Mode "5" sends digits 0–4 to 0 and 6–9 to 5, and leaves an exact 5 alone.
                    // For example, 244 becomes 240, 247 becomes 245, and 245 stays 245.
                    if (double.Parse(text2) <= 4.0)
                    {
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (Text.Contains("毛重"))
                            {
                                Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                Text = "皮重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }
                        string text13 = "0";
                        try
                        {
                            // The same already-zero check as in the renqing11 band 0–2 applies
                            // here before zeroing the last digit.
                            if (Form1denglu.main.jinexiaoshuwei != "1" || !textBox9.Text.Contains(".0"))
                            {
                                if (Form1denglu.main.jinexiaoshuwei != "2" || !textBox9.Text.Contains(".00"))
                                {
                                    text13 = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                    textBox9.Text = text13.Substring(0, text13.Length - 1) + "0";
                                    if (Form1denglu.main.qiyongkouhuokuan != "0")
                                    {
                                        string text14 = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                        textBox51.Text = text14.Substring(0, text14.Length - 1) + "0";
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                Text += " 代磅收费模式";
                            }
                        }
                    }
                    else if (double.Parse(text2) >= 6.0 && double.Parse(text2) <= 9.0)
                    {
                        // Digits 6 to 9 are rebuilt from zhekoutext with a final "5", so this band
                        // never rounds up.
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (Text.Contains("毛重"))
                            {
                                Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                Text = "皮重   应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }
                        string text15 = "0";
                        try
                        {
                            text15 = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            textBox9.Text = text15.Substring(0, text15.Length - 1) + "5";
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                string s6 = double.Parse(textBox51.Text).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                textBox51.Text = s6.Substring(0, s6.Length - 1) + "5";
                            }
                        }
                        catch
                        {
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                Text += " 代磅收费模式";
                            }
                        }
                    }
                    else
                    {
                        // A last digit of exactly 5 falls here. Only the caption is rewritten, and
                        // both boxes keep their current values.
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            if (Text.Contains("毛重"))
                            {
                                Text = "毛重  应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                            else
                            {
                                Text = "皮重   应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                            }
                        }
                        if (Form1denglu.main.wuquanbuxian)
                        {
                            Text += textBox9.Text;
                            if (comboBox4.Text.Trim() == "代磅收费")
                            {
                                Text += " 代磅收费模式";
                            }
                        }
                    }
                }
            }
            else if (Text.Contains("毛重"))
            {
                // Without a positive amount, the caption shrinks to just the gross or tare word
                // that was already in it.
                Text = "毛重";
            }
            else
            {
                Text = "皮重";
            }
            // An empty box is turned into "0" so the parse below does not fail.
            if (textBox9.Text.Length == 0)
            {
                textBox9.Text = "0";
            }
            // dingxingjine always ends up holding whatever textBox9 shows after rounding.
            dingxingjine = double.Parse(textBox9.Text);
        }
        /// <summary>
        /// Opens the chehao picker at this form's position and puts the chosen prefix into
        /// chehaoBox and textBox3. The picker can return two characters (region plus letter) or a
        /// single value. Any exception falls back to the default region in chehaoshengfen.
        /// </summary>
        private void comboBox2_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                string text = "";
                new chehao
                {
                    Location = base.Location
                }.ShowDialog(this, ref text);
                // For a two-character result, the first character is the region and the second
                // goes to textBox3.
                if (text.Length > 1)
                {
                    chehaoBox.Text = text[0].ToString();
                    // tianpizh is only called here when the region really changes, with pibaocun
                    // set to true around the call and reset afterwards.
                    if (Form1denglu.main.dangqianshengfen != chehaoBox.Text)
                    {
                        Form1denglu.main.dangqianshengfen = chehaoBox.Text;
                        Form1denglu.main.pibaocun = true;
                        Form1denglu.main.tianpizh(chehaoBox.Text);
                        Form1denglu.main.pibaocun = false;
                    }
                    textBox3.Text = text[1].ToString();
                }
                else
                {
                    // For a shorter result, the whole string becomes the region. The stored letter
                    // zimu is restored only when the region equals the default chehaoshengfen.
                    chehaoBox.Text = text;
                    if (text == Form1denglu.main.chehaoshengfen)
                    {
                        textBox3.Text = Form1denglu.main.zimu;
                    }
                    else
                    {
                        textBox3.Text = "";
                    }
                }
                // Choosing "牛" on a tare (maopi "pz") weighing shows a warning and closes the
                // form. The lines below still run in this call.
                if (maopi == "pz" && chehaoBox.Text == "牛")
                {
                    MessageBox.Show("请点毛重重车过磅按钮，处理散牛不装车的情况过磅！", "错误警告！！");
                    Close();
                }
                // tianpizh is called again with the final region, and pibaocun is left true
                // afterwards, unlike the call above.
                Form1denglu.main.pibaocun = true;
                Form1denglu.main.tianpizh(chehaoBox.Text);
                textBox3.Focus();
                // Moves the caret one place forward in textBox3 after focusing it.
                textBox3.SelectionStart = textBox3.SelectionStart + 1;
                // For "牛", the spec column is relabelled as a quantity and shown in red, and
                // shuruchehao is run. For any other prefix, black text and the configured
                // guigename label are restored.
                if (chehaoBox.Text == "牛")
                {
                    textBox19.Text = "数量";
                    textBox17.ForeColor = Color.Red;
                    textBox19.ForeColor = Color.Red;
                    shuruchehao();
                }
                else
                {
                    textBox17.ForeColor = Color.Black;
                    textBox19.ForeColor = Color.Black;
                    textBox19.Text = Form1denglu.main.guigename;
                }
            }
            catch
            {
                // If the dialog or any step above throws, the region falls back to the trimmed
                // default and the caret handling is repeated.
                chehaoBox.Text = Form1denglu.main.chehaoshengfen.Trim();
                textBox3.Focus();
                textBox3.SelectionStart = textBox3.SelectionStart + 1;
            }
        }

        /// <summary>
        /// Returns the index of the first space, or −1 when there is none. A −1 passed to Substring
        /// throws, and the callers below rely on their surrounding catch.
        /// </summary>
        public int kongge(string sss)
        {
            return sss.IndexOf(" ");
        }

        /// <summary>
        /// Allocates the next serial numbers unless liushuiguize is "dangri", in which case the
        /// per-day scheme in dangrileijiliu is used instead. num and num2 stay 0 if the table read
        /// fails, and the barcode below is still built from that 0.
        /// </summary>
        private void chanshengliushuihao()
        {
            int num = 0;
            int num2 = 0;
            // Any setting other than "dangri" uses the running counters zuida and zuidashi.
            if (Form1denglu.main.liushuiguize != "dangri")
            {
                try
                {
                    // The table is expected to hold the counter row. With several rows the last
                    // one wins, and the UPDATE below has no WHERE clause, so it writes the same
                    // values to all rows.
                    string commandText = "select zuida,jinliu,xiaoliu,neiliu,zuidashi from liushuihao";
                    DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, commandText);
                    foreach (DataRow row in dataTable.Rows)
                    {
                        num = int.Parse(row[0].ToString()) + 1;
                        // These columns are parsed but not kept. A non-integer value throws here,
                        // which is reported by the outer catch and skips the UPDATE.
                        int.Parse(row[1].ToString());
                        int.Parse(row[2].ToString());
                        int.Parse(row[3].ToString());
                        num2 = int.Parse(row[4].ToString()) + 1;
                    }
                    // The counters are written back before the labels are filled, so a failure
                    // while building the labels does not undo the increment.
                    string commandText2 = "UPDATE liushuihao set zuida='" + num + "',zuidashi='" + num2 + "'";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, commandText2);
                    // The main serial is the current date, the station code liushuijihao and the
                    // counter padded to six digits. For example, zuida 41 gives num 42 and the
                    // suffix "000042".
                    liushuihaol.Text = DateTime.Now.ToString("yyyy-MM-dd ") + Form1denglu.main.liushuijihao + num.ToString().PadLeft(6, '0');
                    // In "ziding" mode the custom serial swaps the date for the configured
                    // zidingliushui prefix plus a space. Otherwise it simply copies the main
                    // serial.
                    if (Form1denglu.main.liushuiguize == "ziding")
                    {
                        zidingliushui.Text = Form1denglu.main.zidingliushui + " " + Form1denglu.main.liushuijihao + num.ToString().PadLeft(6, '0');
                    }
                    else
                    {
                        zidingliushui.Text = liushuihaol.Text;
                    }
                    // The audit serial is the second counter, zuidashi + 1, padded to six digits,
                    // e.g. 7 gives "000007".
                    chazhangliushui.Text = num2.ToString().PadLeft(6, '0');
                    // jinxiaoneil copies the custom serial when suodingmaopi is "0". Otherwise its
                    // text depends on label23, the statistics settings and the liushuiyangshi
                    // style.
                    if (Form1denglu.main.suodingmaopi == "0")
                    {
                        jinxiaoneil.Text = zidingliushui.Text;
                    }
                    else
                    {
                        try
                        {
                            // A positive amount in label23 and style "3" put the compacted main
                            // serial in front of the existing jinxiaoneil text. Removing hyphens
                            // and every " 00" turns "yyyy-MM-dd 000042" into "yyyyMMdd0042" when
                            // liushuijihao is empty.
                            if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0.0)
                            {
                                if (Form1denglu.main.liushuiyangshi == "3")
                                {
                                    // Text containing "预存" keeps only the part from its first
                                    // space onward behind the new prefix. Without a space, kongge
                                    // gives −1 and the resulting exception is swallowed, leaving
                                    // the text unchanged.
                                    if (jinxiaoneil.Text.Contains("预存"))
                                    {
                                        jinxiaoneil.Text = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + jinxiaoneil.Text.Substring(kongge(jinxiaoneil.Text));
                                    }
                                    else
                                    {
                                        jinxiaoneil.Text = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + jinxiaoneil.Text;
                                    }
                                }
                            }
                            else if (Form1denglu.main.tongjifangshi == "pinming" && Form1denglu.main.qiyongtongji == "1" && Form1denglu.main.suodingmaopi == "1")
                            {
                                if (Form1denglu.main.liushuiyangshi == "3")
                                {
                                    if (jinxiaoneil.Text.Contains("预存"))
                                    {
                                        jinxiaoneil.Text = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + jinxiaoneil.Text.Substring(kongge(jinxiaoneil.Text));
                                    }
                                    else
                                    {
                                        jinxiaoneil.Text = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + jinxiaoneil.Text;
                                    }
                                }
                            }
                            else if (Form1denglu.main.liushuiyangshi == "1")
                            {
                                // Style "1" writes the date with a dash placeholder, style "3"
                                // writes the compacted serial with a "#---" suffix, and any other
                                // style writes just dashes.
                                jinxiaoneil.Text = DateTime.Now.ToString("yyyy-MM-dd ----");
                            }
                            else if (Form1denglu.main.liushuiyangshi == "3")
                            {
                                jinxiaoneil.Text = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #---";
                            }
                            else
                            {
                                jinxiaoneil.Text = "----";
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message);
                }
                try
                {
                    // The barcode is the prefix, a yyMMdd date, the suffix and the same six-digit
                    // counter as the main serial.
                    if (Form1denglu.main.qiyongtiaoma == "1")
                    {
                        tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + num.ToString().PadLeft(6, '0');
                    }
                }
                catch
                {
                }
            }
            else
            {
                dangrileijiliu();
            }
        }

        /// <summary>
        /// Per-day serial scheme. It bumps the same two counters as chanshengliushuihao, then
        /// numbers the voucher by counting today's weighing records. It also stores today's date in
        /// the table and in Form1denglu.main.dangrishi.
        /// </summary>
        private void dangrileijiliu()
        {
            int num = 0;
            int num2 = 0;
            try
            {
                // Reads the same counters plus the voucher number and stored date. A read failure
                // shows the message and returns before anything is written.
                string commandText = "select zuida,jinliu,xiaoliu,neiliu,pingzhengbianhao,xitongshijian,zuidashi from liushuihao";
                DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, commandText);
                foreach (DataRow row in dataTable.Rows)
                {
                    num = int.Parse(row[0].ToString()) + 1;
                    int.Parse(row[1].ToString());
                    int.Parse(row[2].ToString());
                    int.Parse(row[3].ToString());
                    int.Parse(row[4].ToString());
                    // The stored date is loaded here but is replaced with today's date further
                    // down in every path that gets past the catch.
                    Form1denglu.main.dangrishi = row[5].ToString().Trim();
                    num2 = int.Parse(row[6].ToString()) + 1;
                    chazhangliushui.Text = num2.ToString().PadLeft(6, '0');
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
                return;
            }
            int num3 = 0;
            try
            {
                // Counts chengzhong rows using the WHERE condition held in dangriziduan. If the
                // count fails, num3 stays 0.
                string commandText2 = "select count(*) from chengzhong where " + Form1denglu.main.dangriziduan + " ";
                num3 = int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, commandText2).ToString());
            }
            catch
            {
            }
            // The voucher number is the count plus one, so the first record of a day gets 1 and a
            // failed count also gives 1.
            num3++;
            Form2main main = Form1denglu.main;
            DateTime now = DateTime.Now;
            main.dangrishi = now.ToString("yyyy-MM-dd");
            Label label = liushuihaol;
            now = DateTime.Now;
            label.Text = now.ToString("yyyy-MM-dd ") + Form1denglu.main.liushuijihao + num.ToString().PadLeft(6, '0');
            // Saves both counters, the voucher number and today's date in a single UPDATE with no
            // WHERE clause.
            string commandText3 = "UPDATE liushuihao set zuida='" + num + "',zuidashi='" + num2 + "',pingzhengbianhao='" + num3 + "',xitongshijian='" + Form1denglu.main.dangrishi.Trim() + "'";
            // The custom serial is today's date and the voucher number padded to four digits, e.g.
            // 7 gives "0007". jinxiaoneil copies the main serial.
            zidingliushui.Text = Form1denglu.main.dangrishi + " " + num3.ToString().PadLeft(4, '0');
            jinxiaoneil.Text = liushuihaol.Text;
            // The UPDATE runs after the labels are set and has no catch of its own, so a database
            // error here propagates to the caller.
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, commandText3);
            try
            {
                if (Form1denglu.main.qiyongtiaoma == "1")
                {
                    // The barcode is built the same way as in chanshengliushuihao, from the zuida
                    // counter and not from the voucher number.
                    tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + num.ToString().PadLeft(6, '0');
                }
            }
            catch
            {
            }
        }
    }
}
