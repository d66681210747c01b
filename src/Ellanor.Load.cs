/*
 * Sets up the weighing-entry form each time it loads, for either the first weighing (maopi "mz")
 * or the second weighing (maopi "pz"). Almost everything is driven by switches and captions read
 * from the shared Form1denglu.main object: each one shows, hides, moves, relabels or fills a
 * control, and some also write values back into main. The load handler also reads from the
 * database through AccessHelper and Form1denglu.main.SQL: it archives or deletes old incomplete
 * records, reads the daily serial time and fills one combo box. It also places the window
 * according to the screen width and, when a plate number was passed in through cheche, fills the
 * plate fields and runs the plate-entry routine. Later steps often override earlier ones on the
 * same control, so the order of the blocks decides what the user sees.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace JALBELIO
{
    public partial class Ellanor : ImeForm
    {
        /// <summary>
        /// Only builds the designer controls; every setting that depends on configuration is
        /// applied later in the Load handler, once fields such as maopi and cheche have been set by
        /// the caller.
        /// </summary>
        public Ellanor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once per load. Nearly every step sits in its own try/catch with an empty handler,
        /// so a failing step is skipped silently and loading carries on with whatever state that
        /// step had already reached.
        /// </summary>
        private void maopizhong_Load(object sender, EventArgs e)
        {
            // textBox49 is only ever shown here, and only on the first-weighing form when the
            // company name contains the given text.
            if (Form1denglu.main.gongsiname.Contains("东岭示范厂") && this.maopi == "mz")
            {
                textBox49.Visible = true;
            }
            // This reads ankoubiaoji as it stood before this form loaded, because the block
            // starting below overwrites it; the label colour set here can be replaced a few lines
            // later.
            if (Form1denglu.main.ankoubiaoji && this.maopi == "mz")
            {
                if (Form1denglu.main.gongsiname.Contains("宁夏"))
                {
                    label28.ForeColor = Color.Black;
                }
                else
                {
                    label28.ForeColor = Color.Red;
                }
            }
            // ankoubiaoji is recomputed on every load. It can end up true only when haikangxieyi
            // is "1", the form is "mz" and the company name lacks the given text; in every other
            // case it is reset to false, including all "pz" loads.
            if (Form1denglu.main.haikangxieyi == "1" && this.maopi == "mz")
            {
                if (Form1denglu.main.gongsiname.Contains("宁夏"))
                {
                    Form1denglu.main.ankoubiaoji = false;
                    label28.ForeColor = Color.Black;
                }
                else
                {
                    Form1denglu.main.ankoubiaoji = true;
                    label28.ForeColor = Color.Red;
                }
            }
            else
            {
                Form1denglu.main.ankoubiaoji = false;
            }

            // These three amount controls can still be hidden again further down, when
            // qiyongdanjia is "0" with charging switched on, or when qiyongyunfei is "0".
            if (Form1denglu.main.erliannei == "11" && Form1denglu.main.qiyongyunfei != "0" && Form1denglu.main.qiyongdanjia != "0")
            {
                textBox44.Visible = true;
                textBox46.Visible = true;
                label46.Visible = true;
            }

            // With bei6jin "11" the plate box accepts at most 12 characters. toolStripMenuItem5 is
            // shown, but it can be used only when zhuanzhang is "1".
            if (Form1denglu.main.bei6jin == "11")
            {
                textBox47.Visible = true;
                pictureBox3.Visible = true;
                button26.Visible = true;
                textBox3.MaxLength = 12;
                toolStripMenuItem5.Visible = true;
                if (Form1denglu.main.zhuanzhang == "1")
                {
                    toolStripMenuItem5.Enabled = true;
                }
                else
                {
                    toolStripMenuItem5.Enabled = false;
                }
            }
            else
            {
                button26.Visible = false;
                toolStripMenuItem5.Visible = false;
            }
            lab_kahao.Text = "";
            // qiyongneidao picks the reader mode. "0" hides button23 and narrows textBox3 to 139
            // so the plate field fills the gap. "33", "44" and "55" each relabel button23 and call
            // a different set-up routine on main. Any other value leaves button23 unchanged.
            if (Form1denglu.main.qiyongneidao == "0")
            {
                button23.Visible = false;
                textBox3.Width = 139;
                lab_kahao.Visible = false;
            }
            else if (Form1denglu.main.qiyongneidao == "33")
            {   
                button23.Text = "证";
                // A connection failure here must not stop the form from opening, so the exception
                // is discarded and button23 keeps its new caption.
                try
                {
                    Form1denglu.main.lianjie();
                }
                catch
                {

                }
            }
            else if (Form1denglu.main.qiyongneidao == "44")
            {   
                button23.Text = "证";
                try
                {
                    Form1denglu.main.xinzhongxinchushi();
                }
                catch
                {
                }
            }
            else if (Form1denglu.main.qiyongneidao == "55")
            {   
                button23.Text = "证";
                try
                {
                    Form1denglu.main.putianlianjie();
                }
                catch
                {
                }
            }

            // label37 is moved to make room for checkBox4 whenever beiyongX3 is not "0". On an
            // "mz" form with qiyongfajian "11", label37 is moved again later.
            if (Form1denglu.main.beiyongX3 != "0")
            {
                checkBox4.Visible = true;
                label37.Location = new System.Drawing.Point(IME_CHOTKEY_SHAPE_TOGGLE, 10);
                checkBox4.Location = new System.Drawing.Point(426, 6);
            }
            if (Form1denglu.main.qiyongchaoxian != "0")
            {
                toolStripMenuItem4.Visible = true;
            }
            label41.Text = "";
            label37.Text = "";
            // The taitou caption is copied onto the menu item and onto button9 only when it is
            // exactly 3 or 4 characters long; otherwise both keep their designer text. button9
            // also needs both yunxuyucun and duoci to be "0".
            if (Form1denglu.main.qiyongxp == "2")
            {
                toolStripMenuItem3.Visible = true;
                if (Form1denglu.main.taitou.Length == 3 || Form1denglu.main.taitou.Length == 4)
                {
                    toolStripMenuItem3.Text = Form1denglu.main.taitou;
                    button9.Text = Form1denglu.main.taitou;
                }
                if (Form1denglu.main.yunxuyucun == "0" && Form1denglu.main.duoci == "0")
                {
                    button9.Visible = true;
                }
            }
            if (Form1denglu.main.xiangling != "0" || Form1denglu.main.bei3xiao != "0")
            {
                pictureBox1.Visible = true;
            }
            else
            {
                pictureBox1.Visible = false;
            }
            // This applies when unit pricing is off but charging is on. shoufeijisuan becomes
            // false only when bilishoufei is 0 and baodi12 is "0" as well. The amount fields are
            // hidden in either case.
            if (Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.kaiqishoufei != "0")
            {
                if (Form1denglu.main.bilishoufei == 0 && Form1denglu.main.baodi12 == "0")
                {
                    shoufeijisuan = false;
                }
                textBox44.Visible = false;
                textBox46.Visible = false;
                label46.Visible = false;
            }
            textBox50.Text = Form1denglu.main.danweinamexiao;
            // Turning on qiyongchexing forces guigexiala to "1" in the shared state, whatever it
            // was set to before.
            if (Form1denglu.main.qiyongchexing == "1")
            {
                Form1denglu.main.guigexiala = "1";
            }

            // The two labels are shown and cleared only when danshuang is "2" and bei4xiao is "1".
            // If either weighing caption is longer than two characters, they are moved to x 459 so
            // they don't overlap the longer text.
            if (Form1denglu.main.danshuang == "2" && Form1denglu.main.bei4xiao == "1")
            {
                label33.Text = "";
                label36.Text = "";
                label33.Visible = true;
                label36.Visible = true;
                if (Form1denglu.main.maozhongname.Length > 2 || Form1denglu.main.pizhongname.Length > 2)
                {
                    label33.Location = new Point(459, 71);
                    label36.Location = new Point(459, 107);
                }
            }
            else
            {
                label33.Visible = false;
                label36.Visible = false;
            }
            // Counts how many of the four field-order settings claim position "4". For example, if
            // pinmingcixu and guigecixu are both "4", fff becomes 2 and chongxinpaixu is called; a
            // single "4" or none leaves the order as it is.
            int fff = 0;
            if (Form1denglu.main.pinmingcixu == "4")
            {
                fff++;
            }
            if (Form1denglu.main.danweicixu == "4")
            {
                fff++;
            }
            if (Form1denglu.main.guigecixu == "4")
            {
                fff++;
            }
            if (Form1denglu.main.bei1cixu == "4")
            {
                fff++;
            }
            if (fff > 1)
            {
                Form1denglu.main.chongxinpaixu();
            }

            // genggaiwancheng runs only while shifouwanchenggai is false. Whether it sets that
            // flag is decided by main.
            if (!Form1denglu.main.shifouwanchenggai)
            {
                Form1denglu.main.genggaiwancheng();
            }
            panel4.Visible = false;

            // Both "ziding" and "dangri" show the custom serial label. "chazhang" is handled
            // further down, where it hides both serial labels.
            if (Form1denglu.main.liushuiguize == "ziding")
            {
                liushuihaol.Visible = false;
                zidingliushui.Visible = true;
            }
            else if (Form1denglu.main.liushuiguize == "dangri")
            {
                liushuihaol.Visible = false;
                zidingliushui.Visible = true;
            }
            else
            {
                liushuihaol.Visible = true;
                zidingliushui.Visible = false;
            }
            jinxiaoneil.Visible = false;
            qiyongjinchuhuo();
            // In "dangri" mode the stored system time is read from liushuihao. Convert.ToString
            // returns an empty string for null or DBNull, so an empty result leaves dangrishi
            // unchanged instead of clearing it.
            if (Form1denglu.main.liushuiguize == "dangri")
            {
                string str = "select xitongshijian from liushuihao";
                try
                {
                    String ff = Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, str));
                    if (ff.Trim().Length > 0)
                    {
                        Form1denglu.main.dangrishi = ff;
                    }
                }
                catch
                {
                }
            }
            textBox24.Text = Form1denglu.main.chehaoname;
            textBox34.Text = Form1denglu.main.bei6name;
            textBox35.Text = Form1denglu.main.bei7name;
            textBox36.Text = Form1denglu.main.yundanjianame;
            textBox38.Text = Form1denglu.main.yunfeiname;
            textBox42.Text = Form1denglu.main.koukuanname;
            textBox40.Text = Form1denglu.main.kouyunfeiname;
            // The default unit price is filled in only when unit pricing is on and zhijiedanjia is
            // "0"; in other modes textBox4 keeps whatever it already holds.
            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "0")
            {
                textBox4.Text = Convert.ToString(Form1denglu.main.morendanjia);
            }
            try
            {
                // The old-record cleanup runs only on a client that is not networked and when
                // beijingshezhi is not "√". Records with wancheng '2' and a second-weighing time
                // on or before today minus qichushijian days are handled: for example, with
                // qichushijian 7 the cutoff is the date seven days back, formatted yyyy-MM-dd.
                if (Form1denglu.main.lianwangkehuduan == false && Form1denglu.main.beijingshezhi != "√")
                {
                    String kk = "";
                    // When unit pricing with total-weight charging is on, or charging mode 2 is
                    // active, old records are marked complete (wancheng '1') so their charges stay
                    // on file. Otherwise they are deleted.
                    if ((Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zongzhongshoufei == "1") || (Form1denglu.main.kaiqishoufei != "0" && Form1denglu.main.shoufeimoshi2 == "2"))
                    {
                        // Jet/Access SQL expects date literals between # signs, while other
                        // providers take a quoted string. That is why the connection string is
                        // checked before the statement is built.
                        if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                        {
                            kk = "update chengzhong set wancheng='1' where  wancheng='2' and  pizhongshijian  <= #" + DateTime.Now.AddDays(-qichushijian).ToString("yyyy-MM-dd") + "#   ";
                        }
                        else
                        {
                            kk = "update chengzhong set wancheng='1' where  wancheng='2' and  pizhongshijian  <= '" + DateTime.Now.AddDays(-qichushijian).ToString("yyyy-MM-dd") + "'   ";
                        }
                    }
                    else
                    {
                        if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                        {
                            kk = "delete from chengzhong where wancheng='2' and  pizhongshijian  <= #" + DateTime.Now.AddDays(-qichushijian).ToString("yyyy-MM-dd") + "#   ";
                        }
                        else
                        {
                            kk = "delete from chengzhong where wancheng='2' and  pizhongshijian  <= '" + DateTime.Now.AddDays(-qichushijian).ToString("yyyy-MM-dd") + "'   ";
                        }
                    }
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, kk);
                }
                // This shares the try block with the cleanup SQL, so if that statement throws,
                // these four labels stay visible even when zidongjiyi is "0".
                if (Form1denglu.main.zidongjiyi == "0")
                {
                    label27.Visible = false;
                    label29.Visible = false;
                    label32.Visible = false;
                    label31.Visible = false;
                }
            }
            catch
            {
            }
            int fengge;
            // The icon is loaded first. If the icon file is missing, the exception also skips the
            // three locale changes that follow.
            try
            {
                this.Icon = new Icon(Application.StartupPath + "\\ico\\apple.ico");
                // Writes short-date, long-date and time formats for the system default locale, so
                // any date and time text formatted through that locale afterwards follows these
                // patterns.
                fengge = GetSystemDefaultLCID();
                SetLocaleInfo(fengge, LOCALE_SSHORTDATE, "yy-MM-dd");
                SetLocaleInfo(fengge, LOCALE_SLONGDATE, "yyyy-MM-dd");
                SetLocaleInfo(fengge, LOCALE_STIME, "HH:mm:ss");
            }
            catch
            {
            }
            toolTip5.SetToolTip(button4, "获取仪表数据");
            shezhiyanse();
            try
            {
                // In this reader mode the product list is not loaded into comboBox2 and button10
                // is hidden. On the second-weighing form tiandanwei is called on main instead.
                if (Form1denglu.main.beiyongX1 == "1" && Form1denglu.main.qiyongyucundun == "1" && Form1denglu.main.qiyongneidao == "22")
                {
                    button10.Visible = false;
                    if (this.maopi == "pz")
                    {
                        Form1denglu.main.tiandanwei();
                    }
                }
                else
                {
                    try
                    {
                        // comboBox2 is filled unless all three hold at once: multi-price on, unit
                        // pricing on, and zhijiedanjia "2". The same test guards its auto-complete
                        // further down.
                        if (Form1denglu.main.duodanjia == "0" || Form1denglu.main.qiyongdanjia == "0" || Form1denglu.main.zhijiedanjia != "2")
                        {
                            // Each of these list loops stops one element short, so the last
                            // element of each array is never added. Each entry is trimmed before
                            // it is added.
                            for (int ff = 0; ff < Form1denglu.main.pinmingzu.Length - 1; ff++)
                            {
                                comboBox2.Items.Add(Form1denglu.main.pinmingzu[ff].Trim());
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                try
                {
                    for (int ff = 0; ff < Form1denglu.main.danweizu.Length - 1; ff++)
                    {
                        comboBox3.Items.Add(Form1denglu.main.danweizu[ff].Trim());
                    }
                }
                catch
                {
                }
                if (Form1denglu.main.qiyongguige == "1")
                {
                    try
                    {
                        if (Form1denglu.main.guigeduodanjia == "0")
                        {
                            for (int ff = 0; ff < Form1denglu.main.guigezu.Length - 1; ff++)
                            {
                                comboBox4.Items.Add(Form1denglu.main.guigezu[ff].Trim());
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                if (Form1denglu.main.qiyongbei1 == "1")
                {
                    try
                    {
                        for (int ff = 0; ff < Form1denglu.main.bei1zu.Length - 1; ff++)
                        {
                            comboBox5.Items.Add(Form1denglu.main.bei1zu[ff].Trim());
                        }
                    }
                    catch
                    {
                    }
                }
                if (Form1denglu.main.qiyongbei2 == "1")
                {
                    try
                    {
                        for (int ff = 0; ff < Form1denglu.main.bei2zu.Length - 1; ff++)
                        {
                            comboBox6.Items.Add(Form1denglu.main.bei2zu[ff].Trim());
                        }
                    }
                    catch
                    {
                    }
                }
                if (Form1denglu.main.qiyongbei3 == "1")
                {
                    try
                    {
                        for (int ff = 0; ff < Form1denglu.main.bei3zu.Length - 1; ff++)
                        {
                            comboBox7.Items.Add(Form1denglu.main.bei3zu[ff].Trim());
                        }
                    }
                    catch
                    {
                    }
                }
                if (Form1denglu.main.qiyongbei4 == "1")
                {
                    try
                    {
                        for (int ff = 0; ff < Form1denglu.main.bei4zu.Length - 1; ff++)
                        {
                            comboBox8.Items.Add(Form1denglu.main.bei4zu[ff].Trim());
                        }
                    }
                    catch
                    {
                    }
                }
                // Unlike the lists above, the loops for bei5, bei6 and bei7 have no try/catch of
                // their own. An exception in one of them jumps to the outer catch and skips the
                // lists that come after it.
                if (Form1denglu.main.qiyongbei5 == "1")
                {
                    for (int ff = 0; ff < Form1denglu.main.bei5zu.Length - 1; ff++)
                    {
                        comboBox9.Items.Add(Form1denglu.main.bei5zu[ff].Trim());
                    }
                }
                if (Form1denglu.main.qiyongbei6 == "1")
                {
                    for (int ff = 0; ff < Form1denglu.main.bei6zu.Length - 1; ff++)
                    {
                        comboBox11.Items.Add(Form1denglu.main.bei6zu[ff].Trim());
                    }
                }
                if (Form1denglu.main.qiyongbei7 == "1")
                {
                    for (int ff = 0; ff < Form1denglu.main.bei7zu.Length - 1; ff++)
                    {
                        comboBox12.Items.Add(Form1denglu.main.bei7zu[ff].Trim());
                    }
                }
            }
            catch
            {
            }
            fengfengge();

            textBox27.Text = Form1denglu.main.lingkou2name;
            textBox28.Text = Form1denglu.main.fangliangxishuname;
            textBox29.Text = Form1denglu.main.fangliangname;
            // With volume measurement off, its caption, value boxes and unit label are all hidden.
            // Otherwise beiyong1 picks the unit text: "1" gives m³, "0" gives 方, and any other
            // value uses zhuanyongziduan with its spaces removed.
            if (Form1denglu.main.qiyongfangliang == "0")
            {
                textBox28.Visible = false;
                textBox29.Visible = false;
                textBox11.Visible = false;
                textBox12.Visible = false;
                label48.Visible = false;
            }
            else
            {
                if (Form1denglu.main.beiyong1 == "1")
                {
                    label48.Text = "m³";
                }
                else if (Form1denglu.main.beiyong1 == "0")
                {
                    label48.Text = "方";
                }
                else
                {
                    label48.Text = Form1denglu.main.zhuanyongziduan.Replace(" ", "");
                }
            }
            // Suggest-style auto-complete from main's string collections is attached only when
            // zidongyunxing is not "0". Each combo box has its own try block, so a failure on one
            // does not affect the others.
            if (Form1denglu.main.zidongyunxing != "0")
            {
                try
                {
                    try
                    {
                        if (Form1denglu.main.duodanjia == "0" || Form1denglu.main.qiyongdanjia == "0" || Form1denglu.main.zhijiedanjia != "2")
                        {
                            this.comboBox2.AutoCompleteCustomSource = Form1denglu.main.pinmings;
                            this.comboBox2.AutoCompleteSource = AutoCompleteSource.CustomSource;
                            this.comboBox2.AutoCompleteMode = AutoCompleteMode.Suggest;
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        this.comboBox3.AutoCompleteCustomSource = Form1denglu.main.danweis;
                        this.comboBox3.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        this.comboBox3.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (Form1denglu.main.qiyongguige == "1" && Form1denglu.main.guigeduodanjia == "0")
                        {
                            this.comboBox4.AutoCompleteCustomSource = Form1denglu.main.guiges;
                            this.comboBox4.AutoCompleteSource = AutoCompleteSource.CustomSource;
                            this.comboBox4.AutoCompleteMode = AutoCompleteMode.Suggest;
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (Form1denglu.main.qiyongbei1 == "1")
                        {
                            this.comboBox5.AutoCompleteCustomSource = Form1denglu.main.bei1s;
                            this.comboBox5.AutoCompleteSource = AutoCompleteSource.CustomSource;
                            this.comboBox5.AutoCompleteMode = AutoCompleteMode.Suggest;
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (Form1denglu.main.qiyongbei2 == "1")
                        {
                            this.comboBox6.AutoCompleteCustomSource = Form1denglu.main.bei2s;
                            this.comboBox6.AutoCompleteSource = AutoCompleteSource.CustomSource;
                            this.comboBox6.AutoCompleteMode = AutoCompleteMode.Suggest;
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (Form1denglu.main.qiyongbei3 == "1")
                        {
                            this.comboBox7.AutoCompleteCustomSource = Form1denglu.main.bei3s;
                            this.comboBox7.AutoCompleteSource = AutoCompleteSource.CustomSource;
                            this.comboBox7.AutoCompleteMode = AutoCompleteMode.Suggest;
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (Form1denglu.main.qiyongbei4 == "1")
                        {
                            this.comboBox8.AutoCompleteCustomSource = Form1denglu.main.bei4s;
                            this.comboBox8.AutoCompleteSource = AutoCompleteSource.CustomSource;
                            this.comboBox8.AutoCompleteMode = AutoCompleteMode.Suggest;
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (Form1denglu.main.qiyongbei5 == "1")
                        {
                            this.comboBox9.AutoCompleteCustomSource = Form1denglu.main.bei5s;
                            this.comboBox9.AutoCompleteSource = AutoCompleteSource.CustomSource;
                            this.comboBox9.AutoCompleteMode = AutoCompleteMode.Suggest;
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (Form1denglu.main.qiyongbei6 == "1")
                        {
                            this.comboBox11.AutoCompleteCustomSource = Form1denglu.main.bei6s;
                            this.comboBox11.AutoCompleteSource = AutoCompleteSource.CustomSource;
                            this.comboBox11.AutoCompleteMode = AutoCompleteMode.Suggest;
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (Form1denglu.main.qiyongbei7 == "1")
                        {
                            this.comboBox12.AutoCompleteCustomSource = Form1denglu.main.bei7s;
                            this.comboBox12.AutoCompleteSource = AutoCompleteSource.CustomSource;
                            this.comboBox12.AutoCompleteMode = AutoCompleteMode.Suggest;
                        }
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }
            }
            if (Form1denglu.main.jinzhibeijing == "√")
            {
                字体颜色ToolStripMenuItem.Visible = false;
            }


            // Any user whose name is not the administrator name loses toolStripMenuItem2. Such a
            // user also loses button8 when pizhongcaozuo is "0".
            if (Form1denglu.main.name != "管理员")
            {
                if (Form1denglu.main.pizhongcaozuo == "0")
                {
                    button8.Visible = false;
                }
                toolStripMenuItem2.Visible = false;

            }
            // checkBox2 moves to (384, 24) only when yunxuyucun is "0". In that case checkBox1 is
            // never shown, so checkBox2 takes the spot checkBox1 would use on a "pz" form.
            if (Form1denglu.main.duoci == "1")
            {
                checkBox2.Visible = true;
                if (Form1denglu.main.yunxuyucun == "0")
                {
                    checkBox2.Location = new Point(384, 24);
                }
            }

            // When editing is not allowed, both amount boxes are made read-only. They stay
            // visible, so the user can still see the computed values.
            if (Form1denglu.main.yunxujinebianji == "1")
            {
                textBox9.ReadOnly = false;
                textBox46.ReadOnly = false;
            }
            else
            {
                textBox9.ReadOnly = true;
                textBox46.ReadOnly = true;
            }
            label25.Visible = true;
            label25.Location = new Point(200, 100);
            // Only the tonne setting changes these unit labels; for any other kgdun value they
            // keep their designer text.
            if (Form1denglu.main.kgdun == "吨")
            {
                label12.Text = "吨";
                label13.Text = "吨";
                label14.Text = "吨";
                label30.Text = "吨";
                label51.Text = "吨";
                label52.Text = "吨";
            }

            // These captions are temporary: both the "pz" and "mz" branches further down set
            // button1 and button2 again. A weighing caption longer than three characters switches
            // its button to a bold 10-point font.
            button1.Text =  Form1denglu.main.maozhongname + "记录";
            button2.Text =  Form1denglu.main.pizhongname + "记录";

            if (Form1denglu.main.maozhongname.Trim().Length > 3)
            {
                button1.Font = new Font("宋体", 10, FontStyle.Bold);
            }
            if (Form1denglu.main.pizhongname.Trim().Length > 3)
            {
                button2.Font = new Font("宋体", 10, FontStyle.Bold);
            }
            
            if (Form1denglu.main.jingzhongname.Trim().Length > 3)
            {
                button3.Font = new Font("宋体", 10, FontStyle.Bold);
            }
            
            // button3's caption has three cases. qiyongxiaoshou "1" on an "mz" form, and
            // qiyongxiaoshou "11", each get a fixed caption. Otherwise the net-weight caption is
            // used when qiyonglingdan is "0", and it is replaced by anniuming plus a tooltip when
            // dispatching is on and dayintishi is "0".
            if ((Form1denglu.main.qiyongxiaoshou == "1" && this.maopi == "mz"))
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
                    button3.Text = "当日"+Form1denglu.main.jingzhongname;
                }
                
                if (Form1denglu.main.qiyongpaiche == "1" && Form1denglu.main.dayintishi == "0")
                {
                    toolTip4.SetToolTip(button3, "点击可打印：第二种磅单" + Form1denglu.main.anniuming);
                    button3.Text = Form1denglu.main.anniuming;
                }
            }
            
            // Places the form by the screen width in Form2main.kuan. Only the listed widths match
            // exactly: for example, 1920 falls into the "> 1680" case at (570, 180), while an
            // unlisted width such as 1536 gets the default (360, 140).
            if (Form2main.kuan == 800)
            {
                this.Location = new Point(112, 126);
                this.Refresh();
            }
            else if (Form2main.kuan == 1024)
            {
                this.Location = new Point(220, 130);
            }
            else if (Form2main.kuan == 1152)
            {
                this.Location = new Point(260, 130);
            }
            else if (Form2main.kuan == 1280)
            {
                this.Location = new Point(350, 140);
            }
            else if (Form2main.kuan == 1360 || Form2main.kuan == 1366)
            {
                this.Location = new Point(390, 130);
            }
            else if (Form2main.kuan == 1440)
            {
                this.Location = new Point(450, 140);
            }
            else if (Form2main.kuan == 1600)
            {
                this.Location = new Point(480, 140);
            }
            else if (Form2main.kuan == 1400)
            {
                this.Location = new Point(450, 140);
            }
            else if (Form2main.kuan == 1680)
            {
                this.Location = new Point(510, 140);
            }
            else if (Form2main.kuan > 1680)
            {
                this.Location = new Point(570, 180);
            }
            else
            {
                this.Location = new Point(360, 140);
            }
            // Without the region-prefix combo box, the plate text box is widened to 186 and moved
            // left into the space it leaves. The same resize is applied again later in one reader
            // mode.
            if (Form1denglu.main.qiyongshengfenzimu == "0")
            {
                this.chehaoBox.Visible = false;
                this.textBox3.Size = new System.Drawing.Size(186, 29);
                this.textBox3.Location = new Point(88, 63);
            }
            this.textBox17.Text = Form1denglu.main.pinmingname;
            this.textBox18.Text = Form1denglu.main.danweiname;
            this.textBox19.Text = Form1denglu.main.guigename;
            this.textBox20.Text = Form1denglu.main.bei1name;
            this.textBox21.Text = Form1denglu.main.bei2name;
            this.textBox31.Text = Form1denglu.main.bei3name;
            this.textBox32.Text = Form1denglu.main.bei4name;
            this.textBox33.Text = Form1denglu.main.bei5name;
            this.textBox13.Text = Form1denglu.main.maozhongname;
            this.textBox14.Text = Form1denglu.main.pizhongname;
            this.textBox15.Text = Form1denglu.main.jingzhongname;
            this.textBox16.Text = Form1denglu.main.shizhongname;
            this.textBox22.Text = Form1denglu.main.danjianame;
            this.textBox23.Text = Form1denglu.main.bangfeiname;
            this.textBox30.Text = Form1denglu.main.kouliangname;
            this.label3.Text = Form1denglu.main.maozhongsibangname;
            this.label4.Text = Form1denglu.main.pizhongsibangname;
            this.button7.Visible = true;
            // With unit pricing off, the price caption and value are hidden; the fee fields are
            // hidden too when charging is also off. With direct pricing ("1"), the fee caption
            // text moves onto the price caption box and the separate fee fields are hidden.
            if (Form1denglu.main.qiyongdanjia == "0")
            {
                this.textBox22.Visible = false;
                this.textBox4.Visible = false;
                label35.Visible = false;
                if (Form1denglu.main.kaiqishoufei == "0")
                {
                    textBox23.Visible = false;
                    textBox9.Visible = false;
                    label43.Visible = false;

                    textBox50.Visible = false;
                    textBox51.Visible = false;
                    label10.Visible = false;
                }
            }
            else if (Form1denglu.main.zhijiedanjia == "1")
            {
                this.textBox22.Text = Form1denglu.main.bangfeiname;
                this.textBox23.Visible = false;
                this.textBox9.Visible = false;
                label43.Visible = false;
            }
            // The deduction unit label follows gongshikouzhong. "相加" uses the weight unit (kg or
            // 吨), "相乘" uses a count, and anything else is treated as a percentage.
            if (Form1denglu.main.qiyonglingkou=="1")
            {
                if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                {
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        label34.Text = "kg";
                    }
                    else
                    {
                        label34.Text = "吨";
                    }
                    
                }
                else if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                {
                    label34.Text = "个";
                }
                else 
                {
                    label34.Text = "%";
                }
            }
            else
            {
                // Turning deduction off also hides comboBox1 and sets kou1jin to "0" in the shared
                // state. comboBox1's visibility is decided again after its items are loaded.
                this.textBox30.Visible = false;
                this.textBox5.Visible = false;
                this.label34.Visible = false;
                comboBox1.Visible = false;
                Form1denglu.main.kou1jin = "0";
            }
            if (Form1denglu.main.qiyongkou2=="0")
            {
                this.textBox27.Visible = false;
                this.textBox2.Visible = false;
                label49.Visible = false;
                Form1denglu.main.kou2jin = "0";
            }
            // The real-weight row is needed only when at least one of the two deductions is on.
            if (Form1denglu.main.qiyongkou2 == "0" && Form1denglu.main.qiyonglingkou=="0")
            {
                this.textBox16.Visible = false;
                this.label38.Visible = false;
                this.label30.Visible = false;
            }
            // Turning freight off hides both the freight and the freight-deduction controls and
            // zeroes both yunfeijin and kouyunfeijin. The next block hides only the deduction part
            // when freight is on but its deduction is off.
            if (Form1denglu.main.qiyongyunfei == "0")
            {
                this.textBox44.Visible = false;
                this.textBox46.Visible = false;
                label46.Visible = false;

                this.textBox36.Visible = false;
                this.textBox37.Visible = false;
                this.textBox39.Visible = false;
                this.textBox38.Visible = false;
                this.textBox40.Visible = false;
                this.textBox41.Visible = false;
                this.label1.Visible = false;
                this.label5.Visible = false;
                this.label6.Visible = false;
                textBox45.Visible = false;
                textBox48.Visible = false;
                label24.Visible = false;
                Form1denglu.main.yunfeijin = "0";
                Form1denglu.main.kouyunfeijin = "0";
            }
            if (Form1denglu.main.qiyongkouyunfei == "0")
            {
                this.textBox40.Visible = false;
                this.textBox41.Visible = false;
                this.label6.Visible = false;
                textBox45.Visible = false;
                textBox48.Visible = false;
                label24.Visible = false;
                Form1denglu.main.kouyunfeijin = "0";
            }
            if (Form1denglu.main.qiyongkouhuokuan == "0")
            {
                this.textBox42.Visible = false;
                this.textBox43.Visible = false;
                this.label7.Visible = false;

                this.textBox50.Visible = false;
                this.textBox51.Visible = false;
                this.label10.Visible = false;
                Form1denglu.main.kouhuokuanjin = "0";
            }
            if (Form1denglu.main.qiyongyuanfa != "0")
            {
                this.textBox25.Text = Form1denglu.main.yuanfaname;
                this.textBox26.Text = Form1denglu.main.sunhaoname;
            }
            else
            {
                this.textBox25.Visible = false;
                this.textBox6.Visible = false;
                this.label51.Visible = false;
                this.textBox26.Visible = false;
                this.textBox7.Visible = false;
                this.label52.Visible = false;
                Form1denglu.main.yuanfajin = "0";
            }
            // The "chazhang" serial mode overrides the visibility set for the serial labels
            // earlier in this method, leaving only the chazhang label shown.
            if (Form1denglu.main.liushuiguize == "chazhang")
            {
                chazhangliushui.Visible = true;
                jinxiaoneil.Visible = false;
                liushuihaol.Visible = false;
                zidingliushui.Visible = false;
            }
            else
            {
                chazhangliushui.Visible = false;
            }
            
            // Each optional field that is switched off hides its caption, combo box and button.
            // For specification and bei1, the matching *jin value in main is also set to "0".
            if (Form1denglu.main.qiyongguige == "0")
            {
                Form1denglu.main.guigejin = "0";
                this.textBox19.Visible = false;
                this.comboBox4.Visible = false;
                this.button12.Visible = false;
            }
            if (Form1denglu.main.qiyongbei1 == "0")
            {
                Form1denglu.main.bei1jin = "0";
                this.textBox20.Visible = false;
                this.comboBox5.Visible = false;
                this.button13.Visible = false;
            }
            if (Form1denglu.main.qiyongbei2 == "0")
            {
                this.textBox21.Visible = false;
                this.comboBox6.Visible = false;
                this.button14.Visible = false;
            }
            if (Form1denglu.main.qiyongbei3 == "0")
            {
                this.textBox31.Visible = false;
                this.comboBox7.Visible = false;
                this.button16.Visible = false;
            }
            if (Form1denglu.main.qiyongbei4 == "0")
            {
                this.textBox32.Visible = false;
                this.comboBox8.Visible = false;
                this.button17.Visible = false;
            }
            if (Form1denglu.main.qiyongbei5 == "0")
            {
                this.textBox33.Visible = false;
                this.comboBox9.Visible = false;
                this.button18.Visible = false;
            }
            if (Form1denglu.main.qiyongbei6 == "0")
            {
                this.textBox34.Visible = false;
                this.comboBox11.Visible = false;
                this.button19.Visible = false;
            }
            if (Form1denglu.main.qiyongbei7 == "0")
            {
                this.textBox35.Visible = false;
                this.comboBox12.Visible = false;
                this.button20.Visible = false;
            }
            // comboBox1 is filled with every lingkouwu value from lingkoujiegou, trimmed. A failed
            // query leaves it empty.
            string sql = "select lingkouwu from lingkoujiegou";
            DataTable dt;
            try
            {
                dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                foreach (DataRow dr in dt.Rows)
                {
                    comboBox1.Items.Add(dr[0].ToString().Trim());
                }
            }
            catch
            {
                
            }
            // The deduction combo box is shown only for multiplying deduction. If nothing is
            // selected, it defaults to the first item; on an empty list Items[0] throws, and the
            // catch leaves the box blank but still visible.
            if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "相乘")
            {
                try
                {
                    if (comboBox1.Text.Trim().Length == 0)
                    {
                        comboBox1.Text = comboBox1.Items[0].ToString();
                    }
                }
                catch
                {
                }
                comboBox1.Visible = true;
            }
            else
            {
                comboBox1.Visible = false;
            }
            try
            {
                if (this.maopi == "pz")
                {
                    button21.Visible = false;
                    button22.Visible = false;
                    if (Form1denglu.main.qiyongkoujia == "11")
                    {
                        checkBox3.Visible = true;
                        label4.Visible = false;
                        pizhongsibangl.Visible = false;
                        pizhongshijianl.Visible = false;
                    }

                    // On the second-weighing form button2 is the highlighted record button and
                    // button1 becomes the pending-vehicles button. Their positions are swapped
                    // through copies of the Location points: if button1 was at A and button2 at B,
                    // button1 ends at B and button2 at A.
                    this.button1.BackColor = System.Drawing.Color.Transparent;
                    this.button2.BackColor = System.Drawing.Color.PaleGreen;
                    this.button1.Text = "待磅车辆";
                    this.button2.Text = Form1denglu.main.pizhongname + "记录";


                    System.Drawing.Point bbbb = button2.Location;
                    System.Drawing.Point bbbbg = button1.Location;
                    button1.Location = bbbb;
                    button2.Location = bbbbg;
                    checkBox2.Text = "作为下次" + Form1denglu.main.maozhongname;
                    // checkBox1 takes (384, 24) only when duoci is "0". In that case checkBox2
                    // stays hidden, so the two boxes never share that spot while both are visible.
                    if (Form1denglu.main.yunxuyucun == "1")
                    {
                        checkBox1.Visible = true;
                        if (Form1denglu.main.duoci == "0")
                        {
                            checkBox1.Location = new Point(384, 24);
                        }
                    }
                    if (Form1denglu.main.zidongyunxing != "0")
                    {
                        try
                        {
                            // On the second-weighing form the plate box suggests from maozhs, and
                            // on the first-weighing form from pizhs.
                            this.textBox3.AutoCompleteCustomSource = Form1denglu.main.maozhs;
                            this.textBox3.AutoCompleteSource = AutoCompleteSource.CustomSource;
                            this.textBox3.AutoCompleteMode = AutoCompleteMode.Suggest;

                        }
                        catch
                        {
                        }
                    }
                }
                else if (this.maopi == "mz")
                {
                    if (Form1denglu.main.qiyongfajian == "11")
                    {
                        button21.Visible = true;
                        button22.Visible = true;
                        label37.Location = new Point(10, 19);
                    }
                    this.button1.BackColor = System.Drawing.Color.PaleGreen;
                    this.button2.BackColor = System.Drawing.Color.Transparent;
                    this.button1.Text = Form1denglu.main.maozhongname + "记录";
                    this.button2.Text = "待磅车辆";
                    
                    checkBox2.Text = "作为下次" + Form1denglu.main.pizhongname;
                    label27.Text = "上次" + Form1denglu.main.maozhongname + ":";
                    if (Form1denglu.main.zidongyunxing != "0")
                    {
                        try
                        {
                            this.textBox3.AutoCompleteCustomSource = Form1denglu.main.pizhs;
                            this.textBox3.AutoCompleteSource = AutoCompleteSource.CustomSource;
                            this.textBox3.AutoCompleteMode = AutoCompleteMode.Suggest;

                        }
                        catch
                        {
                        }
                    }
                }
                // The region combo box is seeded with the current region and selected. The plate
                // box gets zimu, and the caret is put at its end so typing continues after the
                // prefix.
                chehaoBox.Items.Add(Form1denglu.main.dangqianshengfen);
                chehaoBox.SelectedItem = Form1denglu.main.dangqianshengfen;
                textBox3.Text = Form1denglu.main.zimu.Trim();
                textBox3.SelectionStart = textBox3.Text.Length;
            }
            catch
            {
            }
            if (Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.morenfangxiang == "1")
            {
                button7.Text = "抬 杆";
            }
            // A plate passed in through cheche is split when region prefixes are on: the first
            // character goes to chehaoBox and the rest to textBox3. For example, a five-character
            // plate gives a one-character region and a four-character number, then shuruchehao
            // runs. A null cheche throws here and the catch skips the prefill.
            try
            {
                if (cheche.Length > 0)
                {
                    if (Form1denglu.main.qiyongshengfenzimu == "1")
                    {
                        chehaoBox.Text = cheche.Substring(0, 1);
                        // When the passed region differs from the current one, main's region is
                        // updated and tianpizh reloads the lists for it. pibaocun is true only for
                        // the length of that call and is set back to false afterwards.
                        if (Form1denglu.main.dangqianshengfen != chehaoBox.Text)
                        {
                            Form1denglu.main.dangqianshengfen = chehaoBox.Text;
                            Form1denglu.main.pibaocun = true;
                            Form1denglu.main.tianpizh(chehaoBox.Text);
                            Form1denglu.main.pibaocun = false;
                        }

                        textBox3.Text = cheche.Substring(1);
                        shuruchehao();

                    }
                    else
                    {
                        textBox3.Text = cheche;
                        shuruchehao();
                    }
                }
            }
            catch
            {
            }
            // When freight is included in the price, the unit-freight fields are hidden and the
            // freight fields move into their places, which closes the gap.
            if (Form1denglu.main.yunfeinei == "1")
            {
                this.textBox36.Visible = false;
                this.textBox37.Visible = false;
                this.label1.Visible = false;
                this.textBox38.Location = this.textBox36.Location;
                this.textBox39.Location = this.textBox37.Location;
                this.label5.Location = this.label1.Location;
            }
            // When none of volume, origin weight, bei6 or deduction is used, the three amount
            // controls move up to fixed positions lower in the form.
            if (Form1denglu.main.qiyongfangliang == "0" && Form1denglu.main.qiyongyuanfa == "0" && Form1denglu.main.qiyongbei6 == "0" && Form1denglu.main.qiyonglingkou == "0")
            {
                textBox44.Location = new Point(314, 365);
                textBox46.Location = new Point(392, 360);
                label46.Location = new Point(480, 367);
            }
            // In this reader mode button23 is moved onto button11's position and disabled. The
            // plate box is resized to match whether the region prefix is shown.
            if (Form1denglu.main.qiyongyucundun == "1" && Form1denglu.main.qiyongneidao == "22")
            {
                if (Form1denglu.main.qiyongshengfenzimu == "0")
                {
                    this.chehaoBox.Visible = false;
                    this.textBox3.Size = new System.Drawing.Size(186, 29);
                    this.textBox3.Location = new Point(88, 63);
                }
                else
                {
                    this.textBox3.Size = new System.Drawing.Size(139, 29);
                }
                this.button23.BackColor = System.Drawing.Color.WhiteSmoke;
                this.button23.Location = button11.Location;
                this.button23.Enabled = false;
            }
            // The labour-fee fields are shown in the positions of textBox45, textBox48 and
            // label24, so they cover those controls' spots whether or not those controls are
            // visible.
            if (Form1denglu.main.qiyongrengong == "1")
            {
                textBox52.Visible = true;
                textBox53.Visible = true;
                label47.Visible = true;
                textBox52.Text = Form1denglu.main.rengongname;
                textBox52.Location = textBox45.Location;
                textBox53.Location = textBox48.Location;
                label47.Location = label24.Location;
            }
        }
    }
}
