/*
 * Resets one weighing form for the next entry, lays out its controls from settings, chooses which
 * weight is passed to shoufei, routes a ticket to one of several print paths, and closes pending
 * automatic records for scale 1 or scale 2 with SQL UPDATE statements. Settings and cross-form
 * state are read from and written to the shared Form1denglu.main object, whose flag values select
 * the branches throughout. Printing runs dayin, then zhengchangdayin, then either a direct yulan2
 * or yulan3 call or a worker thread running shangchuancc; Running11 is set to true before that
 * thread starts. zidongzhuangtai is the entry for automatic records and calls at most one of
 * danchengzi, tuichuzidong1, erhaozidong or tuichuzidong2. Each of these clears the
 * Form1denglu.main fields it consumed once its UPDATE has returned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Imaging;




namespace JALBELIO
{
    public partial class Ellanor : ImeForm
    {

        /// <summary>
        /// Doubles each apostrophe so the value can sit inside a single-quoted SQL literal without
        /// closing it early, so a'b becomes a''b; null becomes an empty string. Every control or
        /// field text spliced into the UPDATE statements below goes through here.
        /// </summary>
        private static string sqlZhuanyi(string zhi)
        {
            return zhi == null ? "" : zhi.Replace("'", "''");
        }

        /// <summary>
        /// Hides pictureBox2 and empties lab_kahao plus the shenfenname and Address fields, so
        /// values from the previous entry do not remain when button7_Click resets the form.
        /// </summary>
        private void qingshenfenzheng()
        {
            this.pictureBox2.Visible = false;
            lab_kahao.Text = "";
            shenfenname = "";
            Address = "";
        }
        /// <summary>
        /// Resets the form for a new entry. The control command and the folder cleanup each sit in
        /// their own try block, so a failure in either cannot stop the field reset that follows.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            // The command is sent only when qiyongkongzhi and morenfangxiang are both "1" and
            // moshi is "2". duankaiflg00 is cleared before zhixingPLCzhiling is called, and any
            // exception from the call is swallowed so the reset continues.
            if (Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.morenfangxiang == "1")
            {
                try
                {
                    if (Form1denglu.main.moshi == "2")
                    {
                        Form1denglu.main.duankaiflg00 = false;
                        Form1denglu.main.zhixingPLCzhiling("@00KSCIO 010000");
                    }
                }
                catch
                {

                }
            }
            label8.Visible = false;
            try
            {
                // The grid is unbound only when bei5jin is exactly two characters long. If bei5jin
                // is null, Length throws, and the catch then skips the directory delete as well.
                if (Form1denglu.main.bei5jin.Length == 2)
                {
                    dgvInfo.DataSource = null;
                }
                if (Form1denglu.main.shipin == "1")
                {
                    // Directory.Delete with recursive true removes the linshi folder and
                    // everything under it. When the folder does not exist it throws, and the empty
                    // catch lets the reset carry on.
                    System.IO.Directory.Delete(Application.StartupPath + @"\linshi\", true);
                }
            }
            catch
            {

            }
            qingshenfenzheng();
            // leijidianji counts resets across clicks. Starting from 0, the first five clicks
            // raise it to 5. The sixth click makes it 6, which sets pibaocun and maobaocun to true
            // and restarts the count at 0.
            leijidianji += 1;
            if (leijidianji > 5)
            {
                Form1denglu.main.pibaocun = true;
                Form1denglu.main.maobaocun = true;
                leijidianji = 0;
            }
            // checkBox2 is unchecked and disabled together, so it cannot be ticked until something
            // enables it again.
            checkBox1.Checked = false;
            checkBox2.Checked = false;
            checkBox2.Enabled = false;
            checkBox3.Checked = false;
            shougongxiala = false;
            // chehaoBox and textBox19 are refilled from the defaults chehaoshengfen and guigename
            // rather than left empty.
            chehaoBox.Text = Form1denglu.main.chehaoshengfen;
            textBox19.Text = Form1denglu.main.guigename;
            qingchu();
            // The title follows maopi: "mz" shows maozhongname and "pz" shows pizhongname. Any
            // other value keeps the current title.
            if (maopi == "mz")
            {
                this.Text = Form1denglu.main.maozhongname;
            }
            if (maopi == "pz")
            {
                this.Text = Form1denglu.main.pizhongname;
            }
            // textBox3 is seeded with the trimmed zimu prefix and focused. SelectionStart is then
            // moved one place on, so with a one-character prefix such as "A" the caret ends after
            // it.
            textBox3.Text = Form1denglu.main.zimu.Trim();
            textBox3.Focus();
            textBox3.SelectionStart = textBox3.SelectionStart + 1;

        }
        /// <summary>
        /// Applies the colours and captions for the current maopi. label2 is first moved to a fixed
        /// position. "mz" uses maoc as the back colour, writes name into maozhongsibangl and labels
        /// checkBox2 with pizhongname. "pz" mirrors this with pic, pizhongsibangl and maozhongname.
        /// Any other maopi only moves label2.
        /// </summary>
        private void maopipanduan()
        {
            label2.Location = new System.Drawing.Point(210, 19);
            if (maopi.Equals("mz"))
            {
                this.BackColor = maoc;

                maozhongsibangl.Text = name;
                this.Text = "毛重";
                checkBox2.Text = "作为下次" + Form1denglu.main.pizhongname;
                label2.Text = Form1denglu.main.maozhongname + "过磅单";

            }

            if (maopi.Equals("pz"))
            {
                this.BackColor = pic;
                checkBox2.Text = "作为下次" + Form1denglu.main.maozhongname;
                pizhongsibangl.Text = name;
                this.Text = "皮重";
                label2.Text = Form1denglu.main.pizhongname + "过磅单";

            }

        }


        /// <summary>
        /// Post-print step shared by the print paths. When bei2xiao is "0", button6 is disabled and
        /// made transparent; when dayinguanbi is "1", the form closes. Because it touches controls,
        /// shangchuancc reaches it through BeginInvoke instead of calling it from the worker
        /// thread.
        /// </summary>
        private void xiaochaqu()
        {
            if (Form1denglu.main.bei2xiao == "0")
            {
                button6.Enabled = false;
                button6.BackColor = System.Drawing.Color.Transparent;
            }
            if (Form1denglu.main.dayinguanbi == "1")
            {
                this.Close();
            }
        }

        /// <summary>
        /// Prints the current ticket through either yulan2 or zhengchangdayin. yulan2 is used only
        /// when all of these hold: qiyongxp is "1", bei66 is 999, 888 or 777, and label23 is empty
        /// or "0". For 999 and 888, textBox1 or textBox8 respectively must also hold a positive
        /// number. Every other case goes to zhengchangdayin.
        /// </summary>
        public void dayin()
        {

            try
            {

                // a4lujing is zhaopianlujing, then the first kongge(serial) characters of the
                // serial, a backslash and the full serial. If zhaopianlujing is P\ and kongge
                // returns 3 for ABC123, the result is P\ABC\ABC123. A count beyond the serial
                // length makes Substring throw, and the method then ends in the catch without
                // printing.
                Form1denglu.main.a4lujing = zhaopianlujing + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text)) + "\\" + liushuihaol.Text;
                if (Form1denglu.main.qiyongxp == "1")
                {
                    if (Form1denglu.main.bei66 == 999)
                    {
                        // An empty or zero textBox1 falls through to zhengchangdayin. A
                        // non-numeric value makes double.Parse throw, and the outer catch then
                        // ends the method, so neither yulan2 nor zhengchangdayin runs.
                        if (textBox1.Text.Trim().Length > 0 && double.Parse(textBox1.Text.Trim()) > 0)
                        {
                            if (label23.Text.Trim().Length == 0 || label23.Text.Trim() == "0")
                            {
                                // bobaohanshu runs after printing only when bei3nei is "0"; the
                                // same gate guards every call to it in this form.
                                yulan2.dayin(liushuihaol.Text.Trim(), 0);
                                xiaochaqu();
                                if (Form1denglu.main.bei3nei == "0")
                                {
                                    bobaohanshu();

                                }
                            }
                            else
                            {
                                zhengchangdayin();
                            }
                        }
                        else
                        {
                            zhengchangdayin();
                        }
                    }
                    else if (Form1denglu.main.bei66 == 888)
                    {
                        // This branch follows the same rule as the 999 branch, but the
                        // positive-weight test is applied to textBox8.
                        if (textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0)
                        {
                            if (label23.Text.Trim().Length == 0 || label23.Text.Trim() == "0")
                            {
                                yulan2.dayin(liushuihaol.Text.Trim(), 0);
                                xiaochaqu();
                                if (Form1denglu.main.bei3nei == "0")
                                {
                                    bobaohanshu();

                                }
                            }
                            else
                            {
                                zhengchangdayin();
                            }
                        }
                        else
                        {
                            zhengchangdayin();
                        }
                    }
                    else if (Form1denglu.main.bei66 == 777)
                    {
                        // Under 777 no weight is checked, and only label23 decides between yulan2
                        // and zhengchangdayin.
                        if (label23.Text.Trim().Length == 0 || label23.Text.Trim() == "0")
                        {
                            yulan2.dayin(liushuihaol.Text.Trim(), 0);
                            xiaochaqu();
                            if (Form1denglu.main.bei3nei == "0")
                            {
                                bobaohanshu();

                            }
                        }
                        else
                        {
                            zhengchangdayin();
                        }
                    }
                    else
                    {
                        zhengchangdayin();
                    }
                }
                else
                {
                    zhengchangdayin();
                }
            }
            catch
            {

            }

        }
        /// <summary>
        /// Worker-thread body started by zhengchangdayin. Running11 is reset at the top of each
        /// pass, so one start prints once. If Running11 is set to true again during the 800 ms
        /// pause, the same thread prints another copy instead of ending. BeginInvoke posts
        /// xiaochaqu to the UI thread without waiting for it. An exception clears Running11, and
        /// the thread ends.
        /// </summary>
        private void shangchuancc()
        {
            try
            {
                while (Running11)
                {
                    Running11 = false;
                    yulan.dayin(Form1denglu.main.morenbangdan, liushuihaol.Text.Trim(), dayincishu.ToString());
                    this.BeginInvoke(new MethodInvoker(xiaochaqu));
                    Thread.Sleep(800);
                }
            }
            catch
            {
                Running11 = false;
            }


        }

        /// <summary>
        /// Picks the print route for a normal ticket: a direct yulan3.dayin call followed by
        /// xiaochaqu, the shangchuancc background thread, or nothing when the prompt returns no
        /// choice. When qiyongpaiche is "2" and comboBox5 holds one of the five listed values,
        /// yulan3 is used and the method returns. Otherwise control falls through to the
        /// qiyongpaiche "1" checks.
        /// </summary>
        private void zhengchangdayin()
        {
            try
            {
                if (Form1denglu.main.qiyongpaiche == "2")//切换
                {

                    if (comboBox5.Text == "出货" || comboBox5.Text == "出库" || comboBox5.Text == "销售" || comboBox5.Text == "发料" || comboBox5.Text == "发货")
                    {
                        try
                        {
                            yulan3.dayin(liushuihaol.Text.Trim());
                            xiaochaqu();
                            if (Form1denglu.main.bei3nei == "0")
                            {
                                bobaohanshu();

                            }
                            // Both the try and the catch return, so a failed yulan3 print here
                            // never falls back to the thread path below.
                            return;
                        }
                        catch
                        {
                            return;
                        }
                    }
                }

                if (Form1denglu.main.qiyongpaiche == "1")
                {
                    if (Form1denglu.main.dayintishi == "1")//弹窗
                    {

                        // bbb carries the route: "1" selects the thread path and "2" selects
                        // yulan3. Any other value prints nothing, including the initial empty
                        // string left by a dialog that sets nothing.
                        string bbb = "";
                        // When bei1name is "进出货" and paichetaitou is "发货单", no dialog is shown:
                        // comboBox5 "进货" gives "1" and anything else gives "2". Otherwise
                        // Dayintishi is shown modally and writes the choice back through its ref
                        // parameter.
                        if (Form1denglu.main.bei1name == "进出货" && Form1denglu.main.paichetaitou == "发货单")
                        {
                            if (comboBox5.Text == "进货")
                            {
                                bbb = "1";
                            }
                            else
                            {
                                bbb = "2";
                            }
                        }
                        else
                        {
                            Dayintishi ff1 = new Dayintishi();
                            ff1.ShowDialog(this, ref bbb);
                        }
                        if (bbb == "1")
                        {
                            // Running11 must be true before Start, because shangchuancc loops only
                            // while it is true. IsBackground may be set after Start on a running
                            // thread. bobaohanshu is called at once, without waiting for the
                            // worker to print.
                            Running11 = true;
                            this.thread1 = new Thread(new ThreadStart(shangchuancc));
                            this.thread1.Start();
                            this.thread1.IsBackground = true;
                            if (Form1denglu.main.bei3nei == "0")
                            {
                                bobaohanshu();

                            }
                        }
                        else if (bbb == "2")
                        {
                            try
                            {
                                yulan3.dayin(liushuihaol.Text.Trim());
                                xiaochaqu();
                                if (Form1denglu.main.bei3nei == "0")
                                {
                                    bobaohanshu();

                                }
                            }
                            catch
                            {
                            }

                        }


                    }
                    else
                    {
                        Running11 = true;
                        this.thread1 = new Thread(new ThreadStart(shangchuancc));
                        this.thread1.Start();
                        this.thread1.IsBackground = true;
                        if (Form1denglu.main.bei3nei == "0")
                        {
                            bobaohanshu();

                        }
                    }
                }
                else
                {

                    // This branch is reached when qiyongpaiche is not "1" and the "2" case did not
                    // match, and the ticket always goes through the background print thread.
                    Running11 = true;
                    this.thread1 = new Thread(new ThreadStart(shangchuancc));
                    this.thread1.Start();
                    this.thread1.IsBackground = true;
                    if (Form1denglu.main.bei3nei == "0")
                    {
                        bobaohanshu();

                    }
                }




            }
            catch
            {

            }
        }

        /// <summary>
        /// Chooses which weight is passed to shoufei and calls it at most once. The weight comes
        /// from one of four places: textBox8 with commas removed; textBox1 when it is positive, in
        /// which case label39 also copies textBox9; label38 when qiyonglingkou is "1"; or label23
        /// otherwise. The source is selected by bei33, comboBox4, shoufeimoshi2, zongzhongshoufei,
        /// maozhongshoufei, kaiqishoufei, qiyongdanjia and maopi. Any parse failure is swallowed,
        /// and shoufei is then not called.
        /// </summary>
        private void shoufeipanduan()
        {



            try
            {

                // Each of these six boxes is set to "0" when it is empty. This runs before the
                // shoufeijisuan check, so it happens even when shoufeijisuan is false.
                if (textBox43.Text.Length == 0)
                {
                    textBox43.Text = "0";
                }
                if (textBox5.Text.Length == 0)
                {
                    textBox5.Text = "0";
                }
                if (textBox4.Text.Length == 0)
                {
                    textBox4.Text = "0";
                }
                if (textBox2.Text.Length == 0)
                {
                    textBox2.Text = "0";
                }
                if (textBox11.Text.Length == 0)
                {
                    textBox11.Text = "0";
                }
                if (textBox37.Text.Length == 0)
                {
                    textBox37.Text = "0";
                }


                if (shoufeijisuan)
                {
                    // The 600 ms pause runs on the calling thread unless bei6jin is "11".
                    if (Form1denglu.main.bei6jin != "11")
                    {

                        Thread.Sleep(600);
                    }

                    // When bei33 is "1", a comboBox4 value of "代磅收费" selects the source by
                    // shoufeimoshi2. Any other comboBox4 value selects it by zongzhongshoufei and
                    // then maozhongshoufei.
                    if (Form1denglu.main.bei33.ToString() == "1")
                    {
                        if (comboBox4.Text == "代磅收费")
                        {
                            // With shoufeimoshi2 "2", maopi "mz" uses textBox8; otherwise textBox1
                            // is used only when it parses above zero, and label39 then mirrors
                            // textBox9. Mode "0" always uses textBox8, and any other mode uses
                            // label38 or label23 according to qiyonglingkou.
                            if (Form1denglu.main.shoufeimoshi2 == "2")
                            {
                                if (maopi == "mz")
                                {
                                    if (textBox8.Text.Trim().Length > 0)
                                    {
                                        // Commas are stripped before conversion, so "12,340"
                                        // becomes 12340.
                                        shoufei(System.Convert.ToDouble(textBox8.Text.Trim().Replace(",", "")));
                                    }
                                }
                                else
                                {
                                    // An empty or zero textBox1 skips shoufei, and a non-numeric
                                    // one throws into the outer catch.
                                    if (textBox1.Text.Trim().Length > 0 && double.Parse(textBox1.Text.Trim()) > 0)
                                    {
                                        shoufei(double.Parse(textBox1.Text.Trim()));
                                        label39.Text = textBox9.Text.Trim();
                                    }

                                }

                            }
                            else if (Form1denglu.main.shoufeimoshi2 == "0")
                            {
                                if (textBox8.Text.Trim().Length > 0)
                                {
                                    shoufei(System.Convert.ToDouble(textBox8.Text.Trim().Replace(",", "")));
                                }

                            }
                            else
                            {
                                if (Form1denglu.main.qiyonglingkou == "1")
                                {

                                    if (label38.Text.Trim().Length > 0)
                                    {
                                        shoufei(double.Parse(label38.Text));
                                    }
                                }
                                else
                                {

                                    if (label23.Text.Trim().Length > 0)
                                    {
                                        shoufei(double.Parse(label23.Text));
                                    }
                                }
                            }





                        }
                        else
                        {
                            // zongzhongshoufei "1" behaves like shoufeimoshi2 "2". Failing that,
                            // maozhongshoufei "1" takes textBox8, and otherwise qiyonglingkou
                            // chooses between label38 and label23.
                            if (Form1denglu.main.zongzhongshoufei == "1")
                            {
                                if (maopi == "mz")
                                {
                                    if (textBox8.Text.Trim().Length > 0)
                                    {
                                        shoufei(System.Convert.ToDouble(textBox8.Text.Trim().Replace(",", "")));
                                    }
                                }
                                else
                                {
                                    if (textBox1.Text.Trim().Length > 0 && double.Parse(textBox1.Text.Trim()) > 0)
                                    {
                                        shoufei(double.Parse(textBox1.Text.Trim()));
                                        label39.Text = textBox9.Text.Trim();
                                    }

                                }

                            }
                            else
                            {
                                if (Form1denglu.main.maozhongshoufei == "1")
                                {
                                    if (textBox8.Text.Trim().Length > 0)
                                    {

                                        shoufei(System.Convert.ToDouble(textBox8.Text.Trim().Replace(",", "")));
                                    }

                                }
                                else
                                {
                                    if (Form1denglu.main.qiyonglingkou == "1")
                                    {

                                        if (label38.Text.Trim().Length > 0)
                                        {
                                            shoufei(double.Parse(label38.Text));
                                        }
                                    }
                                    else
                                    {
                                        if (label23.Text.Trim().Length > 0)
                                        {
                                            shoufei(double.Parse(label23.Text));
                                        }
                                    }



                                }
                            }
                        }


                    }
                    else
                    {
                        // When bei33 is not "1" and kaiqishoufei is anything but "0", the
                        // shoufeimoshi2 selection is repeated. Otherwise only qiyongdanjia "1"
                        // leads to the zongzhongshoufei selection, and any other value calls
                        // nothing.
                        if (Form1denglu.main.kaiqishoufei != "0")
                        {

                            if (Form1denglu.main.shoufeimoshi2 == "2")
                            {
                                if (maopi == "mz")
                                {
                                    if (textBox8.Text.Trim().Length > 0)
                                    {
                                        shoufei(System.Convert.ToDouble(textBox8.Text.Trim().Replace(",", "")));
                                    }
                                }
                                else
                                {
                                    if (textBox1.Text.Trim().Length > 0 && double.Parse(textBox1.Text.Trim()) > 0)
                                    {
                                        shoufei(double.Parse(textBox1.Text.Trim()));
                                        label39.Text = textBox9.Text.Trim();
                                    }

                                }
                            }
                            else if (Form1denglu.main.shoufeimoshi2 == "0")
                            {
                                if (textBox8.Text.Trim().Length > 0)
                                {
                                    shoufei(System.Convert.ToDouble(textBox8.Text.Trim().Replace(",", "")));
                                }
                            }
                            else
                            {
                                if (Form1denglu.main.qiyonglingkou == "1")
                                {

                                    if (label38.Text.Trim().Length > 0)
                                    {
                                        shoufei(double.Parse(label38.Text));
                                    }
                                }
                                else
                                {
                                    if (label23.Text.Trim().Length > 0)
                                    {

                                        shoufei(double.Parse((label23.Text)));
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (Form1denglu.main.qiyongdanjia == "1")
                            {

                                if (Form1denglu.main.qiyongdanjia == "1")
                                {
                                    if (Form1denglu.main.zongzhongshoufei == "1")
                                    {
                                        if (maopi == "mz")
                                        {
                                            if (textBox8.Text.Trim().Length > 0)
                                            {
                                                shoufei(System.Convert.ToDouble(textBox8.Text.Trim().Replace(",", "")));
                                            }
                                        }
                                        else
                                        {
                                            if (textBox1.Text.Trim().Length > 0 && double.Parse(textBox1.Text.Trim()) > 0)
                                            {
                                                shoufei(double.Parse(textBox1.Text.Trim()));
                                                label39.Text = textBox9.Text.Trim();
                                            }

                                        }
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.maozhongshoufei == "1")
                                        {
                                            if (textBox8.Text.Trim().Length > 0)
                                            {
                                                shoufei(System.Convert.ToDouble(textBox8.Text.Trim().Replace(",", "")));
                                            }


                                        }
                                        else
                                        {
                                            if (Form1denglu.main.qiyonglingkou == "1")
                                            {

                                                if (label38.Text.Trim().Length > 0)
                                                {
                                                    shoufei(double.Parse(label38.Text));
                                                }
                                            }
                                            else
                                            {
                                                if (label23.Text.Trim().Length > 0)
                                                {
                                                    shoufei(double.Parse((label23.Text)));
                                                }
                                            }




                                        }
                                    }
                                }
                            }


                        }
                    }
                }
                else
                {
                    // With shoufeijisuan false no weight is used, and textBox9 is copied unchanged
                    // into textBox51 and label39.
                    textBox51.Text = textBox9.Text;
                    label39.Text = textBox9.Text;
                }

            }
            catch
            {
            }





        }


        /// <summary>
        /// Sets control visibility, editability and the drop-down style of comboBox2 through
        /// comboBox9 from the settings in Form1denglu.main. Each flag picks one of two states, so
        /// calling this again after a setting changes moves the controls to the new state.
        /// </summary>
        private void fengfengge()
        {

            if (Form1denglu.main.qiyongshurupizhong == "0")
            {
                textBox1.Visible = false;
            }
            else
            {
                textBox1.Visible = true;
            }

            // When quedingtishiB is "1", the editable textBox8 is shown in place of label21. The
            // two are toggled together, so exactly one of them is visible.
            if (Form1denglu.main.quedingtishiB == "1")
            {
                label21.Visible = false;
                textBox8.Visible = true;
            }
            else
            {
                label21.Visible = true;
                textBox8.Visible = false;
            }

            if (Form1denglu.main.bei44 == 1)
            {
                清除内容ToolStripMenuItem.Visible = true;
            }
            else
            {
                清除内容ToolStripMenuItem.Visible = false;
            }


            if (Form1denglu.main.qiehuan == "1")
            {
                button8.Visible = false;
            }
            else
            {
                button8.Visible = true;
            }

            // With editing on, textBox9 and textBox46 become enabled and writable. With editing
            // off they are only disabled, and ReadOnly is left as it was.
            if (Form1denglu.main.yunxujinebianji == "1")
            {
                textBox9.Enabled = true;
                textBox9.ReadOnly = false;

                textBox46.Enabled = true;
                textBox46.ReadOnly = false;
            }
            else
            {
                textBox9.Enabled = false;
                textBox46.Enabled = false;
            }

            // The same pattern repeats for comboBox2 through comboBox9. In DropDownList mode the
            // eight-space item is removed and added back, so repeated calls keep a single copy at
            // the end, and selecting it shows a blank choice. For example, items A, B become A, B,
            // blank with SelectedIndex 2. In DropDown mode the item is removed, which does nothing
            // if it is absent, and Text is cleared.
            if (Form1denglu.main.pinmingxiala == "1")
            {
                comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox2.Items.Remove("        ");
                comboBox2.Items.Add("        ");
                comboBox2.SelectedIndex = comboBox2.Items.IndexOf("        ");
            }
            else
            {
                comboBox2.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox2.Items.Remove("        ");
                comboBox2.Text = "";

            }
            if (Form1denglu.main.danweixiala == "1")
            {
                comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox3.Items.Remove("        ");
                comboBox3.Items.Add("        ");
                comboBox3.SelectedIndex = comboBox3.Items.IndexOf("        ");
            }
            else
            {
                comboBox3.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox3.Items.Remove("        ");
                comboBox3.Text = "";

            }
            if (Form1denglu.main.guigexiala == "1")
            {
                comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox4.Items.Remove("        ");
                comboBox4.Items.Add("        ");
                comboBox4.SelectedIndex = comboBox4.Items.IndexOf("        ");

            }
            else
            {
                comboBox4.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox4.Items.Remove("        ");
                comboBox4.Text = "";

            }
            if (Form1denglu.main.bei1xiala == "1")
            {
                comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox5.Items.Remove("        ");
                comboBox5.Items.Add("        ");
                comboBox5.SelectedIndex = comboBox5.Items.IndexOf("        ");
            }
            else
            {
                comboBox5.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox5.Items.Remove("        ");
                comboBox5.Text = "";

            }
            if (Form1denglu.main.bei2xiala == "1")
            {
                comboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox6.Items.Remove("        ");
                comboBox6.Items.Add("        ");
                comboBox6.SelectedIndex = comboBox6.Items.IndexOf("        ");

            }
            else
            {
                comboBox6.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox6.Items.Remove("        ");
                comboBox6.Text = "";

            }
            if (Form1denglu.main.bei3xiala == "1")
            {
                comboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox7.Items.Remove("        ");
                comboBox7.Items.Add("        ");
                comboBox7.SelectedIndex = comboBox7.Items.IndexOf("        ");

            }
            else
            {
                comboBox7.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox7.Items.Remove("        ");
                comboBox7.Text = "";


            }
            if (Form1denglu.main.bei4xiala == "1")
            {
                comboBox8.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox8.Items.Remove("        ");
                comboBox8.Items.Add("        ");
                comboBox8.SelectedIndex = comboBox8.Items.IndexOf("        ");

            }
            else
            {
                comboBox8.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox8.Items.Remove("        ");
                comboBox8.Text = "";


            }
            if (Form1denglu.main.bei5xiala == "1")
            {
                comboBox9.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox9.Items.Remove("        ");
                comboBox9.Items.Add("        ");
                comboBox9.SelectedIndex = comboBox9.Items.IndexOf("        ");
            }
            else
            {
                comboBox9.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox9.Items.Remove("        ");
                comboBox9.Text = "";


            }
        }



        /// <summary>
        /// Finishes at most one pending automatic record per call. With danshuang "1", or when
        /// textBox10 reads "1号秤", only scale-1 state is checked; otherwise only scale-2 state. For
        /// each scale a non-empty zidongliushui takes priority over zdliushui, and the first match
        /// returns.
        /// </summary>
        private void zidongzhuangtai()
        {
            if (Form1denglu.main.danshuang == "1")
            {
                if (Form1denglu.main.zidongliushui1.Trim().Length > 0)
                {
                    danchengzi();
                    return;
                }
                if (Form1denglu.main.zdliushui1.Trim().Length > 0)
                {
                    tuichuzidong1();
                    return;

                }

            }
            else
            {
                if (textBox10.Text.Trim() == "1号秤")
                {
                    if (Form1denglu.main.zidongliushui1.Trim().Length > 0)
                    {
                        danchengzi();
                        return;

                    }
                    if (Form1denglu.main.zdliushui1.Trim().Length > 0)
                    {
                        tuichuzidong1();
                        return;

                    }
                }
                else
                {
                    if (Form1denglu.main.zidongliushui2.Trim().Length > 0)
                    {
                        erhaozidong();
                        return;

                    }
                    if (Form1denglu.main.zdliushui2.Trim().Length > 0)
                    {
                        tuichuzidong2();
                    }
                }

            }
        }
        /// <summary>
        /// Closes the pending automatic record on scale 2. As in danchengzi, the status is chosen
        /// by the size of the difference.
        /// </summary>
        private void erhaozidong()
        {
            // cha is the current quzhong minus the stored zidongzhong2, and the status test
            // ignores its sign. With quzhong 15000 and 14750 stored, cha is 250 and the status
            // becomes "磅差过大". With 14900 stored, cha is 100 and the status is "正常".
            double cha = 0;
            int shijian1 = 0;
            cha = quzhong - Form1denglu.main.zidongzhong2;
            try
            {
                DateTime now1 = DateTime.Parse(Form1denglu.main.zidongshijian2);
                DateTime now = DateTime.Now;

                // Same rule as scale 1: the whole span is stored in minutes, so 2 h 10 min
                // gives 130. An unparsable zidongshijian2 leaves shijiancha at 0.
                shijian1 = (int)(now - now1).TotalMinutes;
            }
            catch
            {

            }
            try
            {
                string update = "UPDATE chengzhong2 set ";
                // Unlike tuichuzidong2, this UPDATE writes no beiyong2, and its WHERE has no
                // zhuangtai filter, so the row is rewritten whatever its current status.
                update = update + "shangchuan='未上传',zhuangtai='" + (Math.Abs(cha) > 200 ? "磅差过大" : "正常") + "',beiyong1 = '" + sqlZhuanyi(liushuihaol.Text) + "'";
                // jinxiaoliushui takes zidingliushui when liushuiguize is "dangri"; otherwise it
                // takes the trimmed jinxiaoneil.
                if (Form1denglu.main.liushuiguize == "dangri")
                {
                    update = update + ",jinxiaoliushui='" + sqlZhuanyi(zidingliushui.Text) + "'";
                }
                else
                {
                    update = update + ",jinxiaoliushui='" + sqlZhuanyi(jinxiaoneil.Text.Trim()) + "'";
                }
                // bangcha is rounded to two decimals by formatting with "f2" and converting back,
                // so a cha of 100.126 is stored as 100.13.
                update = update + ",baocunzhong='" + quzhong + "',bangcha='" + Convert.ToDouble(cha.ToString("f2")) + "',baocunshijian='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',shijiancha='" + shijian1 + "' ";
                update = update + " where liushuihao='" + sqlZhuanyi(Form1denglu.main.zidongliushui2) + "'";
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, update);
                // The five scale-2 fields are cleared only after ExecuteNonQuery returns. If it
                // throws, they stay set, and the next zidongzhuangtai call for scale 2 takes this
                // path again.
                Form1denglu.main.zidongliushui2 = "";
                Form1denglu.main.zidongzhong2 = 0;
                Form1denglu.main.zidongshijian2 = "";
                Form1denglu.main.zdzliang2 = 0;
                Form1denglu.main.zdliushui2 = "";

            }
            catch
            {

            }
        }
        /// <summary>
        /// Completes the scale-1 record named by zdliushui1, but only when two limits hold. The
        /// time since zdtuishi1 must be under two hours, and the difference from zdzliang1 must be
        /// above -1 and below 120. Outside those limits no row is updated, zdzliang1 and zdliushui1
        /// are still cleared, and gengxingongsi1 blanks the stored value.
        /// </summary>
        private void tuichuzidong1()
        {
            try
            {


                double cha = 0;
                int shijian0 = 0;
                int shijian1 = 0;
                cha = quzhong - Form1denglu.main.zdzliang1;

                System.TimeSpan span = DateTime.Now - Form1denglu.main.zdtuishi1;

                try
                {
                    // shijian0 ends as the hour component with any minus sign stripped, and
                    // shijian1 as the absolute whole minutes. A span of 1 h 50 min gives 1 and
                    // 110. A span of minus 30 min gives 0 and 30.
                    shijian0 = span.Days;
                    shijian1 = (int)span.TotalMinutes;
                    shijian0 = int.Parse(span.Hours.ToString().Replace("-", ""));
                    shijian1 = int.Parse(shijian1.ToString().Replace("-", ""));
                }
                catch
                {

                }
                // The time window requires Days 0 and an hour part below 2, so 1 h 59 min passes
                // and 2 h 00 min fails. The weight test is strict at both ends: with zdzliang1 at
                // 10000, a quzhong of 10050 passes, while 10120 (cha 120) and 9999 (cha -1) both
                // fail.
                if (span.Days == 0 && shijian0 < 2)
                {
                    if (cha > -1 && cha < 120)
                    {
                        try
                        {
                            string update = "UPDATE chengzhong1 set ";
                            // zhuangtai is written as 正常 without the 200 check used elsewhere, and
                            // beiyong2 records xianjinleixing.
                            update = update + "shangchuan='未上传',zhuangtai='正常',beiyong1 = '" + sqlZhuanyi(liushuihaol.Text) + "',beiyong2='" + sqlZhuanyi(xianjinleixing) + "'";
                            update = update + ",baocunzhong='" + quzhong + "',bangcha='" + Convert.ToDouble(cha.ToString("f2")) + "',baocunshijian='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',shijiancha='" + shijian1 + "' ";
                            if (Form1denglu.main.liushuiguize == "dangri")
                            {
                                update = update + ",jinxiaoliushui='" + sqlZhuanyi(zidingliushui.Text) + "'";

                            }
                            else
                            {
                                update = update + ",jinxiaoliushui='" + sqlZhuanyi(jinxiaoneil.Text.Trim()) + "'";
                            }
                            // The zhuangtai <> '正常' filter leaves a row already marked 正常
                            // untouched.
                            update = update + " where liushuihao='" + sqlZhuanyi(Form1denglu.main.zdliushui1) + "' and zhuangtai <> '正常'";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, update);
                            Form1denglu.main.zidongliushui1 = "";
                            Form1denglu.main.zidongzhong1 = 0;
                            Form1denglu.main.zidongshijian1 = "";
                            Form1denglu.main.zdzliang1 = 0;
                            Form1denglu.main.zdliushui1 = "";
                            gengxingongsi1();
                            return;
                        }
                        catch
                        {
                            // A failed UPDATE returns at once and keeps all five fields and the
                            // stored Gongsi value, so a later zidongzhuangtai call can try again.
                            return;
                        }
                    }
                }
                // This code runs when the time or weight test fails. Only zdzliang1 and zdliushui1
                // are cleared, so the record leaves the pending state without any UPDATE to
                // chengzhong1.
                Form1denglu.main.zdzliang1 = 0;
                Form1denglu.main.zdliushui1 = "";
                gengxingongsi1();
            }
            catch
            {

            }

        }

        /// <summary>
        /// Scale-2 counterpart of tuichuzidong1, with the same two-hour window and the same strict
        /// -1 to 120 weight range. It works on chengzhong2, zdtuishi2, zdzliang2 and zdliushui2 and
        /// finishes with gengxingongsi2.
        /// </summary>
        private void tuichuzidong2()
        {
            try
            {

                double cha = 0;
                int shijian0 = 0;
                int shijian1 = 0;
                cha = quzhong - Form1denglu.main.zdzliang2;

                System.TimeSpan span = DateTime.Now - Form1denglu.main.zdtuishi2;

                try
                {
                    shijian0 = span.Days;
                    shijian1 = (int)span.TotalMinutes;
                    shijian0 = int.Parse(span.Hours.ToString().Replace("-", ""));
                    shijian1 = int.Parse(shijian1.ToString().Replace("-", ""));
                }
                catch
                {

                }
                if (span.Days == 0 && shijian0 < 2)
                {
                    if (cha > -1 && cha < 120)
                    {
                        try
                        {
                            string update = "UPDATE chengzhong2 set ";
                            update = update + "shangchuan='未上传',beiyong1 = '" + sqlZhuanyi(liushuihaol.Text) + "',beiyong2='" + sqlZhuanyi(xianjinleixing) + "'";
                            update = update + ",baocunzhong='" + quzhong + "',bangcha='" + Convert.ToDouble(cha.ToString("f2")) + "',baocunshijian='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',shijiancha='" + shijian1 + "'";

                            if (Form1denglu.main.liushuiguize == "dangri")
                            {
                                update = update + ",jinxiaoliushui='" + sqlZhuanyi(zidingliushui.Text) + "'";
                            }
                            else
                            {
                                update = update + ",jinxiaoliushui='" + sqlZhuanyi(jinxiaoneil.Text.Trim()) + "'";
                            }
                            // Here zhuangtai is appended after jinxiaoliushui and is chosen by the
                            // same 200 threshold that danchengzi and erhaozidong use.
                            if (Math.Abs(cha) > 200)
                            {
                                update = update + ",zhuangtai='磅差过大'";
                            }
                            else
                            {
                                update = update + ",zhuangtai='正常'";
                            }
                            update = update + " where liushuihao='" + sqlZhuanyi(Form1denglu.main.zdliushui2) + "' and zhuangtai <> '正常'";




                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, update);
                            Form1denglu.main.zidongliushui2 = "";
                            Form1denglu.main.zidongzhong2 = 0;
                            Form1denglu.main.zidongshijian2 = "";
                            Form1denglu.main.zdzliang2 = 0;
                            Form1denglu.main.zdliushui2 = "";
                            gengxingongsi2();
                            return;
                        }
                        catch
                        {
                            return;
                        }
                    }
                }
                Form1denglu.main.zdzliang2 = 0;
                Form1denglu.main.zdliushui2 = "";
                gengxingongsi2();
            }
            catch
            {

            }

        }
        /// <summary>
        /// Sets zdliushui1 to a single space in every Gongsi row, since the UPDATE has no WHERE. A
        /// single space trims to empty, so the Trim().Length checks in zidongzhuangtai would treat
        /// it as nothing pending. Errors are not caught here; each call in tuichuzidong1 sits
        /// inside a try.
        /// </summary>
        private void gengxingongsi1()
        {
            string update3 = "UPDATE Gongsi set zdliushui1=' '";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, update3);
        }
        /// <summary>
        /// Scale-2 counterpart of gengxingongsi1, which blanks zdliushui2 in every Gongsi row.
        /// </summary>
        private void gengxingongsi2()
        {
            string update3 = "UPDATE Gongsi set zdliushui2=' '";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, update3);
        }
        private void danchengzi()
        {
            // Completes the scale-1 record named by zidongliushui1 with no time or weight limits.
            // The difference from zidongzhong1 only sets the status. For example, 9800 now against
            // 10050 stored gives cha -250, whose absolute value exceeds 200, so the status is
            // "磅差过大".
            double cha = 0;
            int shijian1 = 0;
            cha = quzhong - Form1denglu.main.zidongzhong1;
            try
            {
                DateTime now1 = DateTime.Parse(Form1denglu.main.zidongshijian1);
                DateTime now = DateTime.Now;
                // TimeSpan.TotalMinutes is the whole span in minutes, truncated. 1 h
                // 05 min stores 65, and 25 h 05 min stores 1505.
                shijian1 = (int)(now - now1).TotalMinutes;
            }
            catch
            {

            }
            try
            {
                string update = "UPDATE chengzhong1 set ";
                update = update + "shangchuan='未上传',beiyong1 = '" + sqlZhuanyi(liushuihaol.Text) + "'";
                if (Form1denglu.main.liushuiguize == "dangri")
                {
                    update = update + ",jinxiaoliushui='" + sqlZhuanyi(zidingliushui.Text) + "'";
                }
                else
                {
                    update = update + ",jinxiaoliushui='" + sqlZhuanyi(jinxiaoneil.Text.Trim()) + "'";
                }
                if (Math.Abs(cha) > 200)
                {
                    update = update + ",zhuangtai='磅差过大'";
                }
                else
                {
                    update = update + ",zhuangtai='正常'";
                }
                update = update + ",baocunzhong='" + quzhong + "',bangcha='" + Convert.ToDouble(cha.ToString("f2")) + "',baocunshijian='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',shijiancha='" + shijian1 + "' ";
                // The WHERE matches on liushuihao alone, so the row is updated whatever its
                // current zhuangtai.
                update = update + " where liushuihao='" + sqlZhuanyi(Form1denglu.main.zidongliushui1) + "'";
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, update);
                // All five scale-1 fields are cleared, the zd ones included, so zidongzhuangtai
                // then finds nothing pending for scale 1. Unlike the tuichuzidong path, Gongsi is
                // not touched. If the UPDATE throws, the fields remain and this path runs again
                // next time.
                Form1denglu.main.zidongliushui1 = "";
                Form1denglu.main.zidongzhong1 = 0;
                Form1denglu.main.zidongshijian1 = "";
                Form1denglu.main.zdzliang1 = 0;
                Form1denglu.main.zdliushui1 = "";
            }
            catch
            {

            }
        }

    }
}
