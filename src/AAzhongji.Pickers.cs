/*
 * Fills and switches a weighing form that lives across several partial-class files. shurufuhe
 * reads one chengzhong row selected by the cheche key and copies its columns into the form's
 * controls. button8_Click flips the form between the "mz" and "pz" states, swaps the positions of
 * button1 and button2, rebuilds the textBox3 autocomplete source and then clears the inputs. The
 * picker methods open a modal dialog that fills a string array through a ref argument, then copy
 * its slots into combo boxes and price boxes, sometimes calling chexingjiance or
 * pinmdanjiashoufei. Much of the behaviour depends on string switches and shared flags on
 * Form1denglu.main, such as gaibian, pibaocun and maobaocun.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Runtime.InteropServices;

namespace JALBELIO
{
    public partial class AAzhongji : ImeForm
    {
        #region 输入符合

        /// <summary>
        /// Most columns are read by position, so any exception stops the load and leaves the fields
        /// already set in place. An empty erpdouble and a non-numeric weight in the divided branch
        /// are two such cases. When no row matches, only liushuihaol changes.
        /// </summary>
        private void shurufuhe()
        {
            try
            {
                // The order of this column list is the index map used below. For example, shuj[0]
                // is pizhongsibang, shuj[17] is chehao and shuj[27] is lingkou2. zidingliushui and
                // yunfeidanjia each appear twice, at 9 and 28 and at 15 and 29. Inserting or
                // moving a name here shifts every later index.
                string sql = "select pizhongsibang,maozhongsibang,erpdouble,danwei,guige,bei1,bei2,"
                    + "pinming,liushuihao,zidingliushui,bei3,bei4,bei5,bei6,bei7,yunfeidanjia,leixing,"
                    + "chehao,maozhong,jingzhong,shizhong,lingkou,yuanfa,sunhao,feiyong,zhefangxishu,fangliang,"
                    + "lingkou2,zidingliushui,yunfeidanjia,kouyunfei,yunfeijine,jinxiaoliushui,tebiewenzi,kouhuokuan";
                // These appended columns are read by name further down, so their position in the
                // list does not matter.
                sql += ",pizhong,pizhongshijian,maozhongshijian,danjia,daxie,shijikouliang,feiyong2,shijiliushui";

                // Doubling each single quote keeps cheche inside the SQL string literal. A null
                // cheche becomes an empty key, which is then matched against liushuihao.
                sql += " from chengzhong where liushuihao = '" + (cheche ?? "").Replace("'", "''") + "' ";
                // The serial label is set before the query runs, so it shows cheche even when no
                // row is found.
                liushuihaol.Text = cheche;
                using (DataTable ssss = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql.ToString()))
                {
                    // If several rows share the serial, each row overwrites the same controls, so
                    // the last row read is what remains on screen.
                    foreach (DataRow shuj in ssss.Rows)
                    {

                        pizhongsibangl.Text = shuj[0].ToString();
                        maozhongsibangl.Text = shuj[1].ToString();
                        // double.Parse throws on an empty or non-numeric erpdouble, which jumps to
                        // the outer catch and skips every later field of the row.
                        dayincishu = double.Parse(shuj["erpdouble"].ToString());

                        // The list setting "1" with a non-blank value removes the value and
                        // re-adds it, so it appears once, at the end, and is selected. For
                        // example, items {A, B} with value A become {B, A} with SelectedIndex 1.
                        // Otherwise, including for a blank value, only the text is set. The same
                        // pattern repeats for the other combo boxes below.
                        if (Form1denglu.main.danweixiala == "1" && shuj[3].ToString().Trim().Length > 0)
                        {
                            this.comboBox3.Items.Remove(shuj[3].ToString());
                            this.comboBox3.Items.Add(shuj[3].ToString());
                            comboBox3.SelectedIndex = comboBox3.Items.IndexOf(shuj[3].ToString());
                        }
                        else
                        {
                            comboBox3.Text = shuj[3].ToString();
                        }

                        if (Form1denglu.main.guigexiala == "1" && shuj[4].ToString().Trim().Length > 0)
                        {
                            comboBox4.Items.Remove(shuj[4].ToString());
                            comboBox4.Items.Add(shuj[4].ToString());
                            comboBox4.SelectedIndex = comboBox4.Items.IndexOf(shuj[4].ToString());
                        }
                        else
                        {
                            comboBox4.Text = shuj[4].ToString();
                        }

                        if (Form1denglu.main.bei1xiala == "1" && shuj[5].ToString().Trim().Length > 0)
                        {
                            comboBox5.Items.Remove(shuj[5].ToString());
                            comboBox5.Items.Add(shuj[5].ToString());
                            comboBox5.SelectedIndex = comboBox5.Items.IndexOf(shuj[5].ToString());
                        }
                        else
                        {
                            comboBox5.Text = shuj[5].ToString();
                        }

                        if (Form1denglu.main.bei2xiala == "1" && shuj[6].ToString().Trim().Length > 0)
                        {
                            comboBox6.Items.Remove(shuj[6].ToString());
                            comboBox6.Items.Add(shuj[6].ToString());
                            comboBox6.SelectedIndex = comboBox6.Items.IndexOf(shuj[6].ToString());
                        }
                        else
                        {
                            comboBox6.Text = shuj[6].ToString();
                        }

                        if (Form1denglu.main.pinmingxiala == "1" && shuj[7].ToString().Trim().Length > 0)
                        {
                            comboBox2.Items.Remove(shuj[7].ToString());
                            comboBox2.Items.Add(shuj[7].ToString());
                            comboBox2.SelectedIndex = comboBox2.Items.IndexOf(shuj[7].ToString());
                        }
                        else
                        {
                            comboBox2.Text = shuj[7].ToString();
                        }

                        // The serial numbers of the loaded row are kept in fields rather than
                        // shown in controls.
                        shangcipiliu = shuj[8].ToString();
                        shangcizidingliu = shuj[9].ToString();

                        if (Form1denglu.main.bei3xiala == "1" && shuj[10].ToString().Trim().Length > 0)
                        {
                            comboBox7.Items.Remove(shuj[10].ToString());
                            comboBox7.Items.Add(shuj[10].ToString());
                            comboBox7.SelectedIndex = comboBox7.Items.IndexOf(shuj[10].ToString());
                        }
                        else
                        {
                            comboBox7.Text = shuj[10].ToString();
                        }

                        if (Form1denglu.main.bei4xiala == "1" && shuj[11].ToString().Trim().Length > 0)
                        {
                            comboBox8.Items.Remove(shuj[11].ToString());
                            comboBox8.Items.Add(shuj[11].ToString());
                            comboBox8.SelectedIndex = comboBox8.Items.IndexOf(shuj[11].ToString());
                        }
                        else
                        {
                            comboBox8.Text = shuj[11].ToString();
                        }

                        if (Form1denglu.main.bei5xiala == "1" && shuj[12].ToString().Trim().Length > 0)
                        {
                            comboBox9.Items.Remove(shuj[12].ToString());
                            comboBox9.Items.Add(shuj[12].ToString());
                            comboBox9.SelectedIndex = comboBox9.Items.IndexOf(shuj[12].ToString());
                        }
                        else
                        {
                            comboBox9.Text = shuj[12].ToString();
                        }

                        if (Form1denglu.main.bei6xiala == "1" && shuj[13].ToString().Trim().Length > 0)
                        {
                            comboBox11.Items.Remove(shuj[13].ToString());
                            comboBox11.Items.Add(shuj[13].ToString());
                            comboBox11.SelectedIndex = comboBox11.Items.IndexOf(shuj[13].ToString());
                        }
                        else
                        {
                            // Underscores are stripped only in the plain-text branch, here and for
                            // comboBox12. The list branch keeps the stored value unchanged.
                            comboBox11.Text = shuj[13].ToString().Replace("_", "");
                        }

                        if (Form1denglu.main.bei7xiala == "1" && shuj[14].ToString().Trim().Length > 0)
                        {
                            comboBox12.Items.Remove(shuj[14].ToString());
                            comboBox12.Items.Add(shuj[14].ToString());
                            comboBox12.SelectedIndex = comboBox12.Items.IndexOf(shuj[14].ToString());
                        }
                        else
                        {
                            comboBox12.Text = shuj[14].ToString().Replace("_", "");
                        }

                        // textBox37 is overwritten at 209 by shuj[29], the same yunfeidanjia
                        // column. This value stays only if that later try fails before reaching
                        // it.
                        textBox37.Text = shuj[15].ToString();

                        string ceshi = shuj[17].ToString();

                        // With qiyongshengfenzimu set to "1", the first character of chehao goes
                        // to chehaoBox and the rest goes to textBox3, so "A12345" becomes "A" and
                        // "12345". An empty chehao makes Substring throw, which ends the load.
                        if (Form1denglu.main.qiyongshengfenzimu == "1")
                        {
                            chehaoBox.Text = ceshi.Substring(0, 1);
                            textBox3.Text = ceshi.Substring(1);
                        }
                        else
                        {
                            textBox3.Text = ceshi;
                        }



                        // In "kg" mode, weights are shown as stored. Otherwise each is divided by
                        // 1000, so 15320 is shown as "15.32".
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            label21.Text = shuj[18].ToString();
                            label23.Text = shuj[19].ToString();
                            label38.Text = shuj[20].ToString();
                            textBox5.Text = shuj[21].ToString();
                            textBox6.Text = shuj[22].ToString();
                            textBox7.Text = shuj[23].ToString();
                            textBox2.Text = shuj[27].ToString();
                        }
                        else
                        {
                            label21.Text = (double.Parse(shuj[18].ToString()) / 1000).ToString();
                            label23.Text = (double.Parse(shuj[19].ToString()) / 1000).ToString();
                            label38.Text = (double.Parse(shuj[20].ToString()) / 1000).ToString();
                            // lingkou is scaled only under the "相加" formula, and lingkou2 at 191
                            // only when wulianxiao is "重量". In every other setting the raw stored
                            // value is shown.
                            if (Form1denglu.main.gongshikouzhong == "相加")
                            {
                                textBox5.Text = (double.Parse(shuj[21].ToString()) / 1000).ToString();
                            }
                            else
                            {
                                textBox5.Text = shuj[21].ToString();
                            }
                            textBox6.Text = (double.Parse(shuj[22].ToString()) / 1000).ToString();
                            textBox7.Text = (double.Parse(shuj[23].ToString()) / 1000).ToString();
                            if (Form1denglu.main.wulianxiao == "重量")
                            {
                                textBox2.Text = (double.Parse(shuj[27].ToString()) / 1000).ToString();
                            }
                            else
                            {
                                textBox2.Text = shuj[27].ToString();
                            }
                        }
                        // These three columns are copied as stored in both unit modes.
                        textBox9.Text = shuj[24].ToString();

                        textBox11.Text = shuj[25].ToString();

                        textBox12.Text = shuj[26].ToString();
                        // Index 28 is the second zidingliushui in the select list, so this label
                        // gets the same value that was stored in shangcizidingliu.
                        zidingliushui.Text = shuj[28].ToString();

                        // This inner try means a failure on these four columns skips only them,
                        // and loading continues with tebiewenzi.
                        try
                        {
                            textBox37.Text = shuj[29].ToString();
                            textBox41.Text = shuj[30].ToString();
                            textBox39.Text = shuj[31].ToString();
                            jinxiaoneil.Text = shuj[32].ToString();
                        }
                        catch
                        {

                        }
                        chazhangliushui.Text = shuj["tebiewenzi"].ToString();
                        textBox43.Text = shuj["kouhuokuan"].ToString();

                        // pizhong follows the same kg rule as the other weights, for example 8200
                        // becomes "8.2".
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            label22.Text = shuj["pizhong"].ToString();
                        }
                        else
                        {
                            label22.Text = (double.Parse(shuj["pizhong"].ToString()) / 1000).ToString();
                        }

                        // Each time column has its own try, so a bad value in one does not stop
                        // the other or the fields after it.
                        try
                        {
                            pizhongshijianl.Text = shuj["pizhongshijian"].ToString();
                            label31.Text = pizhongshijianl.Text;
                        }
                        catch
                        {

                        }
                        try
                        {
                            maozhongshijianl.Text = shuj["maozhongshijian"].ToString();
                        }
                        catch
                        {

                        }
                        // These by-name reads have no local guard, so a failure here goes to the
                        // outer catch. Only the remaining assignments in the row are lost.
                        textBox4.Text = shuj["danjia"].ToString();
                        label25.Text = shuj["daxie"].ToString();
                        shijikouliang = shuj["shijikouliang"].ToString();
                        label39.Text = shuj["feiyong2"].ToString();
                        shijiliushui = shuj["shijiliushui"].ToString();
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// When the button caption is "关 闭", this closes the form. Otherwise it switches maopi
        /// between "mz" and "pz". In both switch cases it resets the previous-record display, swaps
        /// the button1 and button2 positions, reloads the textBox3 suggestions when zidongyunxing
        /// is not "0", and finally clears the inputs and refocuses textBox3.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {

            // The card-reading state is reset first. Any exception from qingshenfenzheng is
            // ignored, so the switch still proceeds.
            lab_kaohao.Text = "";
            shuaguozheng = false;
            this.label8.Visible = false;
            try
            {
                qingshenfenzheng();
            }
            catch
            {

            }
            // leijidianji counts clicks. On the sixth click it raises both save flags and restarts
            // at zero, so the "mz" branch below calls tianmaozh once.
            leijidianji += 1;
            if (leijidianji > 5)
            {
                Form1denglu.main.pibaocun = true;
                Form1denglu.main.maobaocun = true;
                leijidianji = 0;
            }

            // These resets run before the caption check, so they also happen when the click only
            // closes the form.
            shougongxiala = false;
            this.checkBox1.Checked = false;
            this.checkBox3.Checked = false;
            this.checkBox2.Checked = false;
            this.checkBox2.Enabled = false;



            // The caption is compared exactly, including the space between the two characters.
            if (this.button8.Text == "关 闭")
            {
                this.Close();
                return;
            }
            if (maopi == "mz")
            {

                // The qiyongkoujia value "11" shows checkBox3 and hides the previous pizhong
                // label, value and time. The other branch restores these.
                if (Form1denglu.main.qiyongkoujia == "11")
                {
                    this.checkBox3.Visible = true;
                    this.label4.Visible = false;
                    this.pizhongsibangl.Visible = false;
                    this.pizhongshijianl.Visible = false;
                }

                // In this branch, button9 is shown only when yunxuyucun and duoci are both "0",
                // and is hidden otherwise.
                if (Form1denglu.main.qiyongxp == "2")
                {
                    this.toolStripMenuItem3.Visible = true;
                    if (Form1denglu.main.yunxuyucun == "0" && Form1denglu.main.duoci == "0")
                    {
                        this.button9.Visible = true;
                    }
                    else
                    {
                        this.button9.Visible = false;
                    }

                }
                this.button1.Text = "待磅车辆";
                this.button2.Text = Form1denglu.main.pizhongname + "记录";

                // Both locations are saved before either assignment, and nothing in between moves
                // the buttons. The result is a swap: button1 at A and button2 at B end with
                // button1 at B and button2 at A. Each click swaps them again.
                Point baocunp = this.button2.Location;
                Point baocunp2 = this.button1.Location;

              

                // maobaocun makes tianmaozh run exactly once, because the flag is cleared right
                // after the call.
                if (Form1denglu.main.maobaocun == true)
                {
                    Form1denglu.main.tianmaozh();
                    Form1denglu.main.maobaocun = false;
                }
                this.button1.Location = baocunp;
                this.button2.Location = baocunp2;
                // maopi changes here, before the button3 caption logic at 456, so that logic sees
                // the new state.
                maopi = "pz";
                this.BackColor = pic;
                this.checkBox1.Checked = false;
                checkBox2.Text = "作为下次" + Form1denglu.main.maozhongname;
                // checkBox1 is only shown when yunxuyucun is "1". When duoci is "0", it is also
                // moved to a fixed point.
                if (Form1denglu.main.yunxuyucun == "1")
                {
                    checkBox1.Visible = true;
                    if (Form1denglu.main.duoci == "0")
                    {
                        checkBox1.Location = new Point(384, 24);
                    }
                }
                else
                {
                    checkBox1.Visible = false;
                }
                this.checkBox2.Checked = false;
                this.checkBox2.Enabled = false;
                this.Text = Form1denglu.main.pizhongname;
                label27.Text = "上次" + Form1denglu.main.pizhongname + ":";
                label29.Text = "";
                // The stored previous-serial fields are cleared, so a record loaded in the other
                // state does not carry over.
                shangcipiliu = "";
                shangcizidingliu = "";
                label31.Text = "";
                this.label2.Text = Form1denglu.main.pizhongname + "过磅单";
                this.button1.BackColor = System.Drawing.Color.Transparent;
                toolTip6.SetToolTip(button1, "点此按钮，打开后可双击里面的待磅数据，直接过磅，免输车号");
                toolTip7.SetToolTip(button2, "");
                button2.BackColor = System.Drawing.Color.PaleGreen;
                pizhongsibangl.Text = "";
                maozhongsibangl.Text = "";

                // In the "pz" state the suggestions come from maozhs, and in the "mz" state from
                // pizhs at 445. Any failure while assigning the source is ignored.
                if (Form1denglu.main.zidongyunxing != "0")
                {
                    try
                    {
                        textBox3.AutoCompleteCustomSource = Form1denglu.main.maozhs;
                        textBox3.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        textBox3.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                    catch
                    {
                    }
                }

                // zhuankong runs last in this branch. Its counterpart zhuanzhong at 401 runs
                // before the captions are set.
                Form1denglu.main.zhuankong();
            }
            else
            {

                // In this branch, button9 is only made visible, so it keeps its earlier visibility
                // when duoci is not "0".
                if (Form1denglu.main.qiyongxp == "2")
                {
                    this.toolStripMenuItem3.Visible = true;
                    if (Form1denglu.main.duoci == "0")
                    {
                        this.button9.Visible = true;
                    }
                }

                // This undoes the qiyongkoujia "11" layout from the other branch, so the pizhong
                // label, value and time are visible again.
                this.checkBox3.Visible = false;
                this.checkBox3.Checked = false;

                this.label4.Visible = true;
                this.pizhongsibangl.Visible = true;
                this.pizhongshijianl.Visible = true;

                Form1denglu.main.zhuanzhong();
                this.button1.Text = Form1denglu.main.maozhongname + "记录";
                this.button2.Text = "待磅车辆";

                Point baocunp4 = this.button2.Location;
                Point baocunp3 = this.button1.Location;

                // tianpizh runs only when the chehaoBox text differs from dangqianshengfen.
                // pibaocun is raised just for that call. Switching twice with the same prefix
                // therefore calls it only once.
                if (Form1denglu.main.dangqianshengfen != this.chehaoBox.Text)
                {
                    Form1denglu.main.dangqianshengfen = this.chehaoBox.Text;
                    Form1denglu.main.pibaocun = true;
                    Form1denglu.main.tianpizh(chehaoBox.Text);

                    Form1denglu.main.pibaocun = false;
                }

                this.button1.Location = baocunp4;
                this.button2.Location = baocunp3;

                checkBox1.Visible = false;
                checkBox1.Checked = false;
                maopi = "mz";
                this.checkBox2.Text = "作为下次" + Form1denglu.main.pizhongname;
                this.Text = Form1denglu.main.maozhongname;
                this.label27.Text = "上次" + Form1denglu.main.maozhongname + ":";

                label31.Text = "";
                label29.Text = "";
                shangcipiliu = "";
                shangcizidingliu = "";
                this.BackColor = maoc;
                this.comboBox2.Enabled = true;

                this.label2.Text = Form1denglu.main.maozhongname + "过磅单";
                this.button1.BackColor = System.Drawing.Color.PaleGreen;
                this.button2.BackColor = System.Drawing.Color.Transparent;
                toolTip7.SetToolTip(button2, "点此按钮，打开后可双击里面的待磅数据，直接过磅，免输车号");
                toolTip6.SetToolTip(button1, "");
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
                    catch
                    {
                    }
                }

            }

            // qiyongxiaoshou "1" changes the caption only in the "mz" state, while "11" changes it
            // in both states. Otherwise the caption becomes "当日" plus jingzhongname when
            // qiyonglingdan is "0", and is then replaced by anniuming when the qiyongpaiche and
            // dayintishi conditions both hold. If neither applies, the caption keeps its previous
            // text.
            if (Form1denglu.main.qiyongxiaoshou == "1" && maopi == "mz")
            {
                this.button3.Text = "当日化验";
            }
            else if (Form1denglu.main.qiyongxiaoshou == "11")
            {
                this.button3.Text = "当日调度";
            }
            else
            {
                if (Form1denglu.main.qiyonglingdan == "0")
                {
                    this.button3.Text = "当日" + Form1denglu.main.jingzhongname;
                }
                if (Form1denglu.main.qiyongpaiche == "1" && Form1denglu.main.dayintishi == "0")
                {
                    toolTip4.SetToolTip(this.button3, "点击可打印：第二种磅单" + Form1denglu.main.anniuming);
                    this.button3.Text = Form1denglu.main.anniuming;
                }
            }

            // After qingchu, textBox3 is prefilled with zimu only when chehaoBox matches
            // chehaoshengfen. The caret is then placed at the trimmed length, so trailing spaces
            // in zimu stay after the caret.
            try
            {
                qingchu();
                if (chehaoBox.Text == Form1denglu.main.chehaoshengfen)
                {
                    this.textBox3.Text = Form1denglu.main.zimu;
                }
                else
                {
                    this.textBox3.Text = "";
                }

                this.textBox3.Focus();
                this.textBox3.SelectionStart = this.textBox3.Text.Trim().Length;
            }
            catch
            {
            }

        }

        /// <summary>
        /// Opens shuzimu as a modal dialog and appends whatever string it passes back through the
        /// ref argument, which is empty if it sets nothing. SelectionStart beyond the text length
        /// is clamped by the TextBox, so the caret ends after the last character.
        /// </summary>
        private void textBox3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            string jindian = "";
            shuzimu shu = new shuzimu();
            shu.Location = this.Location;
            shu.ShowDialog(this, ref jindian);
            textBox3.AppendText(jindian);
            textBox3.ImeMode = ImeMode.Hangul;
            textBox3.Focus();
            textBox3.SelectionStart = textBox3.SelectionStart + 1;
        }

        /// <summary>
        /// Does nothing unless textBox3 holds more than three non-blank characters. Slot 0 from the
        /// pinming dialog becomes the comboBox2 text. Focus then moves to button4 when comboBox3
        /// has text. Any exception is ignored.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.textBox3.Text.Trim().Length > 3)
                {
                    string[] fanhui = new string[2];

                    pinming shu = new pinming(this.name);
                    shu.ShowDialog(this, ref fanhui);
                    this.comboBox2.Text = fanhui[0];
                    if (this.textBox3.Text.Trim().Length > 1 && this.comboBox3.Text.Trim().Length > 0)
                    {
                        this.button4.Focus();
                    }
                    else if (this.textBox3.Text.Trim().Length <= 1)
                    {
                        this.textBox3.Focus();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the pinming dialog and reads its slots by position: 0 is the name, 1 is the unit
        /// price, 2 goes to textBox11 and 3 goes to the rate boxes. If a slot is left null, Trim or
        /// Parse throws, and the catch drops all later steps.
        /// </summary>
        private void tanchupinming()
        {
            try
            {
                string[] fanhui = new string[22];

                pinming shu = new pinming("mmmmmmmm");
                shu.ShowDialog(this, ref fanhui);

                // gaibian set to "pinming" means the shared list changed. comboBox2 is rebuilt
                // from pinmingzu without its last element, so a 5-element array gives 4 items.
                // Setting "31pinming" makes a later call skip the rebuild until the list changes
                // again.
                if (Form1denglu.main.gaibian == "pinming")
                {

                    this.comboBox2.Items.Clear();
                    Form1denglu.main.gaibian = "31pinming";
                    try
                    {
                        for (int i = 0; i < Form1denglu.main.pinmingzu.Length - 1; i++)
                        {
                            this.comboBox2.Items.Add(Form1denglu.main.pinmingzu[i].Trim());
                        }
                    }
                    catch
                    {

                    }
                }

                // The list-or-text rule is the same as in shurufuhe. A blank name leaves comboBox2
                // untouched.
                if (fanhui[0].Trim().Length > 0)
                {
                    if (Form1denglu.main.pinmingxiala == "1")
                    {
                        this.comboBox2.Items.Remove(fanhui[0]);
                        this.comboBox2.Items.Add(fanhui[0]);
                        comboBox2.SelectedIndex = comboBox2.Items.IndexOf(fanhui[0]);
                    }
                    else
                    {
                        this.comboBox2.Text = fanhui[0];
                    }
                }

                // Pricing runs only for qiyongdanjia "1" with zhijiedanjia "2". The "代磅收费" guige
                // uses bilishoufei and resets chexingjine and chexingjianse. Any other guige takes
                // the slot-1 price, but only while chexingjine is 0, so an amount already found
                // for the vehicle type keeps the current price.
                if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "2")
                {
                    if (comboBox4.Text.Trim() == "代磅收费")
                    {
                        textBox4.Text = Form1denglu.main.bilishoufei.ToString();
                        chexingjine = 0;
                        chexingjianse = false;
                        try
                        {
                            // textBox9 is zeroed only when label23 is blank or parses as 0. A
                            // non-numeric label23 throws inside this try and leaves textBox9 as it
                            // was.
                            if (label23.Text.Trim().Length == 0 || double.Parse(label23.Text.Trim()) == 0)
                            {
                                textBox9.Text = "0";
                            }
                        }
                        catch
                        {

                        }
                    }
                    else
                    {
                        if (chexingjine == 0)
                        {
                            textBox4.Text = fanhui[1];
                            if (Form1denglu.main.qiyongchexing == "1")
                            {
                                // chexingjiance is called only if chexingjianse is still false,
                                // and the branches below then read chexingjianse and chexingjine.
                                // This relies on that call to set them.
                                if (chexingjianse == false)
                                {
                                    chexingjiance();
                                }
                                if (chexingjianse == true)
                                {
                                    // A positive chexingjine with a loaded serial sets the price
                                    // to 0 and puts the amount in textBox9, so 80 gives textBox4
                                    // "0" and textBox9 "80". Without a serial in liushuihaol, both
                                    // boxes keep their values.
                                    if (chexingjine > 0)
                                    {
                                        if (liushuihaol.Text.Length > 0)
                                        {
                                            textBox4.Text = "0";
                                            textBox9.Text = chexingjine.ToString();
                                        }
                                    }
                                    else
                                    {
                                        if (liushuihaol.Text.Length > 0)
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
                }


                if (Form1denglu.main.qiyongfangliang == "1")
                {
                    textBox11.Text = fanhui[2];
                }

                // The slot-3 rate can go to both textBox5 and textBox2, depending on the
                // qiyonglingkou, gongshikouzhong, qiyongkou2 and wulianxiao settings.
                if (Form1denglu.main.guanliankoulv == "1")
                {
                    if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                    {
                        textBox5.Text = fanhui[3];

                    }
                    if (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.wulianxiao != "重量")
                    {
                        textBox2.Text = fanhui[3];
                    }
                }

                // Without the customer-price check, textBox22 is restored to black with
                // danjianame. This undoes the dark-red "订价" mark that tanchudanwei can set.
                if (Form1denglu.main.kehuliandanjia == "1" && this.comboBox2.Text.Length > 0)
                {
                    jiancekehudanjia(this.textBox4.Text, "shangcidanjia");
                }
                else
                {
                    this.textBox22.ForeColor = Color.Black;
                    this.textBox22.Text = Form1denglu.main.danjianame;
                }

                // zhijiedanjia "3" raises chexingxuan before calling chexingjiance, whatever the
                // result of the "2" pricing path above.
                if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "3")
                {
                    chexingxuan = true;
                    chexingjiance();
                }
                // The focus goes to button4 when it is enabled, and falls back to button5
                // otherwise. The same rule is used in the other pickers.
                if (this.button4.Enabled == true)
                {
                    this.button4.Focus();
                }
                else
                {
                    this.button5.Focus();
                }
            }
            catch (Exception E)
            {
            }
        }

        /// <summary>
        /// Works like tanchupinming, but with the Zengjiapinming dialog and a different slot
        /// layout: 0 is the name, 1 the guige, 2 the price, 3 the rate and 4 the value for
        /// textBox11. There is no customer-price check and no zhijiedanjia "3" step here.
        /// </summary>
        private void tanchupinming2()
        {
            try
            {
                string[] fanhui = new string[7];

                Zengjiapinming shu = new Zengjiapinming("mmmmmmmm");
                shu.ShowDialog(this, ref fanhui);

                // gaibian is reset after the rebuild attempt, outside its try, so it is cleared
                // even if filling comboBox2 fails partway.
                if (Form1denglu.main.gaibian == "pinming")
                {
                    try
                    {
                        this.comboBox2.Items.Clear();
                        for (int i = 0; i < Form1denglu.main.pinmingzu.Length - 1; i++)
                        {
                            this.comboBox2.Items.Add(Form1denglu.main.pinmingzu[i].Trim());
                        }
                    }
                    catch
                    {

                    }
                    Form1denglu.main.gaibian = "31pinming";
                }


                if (fanhui[0].Trim().Length > 0)
                {
                    if (Form1denglu.main.pinmingxiala == "1")
                    {
                        this.comboBox2.Items.Remove(fanhui[0]);
                        this.comboBox2.Items.Add(fanhui[0]);
                        comboBox2.SelectedIndex = comboBox2.Items.IndexOf(fanhui[0]);
                    }
                    else
                    {
                        this.comboBox2.Text = fanhui[0];
                    }
                }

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
                        catch
                        {

                        }
                    }
                    else
                    {
                        if (chexingjine == 0)
                        {
                            // The price comes from slot 2 here, where tanchupinming uses slot 1.
                            // The chexingjine rules that follow are the same.
                            textBox4.Text = fanhui[2];
                            if (Form1denglu.main.qiyongchexing == "1")
                            {
                                if (chexingjianse == false)
                                {
                                    chexingjiance();
                                }
                                if (chexingjianse == true)
                                {
                                    if (chexingjine > 0)
                                    {
                                        if (liushuihaol.Text.Length > 0)
                                        {
                                            textBox4.Text = "0";
                                            textBox9.Text = chexingjine.ToString();
                                        }
                                    }
                                    else
                                    {
                                        if (liushuihaol.Text.Length > 0)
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
                }



                if (Form1denglu.main.guanliankoulv == "1")
                {
                    if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                    {
                        textBox5.Text = fanhui[3];

                    }
                    if (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.wulianxiao != "重量")
                    {
                        textBox2.Text = fanhui[3];
                    }
                }


                if (Form1denglu.main.qiyongfangliang == "1")
                {
                    textBox11.Text = fanhui[4];
                }
                // The guige is copied only when guigepinming is "1" and slot 1 is non-blank. This
                // runs after the pricing block, so the "代磅收费" check above sees the comboBox4 value
                // from before this call.
                if (Form1denglu.main.guigepinming == "1" && fanhui[1].Trim().Length > 0)
                {
                    if (Form1denglu.main.guigexiala == "1")
                    {
                        this.comboBox4.Items.Remove(fanhui[1]);
                        this.comboBox4.Items.Add(fanhui[1]);
                        comboBox4.SelectedIndex = comboBox4.Items.IndexOf(fanhui[1]);
                    }
                    else
                    {
                        this.comboBox4.Text = fanhui[1];
                    }
                }
                if (this.button4.Enabled == true)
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
        /// Opens the Danwei dialog. Slot 0 is the name, 1 the stored serial, 2 to 7 the guige and
        /// bei1 to bei5, 8 and 9 two quantities, the pairs 10/11 to 20/21 the product names with
        /// their prices, and 22 a balance. label56 is cleared first and again in the catch, so a
        /// failure never leaves an old balance shown.
        /// </summary>
        private void tanchudanwei()
        {
            try
            {
                string[] fanhui = new string[27];

                Danwei shu = new Danwei("mmmmmmmm");
                shu.ShowDialog(this, ref fanhui);

                this.label56.Text = "";

                // Same rebuild as the product list. The marker is set before the try, so it is
                // cleared even if the rebuild throws.
                if (Form1denglu.main.gaibian == "danwei")
                {
                    Form1denglu.main.gaibian = "31danwei";
                    try
                    {
                        this.comboBox3.Items.Clear();
                        for (int i = 0; i < Form1denglu.main.danweizu.Length - 1; i++)
                        {
                            this.comboBox3.Items.Add(Form1denglu.main.danweizu[i].Trim());
                        }
                    }
                    catch
                    {


                    }
                }

                if (fanhui[0].Trim().Length > 0)
                {
                    if (Form1denglu.main.danweixiala == "1")
                    {
                        this.comboBox3.Items.Remove(fanhui[0]);
                        this.comboBox3.Items.Add(fanhui[0]);
                        comboBox3.SelectedIndex = comboBox3.Items.IndexOf(fanhui[0]);

                    }
                    else
                    {
                        this.comboBox3.Text = fanhui[0];
                    }


                }
                if (Form1denglu.main.qiyongyucunkuan == "1")
                {
                    yucunliushui = fanhui[1];
                }
                // In these slots, "_" clears the box, and any other value, including an empty one,
                // is copied as is. guige needs only guanlianguige, while each bei field needs both
                // its guanlian and qiyong switches.
                if (Form1denglu.main.guanlianguige == "1")
                {
                    if (fanhui[2] == "_")
                    {
                        this.comboBox4.Text = "";

                    }
                    else
                    {
                        this.comboBox4.Text = fanhui[2];
                    }

                }

                if (Form1denglu.main.guanlianbei1 == "1" && Form1denglu.main.qiyongbei1 == "1")
                {
                    if (fanhui[3] == "_")
                    {
                        this.comboBox5.Text = "";
                    }
                    else
                    {
                        this.comboBox5.Text = fanhui[3];
                    }

                }
                if (Form1denglu.main.guanlianbei2 == "1" && Form1denglu.main.qiyongbei2 == "1")
                {
                    if (fanhui[4] == "_")
                    {
                        this.comboBox6.Text = "";

                    }
                    else
                    {
                        this.comboBox6.Text = fanhui[4];
                    }

                }

                if (Form1denglu.main.guanlianbei3 == "1" && Form1denglu.main.qiyongbei3 == "1")
                {
                    if (fanhui[5] == "_")
                    {
                        this.comboBox7.Text = "";

                    }
                    else
                    {
                        this.comboBox7.Text = fanhui[5];
                    }

                }
                if (Form1denglu.main.guanlianbei4 == "1" && Form1denglu.main.qiyongbei4 == "1")
                {
                    if (fanhui[6] == "_")
                    {
                        this.comboBox8.Text = "";

                    }
                    else
                    {
                        this.comboBox8.Text = fanhui[6];
                    }

                }

                if (Form1denglu.main.guanlianbei5 == "1" && Form1denglu.main.qiyongbei5 == "1")
                {
                    if (fanhui[7] == "_")
                    {
                        this.comboBox9.Text = "";

                    }
                    else
                    {
                        this.comboBox9.Text = fanhui[7];
                    }

                }
                // Both quantities are parsed in one try. If slot 8 fails, slot 9 is not parsed
                // either, and both fields keep their earlier values.
                try
                {
                    this.hetongliang = double.Parse(fanhui[8]);
                    this.bennianleiji = double.Parse(fanhui[9]);


                }
                catch
                {

                }
                // The current product is compared exactly, with no trim or case folding, against
                // up to six names in slots 10, 12 and so on to 20. The first match takes its price
                // from the following slot and marks textBox22 with "订价" in dark red. For example,
                // comboBox2 "X" with slot 14 "X" and slot 15 "12.5" gives textBox4 "12.5".
                if (Form1denglu.main.kehuliandanjia == "1" && chexingjine == 0 && this.comboBox2.Text.Trim().Length > 0)
                {
                    if (this.comboBox2.Text == fanhui[10])
                    {
                        this.textBox22.ForeColor = Color.DarkRed;
                        this.textBox22.Text = "订价";
                        this.textBox4.Text = fanhui[11];
                    }
                    else if (this.comboBox2.Text == fanhui[12])
                    {
                        this.textBox22.ForeColor = Color.DarkRed;
                        this.textBox22.Text = "订价";
                        this.textBox4.Text = fanhui[13];
                    }
                    else if (this.comboBox2.Text == fanhui[14])
                    {
                        this.textBox22.ForeColor = Color.DarkRed;
                        this.textBox22.Text = "订价";
                        this.textBox4.Text = fanhui[15];
                    }
                    else if (this.comboBox2.Text == fanhui[16])
                    {
                        this.textBox22.ForeColor = Color.DarkRed;
                        this.textBox22.Text = "订价";
                        this.textBox4.Text = fanhui[17];
                    }
                    else if (this.comboBox2.Text == fanhui[18])
                    {
                        this.textBox22.ForeColor = Color.DarkRed;
                        this.textBox22.Text = "订价";
                        this.textBox4.Text = fanhui[19];
                    }
                    else if (this.comboBox2.Text == fanhui[20])
                    {
                        this.textBox22.ForeColor = Color.DarkRed;
                        this.textBox22.Text = "订价";
                        this.textBox4.Text = fanhui[21];
                    }
                    else
                    {
                        // When no name matches, the default caption is restored. The price is then
                        // looked up by vehicle type when zhijiedanjia is "3" and guigeduodanjia is
                        // "0", and otherwise through jiancepinpin.
                        this.textBox22.ForeColor = Color.Black;
                        this.textBox22.Text = Form1denglu.main.danjianame;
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
                            if (this.comboBox2.Text.Trim().Length > 0)
                            {
                                jiancepinpin();
                            }
                        }
                    }
                }
                try
                {
                    // Slot 22 is parsed first. A failure sets yukuan1 to 0, leaves hetongyue
                    // unchanged and leaves label56 as cleared at 837. With qiyongyucunkuan "1", a
                    // nonzero balance such as 350 shows "余额:350", while zero clears both hetongyue
                    // and the label.
                    yukuan1 = double.Parse(fanhui[22]);
                    if (Form1denglu.main.qiyongyucunkuan == "1")
                    {
                        if (yukuan1 != 0)
                        {
                            hetongyue = yukuan1;
                            label56.Text = "余额:" + yukuan1.ToString();

                        }
                        else
                        {
                            hetongyue = 0;
                            label56.Text = "";
                        }
                    }
                    else
                    {
                        label56.Text = "";
                    }
                }
                catch
                {
                    yukuan1 = 0;
                }
                this.comboBox3.ImeMode = ImeMode.Hangul;
                this.comboBox3.SelectionStart = this.comboBox3.Text.Length;
                if (this.button4.Enabled == true)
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
                this.label56.Text = "";
            }
        }



        /// <summary>
        /// Pause and F5 are handled in every mode. Enter is handled only when zidongyunxing is "0".
        /// Enter is ignored when both readings are "000000" or both parse to 0. Readings "000000"
        /// and "001250" still proceed, because one of them is nonzero. There is no try in this
        /// handler, so a non-numeric reading makes double.Parse throw here.
        /// </summary>
        private void maopizhong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Pause)
            {
                Form1denglu.main.zidognshuzi();
            }
            if (e.KeyCode == Keys.F5)
            {
                // The F5 dialog opens only when jinzhishoudong is not "√". Otherwise a message is
                // shown.
                if (!Form1denglu.main.jinzhishoudong.Equals("√"))
                {
                    Shoudongzhipi yucun = new Shoudongzhipi("yucunpi");
                    yucun.ShowDialog();
                }
                else
                {
                    MessageBox.Show("手动预置" + Form1denglu.main.pizhongname + "已被管理员禁用！");
                }
            }

            if (Form1denglu.main.zidongyunxing != "0")
            {
                return;
            }

            if (e.KeyCode == Keys.Enter)
            {
                if (Form1denglu.main.getshuju().Equals("000000") && Form1denglu.main.getshuju2().Equals("000000"))
                {
                    return;
                }
                else
                {
                    if (double.Parse(Form1denglu.main.getshuju()) == 0 && double.Parse(Form1denglu.main.getshuju2()) == 0)
                    {
                        return;
                    }
                    else
                    {
                        // queding runs only when button4 is enabled, button5 is disabled and
                        // tihuanguo is false. In any other state, Enter only moves focus to
                        // button5 when that button is enabled.
                        if (this.button4.Enabled == true && this.button5.Enabled == false)
                        {

                            if (tihuanguo == false)
                            {
                                queding();
                            }
                        }
                        else
                        {
                            if (this.button5.Enabled == true)
                            {
                                this.button5.Focus();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Maps the ten full-width digits '０' to '９' to their ASCII digits by a direct switch, one
        /// character at a time.
        /// </summary>
        public char quanbianban(char quan)
        {
            char banb = quan;

            switch (banb)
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
        /// Opens Pizhong10 with the trimmed plate text, maopi and a position flag. The flag is "1"
        /// only when button5 is disabled and button6 is enabled. Slot 0 equal to "000" means
        /// nothing was chosen. Otherwise slots 0 to 3 give the value, time, sibang text and serial.
        /// </summary>
        private void 清除内容ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {

                string[] fanhui = new string[5];

                string weizhiz = "1";

                if (this.button5.Enabled == false && this.button6.Enabled == true)
                {
                    weizhiz = "1";
                }
                else
                {
                    weizhiz = "0";
                }

                Pizhong10 shu = new Pizhong10(this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim(), maopi, weizhiz);
                shu.ShowDialog(this, ref fanhui);

                if (fanhui[0] != "000")
                {
                    // These three controls are filled even when the scale reading checked below is
                    // zero.
                    this.textBox1.Text = fanhui[0].Trim();
                    this.pizhongshijianl.Text = fanhui[1].Trim();
                    this.pizhongsibangl.Text = fanhui[2].Trim();
                    string liushuihao = fanhui[3].Trim();


                    try
                    {

                        // The rest runs only for a nonzero reading from getshuju. An empty or "0"
                        // value clears label23, sets label38 to "0" and leaves lishipi false. Any
                        // other value sets lishipi to true.
                        if (Form1denglu.main.getshuju() != "000000" && double.Parse(Form1denglu.main.getshuju()) > 0)
                        {
                            if (this.textBox1.Text.Trim().Length == 0 || this.textBox1.Text == "0")
                            {
                                this.label23.Text = "";
                                this.label38.Text = "0";
                                lishipi = false;
                            }
                            else
                            {
                                lishipi = true;
                            }
                            // rutongqueding is skipped when tihuanguo is set, but pzyichang and
                            // ycxinxi are still recorded.
                            if (tihuanguo == false)
                            {
                                rutongqueding();
                            }
                            pzyichang = "1";

                            // A serial containing "手工输入皮重" records the operator name and a
                            // manual-entry note. Any other serial records the earlier time and the
                            // serial itself in ycxinxi.
                            if (liushuihao.Contains("手工输入皮重"))
                            {
                                ycxinxi = "本次" + Form1denglu.main.pizhongname + ":" + this.textBox1.Text + " 是[" + Form1denglu.main.name + "] [临时手工输入]的" + Form1denglu.main.pizhongname + " 时间:" + this.pizhongshijianl.Text;
                            }
                            else
                            {
                                ycxinxi = "本次" + Form1denglu.main.pizhongname + ":" + this.textBox1.Text + " 是调用的历史" + Form1denglu.main.pizhongname + " 该次" + Form1denglu.main.pizhongname + "过磅时间为:" + this.pizhongshijianl.Text + " 流水号:" + liushuihao;
                            }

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

        /// <summary>
        /// Closes the form directly, without the clearing and mode-switch steps that button8_Click
        /// performs.
        /// </summary>
        private void 关闭窗口ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
