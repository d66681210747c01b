/*
 * Recomputes the weight fields on this form as they change and derives the charges from them.
 * sunhao compares label23 with textBox6, fills textBox7, textBox26, chalv and zhangdun, then
 * refreshes freight through jiesuanyunfei and yunfeizhekou. zhixing caps label23 at textBox6,
 * takes the excess off textBox8 and runs the fangshu, shizhong and shoufei steps.
 * textBox8_TextChanged derives label23 as textBox8 minus textBox1, and writing label23 or textBox6
 * re-enters sunhao through their TextChanged handlers when those are attached. The remaining
 * methods open the bei4 to bei7 picker dialogs into combo boxes, stamp a save time into Gongsi,
 * and lay out the panels from youce and zuoce, with settings read from Form1denglu.main throughout
 * and almost every method swallowing all exceptions, so a failed parse silently stops the steps
 * after it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;




using System.Data.OleDb;

using System.Data.SqlClient;



namespace JALBELIO
{
    public partial class AAzhongji : ImeForm
    {

        /// <summary>
        /// Writes the signed difference label23 minus textBox6 into textBox7 and that difference
        /// divided by textBox6 into chalv, and sets zhangdun and the textBox26 caption. For example
        /// label23 9.5 against textBox6 10 gives x -0.5, chalv -0.05, and textBox7 shows "-0.50" in
        /// red with sunhaoname. label23 10.2 gives roughly 0.2, chalv about 0.02 and the caption
        /// "涨吨".
        /// </summary>
        private void sunhao()
        {      //查看是否有损耗涨吨
            try
            {
                // Only a positive label23 is compared. An empty or non-positive one goes to the
                // last else, which resets textBox7 to "0" but leaves zhangdun and chalv as they
                // were. Non-numeric text throws here, and the catch then skips the freight refresh
                // as well.
                if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                {
                    double hu = 0;
                    // An empty textBox6 counts as 0, and the check below sends that case to the
                    // branch with no comparison.
                    if (textBox6.Text.Trim().Length > 0)
                    {
                        hu = System.Convert.ToDouble(textBox6.Text.Trim());
                    }
                    double x = System.Convert.ToDouble(label23.Text.Trim()) - hu;


                    // An empty, zero or negative textBox6 goes to the else branch, where textBox7
                    // shows "0" and zhangdun is cleared.
                    if (textBox6.TextLength > 0 && hu > 0)
                    {
                        // The strict less-than sends equal values to the 涨吨 branch. With label23
                        // and textBox6 both 10, x is 0, textBox7 shows "0" and zhangdun becomes
                        // true.
                        if (System.Convert.ToDouble(label23.Text.Trim()) < hu)
                        {
                            try
                            {
                                chalv = x / hu;
                            }
                            catch
                            {
                            }
                            // For the "吨" unit two decimals are kept and only a whole number loses
                            // its ".00", so 2 shows as "2" while 1.5 shows as "1.50". Any other
                            // unit is rounded to a whole number with f0.
                            if (Form1denglu.main.kgdun == "吨")
                            {
                                textBox7.Text = x.ToString("f2").Replace(".00", "");
                            }
                            else
                            {
                                textBox7.Text = x.ToString("f0");
                            }


                            // Red on both boxes marks the shortfall case. The other branches
                            // restore the configured ziR/ziG/ziB colour.
                            textBox6.ForeColor = Color.Red;
                            textBox7.ForeColor = Color.Red;
                            zhangdun = false;

                            textBox26.Text = Form1denglu.main.sunhaoname;

                        }
                        else
                        {
                            try
                            {
                                chalv = x / hu;
                            }
                            catch
                            {
                            }

                            // The literal caption replaces the configured sunhaoname used by every
                            // other branch.
                            textBox26.Text = "涨吨";

                            zhangdun = true;
                            if (Form1denglu.main.kgdun == "吨")
                            {
                                textBox7.Text = x.ToString("f2").Replace(".00", "");
                            }
                            else
                            {
                                textBox7.Text = x.ToString("f0");
                            }

                            Color c = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);

                            textBox7.ForeColor = c;
                            textBox6.ForeColor = c;
                        }
                    }
                    else
                    {
                        textBox26.Text = Form1denglu.main.sunhaoname;

                        zhangdun = false;
                        textBox7.Text = "0";
                        Color c = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);

                        textBox7.ForeColor = c;
                        textBox6.ForeColor = c;
                    }
                }
                else
                {
                    textBox26.Text = Form1denglu.main.sunhaoname;
                    Color c = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                    textBox7.ForeColor = c;
                    textBox6.ForeColor = c;
                    textBox7.Text = "0";
                }

                // Runs after every branch above, so the freight steps see the textBox7 and
                // zhangdun values just written.
                jiesuanyunfei();

                // An empty textBox39 becomes "0" so that yunfeizhekou receives 0 instead of the
                // parse throwing. Non-numeric text still throws and is swallowed.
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


       

        /// <summary>
        /// When label23 exceeds textBox6 and both are positive, caps label23 at textBox6 and
        /// subtracts the excess from textBox8. It then runs fangshu, the shizhong and shoufei
        /// charges, and writes label25 from Daxie.daxie. Example with the "吨" unit: label23 10.4,
        /// textBox6 10 and textBox8 15.4 give an excess of about 0.4, so label23 becomes "10" and
        /// textBox8 about 15.0, shown as "15".
        /// </summary>
        private void zhixing()
        {
            try
            {
                if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                {

                    // A non-numeric textBox6 throws here, and the catch skips every later step,
                    // including the charges.
                    if (textBox6.TextLength > 0 && double.Parse(textBox6.Text.Trim()) > 0)
                    {
                        double jing = double.Parse(label23.Text.Trim()) - double.Parse(textBox6.Text.Trim());

                        // Only an excess is moved. When label23 is at or below textBox6 the
                        // weights stay unchanged and only the colours are reset.
                        if (jing > 0)
                        {
                            // textBox8 is parsed before any field is rewritten, so an empty or
                            // non-numeric textBox8 throws before anything on the form changes.
                            double mao = double.Parse(textBox8.Text.Trim()) - jing;

                            // Assigning label23 raises its TextChanged event. With
                            // label23_TextChanged attached, sunhao runs at this point with label23
                            // equal to textBox6, and the lines below then overwrite the textBox7
                            // text, both colours and zhangdun that it set.
                            label23.Text = textBox6.Text;

                            if (Form1denglu.main.kgdun == "吨")
                            {
                                textBox8.Text = mao.ToString("f2").Replace(".00", "");
                            }
                            else
                            {
                                textBox8.Text = mao.ToString("f0");
                            }

                            textBox7.Text = "0";

                            textBox6.ForeColor = Color.Red;
                            textBox7.ForeColor = Color.Red;
                            zhangdun = false;
                        }
                        else
                        {
                            Color c = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);

                            textBox7.ForeColor = c;
                            textBox6.ForeColor = c;
                        }
                    }
                    else
                    {
                        textBox7.Text = "0";
                        Color c = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                        textBox7.ForeColor = c;
                        textBox6.ForeColor = c;
                    }
                }
                else
                {
                    Color c = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                    textBox7.ForeColor = c;
                    textBox6.ForeColor = c;
                    textBox7.Text = "0";
                }




                // fangshu runs whichever branch was taken above, and before any charge is
                // computed.
                fangshu();

                // With qiyonglingkou "1" the charge base is label38, read after shizhong has run
                // on label23. Otherwise label23 itself is charged.
                if (Form1denglu.main.qiyonglingkou == "1")
                {
                    shizhong(double.Parse(label23.Text));
                    // shoufei runs when either 启用单价 or kaiqishoufei is on. An empty label38 skips
                    // it.
                    if ((Form1denglu.main.qiyongdanjia == "1"      //启用单价  
                   || Form1denglu.main.kaiqishoufei != "0") && label38.Text.Trim().Length > 0)
                    {
                        shoufei(double.Parse(label38.Text));
                    }
                }
                else
                {
                    if (Form1denglu.main.qiyongdanjia == "1"      //启用单价  
                   || Form1denglu.main.kaiqishoufei != "0")
                    {
                        if (label23.Text.Trim().Length > 0)
                        {
                            shoufei(double.Parse(label23.Text));
                        }
                    }
                }

                // This call comes after the base charge, so when maozhongshoufei is "1" shoufei
                // runs twice and the textBox8 value is charged last.
                if (Form1denglu.main.maozhongshoufei == "1" && textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0)
                {
                    shoufei(double.Parse(textBox8.Text.Trim()));
                }

                // label25 follows the same base choice as the charge above. An empty base throws,
                // and label25 keeps its old text.
                if (Form1denglu.main.qiyonglingkou == "1")
                {
                    label25.Text = Daxie.daxie(double.Parse(label38.Text.Trim()));
                }
                else
                {
                    label25.Text = Daxie.daxie(double.Parse(label23.Text.Trim()));
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Any change to label23 reruns sunhao, including the changes made by zhixing and
        /// textBox8_TextChanged.
        /// </summary>
        private void label23_TextChanged(object sender, EventArgs e)
        {
            sunhao();
        }

        /// <summary>
        /// Runs on every keystroke. Partial input such as "-" fails to parse and is swallowed
        /// inside sunhao.
        /// </summary>
        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            sunhao();
        }

        /// <summary>
        /// Clearing a lone "0" lets the user type over it, but only while button5 or button4 is
        /// enabled; with both disabled the "0" stays. Clearing it also changes textBox6's text,
        /// which reruns sunhao when textBox6_TextChanged is attached.
        /// </summary>
        private void textBox6_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox6.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox6.Text = "";
                    }
                }

                // The IME mode is set again on every click, whether or not the text was cleared.
                textBox6.ImeMode = ImeMode.Hangul;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same clear-on-click rule as textBox6, applied to textBox7.
        /// </summary>
        private void textBox7_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox7.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox7.Text = "";
                    }
                }

                textBox7.ImeMode = ImeMode.Hangul;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same clear-on-click rule, applied to textBox1.
        /// </summary>
        private void textBox1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox1.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox1.Text = "";
                    }
                }

                textBox1.ImeMode = ImeMode.Hangul;
            }
            catch
            {

            }
        }


        /// <summary>
        /// Mirrors textBox8 into label21. When textBox8 and textBox1 are both positive, sets
        /// label23 to their difference and reruns shizhong, fangshu and shoufei on it. An empty
        /// textBox8 changes nothing, not even label21.
        /// </summary>
        private void textBox8_TextChanged(object sender, EventArgs e)
        {
            if (textBox8.Text.Length > 0)
            {
                label21.Text = textBox8.Text;

                // label21 gets the text either way; quedingtishiB "1" only hides it.
                if (Form1denglu.main.quedingtishiB == "1")
                {
                    label21.Visible = false;
                }
                else
                {
                    label21.Visible = true;
                }

                try
                {
                    // Non-numeric text such as "-" throws here, and the catch skips the rest of
                    // the handler.
                    if (textBox8.Text.Length > 0 && double.Parse(textBox8.Text) > 0)
                    {
                        // When textBox1 is empty or zero, label23 is left as it was, but the
                        // textBox8 charge below can still run.
                        if (textBox1.Text.Length > 0 && double.Parse(textBox1.Text) > 0)
                        {
                            double jing = double.Parse(textBox8.Text) - double.Parse(textBox1.Text);

                            // With "kg" the difference is written unrounded. Any other unit is
                            // rounded to zhongliangweishu decimals.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                label23.Text = jing.ToString();
                            }
                            else
                            {
                                // The regex removes a trailing ".00" only. With two decimals 10.00
                                // becomes "10", but with three decimals "10.000" stays as it is.
                                label23.Text = System.Text.RegularExpressions.Regex.Replace(jing.ToString("f" + Form1denglu.main.zhongliangweishu), @"\.00$", "");
                            }


                            // shizhong and shoufei parse label23 back from the text just written,
                            // so they use the rounded value; with two decimals, 10.004 is written
                            // and then charged as 10. Writing label23 also reruns sunhao before
                            // these calls when label23_TextChanged is attached.
                            shizhong(double.Parse(label23.Text));

                            if (Form1denglu.main.qiyongfangliang == "1")
                            {
                                fangshu();
                            }
                            shoufei(double.Parse(label23.Text));
                        }

                        // This check sits outside the textBox1 test, so the textBox8 charge runs
                        // even with no textBox1 value, and after the label23 charge when both
                        // apply.
                        if (Form1denglu.main.maozhongshoufei == "1" && textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0)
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
        /// Stores the current time, formatted yyyy-MM-dd HH:mm:ss, in the xitongshijian column of
        /// Gongsi and then in Form1denglu.main.xitongshijian. The UPDATE has no WHERE clause, so
        /// every row of Gongsi receives the value.
        /// </summary>
        private void gengxinbaocunshijian()
        {
            try
            {
                string sq = "UPDATE Gongsi set xitongshijian='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                // If the update throws, the catch skips the next line, so the in-memory time
                // changes only after a successful write.
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sq);
                Form1denglu.main.xitongshijian = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch
            {

            }
        }

        /// <summary>
        /// button16, button17 and button18 each open one picker: tanchubei3, tanchubei4 and
        /// tanchubei5.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            tanchubei3();
        }

        private void button17_Click(object sender, EventArgs e)
        {
            tanchubei4();
        }

        /// <summary>
        /// Opens the bei4 picker, rebuilds comboBox8 from Form1denglu.main.bei4zu when the gaibian
        /// flag reads "bei4", and puts the returned text into comboBox8. It then moves focus to
        /// button4 or button5. While textBox3 is empty, only the focus change happens.
        /// </summary>
        private void tanchubei4()
        {
            try
            {

                if (textBox3.Text.Trim().Length > 0)
                {
                    string str = "";
                    bei4 b = new bei4("mmmmmmmm");
                    // The dialog hands back its chosen text through the ref argument. If str stays
                    // "", comboBox8's text is left alone.
                    b.ShowDialog(this, ref str);

                    // The flag is checked after the dialog closes and set to "31bei4" afterwards,
                    // even when the rebuild throws. Later calls skip the rebuild until something
                    // sets the flag to "bei4" again.
                    if (Form1denglu.main.gaibian == "bei4")
                    {
                        try
                        {
                            comboBox8.Items.Clear();

                            // The loop stops one short of the end, so a bei4zu of 4 entries adds 3
                            // items. An empty array adds none, and a null one throws into the
                            // inner catch after the list has already been cleared.
                            for (int i = 0; i < Form1denglu.main.bei4zu.Length - 1; i++)
                            {
                                comboBox8.Items.Add(Form1denglu.main.bei4zu[i].Trim());
                            }
                        }
                        catch
                        {
                        }
                        Form1denglu.main.gaibian = "31bei4";
                    }

                    if (str.Trim().Length > 0)
                    {
                        // With bei4xiala "1" the text is removed and then added, so it appears
                        // once, at the end of the list, and is selected. Otherwise it only becomes
                        // the editable text, and the list is unchanged.
                        if (Form1denglu.main.bei4xiala == "1")
                        {
                            comboBox8.Items.Remove(str);
                            comboBox8.Items.Add(str);
                            comboBox8.SelectedIndex = comboBox8.Items.IndexOf(str);
                        }
                        else
                        {
                            comboBox8.Text = str;
                        }
                    }

                    comboBox8.ImeMode = ImeMode.Hangul;
                    // The caret is placed after the last character so typing continues at the end.
                    comboBox8.SelectionStart = comboBox8.Text.Length;
                }

                // Runs even when textBox3 is empty. button4 wins when both buttons are enabled.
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
        /// Same steps as tanchubei4, using bei6, comboBox11, bei6zu, bei6xiala and the flag values
        /// "bei6" and "31bei6".
        /// </summary>
        private void tanchubei6()
        {
            try
            {

                if (textBox3.Text.Trim().Length > 0)
                {
                    string str = "";
                    bei6 b = new bei6("mmmmmmmm");
                    b.ShowDialog(this, ref str);

                    if (Form1denglu.main.gaibian == "bei6")
                    {
                        try
                        {
                            comboBox11.Items.Clear();

                            for (int i = 0; i < Form1denglu.main.bei6zu.Length - 1; i++)
                            {
                                comboBox11.Items.Add(Form1denglu.main.bei6zu[i].Trim());
                            }
                        }
                        catch
                        {
                        }
                        Form1denglu.main.gaibian = "31bei6";
                    }

                    if (str.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei6xiala == "1")
                        {
                            comboBox11.Items.Remove(str);
                            comboBox11.Items.Add(str);
                            comboBox11.SelectedIndex = comboBox11.Items.IndexOf(str);
                        }
                        else
                        {
                            comboBox11.Text = str;
                        }
                    }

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
        /// Same steps as tanchubei4, using bei7, comboBox12, bei7zu, bei7xiala and the flag values
        /// "bei7" and "31bei7".
        /// </summary>
        private void tanchubei7()
        {
            try
            {

                if (textBox3.Text.Trim().Length > 0)
                {
                    string str = "";
                    bei7 b = new bei7("mmmmmmmm");
                    b.ShowDialog(this, ref str);

                    if (Form1denglu.main.gaibian == "bei7")
                    {
                        try
                        {
                            comboBox12.Items.Clear();

                            for (int i = 0; i < Form1denglu.main.bei7zu.Length - 1; i++)
                            {
                                comboBox12.Items.Add(Form1denglu.main.bei7zu[i].Trim());
                            }
                        }
                        catch
                        {
                        }
                        Form1denglu.main.gaibian = "31bei7";
                    }

                    if (str.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei7xiala == "1")
                        {
                            comboBox12.Items.Remove(str);
                            comboBox12.Items.Add(str);
                            comboBox12.SelectedIndex = comboBox12.Items.IndexOf(str);
                        }
                        else
                        {
                            comboBox12.Text = str;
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
        /// Same steps as tanchubei4 for bei5 and comboBox9, except that the dialog fills a
        /// five-slot array and only its first slot is used.
        /// </summary>
        private void tanchubei5()
        {
            try
            {

                if (textBox3.Text.Trim().Length > 0)
                {
                    string[] b = new string[5];
                    bei5 h = new bei5("mmmmmmmm");
                    h.ShowDialog(this, ref b);

                    if (Form1denglu.main.gaibian == "bei5")
                    {
                        try
                        {
                            comboBox9.Items.Clear();

                            for (int i = 0; i < Form1denglu.main.bei5zu.Length - 1; i++)
                            {
                                comboBox9.Items.Add(Form1denglu.main.bei5zu[i].Trim());
                            }
                        }
                        catch
                        {
                        }
                        Form1denglu.main.gaibian = "31bei5";
                    }

                    // b[0] starts as null. If the dialog leaves it null, Trim throws, and the
                    // outer catch skips the IME, caret and focus steps.
                    if (b[0].Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei5xiala == "1")
                        {
                            comboBox9.Items.Remove(b[0]);
                            comboBox9.Items.Add(b[0]);
                            comboBox9.SelectedIndex = comboBox9.Items.IndexOf(b[0]);
                        }
                        else
                        {
                            comboBox9.Text = b[0];
                        }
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

        /// <summary>
        /// Sets the visibility, positions and sizes of panel2, panel3 and panel5 and the form size
        /// from teshufenbian, qiyongkou2, youce, zuoce and whether textBox2 is visible. The width
        /// is 655 in every branch; only the heights and positions vary.
        /// </summary>
        private void shezhidaxiao()
        {
            // This branch ignores youce and zuoce. qiyongkou2 "1" moves the
            // textBox25/textBox6/label51 and textBox26/textBox7/label52 rows up by about 33
            // pixels, and the panels and form size are the same either way.
            if (teshufenbian)
            {
                if (Form1denglu.main.qiyongkou2 == "1")
                {
                    textBox25.Location = new Point(13, 274);
                    textBox6.Location = new Point(88, 269);
                    label51.Location = new Point(180, 276);

                    textBox26.Location = new Point(13, 307);
                    textBox7.Location = new Point(88, 302);
                    label52.Location = new Point(180, 309);

                    panel5.Visible = true;
                    panel2.Visible = true;
                    panel3.Visible = false;
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(6, 491);
                    panel5.Location = new Point(6, 506);
                    panel2.Size = new Size(520, 49);
                    this.Size = new Size(655, 558);
                }
                else
                {
                    textBox25.Location = new Point(13, 307);
                    textBox6.Location = new Point(88, 302);
                    label51.Location = new Point(180, 309);

                    textBox26.Location = new Point(13, 341);
                    textBox7.Location = new Point(88, 336);
                    label52.Location = new Point(180, 343);

                    panel5.Visible = true;
                    panel2.Visible = true;
                    panel3.Visible = false;
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(6, 491);
                    panel5.Location = new Point(6, 506);
                    panel2.Size = new Size(520, 49);
                    this.Size = new Size(655, 558);
                }
            }
            else
            {


                // Branch order matters: every youce test also requires zuoce below 11, so a zuoce
                // of 11 or more always falls through to the zuoce tests below. For example youce 7
                // with zuoce 12 gets the zuoce 12 layout of 655 by 620.
                if (youce > 6 && zuoce < 11)
                {
                    // youce 6 or above hides all three panels and uses the tallest height, 635.
                    panel5.Visible = false;
                    panel2.Visible = false;
                    panel3.Visible = false;
                    this.Size = new Size(655, 635);
                }
                else if (youce == 6 && zuoce < 11)
                {
                    panel5.Visible = false;
                    panel2.Visible = false;
                    panel3.Visible = false;
                    this.Size = new Size(655, 635);
                }
                else if (youce == 5 && zuoce < 11)
                {
                    // A visible textBox2 puts panel2 at 524 with a form height of 578. When it is
                    // hidden, both move 35 lower, to 559 and 613.
                    if (textBox2.Visible)
                    {
                        panel5.Visible = true;
                        panel2.Visible = true;
                        panel3.Visible = false;
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(6, 524);
                        panel5.Location = new Point(6, 536);
                        panel2.Size = new Size(520, 49);
                        this.Size = new Size(655, 578);

                    }
                    else
                    {
                        panel5.Visible = true;
                        panel2.Visible = true;
                        panel3.Visible = false;
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(6, 559);
                        panel5.Location = new Point(6, 570);
                        panel2.Size = new Size(520, 49);
                        this.Size = new Size(655, 613);
                    }

                }
                else if (youce == 4 && zuoce < 11)
                {
                    // The youce branches never set panel5.Size, so panel5 keeps whatever size an
                    // earlier call left.
                    panel5.Visible = true;
                    panel2.Visible = true;
                    panel3.Visible = false;
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(6, 491);
                    panel5.Location = new Point(6, 506);
                    panel2.Size = new Size(520, 49);
                    this.Size = new Size(655, 558);
                }

                else if (youce == 3 && zuoce < 11)
                {
                    // With youce 3, zuoce 10 keeps panel3 hidden and zuoce 9 shows it with panel2
                    // at 458. zuoce 8 and below share the 544-high layout with a 69-high panel2.
                    if (zuoce == 10)
                    {
                        panel5.Visible = true;
                        panel2.Visible = true;
                        panel3.Visible = false;
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(6, 491);
                        panel5.Location = new Point(6, 506);
                        panel2.Size = new Size(520, 49);
                        this.Size = new Size(655, 558);
                    }
                    else if (zuoce == 9)
                    {
                        panel5.Visible = true;
                        panel2.Visible = true;
                        panel3.Visible = true;
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(6, 458);
                        panel3.Location = new Point(5, 6);
                        panel5.Location = new Point(6, 506);
                        panel2.Size = new Size(520, 49);
                        this.Size = new Size(655, 558);
                    }

                    else if (zuoce == 8)
                    {
                        panel5.Visible = true;
                        panel2.Visible = true;
                        panel3.Visible = true;
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(6, 424);
                        panel3.Location = new Point(5, 11);
                        panel5.Location = new Point(6, 483);
                        panel2.Size = new Size(520, 69);
                        this.Size = new Size(655, 544);
                    }
                    else
                    {
                        panel5.Visible = true;
                        panel2.Visible = true;
                        panel3.Visible = true;
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(6, 424);
                        panel3.Location = new Point(5, 11);
                        panel5.Location = new Point(6, 483);
                        panel2.Size = new Size(520, 69);
                        this.Size = new Size(655, 544);
                    }
                }
                else if (zuoce >= 13)
                {
                    // Reached either with zuoce 11 or more, or with youce 2 or less. Each step
                    // down in zuoce from 13 to 6 moves panel2 up by 33 to 35 pixels: 593, 559,
                    // 524, 491, 458, 424, 390, 357.
                    panel5.Visible = true;
                    panel2.Visible = true;
                    panel3.Visible = false;
                    panel5.Size = new Size(520, 300);
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(6, 593);
                    panel5.Location = new Point(6, 606);
                    panel2.Size = new Size(520, 49);
                    this.Size = new Size(655, 649);
                }
                else if (zuoce == 12)
                {
                    panel5.Visible = true;
                    panel2.Visible = true;
                    panel3.Visible = false;
                    panel5.Size = new Size(520, 300);
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(6, 559);
                    panel5.Location = new Point(6, 575);
                    panel2.Size = new Size(520, 49);
                    this.Size = new Size(655, 620);
                }

                else if (zuoce == 11)
                {
                    panel5.Visible = true;
                    panel2.Visible = true;
                    panel3.Visible = false;
                    panel5.Size = new Size(520, 300);
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(6, 524);
                    panel5.Location = new Point(6, 540);
                    panel2.Size = new Size(520, 49);
                    this.Size = new Size(655, 588);
                }
                else if (zuoce == 10)
                {
                    panel5.Visible = true;
                    panel2.Visible = true;
                    panel3.Visible = false;
                    panel5.Size = new Size(520, 300);
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(6, 491);
                    panel5.Location = new Point(6, 506);
                    panel2.Size = new Size(520, 49);
                    this.Size = new Size(655, 558);
                }
                else if (zuoce == 9)
                {
                    panel5.Visible = true;
                    panel2.Visible = true;
                    panel3.Visible = true;
                    panel5.Size = new Size(520, 300);
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(6, 458);
                    panel3.Location = new Point(5, 6);
                    panel5.Location = new Point(6, 506);
                    panel2.Size = new Size(520, 49);
                    this.Size = new Size(655, 558);
                }
                else if (zuoce == 8)
                {
                    panel5.Visible = true;
                    panel2.Visible = true;
                    panel3.Visible = true;
                    panel5.Size = new Size(520, 300);
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(6, 424);
                    panel3.Location = new Point(5, 11);
                    panel5.Location = new Point(6, 483);
                    panel2.Size = new Size(520, 69);
                    this.Size = new Size(655, 544);
                }
                else if (zuoce == 7)
                {
                    // zuoce 7 is the only branch that shrinks panel5, to 191 high.
                    panel5.Visible = true;
                    panel2.Visible = true;
                    panel3.Visible = true;
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(6, 390);
                    panel3.Location = new Point(5, 14);
                    panel5.Location = new Point(6, 455);
                    panel2.Size = new Size(520, 69);
                    panel5.Size = new Size(520, 191);
                    this.Size = new Size(655, 511);
                }
                else if (zuoce == 6)
                {
                    panel5.Visible = true;
                    panel2.Visible = true;
                    panel3.Visible = true;
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(6, 357);
                    panel3.Location = new Point(5, 18);
                    panel5.Location = new Point(6, 428);
                    panel2.Size = new Size(520, 99);
                    panel5.Size = new Size(520, 300);
                    this.Size = new Size(655, 488);
                }
                else if (youce == 2)
                {
                    // Reached only when zuoce is 5 or less, and gives the same layout as zuoce 6.
                    panel5.Visible = true;
                    panel2.Visible = true;
                    panel3.Visible = true;
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(6, 357);
                    panel3.Location = new Point(5, 18);
                    panel5.Location = new Point(6, 428);
                    panel2.Size = new Size(520, 99);
                    panel5.Size = new Size(520, 300);
                    this.Size = new Size(655, 488);
                }
                else
                {
                    // Covers youce below 2 with zuoce 5 or less, the smallest layout, 487 high,
                    // with panel2 highest at 323.
                    panel5.Visible = true;
                    panel2.Visible = true;
                    panel3.Visible = true;
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(6, 323);
                    panel3.Location = new Point(5, 22);
                    panel5.Location = new Point(6, 399);
                    panel2.Size = new Size(520, 99);
                    panel5.Size = new Size(520, 300);
                    this.Size = new Size(655, 487);
                }
            }
        }
    }
}
