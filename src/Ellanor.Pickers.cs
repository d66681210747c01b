/*
 * Holds a weighing form's mode toggle, its keyboard shortcuts and the picker dialogs that fill its
 * product, customer, spec, remark and tare fields. The current mode lives in maopi as "mz" or
 * "pz". button8_Click flips it and rebuilds captions, colors, tooltips and autocomplete to match,
 * and the Home key handler and the tare picker read it. Each picker opens a modal dialog that
 * returns its choice through a ref string or string array read by fixed slot index. It then
 * reloads its combo box from the shared list on Form1denglu.main when gaibian holds that picker's
 * tag, and runs price, balance or vehicle-type follow-ups. Features are switched on by string
 * flags on Form1denglu.main, and each picker wraps its body in an empty catch, so a throwing step
 * silently skips every step after it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Windows.Forms;


#region 事件处理程序

namespace JALBELIO
{
    public partial class Ellanor : ImeForm
    {
        #region 事件处理方法

        /// <summary>
        /// Toggles the form between its two weighing modes, or closes the form when button8 carries
        /// the close caption. Whichever branch runs, the code after the if/else resets button3's
        /// caption and clears the entry fields for the next plate.
        /// </summary>
        private void button8_Click(object sender, System.EventArgs e)
        {
            label8.Visible = false;
            qingshenfenzheng();

            // Counts toggles across calls. On the sixth click leijidianji exceeds 5, both reload
            // flags are raised and the counter restarts at 0. The next switch into "pz" mode then
            // runs tianmaozh once because maobaocun is true.
            leijidianji += 1;

            label41.Text = "";
            // The check boxes are reset before the close test, so they are cleared even when the
            // form is about to close.
            if (leijidianji > 5)
            {
                Form1denglu.main.pibaocun = true;
                Form1denglu.main.maobaocun = true;
                leijidianji = 0;
            }
            shougongxiala = false;
            checkBox1.Checked = false;
            checkBox3.Checked = false;
            checkBox2.Checked = false;
            checkBox2.Enabled = false;
            // Matches the caption literally, including the space between the two characters; a
            // caption without that space falls through to the mode switch.
            if (button8.Text == "关 闭")
            {
                this.Close();
                return;
            }
            // Current mode is "mz", so this branch switches to "pz" and styles the form with the
            // pizhongname captions, the pic background and the maozhs autocomplete list.
            if (maopi == "mz")
            {
                #region 切换磅别：
                Form1denglu.main.ankoubiaoji = false;
                label28.ForeColor = System.Drawing.Color.Black;
                // With the "11" setting, checkBox3 replaces the tare label, weigh-station and time
                // labels while in "pz" mode; the else branch below restores them.
                if (Form1denglu.main.qiyongkoujia == "11")
                {
                    checkBox3.Visible = true;
                    label4.Visible = false;
                    pizhongsibangl.Visible = false;
                    pizhongshijianl.Visible = false;
                }
                // button9 shows only when yunxuyucun and duoci are both "0", so enabling either
                // setting hides it in this mode.
                if (Form1denglu.main.qiyongxp == "2")
                {
                    toolStripMenuItem3.Visible = true;
                    if (Form1denglu.main.yunxuyucun == "0" && Form1denglu.main.duoci == "0")
                    {
                        button9.Visible = true;
                    }
                    else
                    {
                        button9.Visible = false;
                    }
                }
                button21.Visible = false;
                button22.Visible = false;
                button1.Text = "待磅车辆";//毛重
                button2.Text = Form1denglu.main.pizhongname + "记录";//皮重
                // Both locations are read before anything moves, so assigning them crosswise below
                // swaps button1 and button2. Each toggle swaps them back.
                Point ptemp = button2.Location;
                Point ptemp2 = button1.Location;
                // Runs between reading and assigning the locations and clears maobaocun
                // afterwards, so the reload happens at most once per flag raise.
                if (Form1denglu.main.maobaocun) { Form1denglu.main.tianmaozh(); Form1denglu.main.maobaocun = false; }
                button1.Location = ptemp;
                button2.Location = ptemp2;
                maopi = "pz";
                this.BackColor = pic;
                checkBox1.Checked = false;// 切换磅别：
                checkBox2.Text = "作为下次" + Form1denglu.main.maozhongname;
                // The fixed point 384,24 is applied only when multi-pass weighing is off;
                // otherwise checkBox1 keeps its designer position.
                if (Form1denglu.main.yunxuyucun == "1")
                {
                    checkBox1.Visible = true;
                    if (Form1denglu.main.duoci == "0")
                    {
                        checkBox1.Location = new System.Drawing.Point(384, 24);
                    }
                }
                else
                {
                    checkBox1.Visible = false;

                }
                checkBox2.Checked = false;
                checkBox2.Enabled = false;
                this.Text = Form1denglu.main.pizhongname;


                // Clearing the "last weighing" labels and the two shangci fields keeps values from
                // the previous mode from carrying into this one.
                label27.Text = "上次" + Form1denglu.main.pizhongname + ":";
                label29.Text = "";
                shangcipiliu = "";
                shangcizidingliu = "";
                label31.Text = "";
                label2.Text = Form1denglu.main.pizhongname + "过磅单";

                button1.BackColor = Color.Transparent;
                toolTip6.SetToolTip(this.button1, "点此按钮，打开后可双击里面的待磅数据，直接过磅，免输车号");
                toolTip7.SetToolTip(this.button2, "");
                button2.BackColor = Color.PaleGreen;
                pizhongsibangl.Text = "";
                maozhongsibangl.Text = "";
                // Autocomplete is set only when zidongyunxing is not "0"; an exception while
                // assigning the source is swallowed and the box keeps its previous settings.
                if (Form1denglu.main.zidongyunxing != "0")
                {
                    try
                    {
                        textBox3.AutoCompleteCustomSource = Form1denglu.main.maozhs;
                        textBox3.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        textBox3.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                    catch { }
                }
                #endregion
                Form1denglu.main.zhuankong();
            }
            else
            {
                #region   毛重：
                // With the "1" setting, entering "mz" mode raises ankoubiaoji and turns label28
                // red. The one exception is a comboBox5 value of "进货" for a gongsiname containing
                // the fixed region substring, where the flag is lowered and the label shown black.
                // The Home key handler repeats this rule.
                if (Form1denglu.main.haikangxieyi == "1")
                {
                    if (this.comboBox5.Text == "进货" && Form1denglu.main.gongsiname.Contains("宁夏"))
                    {
                        Form1denglu.main.ankoubiaoji = false;
                        label28.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        Form1denglu.main.ankoubiaoji = true;
                        label28.ForeColor = System.Drawing.Color.Red;
                    }
                }
                checkBox3.Visible = false;
                checkBox3.Checked = false;
                label4.Visible = true;
                pizhongsibangl.Visible = true;
                pizhongshijianl.Visible = true;
                checkBox1.Visible = false;
                checkBox1.Checked = false;
                // Unlike the "pz" branch, button9 here depends only on duoci and is never hidden
                // when duoci is not "0".
                if (Form1denglu.main.qiyongxp == "2")
                {
                    toolStripMenuItem3.Visible = true;
                    if (Form1denglu.main.duoci == "0")
                    {
                        button9.Visible = true;
                    }
                }
                Form1denglu.main.zhuanzhong();
                button1.Text = Form1denglu.main.maozhongname + "记录";//毛重
                button2.Text = "待磅车辆";//皮重
                Point ptemp = button2.Location;
                Point ptemp2 = button1.Location;
                // tianpizh runs only when the text in chehaoBox differs from the last one cached
                // in dangqianshengfen. pibaocun is raised just for that call and then lowered, and
                // this also clears a flag raised by the click counter.
                if (Form1denglu.main.dangqianshengfen != this.chehaoBox.Text)
                {
                    Form1denglu.main.dangqianshengfen = this.chehaoBox.Text;
                    Form1denglu.main.pibaocun = true;
                    Form1denglu.main.tianpizh(this.chehaoBox.Text);
                    Form1denglu.main.pibaocun = false;
                }

                button1.Location = ptemp;
                button2.Location = ptemp2;


                // button21 and button22 show only in "mz" mode with the "11" setting; the "pz"
                // branch always hides them.
                if (Form1denglu.main.qiyongfajian == "11")
                {
                    button21.Visible = true;
                    button22.Visible = true;
                }
                maopi = "mz";
                checkBox2.Text = "作为下次" + Form1denglu.main.pizhongname;
                this.Text = Form1denglu.main.maozhongname;
                label27.Text = "上次" + Form1denglu.main.maozhongname + ":";
                label31.Text = "";
                label29.Text = "";
                shangcipiliu = "";
                shangcizidingliu = "";
                this.BackColor = maoc;
                comboBox2.Enabled = true;

                label2.Text = Form1denglu.main.maozhongname + "过磅单";
                button1.BackColor = Color.PaleGreen;
                button2.BackColor = Color.Transparent;

                toolTip7.SetToolTip(this.button2, "点此按钮，打开后可双击里面的待磅数据，直接过磅，免输车号");
                toolTip6.SetToolTip(this.button1, "");
                pizhongsibangl.Text = "";
                maozhongsibangl.Text = "";

                if (Form1denglu.main.zidongyunxing != "0")
                {
                    try
                    {
                        textBox3.AutoCompleteCustomSource = Form1denglu.main.pizhs;
                        textBox3.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        textBox3.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                    catch { }
                }

                #endregion
            }
            // The first test depends on the new mode: with qiyongxiaoshou "1" the caption changes
            // only in "mz" mode, and in "pz" mode it falls to the final else. The "11" setting
            // applies in both modes.
            if (Form1denglu.main.qiyongxiaoshou == "1" && maopi == "mz")
            {
                button3.Text = "当日化验";
            }
            else if (Form1denglu.main.qiyongxiaoshou == "11")
            {
                button3.Text = "当日调度";
            }
            else
            {
                if (Form1denglu.main.qiyonglingdan == "0")
                {
                    button3.Text = "当日" + Form1denglu.main.jingzhongname;
                }
                // This test runs after the previous one, so when both apply anniuming overrides
                // the jingzhongname caption.
                if (Form1denglu.main.qiyongpaiche == "1" && Form1denglu.main.dayintishi == "0")
                {
                    toolTip4.SetToolTip(this.button3, "点击可打印：第二种磅单" + Form1denglu.main.anniuming);
                    button3.Text = Form1denglu.main.anniuming;
                }


            }
            try
            {
                // qingchu runs first so that the plate suffix set below is not wiped. The grid is
                // unbound only when bei5jin has length 2.
                qingchu();
                if (Form1denglu.main.bei5jin.Length == 2)
                {
                    dgvInfo.DataSource = null;
                }
                // When chehaoBox still holds the default prefix chehaoshengfen, textBox3 is
                // pre-filled with zimu; any other prefix clears the suffix box.
                if (this.chehaoBox.Text == Form1denglu.main.chehaoshengfen)
                {
                    textBox3.Text = Form1denglu.main.zimu;
                }
                else
                {
                    textBox3.Text = "";
                }
                textBox3.Focus();
                // The caret goes to the trimmed length. For "AB  " it lands at 2, before the
                // trailing spaces.
                textBox3.SelectionStart = textBox3.Text.Trim().Length;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the shuzimu picker at the form's own location and appends the string it returns
        /// through the ref parameter to the plate suffix. An empty return leaves the text
        /// unchanged.
        /// </summary>
        private void textBox3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            shuzimu s = new shuzimu();
            string returnValue = "";
            s.Location = this.Location;
            s.ShowDialog(this, ref returnValue);
            textBox3.AppendText(returnValue);
            textBox3.ImeMode = ImeMode.Hangul;
            textBox3.Focus();
            // Moves the caret one character past wherever focusing left it.
            textBox3.SelectionStart = textBox3.SelectionStart + 1;
        }
        /// <summary>
        /// Product picker. The pinming dialog fills a 22-slot array: slot 0 is the product name,
        /// slot 1 its unit price, slot 2 the volume value and slot 3 the deduction rate. Each slot
        /// is applied only when its feature flag is on. An empty slot 0 leaves the product box
        /// unchanged.
        /// </summary>
        private void tanchupinming()
        {
            try
            {
                string[] s = new string[22];

                pinming y = new pinming("mmmmmmmm");

                y.ShowDialog(this, ref s);
                // The dialog sets gaibian to "pinming" when it changed the product list. Rewriting
                // the tag to "31pinming" makes the reload happen once per change rather than on
                // every later picker call.
                if (Form1denglu.main.gaibian == "pinming")
                {
                    Form1denglu.main.gaibian = "31pinming";
                    comboBox2.Items.Clear();
                    try
                    {
                        // The loop stops at Length - 1, so the last element of pinmingzu is never
                        // added; an exception part-way through leaves the list partly filled.
                        for (int i = 0; i < Form1denglu.main.pinmingzu.Length - 1; i++)
                        {
                            comboBox2.Items.Add(Form1denglu.main.pinmingzu[i].Trim());
                        }
                    }
                    catch
                    {
                    }
                }
                if (s[0].Trim().Length > 0)
                {
                    if (Form1denglu.main.pinmingxiala == "1")
                    {
                        // Removing before adding keeps the name from appearing twice and moves it
                        // to the end. For items [A, B] and choice A the list becomes [B, A] and
                        // SelectedIndex becomes 1.
                        comboBox2.Items.Remove(s[0]);
                        comboBox2.Items.Add(s[0]);
                        comboBox2.SelectedIndex = comboBox2.Items.IndexOf(s[0]);
                    }
                    else
                    {
                        comboBox2.Text = s[0];
                    }
                }
                // Price handling applies only when qiyongdanjia is "1" and zhijiedanjia is "2".
                if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "2")
                {
                    // The "代磅收费" spec overrides the product price with bilishoufei and resets the
                    // vehicle-type state, so chexingjiance runs again next time. textBox9 is
                    // zeroed only when label23 is empty or parses to 0; a non-numeric label23
                    // throws into the empty catch and leaves textBox9 as it was.
                    if (comboBox4.Text.Trim() == "代磅收费")
                    {
                        textBox4.Text = Form1denglu.main.bilishoufei.ToString();
                        chexingjine = 0;
                        chexingjianse = false;
                        try
                        {
                            if (label23.Text.Trim().Length == 0 || double.Parse(label23.Text.Trim()) == 0)
                            {
                                textBox9.Text = "0";
                            }

                        }
                        catch { }
                    }
                    else if (chexingjine == 0)
                    {
                        // This branch is reached only when no vehicle-type amount is set. It takes
                        // the dialog's price, then lets a vehicle-type amount replace it.
                        textBox4.Text = s[1];
                        if (Form1denglu.main.qiyongchexing == "1")
                        {
                            // chexingjiance runs at most once until chexingjianse is cleared. A
                            // positive chexingjine on a form that already has a serial number in
                            // liushuihaol zeroes the unit price and puts the fixed amount in
                            // textBox9. With an amount of 0 and a serial number present, the
                            // per-product charge is computed by pinmdanjiashoufei instead.
                            if (!chexingjianse)
                            {
                                chexingjiance();
                            }
                            if (chexingjianse)
                            {
                                if (chexingjine > 0)
                                {
                                    if (this.liushuihaol.Text.Length > 0)
                                    {
                                        textBox4.Text = "0";
                                        textBox9.Text = chexingjine.ToString();
                                    }

                                }
                                else
                                {
                                    if (this.liushuihaol.Text.Length > 0)
                                    {
                                        pinmdanjiashoufei();
                                    }
                                }
                            }
                        }
                        else
                        {
                            pinmdanjiashoufei();
                        }
                    }

                }
                // Volume is copied whenever qiyongfangliang is not "0"; tanchupinming2 copies it
                // only for "1".
                if (Form1denglu.main.qiyongfangliang != "0")
                {
                    textBox11.Text = s[2];
                }

                // Slot 3 feeds the percentage deduction box and the second deduction box, each
                // under its own flag pair, so both can receive the same rate.
                if (Form1denglu.main.guanliankoulv == "1")
                {
                    if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                    {
                        textBox5.Text = s[3];
                    }
                    if (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.wulianxiao != "重量")
                    {
                        textBox2.Text = s[3];
                    }
                }
                // A customer-linked price is checked only once a product is selected, passing the
                // current price. Otherwise textBox22 reverts to the default caption in black,
                // which drops any "订价" marker set by the customer picker.
                if (Form1denglu.main.kehuliandanjia == "1" && this.comboBox2.Text.Length > 0)
                {
                    jiancekehudanjia(this.textBox4.Text, "shangcidanjia");
                }
                else
                {
                    textBox22.ForeColor = Color.Black;
                    textBox22.Text = Form1denglu.main.danjianame;
                }
                // With zhijiedanjia "3" the price comes from the vehicle-type lookup, and
                // chexingxuan is raised before chexingjiance runs.
                if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "3")
                {
                    chexingxuan = true;
                    chexingjiance();
                }
                // Focus goes to button4 when it is enabled and otherwise to button5, so Enter can
                // confirm the next step.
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
        /// Second product picker built on Zengjiapinming with a 7-slot result. Its slots differ
        /// from tanchupinming: slot 1 is the spec, slot 2 the price, slot 3 the rate and slot 4 the
        /// volume. It also sets the spec box and does not run the customer-price check.
        /// </summary>
        private void tanchupinming2()
        {
            try
            {
                string[] s = new string[7];

                Zengjiapinming t = new Zengjiapinming("mmmmmmmm");

                t.ShowDialog(this, ref s);
                if (Form1denglu.main.gaibian == "pinming")
                {
                    Form1denglu.main.gaibian = "31pinming";
                    try
                    {
                        comboBox2.Items.Clear();
                        for (int i = 0; i < Form1denglu.main.pinmingzu.Length - 1; i++)
                        {
                            comboBox2.Items.Add(Form1denglu.main.pinmingzu[i].Trim());
                        }
                    }
                    catch
                    {
                    }
                }
                if (s[0].Trim().Length > 0)
                {
                    if (Form1denglu.main.pinmingxiala == "1")
                    {
                        comboBox2.Items.Remove(s[0]);
                        comboBox2.Items.Add(s[0]);
                        comboBox2.SelectedIndex = comboBox2.Items.IndexOf(s[0]);
                    }
                    else
                    {
                        comboBox2.Text = s[0];
                    }
                }

                // Same pricing rules as tanchupinming, except that the else branch takes the
                // dialog price even when a vehicle-type amount is already set.
                if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "2")
                {
                    if (comboBox4.Text.Trim() == "代磅收费")
                    {
                        textBox4.Text = Form1denglu.main.bilishoufei.ToString();
                        chexingjine = 0;
                        chexingjianse = false;
                        try
                        {
                            if (label23.Text.Trim().Length == 0 || double.Parse(label23.Text.Trim()) == 0)
                            {
                                textBox9.Text = "0";
                            }

                        }
                        catch { }
                    }
                    else
                    {
                        // Overwrites any price already on the form before the vehicle-type check
                        // decides whether to zero it.
                        textBox4.Text = s[2];
                        if (Form1denglu.main.qiyongchexing == "1")
                        {
                            if (!chexingjianse)
                            {
                                chexingjiance();
                            }
                            if (chexingjianse)
                            {
                                if (chexingjine > 0)
                                {
                                    if (this.liushuihaol.Text.Length > 0)
                                    {
                                        textBox4.Text = "0";
                                        textBox9.Text = chexingjine.ToString();
                                    }

                                }
                                else
                                {
                                    if (this.liushuihaol.Text.Length > 0)
                                    {
                                        pinmdanjiashoufei();
                                    }
                                }
                            }
                        }
                        else
                        {
                            pinmdanjiashoufei();
                        }
                    }

                }
                if (Form1denglu.main.guanliankoulv == "1")
                {
                    if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                    {
                        textBox5.Text = s[3];
                    }
                    if (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.wulianxiao != "重量")
                    {
                        textBox2.Text = s[3];
                    }
                }
                // Volume is copied only for the "1" setting.
                if (Form1denglu.main.qiyongfangliang == "1")
                {
                    textBox11.Text = s[4];
                }
                // The spec is applied only when guigepinming is "1" and slot 1 is not empty. In
                // drop-down mode it is moved to the end of comboBox4 and selected, in the same way
                // as the product name.
                if (Form1denglu.main.guigepinming == "1" && s[1].Trim().Length > 0)
                {
                    if (Form1denglu.main.guigexiala == "1")
                    {
                        comboBox4.Items.Remove(s[1]);
                        comboBox4.Items.Add(s[1]);
                        comboBox4.SelectedIndex = comboBox4.Items.IndexOf(s[1]);
                    }
                    else
                    {
                        comboBox4.Text = s[1];
                    }
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Customer picker. The Danwei dialog fills a 27-slot array: slot 0 is the name, 1 a
        /// prepayment serial, 2 to 7 the linked spec and five remark values, 8 and 9 contract and
        /// year-to-date totals, 10 to 21 six product/price pairs, and 22 and 23 money and tonnage
        /// balances.
        /// </summary>
        private void tanchudanwei()
        {
            try
            {
                string[] s = new string[27];

                Danwei d = new Danwei("mmmmmmmm");

                d.ShowDialog(this, ref s);
                // label37 is cleared up front so a balance from the previous customer is not left
                // on screen if the balance step fails.
                label37.Text = "";
                if (Form1denglu.main.gaibian == "danwei")
                {
                    Form1denglu.main.gaibian = "31danwei";
                    try
                    {
                        comboBox3.Items.Clear();
                        for (int i = 0; i < Form1denglu.main.danweizu.Length - 1; i++)
                        {
                            comboBox3.Items.Add(Form1denglu.main.danweizu[i].Trim());
                        }
                    }
                    catch
                    {
                    }
                }
                if (s[0].Trim().Length > 0)
                {
                    if (Form1denglu.main.danweixiala == "1")
                    {
                        comboBox3.Items.Remove(s[0]);
                        comboBox3.Items.Add(s[0]);
                        comboBox3.SelectedIndex = comboBox3.Items.IndexOf(s[0]);
                    }
                    else
                    {
                        comboBox3.Text = s[0];
                    }
                }
                // yucunliushui is replaced only when prepayment is enabled; otherwise it keeps its
                // previous value.
                if (Form1denglu.main.qiyongyucunkuan == "1")
                {
                    yucunliushui = s[1];
                }
                if (Form1denglu.main.guanlianguige == "1")
                {
                    // "_" in a linked slot means clear the box, while an empty slot also leaves
                    // the box empty. Each remark box is set only when it is both enabled and
                    // linked.
                    if (s[2] == "_")
                    {
                        comboBox4.Text = "";
                    }
                    else
                    {
                        comboBox4.Text = s[2];
                    }
                }
                if (Form1denglu.main.guanlianbei1 == "1" && Form1denglu.main.qiyongbei1 == "1")
                {
                    if (s[3] == "_")
                    {
                        comboBox5.Text = "";
                    }
                    else
                    {
                        comboBox5.Text = s[3];
                    }
                }
                if (Form1denglu.main.guanlianbei2 == "1" && Form1denglu.main.qiyongbei2 == "1")
                {
                    if (s[4] == "_")
                    {
                        comboBox6.Text = "";
                    }
                    else
                    {
                        comboBox6.Text = s[4];
                    }
                }
                if (Form1denglu.main.guanlianbei3 == "1" && Form1denglu.main.qiyongbei3 == "1")
                {
                    if (s[5] == "_")
                    {
                        comboBox7.Text = "";
                    }
                    else
                    {
                        comboBox7.Text = s[5];
                    }
                }
                if (Form1denglu.main.guanlianbei4 == "1" && Form1denglu.main.qiyongbei4 == "1")
                {
                    if (s[6] == "_")
                    {
                        comboBox8.Text = "";
                    }
                    else
                    {
                        comboBox8.Text = s[6];
                    }
                }
                if (Form1denglu.main.guanlianbei5 == "1" && Form1denglu.main.qiyongbei5 == "1")
                {
                    if (s[7] == "_")
                    {
                        comboBox9.Text = "";
                    }
                    else
                    {
                        comboBox9.Text = s[7];
                    }
                }
                // Both totals parse inside one try. If slot 8 fails, neither field changes; if
                // only slot 9 fails, hetongliang is updated and bennianleiji keeps its old value.
                try
                {
                    hetongliang = double.Parse(s[8]);
                    bennianleiji = double.Parse(s[9]);
                }
                catch
                {
                }
                // Customer prices apply only when no vehicle-type amount is set and a product is
                // selected.
                if (Form1denglu.main.kehuliandanjia == "1" && chexingjine == 0 && this.comboBox2.Text.Trim().Length > 0)
                {
                    // The pairs are tested in order and the first match wins. With the product "X"
                    // in slot 14, the price comes from slot 15 and textBox22 shows "订价" in dark
                    // red, which tanchuguige checks before overwriting the price.
                    if (comboBox2.Text == s[10])
                    {
                        textBox22.ForeColor = Color.DarkRed;
                        textBox22.Text = "订价";
                        textBox4.Text = s[11];

                    }
                    else if (comboBox2.Text == s[12])
                    {
                        textBox22.ForeColor = Color.DarkRed;
                        textBox22.Text = "订价";
                        textBox4.Text = s[13];
                    }
                    else if (comboBox2.Text == s[14])
                    {
                        textBox22.ForeColor = Color.DarkRed;
                        textBox22.Text = "订价";
                        textBox4.Text = s[15];
                    }
                    else if (comboBox2.Text == s[16])
                    {
                        textBox22.ForeColor = Color.DarkRed;
                        textBox22.Text = "订价";
                        textBox4.Text = s[17];
                    }
                    else if (comboBox2.Text == s[18])
                    {
                        textBox22.ForeColor = Color.DarkRed;
                        textBox22.Text = "订价";
                        textBox4.Text = s[19];
                    }
                    else if (comboBox2.Text == s[20])
                    {
                        textBox22.ForeColor = Color.DarkRed;
                        textBox22.Text = "订价";
                        textBox4.Text = s[21];
                    }
                    else
                    {
                        // No pair matched, so the marker reverts to the default caption and the
                        // price comes from another lookup.
                        textBox22.ForeColor = Color.Black;
                        textBox22.Text = Form1denglu.main.danjianame;
                        // With zhijiedanjia "3" and guigeduodanjia "0", the vehicle-type lookup
                        // runs, and only when a spec is chosen. Any other combination runs
                        // jiancepinpin, provided a product is chosen.
                        if (Form1denglu.main.zhijiedanjia == "3" && Form1denglu.main.guigeduodanjia == "0")
                        {
                            if (this.comboBox4.Text.Trim().Length > 0)
                            {
                                chexingxuan = true;
                                chexingjiance();
                            }
                        }
                        else
                        {                        
                            if(this.comboBox2.Text.Trim().Length>0)
                            {
                                jiancepinpin();
                            }
                        }
                        
                    }
                }
                // The balance display is updated only when wuquanbuxian is set; otherwise
                // hetongyue keeps its previous value while yukuan1 and yudun1 still take the new
                // slots.
                try
                {
                    yukuan1 = double.Parse(s[22]);
                    yudun1 = double.Parse(s[23]);
                    // A money balance takes precedence: when qiyongyucunkuan is not "0", the
                    // tonnage balance is ignored even if qiyongyucundun is "1". A balance of
                    // exactly 0 clears the label instead of showing "余额:0".
                    if (Form1denglu.main.wuquanbuxian)
                    {
                        if (Form1denglu.main.qiyongyucunkuan != "0")
                        {
                            if (yukuan1 != 0)
                            {
                                hetongyue = yukuan1;
                                label37.Text = "余额:" + yukuan1.ToString();
                            }
                            else
                            {
                                hetongyue = 0;
                                label37.Text = "";
                            }
                        }
                        else if (Form1denglu.main.qiyongyucundun == "1")
                        {
                            if (yudun1 != 0)
                            {
                                hetongyue = yudun1;
                                label37.Text = "余额:" + yudun1.ToString();
                            }
                            else
                            {
                                hetongyue = 0;
                                label37.Text = "";
                            }
                        }
                        else
                        {
                            hetongyue = 0;
                            label37.Text = "";
                        }
                    }
                }
                catch
                {
                    // A non-numeric balance slot zeroes all three balance fields; label37 keeps
                    // whatever was set before the failure.
                    hetongyue = 0;
                    yukuan1 = 0;
                    yudun1 = 0;
                }

                // The IME mode is restored and the caret moved to the end of the customer name.
                // bei5butie runs before focus moves to the confirm buttons.
                comboBox3.ImeMode = ImeMode.Hangul;
                comboBox3.SelectionStart = comboBox3.Text.Length;
                bei5butie();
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
                label37.Text = "";
            }
        }
        /// <summary>
        /// Keyboard shortcuts for the weighing form. The key tests are independent ifs, so a key
        /// could match more than one of them.
        /// </summary>
        private void maopizhong_KeyDown(object sender, KeyEventArgs e)
        {
            // Pause and numpad Multiply trigger zidognshuzi.
            if (e.KeyCode == Keys.Pause || e.KeyCode == Keys.Multiply)
            {
                Form1denglu.main.zidognshuzi();
            }
            if (e.KeyCode == Keys.F5)
            {
                // Opens the manual preset-tare dialog unless jinzhishoudong equals the tick mark
                // "√".
                if (!Form1denglu.main.jinzhishoudong.Equals("√"))
                {
                    Shoudongzhipi shou = new Shoudongzhipi("yucunpi");
                    shou.ShowDialog();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("手动预置" + Form1denglu.main.pizhongname + "已被管理员禁用！");
                }
            }
            // Enter confirms only when zidongyunxing is "0".
            if (!(Form1denglu.main.zidongyunxing != "0"))
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Needs at least one of the two readings to differ from the "000000" string
                    // and at least one to parse to a nonzero value. Both readings are parsed here,
                    // not just the one that passed the first test.
                    if (!Form1denglu.main.getshuju().Equals("000000") || !Form1denglu.main.getshuju2().Equals("000000"))
                    {
                        if (double.Parse(Form1denglu.main.getshuju()) != 0 || double.Parse(Form1denglu.main.getshuju2()) != 0)
                        {
                            // queding runs only while button4 is enabled, button5 is disabled and
                            // tihuanguo is false. When button5 is enabled, focus moves to it
                            // instead, so Enter cannot record twice.
                            if (this.button4.Enabled && !this.button5.Enabled)
                            {
                                if (this.tihuanguo == false)
                                {
                                    this.queding();
                                }
                            }
                            else if (this.button5.Enabled)
                            {
                                this.button5.Focus();
                            }
                        }
                    }
                }
            }
            // F6 needs fazhi equal to 299 and haikangxieyi "0"; the dialog opens only when tebie5
            // is "1", otherwise a permission message is shown.
            if (e.KeyCode == Keys.F6 && Form1denglu.main.fazhi == 299 && Form1denglu.main.haikangxieyi == "0")
            {
                if (Form1denglu.main.tebie5 == "1")
                {
                    try
                    {
                        Ankou111 k = new Ankou111();
                        k.ShowDialog();
                    }
                    catch
                    {
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("您没有设置暗扣参数的权限!");
                }
            }
            // Home toggles ankoubiaoji in "mz" mode, using label28's color as the current state.
            // Red turns it off. Black turns it on, except in the "进货" case for the region
            // substring, where it stays off.
            if (Form1denglu.main.fazhi == 299 && e.KeyCode == Keys.Home)
            {
                if (maopi == "mz")
                {
                    if (this.label28.ForeColor == System.Drawing.Color.Red)
                    {
                        Form1denglu.main.ankoubiaoji = false;
                        label28.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        if (this.comboBox5.Text == "进货" && Form1denglu.main.gongsiname.Contains("宁夏"))
                        {
                            Form1denglu.main.ankoubiaoji = false;
                            label28.ForeColor = System.Drawing.Color.Black;
                        }
                        else
                        {
                            Form1denglu.main.ankoubiaoji = true;
                            label28.ForeColor = System.Drawing.Color.Red;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("只有秤毛重 才可使用暗扣!!!空车无需扣重!", "操作失败!");
                }
            }

        }
        /// <summary>
        /// Maps a full-width digit from U+FF10 to U+FF19 to its ASCII digit, so '５' returns '5'.
        /// </summary>
        public char quanbianban(char quan)
        {
            char c = quan;
            switch (c)
            {
                case '０':
                    return '0';
                case '１':
                    return '1';
                case '２':
                    return '2';
                case '３':
                    return '3';
                case '４':
                    return '4';
                case '５':
                    return '5';
                case '６':
                    return '6';
                case '７':
                    return '7';
                case '８':
                    return '8';
                case '９':
                    return '9';
            }
            // Any other character, including an ASCII digit or a letter such as 'A', returns '9'.
            return '9';
        }
        #endregion

        #region 菜单处理方法

        /// <summary>
        /// Despite its menu name, this handler opens the Pizhong10 history-tare picker for the full
        /// plate (prefix plus suffix) in the current mode. It then fills the tare fields and
        /// decides between confirming and loading the open first-weighing record. The dialog
        /// returns tare, time, weigh station and serial in slots 0 to 3.
        /// </summary>
        private void 清除内容ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

            try
            {
                string[] s = new string[5];
                string da = "1";
                // da is always overwritten here: "1" when button5 is disabled and button6 enabled,
                // otherwise "0".
                if (!button5.Enabled && button6.Enabled)
                {
                    da = "1";
                }
                else
                {
                    da = "0";
                }
                Pizhong10 k = new Pizhong10(chehaoBox.Text.Trim() + textBox3.Text.Trim(), maopi, da);
                k.ShowDialog(this, ref s);
                // "000" in slot 0 means nothing was picked, and the form is left untouched.
                if (s[0] != "000")
                {
                    textBox1.Text = s[0].Trim();
                    pizhongshijianl.Text = s[1].Trim();
                    pizhongsibangl.Text = s[2].Trim();
                    string liu = s[3].Trim();
                    try
                    {

                        // lishipi records whether a historical tare was taken. With bei5jin of
                        // length 2 it follows textBox1 being non-empty alone.
                        if (Form1denglu.main.bei5jin.Length == 2)
                        {
                            if (textBox1.Text.Trim().Length == 0)
                            {
                                label23.Text = "";
                                label38.Text = "0";
                                lishipi = false;
                            }
                            else lishipi = true;

                        }
                        else
                        {
                            // Otherwise lishipi is updated only while the scale reading is
                            // positive. An empty or "0" tare clears it and resets label23 and
                            // label38; a zero reading leaves lishipi at its previous value.
                            if (Form1denglu.main.getshuju() != "000000")
                            {
                                if (double.Parse(Form1denglu.main.getshuju()) > 0)
                                {
                                    if (textBox1.Text.Trim().Length == 0 || textBox1.Text == "0")
                                    {
                                        label23.Text = "";
                                        label38.Text = "0";
                                        lishipi = false;
                                    }
                                    else
                                        lishipi = true;

                                }
                            }
                        }


                        // With bei5jin of length 2, rutongqueding runs directly only in "mz" mode
                        // with tihuanguo false. Otherwise a taken tare looks up this plate's
                        // unfinished record.
                        if (Form1denglu.main.bei5jin.Length == 2)
                        {
                            if (tihuanguo == false && maopi == "mz")
                            {
                                rutongqueding();
                            }
                            else
                            {
                                if (Form1denglu.main.bei5jin.Length == 2 && lishipi)
                                {
                                    // The plate's single quotes are doubled, so "A'B" becomes
                                    // "A''B" inside the SQL string literal.
                                    string chh = chehaoBox.Text.Trim() + textBox3.Text.Trim();
                                    string chaxunsql = "select liushuihao,pinming,danwei,maozhong,maozhongshijian,maozhongsibang from chengzhong ";
                                    // When beijingshezhi is the tick mark, the condition in
                                    // dangriziduan is added to the WHERE clause.
                                    if (beijingshezhi == "√")
                                    {
                                        chaxunsql = chaxunsql + " where " + Form1denglu.main.dangriziduan + " and  chehao = '" + chh.Trim().Replace("'", "''") + "' and wancheng = '0' ";
                                    }
                                    else chaxunsql = chaxunsql + " where chehao = '" + chh.Trim().Replace("'", "''") + "' and wancheng = '0' ";
                                    try
                                    {
                                        System.Data.DataTable t0 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, chaxunsql);

                                        // Rows are processed in the order the query returns them,
                                        // and each overwrites the serial, gross and station
                                        // fields, so the last row's values remain.
                                        foreach (System.Data.DataRow dr in t0.Rows)
                                        {
                                            DateTime y = DateTime.Now;
                                            DateTime o = DateTime.Parse(dr[4].ToString());
                                            TimeSpan wc = y.Subtract(o);
                                            // Keeps the digits before the decimal point of the
                                            // elapsed minutes, so 12.75 minutes becomes 12.
                                            int shijjian = int.Parse(wc.TotalMinutes.ToString().Substring(0, wc.TotalMinutes.ToString().IndexOf(".")));
                                            // Time limits apply only when xianzhishijian is
                                            // nonzero. A first weighing later than now shows a
                                            // warning and stops the loop before that row's fields
                                            // are filled. Less than xianzhishijian minutes stores
                                            // a message in xianzhixinxi but still fills the
                                            // fields.
                                            if (xianzhishijian != 0)
                                            {
                                                if (shijjian < 0)
                                                {
                                                    System.Windows.Forms.MessageBox.Show("上次过磅时间：" + o.ToString() + "！本次过磅时间" + y.ToString() + "！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！", "［二次称重限制提示］");

                                                    break;
                                                }
                                                else
                                                {
                                                    if (shijjian < xianzhishijian)
                                                    {
                                                        xianzhixinxi = "该车号:上次过磅时间：" + o.ToString() + "！本次过磅时间" + y.ToString() + "！  " + xianzhishijian + "分钟内不允许二次称重!";
                                                    }
                                                }
                                            }
                                            // Gross weight is stored in kilograms; in tonne mode
                                            // it is divided by 1000, so 35200 shows as 35.2.
                                            liushuihaol.Text = dr[0].ToString();
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                textBox8.Text = dr[3].ToString();
                                            }
                                            else
                                            {
                                                double wwwr = double.Parse(dr[3].ToString()) / 1000;
                                                textBox8.Text = wwwr.ToString();
                                            }
                                            maozhongsibangl.Text = dr[5].ToString();
                                            maozhongshijianl.Text = o.ToString("yyyy-MM-dd HH:mm:ss");
                                        }
                                    }
                                    catch
                                    {
                                    }

                                }

                            }
                        }
                        else
                        {
                            // For other bei5jin lengths, rutongqueding runs in either mode
                            // whenever tihuanguo is false.
                            if (tihuanguo == false)
                            {
                                rutongqueding();
                            }
                        }


                        // pzyichang and ycxinxi are set for every confirmed pick, recording that
                        // this tare was not weighed live.
                        pzyichang = "1";
                        // A serial containing "手工输入皮重" gives the manual-entry message with the
                        // operator name; any other serial is quoted as a historical record.
                        if (liu.Contains("手工输入皮重"))
                        {
                            ycxinxi = "本次" + Form1denglu.main.pizhongname + ":" + textBox1.Text + " 是[" + Form1denglu.main.name + "] [临时手工输入]的" + Form1denglu.main.pizhongname + " 时间:"
                                + pizhongshijianl.Text;
                        }
                        else
                        {
                            ycxinxi = "本次" + Form1denglu.main.pizhongname + ":" + textBox1.Text + " 是调用的历史" + Form1denglu.main.pizhongname + " 该次"
                                + Form1denglu.main.pizhongname + "过磅时间:" + pizhongshijianl.Text + " 流水号:" + liu;
                        }
                    }
                    catch { }
                }

            }
            catch
            {
            }

        }
        private void 关闭窗口ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// First-remark picker for comboBox5. It runs only once a plate suffix has been typed; with
        /// no suffix it only moves the focus.
        /// </summary>
        private void tanchubei1()
        {
            try
            {
                if (textBox3.Text.Trim().Length > 0)
                {
                    string s = "";
                    bei1 p;
                    p = new bei1("mmmmmmmm");

                    p.ShowDialog(this, ref s);
                    if (Form1denglu.main.gaibian == "bei1")
                    {
                        Form1denglu.main.gaibian = "31bei1";
                        try
                        {
                            comboBox5.Items.Clear();
                            // In drop-down mode a blank entry of eight spaces goes first, so the
                            // remark can be reset to empty. The Remove before it acts on a
                            // just-cleared list and finds nothing.
                            if (Form1denglu.main.bei1xiala == "1")
                            {
                                comboBox5.Items.Remove("        ");
                                comboBox5.Items.Add("        ");
                            }
                            for (int i = 0; i < Form1denglu.main.bei1zu.Length - 1; i++)
                            {
                                comboBox5.Items.Add(Form1denglu.main.bei1zu[i].Trim());
                            }
                        }
                        catch
                        {
                        }
                    }
                    // An empty choice keeps the current remark.
                    if (s.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei1xiala == "1")
                        {
                            comboBox5.Items.Remove(s);
                            comboBox5.Items.Add(s);
                            comboBox5.SelectedIndex = comboBox5.Items.IndexOf(s);
                        }
                        else
                        {
                            comboBox5.Text = s;
                        }
                    }
                    comboBox5.ImeMode = ImeMode.Hangul;
                    comboBox5.SelectionStart = comboBox5.Text.Length;
                    // This focus call is followed by the one below, which sends focus to button5
                    // when button4 is disabled.
                    this.button4.Focus();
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
        /// Spec picker for comboBox4. It runs only with a plate suffix entered. The Guige dialog
        /// returns the spec, vehicle-type amount, price, freight and two cap values in slots 0 to
        /// 5.
        /// </summary>
        private void tanchuguige()
        {
            try
            {
                if (textBox3.Text.Trim().Length > 0)
                {
                    Guige w = new Guige("mmmmmmmm");

                    string[] s = new string[5];
                    w.ShowDialog(this, ref s);
                    if (Form1denglu.main.gaibian == "guige")
                    {
                        Form1denglu.main.gaibian = "31guige";
                        try
                        {
                            comboBox4.Items.Clear();
                            if (Form1denglu.main.guigexiala == "1")
                            {
                                comboBox4.Items.Remove("        ");
                                comboBox4.Items.Add("        ");
                            }
                            for (int i = 0; i < Form1denglu.main.guigezu.Length - 1; i++)
                            {
                                // "代磅收费" is left out of the reloaded list and appended last only
                                // when bei33 is "1", so it always ends the list when present.
                                if (Form1denglu.main.guigezu[i].Trim() != "代磅收费")
                                {
                                    comboBox4.Items.Add(Form1denglu.main.guigezu[i].Trim());
                                }
                            }
                            if (Form1denglu.main.bei33.ToString() == "1")
                            {
                                comboBox4.Items.Add("代磅收费");
                            }
                        }
                        catch
                        {
                        }
                    }
                    if (s[0].Trim().Length > 0)
                    {
                        if (Form1denglu.main.guigexiala == "1")
                        {
                            comboBox4.Items.Remove(s[0]);
                            comboBox4.Items.Add(s[0]);
                            comboBox4.SelectedIndex = comboBox4.Items.IndexOf(s[0]);
                        }
                        else
                        {
                            comboBox4.Text = s[0];
                        }
                    }
                    // The follow-up calculations run only when bei5jin has length 1.
                    if (Form1denglu.main.bei5jin.Length == 1)
                    {
                        if (Form1denglu.main.qiyongchexing == "1" && s[0].Trim().Length > 0)
                        {
                            // A positive slot-1 amount becomes the fixed vehicle-type charge in
                            // textBox9 and label39. In every branch chexingjianse ends up true, so
                            // the pricing code in the product pickers skips chexingjiance after
                            // this.
                            if (double.Parse(s[1]) > 0)
                            {
                                chexingjine = double.Parse(s[1]);
                                chexingjianse = true;
                                textBox9.Text = s[1];
                                label39.Text = chexingjine.ToString();
                            }
                            else
                            {
                                chexingjine = 0;
                                chexingjianse = true;
                            }
                        }
                        else
                        {
                            chexingjine = 0;
                            chexingjianse = true;
                        }
                        // The spec price is used only with no fixed charge, zhijiedanjia "3", and
                        // no customer "订价" already in textBox22.
                        if (Form1denglu.main.qiyongdanjia == "1" && chexingjine == 0 && Form1denglu.main.zhijiedanjia == "3")
                        {
                            if (textBox22.Text != "订价")
                            {
                                textBox4.Text = s[2];
                            }

                        }
                        // With yunfeixiao "1", a positive freight from slot 3 zeroes textBox37 and
                        // textBox41 and goes to textBox48. A zero freight loads morenyunjia into
                        // textBox37 and runs sunhao, but only when yunfeinei is "0". With "2",
                        // slot 3 goes straight to textBox37.
                        if (Form1denglu.main.yunfeixiao == "1")
                        {
                            yunfeijine = double.Parse(s[3]);
                            textBox39.Text = s[3];
                            if (yunfeijine > 0)
                            {
                                textBox37.Text = "0";
                                textBox41.Text = "0";
                                textBox48.Text = s[3];
                            }
                            else
                            {
                                if (Form1denglu.main.yunfeinei == "0")
                                {
                                    textBox37.Text = Form1denglu.main.morenyunjia;
                                    sunhao();
                                }
                            }
                        }
                        else if (Form1denglu.main.yunfeixiao == "2")
                        {
                            textBox37.Text = s[3];
                        }
                        // The two caps are read only for the "11" setting. A non-numeric slot
                        // throws into the outer catch and shoufeipanduan is skipped.
                        if (Form1denglu.main.fajianbaocun == "11")
                        {
                            fengding = Convert.ToDouble(s[4]);
                            fengding2 = Convert.ToDouble(s[5]);
                        }
                        // Runs last so the fee check sees the vehicle-type amount, price and
                        // freight set above.
                        shoufeipanduan();
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}

#endregion
