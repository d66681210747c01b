/*
 * Switches the weighing form between its "mz" and "pz" modes and fills its fields from picker
 * dialogs, using shared settings and lists on JALBELIO.Form1denglu.main. button8_Click flips the
 * mode held in maopi, and with it the labels, button positions, colours, tooltips and the
 * autocomplete source of textBox3. The tanchu* methods each open a modal dialog that fills a
 * string array or string by ref. They rebuild a combo box's item list when main.gaibian names that
 * list, then copy the returned slots into controls, gated by string flags such as "1" or "11".
 * maopizhong_KeyDown maps hotkeys to dialogs and actions. The 清除内容 menu handler applies a record
 * picked in Pizhong10 and may look up an unfinished chengzhong record for the same plate. Several
 * of these methods end in catch blocks that drop exceptions, so a failure ends the current step
 * without any message.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing.Printing;


namespace JALBELIO
{
    public partial class Ellanor123 : ImeForm
    {
        /// <summary>
        /// Resets shared state first, then closes the form if button8 is labelled "关 闭", and
        /// otherwise flips maopi. The "mz" branch builds the "pz" view and every other value builds
        /// the "mz" view. The shared tail then sets button3's label, clears the form through
        /// qingchu and pre-fills textBox3.
        /// </summary>
        private void button8_Click(object sender, System.EventArgs e)
        {
            label8.Visible = false;
            qingshenfenzheng();
            // leijidianji counts toggles. Clicks one to five only raise the count. The sixth click
            // pushes it above 5, sets main.pibaocun and main.maobaocun to true and resets the
            // count to 0, so the next switch out of "mz" reruns tianmaozh below.
            this.leijidianji++;
            this.label41.Text = "";
            if (this.leijidianji > 5)
            {
                JALBELIO.Form1denglu.main.pibaocun = true;
                JALBELIO.Form1denglu.main.maobaocun = true;
                this.leijidianji = 0;
            }
            // These checkbox resets run before the "关 闭" check, so they apply even when the click
            // closes the form. checkBox2 is unchecked and disabled again inside each branch.
            this.shougongxiala = false;
            this.checkBox1.Checked = false;
            this.checkBox3.Checked = false;
            this.checkBox2.Checked = false;
            this.checkBox2.Enabled = false;
            if (this.button8.Text == "关 闭")
            {
                this.Close();
                return;
            }
            // maopi "mz" means the form is leaving "mz". This branch configures the "pz" view and
            // stores "pz" in maopi further down.
            if (this.maopi == "mz")
            {
                // Leaving "mz" clears the hidden-deduction flag that End can set, and a black
                // label28 matches the cleared flag.
                JALBELIO.Form1denglu.main.ankoubiaoji = false;
                this.label28.ForeColor = Color.Black;
                // With qiyongkoujia "11" the "pz" view shows checkBox3 and hides label4 and both
                // pizhong labels. The other branch always restores these controls, whatever
                // qiyongkoujia holds.
                if (JALBELIO.Form1denglu.main.qiyongkoujia == "11")
                {
                    this.checkBox3.Visible = true;
                    this.label4.Visible = false;
                    this.pizhongsibangl.Visible = false;
                    this.pizhongshijianl.Visible = false;
                }
                if (JALBELIO.Form1denglu.main.qiyongxp == "2")
                {
                    this.toolStripMenuItem3.Visible = true;
                    // In this direction button9 shows only when yunxuyucun and duoci are both "0",
                    // and it is hidden otherwise.
                    if (JALBELIO.Form1denglu.main.yunxuyucun == "0"&&JALBELIO.Form1denglu.main.duoci== "0")
                    {
                        this.button9.Visible = true;
                    }
                    else
                    {
                        this.button9.Visible = false;
                    }
                }
                this.button21.Visible = false;
                this.button22.Visible = false;
                this.button1.Text = "待磅车辆";
                // button2 takes the pizhongname record label here, and button1 becomes the
                // waiting-vehicle button. The other branch gives the record label to button1.
                this.button2.Text = JALBELIO.Form1denglu.main.pizhongname + "记录";
                // Both locations are read before tianmaozh runs and written after it, so the two
                // buttons trade places. Two toggles in a row put them back where they started.
                Point p = this.button2.Location;
                Point v = this.button1.Location;
                // maobaocun works as a one-shot request. tianmaozh runs only while it is true, and
                // clearing it straight after means later toggles skip the call until the click
                // counter sets the flag again.
                if (JALBELIO.Form1denglu.main.maobaocun)
                {
                    JALBELIO.Form1denglu.main.tianmaozh();
                    JALBELIO.Form1denglu.main.maobaocun = false;
                }
                this.button1.Location = p;
                this.button2.Location = v;
                // The new mode is stored before the later code that reads maopi. The button3 label
                // choice below depends on it.
                this.maopi = "pz";
                this.BackColor = this.pictureColor;
                this.checkBox1.Checked = false;
                this.checkBox2.Text = "作为下次" + JALBELIO.Form1denglu.main.maozhongname;
                // checkBox1 shows in "pz" only when yunxuyucun is "1". When duoci is also "0" it
                // is moved to (384, 24). Nothing in this method moves it back.
                if (JALBELIO.Form1denglu.main.yunxuyucun == "1")
                {
                    this.checkBox1.Visible = true;
                    if (JALBELIO.Form1denglu.main.duoci == "0")
                    {
                        this.checkBox1.Location = new Point(384, 24);
                    }
                }
                else
                {
                    this.checkBox1.Visible = false;
                }
                this.checkBox2.Checked = false;
                this.checkBox2.Enabled = false;
                this.Text = JALBELIO.Form1denglu.main.pizhongname;
                this.label27.Text = "上次" + JALBELIO.Form1denglu.main.pizhongname + ":";
                this.label29.Text = "";
                // shangcipiliu and shangcizidingliu are cleared in both directions, together with
                // label29 and label31.
                this.shangcipiliu = "";
                this.shangcizidingliu = "";
                this.label31.Text = "";
                this.label2.Text = JALBELIO.Form1denglu.main.pizhongname + "过磅单";
                this.button1.BackColor = Color.Transparent;
                this.toolTip6.SetToolTip(this.button1, "点此按钮，打开后可双击里面的待磅数据，直接过磅，免输车号");
                this.toolTip7.SetToolTip(this.button2, "");
                this.button2.BackColor = Color.PaleGreen;
                this.pizhongsibangl.Text = "";
                this.maozhongsibangl.Text = "";
                // Autocomplete for textBox3 switches to main.maozhs in "pz" and to main.pizhs in
                // "mz", and only when zidongyunxing is not "0". If an assignment throws, the
                // remaining assignments are skipped and the error is dropped.
                if (JALBELIO.Form1denglu.main.zidongyunxing != "0")
                {
                    try
                    {
                        this.textBox3.AutoCompleteCustomSource = JALBELIO.Form1denglu.main.maozhs;
                        this.textBox3.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        this.textBox3.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                    catch
                    {
                    }
                }
                // In this direction zhuankong runs after the view is set up. The other direction
                // calls zhuanzhong before its relabelling.
                JALBELIO.Form1denglu.main.zhuankong();
            }
            else
            {
                // Reached for "pz" and for any other maopi value. It restores the controls the
                // "pz" view may have hidden, hides checkBox1, and stores "mz" in maopi.
                this.checkBox3.Visible = false;
                this.checkBox3.Checked = false;
                this.label4.Visible = true;
                this.pizhongsibangl.Visible = true;
                this.pizhongshijianl.Visible = true;
                this.checkBox1.Visible = false;
                this.checkBox1.Checked = false;
                // Unlike the other branch, yunxuyucun is not checked here. When duoci is not "0",
                // button9 keeps whatever visibility it already had.
                if (JALBELIO.Form1denglu.main.qiyongxp == "2")
                {
                    this.toolStripMenuItem3.Visible = true;
                    if (JALBELIO.Form1denglu.main.duoci == "0")
                    {
                        this.button9.Visible = true;
                    }
                }
                JALBELIO.Form1denglu.main.zhuanzhong();
                this.button1.Text = JALBELIO.Form1denglu.main.maozhongname + "记录";
                this.button2.Text = "待磅车辆";
                Point v2 = this.button2.Location;
                Point p2 = this.button1.Location;
                // tianpizh reruns only when chehaoBox no longer matches the stored
                // dangqianshengfen. For example, with "A" stored and "B" in the box, "B" is stored
                // and the list reloads. The next toggle with "B" skips the reload. pibaocun is
                // held true only for the duration of that call.
                if (JALBELIO.Form1denglu.main.dangqianshengfen != this.chehaoBox.Text)
                {
                    JALBELIO.Form1denglu.main.dangqianshengfen = this.chehaoBox.Text;
                    JALBELIO.Form1denglu.main.pibaocun = true;
                    JALBELIO.Form1denglu.main.tianpizh(this.chehaoBox.Text);
                    JALBELIO.Form1denglu.main.pibaocun = false;
                }
                // The buttons swap places the same way as in the other branch, using locations
                // read before the tianpizh check.
                this.button1.Location = v2;
                this.button2.Location = p2;
                // button21 and button22 show in "mz" only when qiyongfajian is "11", and the "pz"
                // branch always hides them.
                if (JALBELIO.Form1denglu.main.qiyongfajian == "11")
                {
                    this.button21.Visible = true;
                    this.button22.Visible = true;
                }
                this.maopi = "mz";
                this.checkBox2.Text = "作为下次" + JALBELIO.Form1denglu.main.pizhongname;
                this.Text = JALBELIO.Form1denglu.main.maozhongname;
                this.label27.Text = "上次" + JALBELIO.Form1denglu.main.maozhongname + ":";
                this.label31.Text = "";
                this.label29.Text = "";
                this.shangcipiliu = "";
                this.shangcizidingliu = "";
                this.BackColor = this.maoc;
                this.comboBox2.Enabled = true;
                this.label2.Text = JALBELIO.Form1denglu.main.maozhongname + "过磅单";
                this.button1.BackColor = Color.PaleGreen;
                this.button2.BackColor = Color.Transparent;
                this.toolTip7.SetToolTip(this.button2, "点此按钮，打开后可双击里面的待磅数据，直接过磅，免输车号");
                this.toolTip6.SetToolTip(this.button1, "");
                this.pizhongsibangl.Text = "";
                this.maozhongsibangl.Text = "";
                if (JALBELIO.Form1denglu.main.zidongyunxing != "0")
                {
                    try
                    {
                        this.textBox3.AutoCompleteCustomSource = JALBELIO.Form1denglu.main.pizhs;
                        this.textBox3.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        this.textBox3.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                    catch
                    {
                    }
                }
            }
            // The label is chosen after the switch, so it depends on the new maopi. qiyongxiaoshou
            // "1" gives 当日化验 only in "mz". In "pz" it falls through to the last branch. There,
            // qiyonglingdan "0" sets the jingzhongname label, and qiyongpaiche "1" with dayintishi
            // "0" then overwrites it with anniuming.
            if (JALBELIO.Form1denglu.main.qiyongxiaoshou == "1" && this.maopi == "mz")
            {
                this.button3.Text = "当日化验";
            }
            else if (JALBELIO.Form1denglu.main.qiyongxiaoshou == "11")
            {
                this.button3.Text = "当日调度";
            }
            else
            {
                if (JALBELIO.Form1denglu.main.qiyonglingdan == "0")
                {
                    this.button3.Text = "当日" + JALBELIO.Form1denglu.main.jingzhongname;
                }
                if (JALBELIO.Form1denglu.main.qiyongpaiche == "1" && JALBELIO.Form1denglu.main.dayintishi == "0")
                {
                    this.toolTip4.SetToolTip(this.button3, "点击可打印：第二种磅单" + JALBELIO.Form1denglu.main.anniuming);
                    this.button3.Text = JALBELIO.Form1denglu.main.anniuming;
                }
            }
            // qingchu runs before the pre-fill, so the default letters from main.zimu go into a
            // cleared form. They are used only when chehaoBox equals main.chehaoshengfen.
            try
            {
                this.qingchu();
                if (this.chehaoBox.Text == JALBELIO.Form1denglu.main.chehaoshengfen)
                {
                    this.textBox3.Text = JALBELIO.Form1denglu.main.zimu;
                }
                else
                {
                    this.textBox3.Text = "";
                }
                this.textBox3.Focus();
                // The caret goes to the length of the trimmed text. If the text ends in spaces,
                // the caret lands before them.
                this.textBox3.SelectionStart = this.textBox3.Text.Trim().Length;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the shuzimu dialog at the form's own location and appends whatever string it
        /// returns to textBox3. If val comes back empty, the text is unchanged and only the IME
        /// mode, focus and caret are updated.
        /// </summary>
        private void textBox3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            string val = "";
            new shuzimu
            {
                Location = base.Location
            }.ShowDialog(this, ref val);
            this.textBox3.AppendText(val);
            this.textBox3.ImeMode = ImeMode.Hangul;
            this.textBox3.Focus();
            this.textBox3.SelectionStart = this.textBox3.SelectionStart + 1;
        }
        /// <summary>
        /// Opens the pinming dialog, which fills a 22-slot array. Slot 0 is the item put into
        /// comboBox2, slot 1 goes to textBox4, slot 2 goes to textBox11 and slot 3 goes to textBox5
        /// and/or textBox2. Any exception ends the method silently, leaving whatever was already
        /// applied.
        /// </summary>
        private void tanchupinming()
        {
            try
            {
                string[] value = new string[22];
                pinming pinming = new pinming("mmmmmmmm");
                pinming.ShowDialog(this, ref value);
                // gaibian "pinming" means the dialog changed the item list. Rewriting it to
                // "31pinming" consumes that signal, so only one rebuild happens per change.
                if (JALBELIO.Form1denglu.main.gaibian == "pinming")
                {
                    JALBELIO.Form1denglu.main.gaibian = "31pinming";
                    this.comboBox2.Items.Clear();
                    try
                    {
                        // The loop stops at Length - 1, so the last element of pinmingzu is never
                        // added. With four elements, only indexes 0 to 2 are added, and an empty
                        // array adds nothing. Clear runs before the inner try, so a failure
                        // mid-loop leaves a partial list.
                        for (int i = 0; i < JALBELIO.Form1denglu.main.pinmingzu.Length - 1; i++)
                        {
                            this.comboBox2.Items.Add(JALBELIO.Form1denglu.main.pinmingzu[i].Trim());
                        }
                    }
                    catch
                    {
                    }
                }
                // The array starts as all nulls. If the dialog leaves slot 0 null, Trim throws and
                // the outer catch skips every remaining step.
                if (value[0].Trim().Length > 0)
                {
                    // With pinmingxiala "1", removing and re-adding moves the item to the end
                    // without duplicating it, and then selects it. For example, [a, b, c] with b
                    // picked becomes [a, c, b] with index 2 selected. Otherwise only the editable
                    // text is set.
                    if (JALBELIO.Form1denglu.main.pinmingxiala == "1")
                    {
                        this.comboBox2.Items.Remove(value[0]);
                        this.comboBox2.Items.Add(value[0]);
                        this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(value[0]);
                    }
                    else
                    {
                        this.comboBox2.Text = value[0];
                    }
                }
                // Price handling runs only when qiyongdanjia is "1" and zhijiedanjia is "2". The
                // 代磅收费 spec takes its price from bilishoufei and clears the chexing state.
                // textBox9 is zeroed only when label23 is empty or parses to 0. Non-numeric
                // label23 text throws into the inner catch and leaves textBox9 as it was.
                if (JALBELIO.Form1denglu.main.qiyongdanjia == "1" && JALBELIO.Form1denglu.main.zhijiedanjia == "2")
                {
                    if (this.comboBox4.Text.Trim() == "代磅收费")
                    {
                        this.textBox4.Text = JALBELIO.Form1denglu.main.bilishoufei.ToString();
                        this.chexingjine = 0.0;
                        this.chexingjianse = false;
                        try
                        {
                            if (this.label23.Text.Trim().Length == 0 || double.Parse(this.label23.Text.Trim()) == 0.0)
                            {
                                this.textBox9.Text = "0";
                            }
                        }
                        catch
                        {
                        }
                    }
                    else if (this.chexingjine == 0.0)
                    {
                        // This branch runs only while chexingjine is 0, so the slot 1 price is not
                        // applied once a spec amount has been set.
                        this.textBox4.Text = value[1];
                        if (JALBELIO.Form1denglu.main.qiyongchexing == "1")
                        {
                            // chexingjiance runs at most once per detection, guarded by
                            // chexingjianse. A positive chexingjine found here moves the charge
                            // from textBox4 into textBox9, but only when serialNumberLabel holds a
                            // serial. Without a serial, the slot 1 price stays as the result.
                            if (!this.chexingjianse)
                            {
                                this.chexingjiance();
                            }
                            if (this.chexingjianse)
                            {
                                if (this.chexingjine > 0.0)
                                {
                                    if (this.serialNumberLabel.Text.Length > 0)
                                    {
                                        this.textBox4.Text = "0";
                                        this.textBox9.Text = this.chexingjine.ToString();
                                    }
                                }
                                else if (this.serialNumberLabel.Text.Length > 0)
                                {
                                    this.pinmdanjiashoufei();
                                }
                            }
                        }
                        else
                        {
                            // When qiyongchexing is not "1", pinmdanjiashoufei runs straight after
                            // the price is set, with no serial check.
                            this.pinmdanjiashoufei();
                        }
                    }
                }
                // Here textBox11 takes slot 2 whenever qiyongfangliang is not "0". tanchupinming2
                // requires exactly "1" and reads slot 4.
                if (JALBELIO.Form1denglu.main.qiyongfangliang != "0")
                {
                    this.textBox11.Text = value[2];
                }
                // Slot 3 can reach both textBox5 and textBox2 when both inner conditions hold.
                // textBox5 needs qiyonglingkou "1" and gongshikouzhong "%". textBox2 needs
                // qiyongkou2 "1" and wulianxiao other than 重量.
                if (JALBELIO.Form1denglu.main.guanliankoulv == "1")
                {
                    if (JALBELIO.Form1denglu.main.qiyonglingkou == "1" && JALBELIO.Form1denglu.main.gongshikouzhong == "%")
                    {
                        this.textBox5.Text = value[3];
                    }
                    if (JALBELIO.Form1denglu.main.qiyongkou2 == "1" && JALBELIO.Form1denglu.main.wulianxiao != "重量")
                    {
                        this.textBox2.Text = value[3];
                    }
                }
                // With kehuliandanjia "1" and an item chosen, CheckCustomerUnitPrice gets the
                // current textBox4 text and "shangcidanjia". Otherwise textBox22 goes back to
                // danjianame in black, replacing any dark-red 订价 mark set by tanchudanwei.
                if (JALBELIO.Form1denglu.main.kehuliandanjia == "1" && this.comboBox2.Text.Length > 0)
                {
                    this.CheckCustomerUnitPrice(this.textBox4.Text, "shangcidanjia");
                }
                else
                {
                    this.textBox22.ForeColor = Color.Black;
                    this.textBox22.Text = JALBELIO.Form1denglu.main.danjianame;
                }
                // With zhijiedanjia "3", chexingxuan is set to true before chexingjiance is
                // called, in addition to any call made above.
                if (JALBELIO.Form1denglu.main.qiyongdanjia == "1" && JALBELIO.Form1denglu.main.zhijiedanjia == "3")
                {
                    this.chexingxuan = true;
                    this.chexingjiance();
                }
                // Focus moves to button4 when it is enabled, and to button5 otherwise.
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
        /// Opens the Zengjiapinming dialog, which fills a 7-slot array laid out differently from
        /// pinming's. Slot 1 is a spec for comboBox4, slot 2 a value for textBox4, slot 3 a value
        /// for textBox5/textBox2 and slot 4 a value for textBox11. Any exception ends the method
        /// silently.
        /// </summary>
        private void tanchupinming2()
        {
            try
            {
                string[] value = new string[7];
                Zengjiapinming zengjiapinming = new Zengjiapinming("mmmmmmmm");
                zengjiapinming.ShowDialog(this, ref value);
                if (JALBELIO.Form1denglu.main.gaibian == "pinming")
                {
                    JALBELIO.Form1denglu.main.gaibian = "31pinming";
                    try
                    {
                        // Clear sits inside the inner try here. A failure while adding still
                        // leaves the combo with a partial list.
                        this.comboBox2.Items.Clear();
                        for (int i = 0; i < JALBELIO.Form1denglu.main.pinmingzu.Length - 1; i++)
                        {
                            this.comboBox2.Items.Add(JALBELIO.Form1denglu.main.pinmingzu[i].Trim());
                        }
                    }
                    catch
                    {
                    }
                }
                if (value[0].Trim().Length > 0)
                {
                    if (JALBELIO.Form1denglu.main.pinmingxiala == "1")
                    {
                        this.comboBox2.Items.Remove(value[0]);
                        this.comboBox2.Items.Add(value[0]);
                        this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(value[0]);
                    }
                    else
                    {
                        this.comboBox2.Text = value[0];
                    }
                }
                // Unlike tanchupinming, there is no chexingjine == 0 guard, so slot 2 always
                // replaces textBox4 outside the 代磅收费 case. The chexing logic below may then zero
                // it again.
                if (JALBELIO.Form1denglu.main.qiyongdanjia == "1" && JALBELIO.Form1denglu.main.zhijiedanjia == "2")
                {
                    // This reads comboBox4 before slot 1 is applied to comboBox4 further down, so
                    // the 代磅收费 test sees the spec that was selected before the dialog opened.
                    if (this.comboBox4.Text.Trim() == "代磅收费")
                    {
                        this.textBox4.Text = JALBELIO.Form1denglu.main.bilishoufei.ToString();
                        this.chexingjine = 0.0;
                        this.chexingjianse = false;
                        try
                        {
                            if (this.label23.Text.Trim().Length == 0 || double.Parse(this.label23.Text.Trim()) == 0.0)
                            {
                                this.textBox9.Text = "0";
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        this.textBox4.Text = value[2];
                        if (JALBELIO.Form1denglu.main.qiyongchexing == "1")
                        {
                            if (!this.chexingjianse)
                            {
                                this.chexingjiance();
                            }
                            if (this.chexingjianse)
                            {
                                if (this.chexingjine > 0.0)
                                {
                                    if (this.serialNumberLabel.Text.Length > 0)
                                    {
                                        this.textBox4.Text = "0";
                                        this.textBox9.Text = this.chexingjine.ToString();
                                    }
                                }
                                else if (this.serialNumberLabel.Text.Length > 0)
                                {
                                    this.pinmdanjiashoufei();
                                }
                            }
                        }
                        else
                        {
                            this.pinmdanjiashoufei();
                        }
                    }
                }
                if (JALBELIO.Form1denglu.main.guanliankoulv == "1")
                {
                    if (JALBELIO.Form1denglu.main.qiyonglingkou == "1" && JALBELIO.Form1denglu.main.gongshikouzhong == "%")
                    {
                        this.textBox5.Text = value[3];
                    }
                    if (JALBELIO.Form1denglu.main.qiyongkou2 == "1" && JALBELIO.Form1denglu.main.wulianxiao != "重量")
                    {
                        this.textBox2.Text = value[3];
                    }
                }
                if (JALBELIO.Form1denglu.main.qiyongfangliang == "1")
                {
                    this.textBox11.Text = value[4];
                }
                // The spec from slot 1 is applied only when guigepinming is "1" and the slot is
                // not blank. It follows the same move-to-end-and-select rule, governed by
                // guigexiala.
                if (JALBELIO.Form1denglu.main.guigepinming == "1" && value[1].Trim().Length > 0)
                {
                    if (JALBELIO.Form1denglu.main.guigexiala == "1")
                    {
                        this.comboBox4.Items.Remove(value[1]);
                        this.comboBox4.Items.Add(value[1]);
                        this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(value[1]);
                    }
                    else
                    {
                        this.comboBox4.Text = value[1];
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the Danwei dialog, which fills a 27-slot array. Slot 0 is the unit for comboBox3
        /// and slot 1 is prepaidSerial. Slots 2 to 7 feed comboBox4 to comboBox9, and slots 8 and 9
        /// are hetongliang and YearToDateTotal. Slots 10 to 21 are item/price pairs, and slots 22
        /// and 23 are the prepaid amount and tonnage. Slots 24 to 26 are not read here.
        /// </summary>
        private void tanchudanwei()
        {
            try
            {
                string[] value = new string[27];
                Danwei danwei = new Danwei("mmmmmmmm");
                danwei.ShowDialog(this, ref value);
                // label37 is cleared before anything else, and the outer catch clears it again, so
                // a balance from the previous unit never survives a failed or partial update.
                this.label37.Text = "";
                if (JALBELIO.Form1denglu.main.gaibian == "danwei")
                {
                    JALBELIO.Form1denglu.main.gaibian = "31danwei";
                    try
                    {
                        this.comboBox3.Items.Clear();
                        // As with the item list, the last element of danweizu is left out because
                        // the loop stops at Length - 1.
                        for (int i = 0; i < JALBELIO.Form1denglu.main.danweizu.Length - 1; i++)
                        {
                            this.comboBox3.Items.Add(JALBELIO.Form1denglu.main.danweizu[i].Trim());
                        }
                    }
                    catch
                    {
                    }
                }
                if (value[0].Trim().Length > 0)
                {
                    if (JALBELIO.Form1denglu.main.danweixiala == "1")
                    {
                        this.comboBox3.Items.Remove(value[0]);
                        this.comboBox3.Items.Add(value[0]);
                        this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(value[0]);
                    }
                    else
                    {
                        this.comboBox3.Text = value[0];
                    }
                }
                if (JALBELIO.Form1denglu.main.qiyongyucunkuan == "1")
                {
                    // prepaidSerial takes slot 1 only when qiyongyucunkuan is exactly "1".
                    // Otherwise it keeps its previous value.
                    this.prepaidSerial = value[1];
                }
                if (JALBELIO.Form1denglu.main.guanlianguige == "1")
                {
                    // "_" in a slot clears the linked combo box. Any other value, including an
                    // empty string, is copied as it is. Slots 3 to 7 follow the same rule for
                    // comboBox5 to comboBox9, each requiring both its guanlianbei and qiyongbei
                    // flag to be "1".
                    if (value[2] == "_")
                    {
                        this.comboBox4.Text = "";
                    }
                    else
                    {
                        this.comboBox4.Text = value[2];
                    }
                }
                if (JALBELIO.Form1denglu.main.guanlianbei1 == "1" && JALBELIO.Form1denglu.main.qiyongbei1 == "1")
                {
                    if (value[3] == "_")
                    {
                        this.comboBox5.Text = "";
                    }
                    else
                    {
                        this.comboBox5.Text = value[3];
                    }
                }
                if (JALBELIO.Form1denglu.main.guanlianbei2 == "1" && JALBELIO.Form1denglu.main.qiyongbei2 == "1")
                {
                    if (value[4] == "_")
                    {
                        this.comboBox6.Text = "";
                    }
                    else
                    {
                        this.comboBox6.Text = value[4];
                    }
                }
                if (JALBELIO.Form1denglu.main.guanlianbei3 == "1" && JALBELIO.Form1denglu.main.qiyongbei3 == "1")
                {
                    if (value[5] == "_")
                    {
                        this.comboBox7.Text = "";
                    }
                    else
                    {
                        this.comboBox7.Text = value[5];
                    }
                }
                if (JALBELIO.Form1denglu.main.guanlianbei4 == "1" && JALBELIO.Form1denglu.main.qiyongbei4 == "1")
                {
                    if (value[6] == "_")
                    {
                        this.comboBox8.Text = "";
                    }
                    else
                    {
                        this.comboBox8.Text = value[6];
                    }
                }
                if (JALBELIO.Form1denglu.main.guanlianbei5 == "1" && JALBELIO.Form1denglu.main.qiyongbei5 == "1")
                {
                    if (value[7] == "_")
                    {
                        this.comboBox9.Text = "";
                    }
                    else
                    {
                        this.comboBox9.Text = value[7];
                    }
                }
                try
                {
                    // Both parses share one try. If slot 8 fails, slot 9 is not parsed and both
                    // fields keep their old values. If slot 8 is "12.5" and slot 9 is empty,
                    // hetongliang becomes 12.5 and YearToDateTotal stays unchanged.
                    this.hetongliang = double.Parse(value[8]);
                    this.YearToDateTotal = double.Parse(value[9]);
                }
                catch
                {
                }
                // Customer pricing applies only when kehuliandanjia is "1", chexingjine is 0 and
                // an item is chosen. The item text is compared exactly, untrimmed, against slots
                // 10, 12, 14, 16, 18 and 20. The first match puts the next slot into textBox4 and
                // marks textBox22 as a dark-red 订价. For example, an item equal to slot 14 takes
                // its price from slot 15.
                if (JALBELIO.Form1denglu.main.kehuliandanjia == "1" && this.chexingjine == 0.0 && this.comboBox2.Text.Trim().Length > 0)
                {
                    if (this.comboBox2.Text == value[10])
                    {
                        this.textBox22.ForeColor = Color.DarkRed;
                        this.textBox22.Text = "订价";
                        this.textBox4.Text = value[11];
                    }
                    else if (this.comboBox2.Text == value[12])
                    {
                        this.textBox22.ForeColor = Color.DarkRed;
                        this.textBox22.Text = "订价";
                        this.textBox4.Text = value[13];
                    }
                    else if (this.comboBox2.Text == value[14])
                    {
                        this.textBox22.ForeColor = Color.DarkRed;
                        this.textBox22.Text = "订价";
                        this.textBox4.Text = value[15];
                    }
                    else if (this.comboBox2.Text == value[16])
                    {
                        this.textBox22.ForeColor = Color.DarkRed;
                        this.textBox22.Text = "订价";
                        this.textBox4.Text = value[17];
                    }
                    else if (this.comboBox2.Text == value[18])
                    {
                        this.textBox22.ForeColor = Color.DarkRed;
                        this.textBox22.Text = "订价";
                        this.textBox4.Text = value[19];
                    }
                    else if (this.comboBox2.Text == value[20])
                    {
                        this.textBox22.ForeColor = Color.DarkRed;
                        this.textBox22.Text = "订价";
                        this.textBox4.Text = value[21];
                    }
                    else
                    {
                        // With no match, the price label returns to danjianame in black. With
                        // zhijiedanjia "3" and guigeduodanjia "0", chexingjiance runs when a spec
                        // is chosen. Otherwise jiancepinpin runs, and its item check always passes
                        // here because the outer condition already required an item.
                        this.textBox22.ForeColor = Color.Black;
                        this.textBox22.Text = JALBELIO.Form1denglu.main.danjianame;
                        if (JALBELIO.Form1denglu.main.zhijiedanjia == "3" && JALBELIO.Form1denglu.main.guigeduodanjia == "0")
                        {
                            if (this.comboBox4.Text.Trim().Length > 0)
                            {
                                this.chexingxuan = true;
                                this.chexingjiance();
                            }
                        }
                        else if (this.comboBox2.Text.Trim().Length > 0)
                        {
                            this.jiancepinpin();
                        }
                    }
                }
                try
                {
                    // The balance label updates only when wuquanbuxian is true. qiyongyucunkuan
                    // other than "0" takes precedence over qiyongyucundun "1". For example, with
                    // an amount of 300, hetongyue is 300 and label37 shows 余额:300. A zero balance
                    // clears both. When wuquanbuxian is false, hetongyue is left unchanged.
                    this.PrepaidAmount = double.Parse(value[22]);
                    this.PrepaidTonnage = double.Parse(value[23]);
                    if (JALBELIO.Form1denglu.main.wuquanbuxian)
                    {
                        if (JALBELIO.Form1denglu.main.qiyongyucunkuan != "0")
                        {
                            if (this.PrepaidAmount != 0.0)
                            {
                                this.hetongyue = this.PrepaidAmount;
                                this.label37.Text = "余额:" + this.PrepaidAmount.ToString();
                            }
                            else
                            {
                                this.hetongyue = 0.0;
                                this.label37.Text = "";
                            }
                        }
                        else if (JALBELIO.Form1denglu.main.qiyongyucundun == "1")
                        {
                            if (this.PrepaidTonnage != 0.0)
                            {
                                this.hetongyue = this.PrepaidTonnage;
                                this.label37.Text = "余额:" + this.PrepaidTonnage.ToString();
                            }
                            else
                            {
                                this.hetongyue = 0.0;
                                this.label37.Text = "";
                            }
                        }
                        else
                        {
                            this.hetongyue = 0.0;
                            this.label37.Text = "";
                        }
                    }
                }
                catch
                {
                    // A parse failure zeroes all three values. This also resets PrepaidAmount when
                    // only slot 23 failed to parse.
                    this.hetongyue = 0.0;
                    this.PrepaidAmount = 0.0;
                    this.PrepaidTonnage = 0.0;
                }
                // bei5butie runs after the unit and its linked fields are applied, followed by the
                // same button4/button5 focus choice as the item pickers.
                this.comboBox3.ImeMode = ImeMode.Hangul;
                this.comboBox3.SelectionStart = this.comboBox3.Text.Length;
                this.bei5butie();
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
                this.label37.Text = "";
            }
        }
        /// <summary>
        /// Weighing-screen hotkeys.
        /// </summary>
        private void maopizhong_KeyDown(object sender, KeyEventArgs e)
        {
            // Pause and the numeric-keypad multiply key both trigger zidognshuzi.
            if (e.KeyCode == Keys.Pause || e.KeyCode == Keys.Multiply)
            {
                JALBELIO.Form1denglu.main.zidognshuzi();
            }
            // F5 opens Shoudongzhipi in "yucunpi" mode unless main.jinzhishoudong is "√", in which
            // case a disabled-by-administrator message is shown.
            if (e.KeyCode == Keys.F5)
            {
                if (!JALBELIO.Form1denglu.main.jinzhishoudong.Equals("√"))
                {
                    Shoudongzhipi shoudongzhipi = new Shoudongzhipi("yucunpi");
                    shoudongzhipi.ShowDialog();
                }
                else
                {
                    MessageBox.Show("手动预置" + JALBELIO.Form1denglu.main.pizhongname + "已被管理员禁用！");
                }
            }
            // Enter triggers weighing only when zidongyunxing is "0". At least one of the two
            // readings must differ from the string "000000" and at least one must parse to a
            // nonzero number. Both readings are parsed as double, even when only one passed the
            // string check.
            if (JALBELIO.Form1denglu.main.zidongyunxing == "0")
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (!JALBELIO.Form1denglu.main.getshuju().Equals("000000") || !JALBELIO.Form1denglu.main.getshuju2().Equals("000000"))
                    {
                        if (double.Parse(JALBELIO.Form1denglu.main.getshuju()) != 0.0 || double.Parse(JALBELIO.Form1denglu.main.getshuju2()) != 0.0)
                        {
                            // queding runs only when button4 is enabled, button5 is disabled and
                            // tihuanguo is false. If button5 is enabled, Enter just moves focus to
                            // it. For example, with button4 on, button5 off and tihuanguo true,
                            // Enter does nothing.
                            if (this.button4.Enabled && !this.button5.Enabled)
                            {
                                if (!this.tihuanguo)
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
            // F6 opens Ankou111 only when main.fazhi is exactly 299.0 and tebie5 is "1". Any
            // exception from the dialog is dropped.
            if (e.KeyCode == Keys.F6 && JALBELIO.Form1denglu.main.fazhi == 299.0)
            {
                if (JALBELIO.Form1denglu.main.tebie5 == "1")
                {
                    try
                    {
                        Ankou111 ankou = new Ankou111();
                        ankou.ShowDialog();
                    }
                    catch
                    {
                    }
                }
                else
                {
                    MessageBox.Show("您没有设置暗扣参数的权限!");
                }
            }
            // The End toggle below shares the requirement that main.fazhi equals exactly 299.0.
            // With any other value, End does nothing here.
            if (JALBELIO.Form1denglu.main.fazhi == 299.0)
            {
                // End toggles the hidden-deduction mark. Red label28 is the only
                // visible sign that it is on. It works only in "mz" mode, and button8 clears it on
                // every switch away from "mz".
                if (e.KeyCode == Keys.End)
                {
                    if (this.maopi == "mz")
                    {
                        if (this.label28.ForeColor == Color.Red)
                        {
                            JALBELIO.Form1denglu.main.ankoubiaoji = false;
                            this.label28.ForeColor = Color.Black;
                        }
                        else
                        {
                            JALBELIO.Form1denglu.main.ankoubiaoji = true;
                            this.label28.ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        MessageBox.Show("只有秤毛重 才可使用暗扣!!!空车无需扣重!", "操作失败!");
                    }
                }
            }
        }
        /// <summary>
        /// Maps a fullwidth digit (U+FF10 to U+FF19) to its ASCII digit. Every other character,
        /// including an ASCII digit, returns '9'. For example, '５' gives '5', '5' gives '9' and 'a'
        /// gives '9'.
        /// </summary>
        public char quanbianban(char quan)
        {
            switch (quan)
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
                default:
                    return '9';
            }
        }
        /// <summary>
        /// Opens Pizhong10 with the full plate, made of the trimmed chehaoBox and textBox3 text,
        /// along with the current maopi and a flag. It then applies the returned record and records
        /// how the tare value was obtained.
        /// </summary>
        private void 清除内容ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                string[] value = new string[5];
                string maozhong = "1";
                // The initial "1" is always overwritten. The flag is "1" only when button5 is
                // disabled and button6 is enabled, and "0" in every other state.
                if (!this.button5.Enabled && this.button6.Enabled)
                {
                    maozhong = "1";
                }
                else
                {
                    maozhong = "0";
                }
                Pizhong10 pizhong = new Pizhong10(this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim(), this.maopi, maozhong);
                pizhong.ShowDialog(this, ref value);
                // Slot 0 equal to "000" means there is nothing to apply. Any other value,
                // including null, enters this block, and a null slot 0 then throws on Trim into
                // the outer catch. Slot 3 is kept in text for the abnormal-info message.
                if (!(value[0] == "000"))
                {
                    this.textBox1.Text = value[0].Trim();
                    this.pizhongshijianl.Text = value[1].Trim();
                    this.pizhongsibangl.Text = value[2].Trim();
                    string text = value[3].Trim();
                    try
                    {
                        // When bei5jin has length 2, lishipi follows whether textBox1 is
                        // non-empty. Otherwise it is recalculated only when the first reading is
                        // positive, and then a "0" in textBox1 also counts as empty. With a zero
                        // reading, lishipi keeps its previous value.
                        if (JALBELIO.Form1denglu.main.bei5jin.Length == 2)
                        {
                            if (this.textBox1.Text.Trim().Length == 0)
                            {
                                this.label23.Text = "";
                                this.label38.Text = "0";
                                this.lishipi = false;
                            }
                            else
                            {
                                this.lishipi = true;
                            }
                        }
                        else if (JALBELIO.Form1denglu.main.getshuju() != "000000" && double.Parse(JALBELIO.Form1denglu.main.getshuju()) > 0.0)
                        {
                            if (this.textBox1.Text.Trim().Length == 0 || this.textBox1.Text == "0")
                            {
                                this.label23.Text = "";
                                this.label38.Text = "0";
                                this.lishipi = false;
                            }
                            else
                            {
                                this.lishipi = true;
                            }
                        }
                        // With bei5jin of length 2 in "mz" and tihuanguo false, rutongqueding
                        // runs. In the other cases a stored tare triggers a lookup of an
                        // unfinished chengzhong record (wancheng '0') for the plate. The lookup is
                        // limited by main.dangriziduan when beijingshezhi is "√". Apostrophes in
                        // the plate are doubled inside the SQL literal.
                        if (JALBELIO.Form1denglu.main.bei5jin.Length == 2)
                        {
                            if (!this.tihuanguo && this.maopi == "mz")
                            {
                                this.rutongqueding();
                            }
                            else if (JALBELIO.Form1denglu.main.bei5jin.Length == 2 && this.lishipi)
                            {
                                string text2 = this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim();
                                string text3 = "select liushuihao,pinming,danwei,maozhong,maozhongshijian,maozhongsibang from chengzhong ";
                                if (this.beijingshezhi == "√")
                                {
                                    string arg_3A4_0 = text3;
                                    text3 = arg_3A4_0 + " where " + JALBELIO.Form1denglu.main.dangriziduan + " and  chehao = '" + text2.Trim().Replace("'", "''") + "' and wancheng='0' ";
                                }
                                else
                                {
                                    text3 = text3 + " where chehao = '" + text2.Trim().Replace("'", "''") + "' and wancheng='0' ";
                                }
                                try
                                {
                                    DataTable dataTable = AccessHelper.ExecuteDataTable(JALBELIO.Form1denglu.main.SQL, text3);
                                    // Every matching row overwrites the serial, weight and time
                                    // fields, so with several matches the last row's values
                                    // remain. Any exception inside the loop is caught after it,
                                    // leaving the rows not yet processed unapplied.
                                    foreach (DataRow dataRow in dataTable.Rows)
                                    {
                                        DateTime now = System.DateTime.Now;
                                        DateTime t = System.DateTime.Parse(dataRow[4].ToString());
                                        TimeSpan timeSpan = now.Subtract(t);
                                        double totalMinutes = timeSpan.TotalMinutes;
                                        // Takes the whole-minute part of the elapsed time from its
                                        // text form. For example, a record at 10:00 read at
                                        // 10:12:30 gives 12.5 minutes, so num is 12. With
                                        // xianzhishijian at 30, num is below the limit and
                                        // limitInfo is set.
                                        int num = int.Parse(totalMinutes.ToString().Substring(0, timeSpan.TotalMinutes.ToString().IndexOf(".")));
                                        // A xianzhishijian of 0 turns the time check off. A
                                        // negative num shows the clock message and breaks before
                                        // that row's fields are filled. A num below the limit only
                                        // sets limitInfo, and the fields are still filled.
                                        if (this.xianzhishijian != 0)
                                        {
                                            if (num < 0)
                                            {
                                                MessageBox.Show("上次过磅时间：" + t.ToString() + "！本次过磅时间" + now.ToString() + "！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！", "［二次称重限制提示］");
                                                break;
                                            }
                                            if (num < this.xianzhishijian)
                                            {
                                                this.limitInfo = string.Concat(new object[]
                                            {
                                                "该车号:上次过磅时间：",
                                                t.ToString(),
                                                "！本次过磅时间",
                                                now.ToString(),
                                                "！  ",
                                                    this.xianzhishijian,
                                                "分钟内不允许二次称重!"
                                            });
                                            }
                                        }
                                        this.serialNumberLabel.Text = dataRow[0].ToString();
                                        // Column 3 is shown as stored when kgdun is "kg" and is
                                        // divided by 1000 otherwise. For example, 15230 is shown
                                        // as 15.23.
                                        if (JALBELIO.Form1denglu.main.kgdun == "kg")
                                        {
                                            this.textBox8.Text = dataRow[3].ToString();
                                        }
                                        else
                                        {
                                            double num2 = double.Parse(dataRow[3].ToString()) / 1000.0;
                                            this.textBox8.Text = num2.ToString();
                                        }
                                        this.maozhongsibangl.Text = dataRow[5].ToString();
                                        this.maozhongshijianl.Text = t.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        else if (!this.tihuanguo)
                        {
                            this.rutongqueding();
                        }
                        // These run only if nothing above threw inside the inner try. Slot 3 text
                        // containing 手工输入皮重 selects the manual-entry message. Any other text is
                        // treated as the serial of a historical record.
                        this.pzyichang = "1";
                        if (text.Contains("手工输入皮重"))
                        {
                            this.AbnormalInfo = string.Concat(new string[]
                        {
                            "本次",
                            JALBELIO.Form1denglu.main.pizhongname,
                            ":",
                            this.textBox1.Text,
                            " 是[",
                            JALBELIO.Form1denglu.main.name,
                            "] [临时手工输入]的",
                            JALBELIO.Form1denglu.main.pizhongname,
                            " 时间:",
                            this.pizhongshijianl.Text
                        });
                        }
                        else
                        {
                            this.AbnormalInfo = string.Concat(new string[]
                        {
                            "本次",
                            JALBELIO.Form1denglu.main.pizhongname,
                            ":",
                            this.textBox1.Text,
                            " 是调用的历史",
                            JALBELIO.Form1denglu.main.pizhongname,
                            " 该次",
                            JALBELIO.Form1denglu.main.pizhongname,
                            "过磅时间:",
                            this.pizhongshijianl.Text,
                            " 流水号:",
                            text
                        });
                        }
                    }
                    catch
                    {
                    }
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
        /// Runs only when textBox3 holds text. The bei1 dialog returns a single string for
        /// comboBox5, and the list is rebuilt from main.bei1zu when gaibian is "bei1".
        /// </summary>
        private void tanchubei1()
        {
            try
            {
                if (this.textBox3.Text.Trim().Length > 0)
                {
                    string text = "";
                    bei1 bei = new bei1("mmmmmmmm");
                    bei.ShowDialog(this, ref text);
                    if (JALBELIO.Form1denglu.main.gaibian == "bei1")
                    {
                        JALBELIO.Form1denglu.main.gaibian = "31bei1";
                        try
                        {
                            this.comboBox5.Items.Clear();
                            if (JALBELIO.Form1denglu.main.bei1xiala == "1")
                            {
                                // After Clear, the Remove finds nothing. With bei1xiala "1", the
                                // eight-space entry therefore always becomes the first item, ahead
                                // of the bei1zu entries, and again the last element of bei1zu is
                                // skipped.
                                this.comboBox5.Items.Remove("        ");
                                this.comboBox5.Items.Add("        ");
                            }
                            for (int i = 0; i < JALBELIO.Form1denglu.main.bei1zu.Length - 1; i++)
                            {
                                this.comboBox5.Items.Add(JALBELIO.Form1denglu.main.bei1zu[i].Trim());
                            }
                        }
                        catch
                        {
                        }
                    }
                    if (text.Trim().Length > 0)
                    {
                        if (JALBELIO.Form1denglu.main.bei1xiala == "1")
                        {
                            this.comboBox5.Items.Remove(text);
                            this.comboBox5.Items.Add(text);
                            this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(text);
                        }
                        else
                        {
                            this.comboBox5.Text = text;
                        }
                    }
                    this.comboBox5.ImeMode = ImeMode.Hangul;
                    this.comboBox5.SelectionStart = this.comboBox5.Text.Length;
                    // This focus is followed by the button4/button5 choice below, so that later
                    // choice sets the final focus.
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
        /// Runs only when textBox3 holds text. The Guige dialog fills six slots: the spec, a spec
        /// amount, a price, a freight value and two fengding values. The later slots are applied
        /// only when bei5jin has length 1.
        /// </summary>
        private void tanchuguige()
        {
            try
            {
                if (this.textBox3.Text.Trim().Length > 0)
                {
                    Guige guige = new Guige("mmmmmmmm");
                    string[] value = new string[6];
                    guige.ShowDialog(this, ref value);
                    if (JALBELIO.Form1denglu.main.gaibian == "guige")
                    {
                        JALBELIO.Form1denglu.main.gaibian = "31guige";
                        try
                        {
                            this.comboBox4.Items.Clear();
                            if (JALBELIO.Form1denglu.main.guigexiala == "1")
                            {
                                this.comboBox4.Items.Remove("        ");
                                this.comboBox4.Items.Add("        ");
                            }
                            // 代磅收费 is filtered out of guigezu and added back at the end only when
                            // bei33 is "1", so its presence in the list depends on that flag
                            // rather than on guigezu.
                            for (int j = 0; j < JALBELIO.Form1denglu.main.guigezu.Length - 1; j++)
                            {
                                if (!(JALBELIO.Form1denglu.main.guigezu[j].Trim() == "代磅收费"))
                                {
                                    this.comboBox4.Items.Add(JALBELIO.Form1denglu.main.guigezu[j].Trim());
                                }
                            }
                            if (JALBELIO.Form1denglu.main.bei33.ToString() == "1")
                            {
                                this.comboBox4.Items.Add("代磅收费");
                            }
                        }
                        catch
                        {
                        }
                    }
                    if (value[0].Trim().Length > 0)
                    {
                        if (JALBELIO.Form1denglu.main.guigexiala == "1")
                        {
                            this.comboBox4.Items.Remove(value[0]);
                            this.comboBox4.Items.Add(value[0]);
                            this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(value[0]);
                        }
                        else
                        {
                            this.comboBox4.Text = value[0];
                        }
                    }
                    // Everything after the spec selection (spec amount, price, freight, fengding
                    // and shoufeipanduan) runs only when bei5jin has length 1.
                    if (JALBELIO.Form1denglu.main.bei5jin.Length == 1)
                    {
                        if (JALBELIO.Form1denglu.main.qiyongchexing == "1" && value[0].Trim().Length > 0)
                        {
                            // A non-numeric value[1] throws here. The outer catch then skips the
                            // price, freight and shoufeipanduan steps. A chosen spec whose amount
                            // is zero or less resets chexingjine to 0.
                            if (double.Parse(value[1]) > 0.0)
                            {
                                this.chexingjine = double.Parse(value[1]);
                                this.chexingjianse = true;
                                this.textBox9.Text = value[1];
                                this.label39.Text = this.chexingjine.ToString();
                            }
                            else
                            {
                                this.chexingjine = 0.0;
                                this.chexingjianse = true;
                            }
                        }
                        else
                        {
                            // With no spec or qiyongchexing other than "1", chexingjine is 0 but
                            // chexingjianse is true. tanchupinming and tanchupinming2 test this
                            // flag and then skip their own chexingjiance call.
                            this.chexingjine = 0.0;
                            this.chexingjianse = true;
                        }
                        // The price from slot 2 is applied only when qiyongdanjia is "1", no spec
                        // amount is set and zhijiedanjia is "3". It is also skipped when textBox22
                        // shows 订价, which keeps a customer price set by tanchudanwei.
                        if (JALBELIO.Form1denglu.main.qiyongdanjia == "1" && this.chexingjine == 0.0)
                        {
                            if (JALBELIO.Form1denglu.main.zhijiedanjia == "3" && this.textBox22.Text != "订价")
                            {
                                this.textBox4.Text = value[2];
                            }
                        }
                        // With yunfeixiao "1", slot 3 is parsed. Non-numeric text throws and skips
                        // the fengding and shoufeipanduan steps. A positive value zeroes textBox37
                        // and textBox41 and copies the value to textBox48. Otherwise, when
                        // yunfeinei is "0", morenyunjia goes into textBox37 and sunhao
                        // recalculates. With yunfeixiao "2", the slot text is copied unparsed.
                        if (JALBELIO.Form1denglu.main.yunfeixiao == "1")
                        {
                            this.yunfeijine = double.Parse(value[3]);
                            this.textBox39.Text = value[3];
                            if (this.yunfeijine > 0.0)
                            {
                                this.textBox37.Text = "0";
                                this.textBox41.Text = "0";
                                this.textBox48.Text = value[3];
                            }
                            else if (JALBELIO.Form1denglu.main.yunfeinei == "0")
                            {
                                this.textBox37.Text = JALBELIO.Form1denglu.main.morenyunjia;
                                this.sunhao();
                            }
                        }
                        else
                        {
                            if (JALBELIO.Form1denglu.main.yunfeixiao == "2")
                            {
                                this.textBox37.Text = value[3];
                            }
                        }
                        if (JALBELIO.Form1denglu.main.fajianbaocun == "11")
                        {
                            this.fengding = System.Convert.ToDouble(value[4]);
                            this.fengding2 = System.Convert.ToDouble(value[5]);
                        }
                        // shoufeipanduan runs last, so it sees the spec, price, freight and
                        // fengding values set above.
                        this.shoufeipanduan();
                    }
                }
            }
            catch
            {
            }
        }
    }
}
