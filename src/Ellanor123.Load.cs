/*
 * Sets up the form's controls when it loads, based on string flags, captions and lists held on the
 * shared Form1denglu.main object. The method reads that object and, in one long pass, sets control
 * captions, hides or shows whole groups of fields and moves some of them. It fills combo boxes and
 * their autocomplete sources, clears old chengzhong rows from the database, and changes the system
 * locale's date and time formats. It then branches on maopi ("pz" or "mz") and, when cheche holds
 * a value, loads it into the entry boxes. It also writes back to Form1denglu.main: the *jin fields
 * of disabled features are set to "0", and guigexiala, dangrishi, dangqianshengfen and pibaocun
 * may change. Most calls that can fail sit in empty catch blocks, so loading carries on past them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Ellanor123 : ImeForm
    {
        /// <summary>
        /// Steps run strictly in order, and several later steps overwrite what earlier ones set.
        /// Examples are the serial-number labels (changed again under "chazhang"), comboBox1's
        /// visibility (decided again after its items are loaded), button3's caption and
        /// dangqianshengfen (replaced by the first character of cheche). Keep this order when
        /// inserting new logic.
        /// </summary>
        private void maopizhong_Load(object sender, EventArgs e)
        {
            // Copies the configured caption strings into textBox57, textBox61, textBox52 and
            // textBox54, so those boxes show whatever names Form1denglu.main holds.
            textBox57.Text = Form1denglu.main.danjia2name;
            textBox61.Text = Form1denglu.main.danjia3name;
            textBox52.Text = Form1denglu.main.kou3name;
            textBox54.Text = Form1denglu.main.kou4name;

            // label28 turns red only when ankoubiaoji is true and the form runs in "mz" mode. In
            // every other case it keeps its designer colour.
            if (Form1denglu.main.ankoubiaoji && maopi == "mz")
            {
                label28.ForeColor = Color.Red;
            }

            // These three controls are always made visible here. The final block of the method may
            // move them to a fixed position.
            textBox44.Visible = true;
            textBox46.Visible = true;

            label46.Visible = true;

            // Only the exact value "11" shows textBox47 and pictureBox3, caps textBox3 at 12
            // characters and shows toolStripMenuItem5. That menu item is then enabled only when
            // zhuanzhang is "1". Any other value hides the menu item.
            if (Form1denglu.main.bei6jin == "11")
            {
                textBox47.Visible = true;
                pictureBox3.Visible = true;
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
                toolStripMenuItem5.Visible = false;
            }

            CardNumberLabel.Text = "";

            // qiyongneidao picks one of four cases. "0" hides button23 and CardNumberLabel and
            // narrows textBox3 to 139 pixels. "33", "44" and "55" each relabel button23 and call a
            // different initialiser on Form1denglu.main. Any other value leaves the designer
            // layout as it is.
            if (Form1denglu.main.qiyongneidao == "0")
            {
                button23.Visible = false;
                textBox3.Width = 139;
                CardNumberLabel.Visible = false;
            }
            else if (Form1denglu.main.qiyongneidao == "33")
            {
                button23.Text = "证";

                // Any exception from the initialiser is swallowed, so the form still opens if that
                // call fails. Nothing records that it failed.
                try
                {
                    Form1denglu.main.lianjie();
                }
                catch
                { }
            }
            else if (Form1denglu.main.qiyongneidao == "44")
            {
                button23.Text = "证";

                try
                {
                    Form1denglu.main.xinzhongxinchushi();

                }
                catch
                { }
            }
            else if (Form1denglu.main.qiyongneidao == "55")
            {
                button23.Text = "证";
                try
                {
                    Form1denglu.main.putianlianjie();

                }
                catch
                { }
            }

            // The menu item is only ever shown here, never hidden. Its hidden or shown state for
            // "0" comes from the designer.
            if (Form1denglu.main.qiyongchaoxian != "0")
            {
                toolStripMenuItem4.Visible = true;
            }

            label41.Text = "";
            label37.Text = "";
            // When qiyongxp is "2", the menu item is shown. taitou replaces the captions only if
            // it is 3 or 4 characters long, so a 5-character taitou keeps the default text.
            // button9 appears only when both yunxuyucun and duoci are "0".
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

            // shoufeijisuan is set to false only when all four conditions hold. Otherwise it keeps
            // whatever value it had before Load ran.
            if (Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.kaiqishoufei != "0" && Form1denglu.main.bilishoufei == 0 && Form1denglu.main.baodi12 == "0")
            {
                shoufeijisuan = false;
            }
            textBox50.Text = Form1denglu.main.danweinamexiao;



            // This writes to the shared settings object, so any later code that reads guigexiala
            // sees "1" once qiyongchexing is "1".
            if (Form1denglu.main.qiyongchexing == "1")
            {
                Form1denglu.main.guigexiala = "1";
            }
            // The two labels are cleared and shown only when danshuang is "2" and bei4xiao is "1".
            // They move to x=459 when either maozhongname or pizhongname is longer than 2
            // characters. For example, a 3-character maozhongname moves both labels.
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
            // genggaiwancheng is called only when shifouwanchenggai is false. What it does, and
            // whether it sets that flag, is decided inside that method.
            if (!Form1denglu.main.shifouwanchenggai)
            {
                Form1denglu.main.genggaiwancheng();
            }
            panel4.Visible = false;
            // "ziding" and "dangri" give the same visibility: the custom serial label is shown and
            // serialNumberLabel is hidden. Every other rule shows serialNumberLabel. A later check
            // for "chazhang" hides both again.
            if (Form1denglu.main.liushuiguize == "ziding")
            {
                serialNumberLabel.Visible = false;
                zidingliushui.Visible = true;
            }
            else if (Form1denglu.main.liushuiguize == "dangri")
            {
                serialNumberLabel.Visible = false;
                zidingliushui.Visible = true;
            }
            else
            {
                serialNumberLabel.Visible = true;
                zidingliushui.Visible = false;
            }
            jinxiaoneil.Visible = false;
            // comboBox10 gets the single item "未设", which is also selected. The box itself stays
            // hidden. This is done before qiyongjinchuhuo runs, so that call finds the item
            // already present.
            comboBox10.DropDownStyle = ComboBoxStyle.DropDown;
            comboBox10.Items.Add("未设");
            comboBox10.Visible = false;
            comboBox10.SelectedItem = "未设";
            qiyongjinchuhuo();
            if (Form1denglu.main.liushuiguize == "dangri")
            {
                //读取流水号文件时间
                string SQL1;
                // For the "dangri" rule, xitongshijian is read from liushuihao. Convert.ToString
                // turns null or DBNull into an empty string. Only a non-blank result replaces
                // dangrishi, so an empty table keeps the existing value.
                SQL1 = "select xitongshijian from liushuihao";
                try
                {
                    string SHIJIAN = Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, SQL1));
                    if (SHIJIAN.Trim().Length > 0)
                    {
                        Form1denglu.main.dangrishi = SHIJIAN;
                    }
                }
                catch
                { }
            }


            textBox24.Text = Form1denglu.main.chehaoname;
            textBox34.Text = Form1denglu.main.bei6name;
            textBox35.Text = Form1denglu.main.bei7name;
            textBox36.Text = Form1denglu.main.yundanjianame;
            textBox38.Text = Form1denglu.main.yunfeiname;
            textBox42.Text = Form1denglu.main.koukuanname;
            textBox40.Text = Form1denglu.main.kouyunfeiname;

            // The default unit price goes into textBox4 only when qiyongdanjia is "1" and
            // zhijiedanjia is "0". In all other cases textBox4 keeps its designer text.
            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "0")
            {
                textBox4.Text = Convert.ToString(Form1denglu.main.morendanjia);
            }

            try
            {
                // The cleanup runs only on a client where lianwangkehuduan is false and
                // beijingshezhi is not "√". It targets chengzhong rows with wancheng='2' whose
                // pizhongshijian is on or before a cutoff qichushijian days back. The cutoff
                // carries only the date part. For example, qichushijian = 30 gives the date 30
                // days before today.
                if (!Form1denglu.main.lianwangkehuduan)
                {
                    if (Form1denglu.main.beijingshezhi != "√")
                    {
                        //判断清理是删还是改  进行对应操作
                        string SQL;
                        SQL = "";
                        // If either charging condition holds, matching rows are kept and their
                        // wancheng is changed to '1'. Otherwise the same rows are deleted
                        // outright.
                        if ((Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zongzhongshoufei == "1") ||
                            (Form1denglu.main.kaiqishoufei != "0" && Form1denglu.main.shoufeimoshi2 == "2"))
                        {
                            // The Jet OLE DB provider needs date literals wrapped in # marks. Any
                            // other provider in the connection string gets the date as a quoted
                            // string instead.
                            if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                            {
                                SQL =
                                    "update chengzhong set wancheng='1' where  wancheng='2' and  pizhongshijian  <= #" +
                                    DateTime.Now.AddDays(-qichushijian).ToString("yyyy-MM-dd") + "#   ";
                            }
                            else
                            {
                                SQL =
                                    "update chengzhong set wancheng='1' where  wancheng='2' and  pizhongshijian  <= '" +
                                    DateTime.Now.AddDays(-qichushijian).ToString("yyyy-MM-dd") + "'   ";
                            }
                        }
                        else
                        {
                            if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                            {
                                SQL =
                                    "delete from chengzhong where wancheng='2' and  pizhongshijian  <= #" +
                                    DateTime.Now.AddDays(-qichushijian).ToString("yyyy-MM-dd") + "#   ";
                            }
                            else
                            {
                                SQL =
                                    "delete from chengzhong where wancheng='2' and  pizhongshijian  <= '" +
                                    DateTime.Now.AddDays(-qichushijian).ToString("yyyy-MM-dd") + "'   ";
                            }
                        }

                        // The statement runs against the connection string in
                        // Form1denglu.main.SQL. A failure here is caught by the catch below.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, SQL);
                    }
                }
                // This sits in the same try as the cleanup, so if the cleanup statement throws,
                // these labels are not hidden.
                if (Form1denglu.main.zidongjiyi == "0")
                {
                    //取消直接记一次
                    label27.Visible = false;
                    label29.Visible = false;
                    label32.Visible = false;
                    label31.Visible = false;
                }
            }
            catch
            { }

            int LCID;
            try
            {
                // The icon is loaded from ico\apple.ico under the startup folder. If loading it
                // throws, the locale changes after it are skipped as well.
                Icon = new Icon(Application.StartupPath + @"\ico\apple.ico");
                // GetSystemDefaultLCID and SetLocaleInfo set the short date, long date and time
                // formats for the system default locale. The new formats apply to every program
                // that reads that locale, not only this form.
                LCID = GetSystemDefaultLCID();
                SetLocaleInfo(LCID, LOCALE_SSHORTDATE, "yy-MM-dd");
                SetLocaleInfo(LCID, LOCALE_SLONGDATE, "yyyy-MM-dd");
                SetLocaleInfo(LCID, LOCALE_STIME, "HH:mm:ss");
            }
            catch
            {
            }
            toolTip5.SetToolTip(button4, "获取仪表数据");


            // shezhiyanse runs after the locale and icon step and before the lists are filled.
            shezhiyanse();
            try
            {
                //添加品名
                try
                {
                    // Product names are added unless duodanjia is not "0", qiyongdanjia is not "0"
                    // and zhijiedanjia is "2" all at once. Only that one combination skips the
                    // list.
                    if (Form1denglu.main.duodanjia == "0" || Form1denglu.main.qiyongdanjia == "0" || Form1denglu.main.zhijiedanjia != "2")
                    {
                        // Each list loop stops at Length - 1, so the last array element is never
                        // added. For example, a 4-element array adds indices 0 to 2. A null array
                        // throws, the catch swallows it, and nothing is added.
                        for (int i = 0; i < Form1denglu.main.pinmingzu.Length - 1; i++)
                        {
                            comboBox2.Items.Add(Form1denglu.main.pinmingzu[i].Trim());
                        }
                    }
                }
                catch
                {
                }
                //添加单位
                try
                {
                    // The unit list is filled with no enabling flag, using the same rule that
                    // drops the last element.
                    for (int i = 0; i < Form1denglu.main.danweizu.Length - 1; i++)
                    {
                        comboBox3.Items.Add(Form1denglu.main.danweizu[i].Trim());
                    }
                }
                catch
                {
                }
                //添加规格
                if (Form1denglu.main.qiyongguige == "1")
                {
                    try
                    {
                        // Spec entries are added only when qiyongguige is "1" and guigeduodanjia
                        // is "0".
                        if (Form1denglu.main.guigeduodanjia == "0")
                        {
                            for (int i = 0; i < Form1denglu.main.guigezu.Length - 1; i++)
                            {
                                comboBox4.Items.Add(Form1denglu.main.guigezu[i].Trim());
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                //保留1 
                if (Form1denglu.main.qiyongbei1 == "1")
                {
                    try
                    {
                        for (int i = 0; i < Form1denglu.main.bei1zu.Length - 1; i++)
                        {
                            comboBox5.Items.Add(Form1denglu.main.bei1zu[i].Trim());
                        }
                    }
                    catch
                    {
                    }
                }
                //保留2
                if (Form1denglu.main.qiyongbei2 == "1")
                {
                    try
                    {
                        for (int i = 0; i < Form1denglu.main.bei2zu.Length - 1; i++)
                        {
                            comboBox6.Items.Add(Form1denglu.main.bei2zu[i].Trim());
                        }
                    }
                    catch
                    {
                    }
                }

                if (Form1denglu.main.qiyongbei3 == "1")
                {
                    //保留3 
                    try
                    {
                        for (int i = 0; i < Form1denglu.main.bei3zu.Length - 1; i++)
                        {
                            comboBox7.Items.Add(Form1denglu.main.bei3zu[i].Trim());
                        }
                    }
                    catch
                    {
                    }
                }

                if (Form1denglu.main.qiyongbei4 == "1")
                {
                    //保留4 
                    try
                    {
                        for (int i = 0; i < Form1denglu.main.bei4zu.Length - 1; i++)
                        {
                            comboBox8.Items.Add(Form1denglu.main.bei4zu[i].Trim());
                        }
                    }
                    catch
                    {
                    }
                }
                // The bei5, bei6 and bei7 loops have no inner try. An exception in the bei5 loop
                // jumps to the outer catch and skips the bei6 and bei7 lists.
                if (Form1denglu.main.qiyongbei5 == "1")
                {
                    //保留5 
                    for (int i = 0; i < Form1denglu.main.bei5zu.Length - 1; i++)
                    {
                        comboBox9.Items.Add(Form1denglu.main.bei5zu[i].Trim());
                    }
                }
                if (Form1denglu.main.qiyongbei6 == "1")
                {
                    //保留6
                    for (int i = 0; i < Form1denglu.main.bei6zu.Length - 1; i++)
                    {
                        comboBox11.Items.Add(Form1denglu.main.bei6zu[i].Trim());
                    }
                }
                if (Form1denglu.main.qiyongbei7 == "1")
                {
                    //保留7
                    for (int i = 0; i < Form1denglu.main.bei7zu.Length - 1; i++)
                    {
                        comboBox12.Items.Add(Form1denglu.main.bei7zu[i].Trim());
                    }
                }
            }
            catch
            {
            }
            // ApplyControlSettings runs after all combo boxes are filled and before the volume
            // captions and their visibility are set.
            ApplyControlSettings();


            textBox27.Text = Form1denglu.main.lingkou2name;
            textBox28.Text = Form1denglu.main.fangliangxishuname;
            textBox29.Text = Form1denglu.main.fangliangname;


            // When volume is disabled, its fields and unit label are hidden. Otherwise beiyong1
            // picks the unit text: "1" gives "m³", "0" gives "方", and any other value uses
            // zhuanyongziduan with all spaces removed.
            if (Form1denglu.main.qiyongfangliang == "0")
            {
                textBox28.Visible = false;
                textBox29.Visible = false;

                textBox11.Visible = false;
                textBox12.Visible = false;
                label48.Visible = false;

            }
            else if (Form1denglu.main.beiyong1 == "1")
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

            // Autocomplete is wired only when zidongyunxing is not "0". Each combo box uses the
            // same enabling test as its item list above. All use Suggest mode over a custom source
            // taken from Form1denglu.main.
            if (Form1denglu.main.zidongyunxing != "0")
            {
                try
                {
                    if (Form1denglu.main.duodanjia == "0" || Form1denglu.main.qiyongdanjia == "0" || Form1denglu.main.zhijiedanjia != "2")
                    {
                        // Each assignment has its own try, so a failure in one box does not stop
                        // the boxes after it.
                        comboBox2.AutoCompleteCustomSource = Form1denglu.main.pinmings;
                        comboBox2.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        comboBox2.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                }
                catch
                {
                }
                try
                {
                    comboBox3.AutoCompleteCustomSource = Form1denglu.main.danweis;
                    comboBox3.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    comboBox3.AutoCompleteMode = AutoCompleteMode.Suggest;
                }
                catch
                {
                }

                try
                {
                    if (Form1denglu.main.qiyongguige == "1" && Form1denglu.main.guigeduodanjia == "0")
                    {
                        comboBox4.AutoCompleteCustomSource = Form1denglu.main.guiges;
                        comboBox4.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        comboBox4.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                }
                catch
                {
                }
                try
                {
                    if (Form1denglu.main.qiyongbei1 == "1")
                    {
                        comboBox5.AutoCompleteCustomSource = Form1denglu.main.bei1s;
                        comboBox5.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        comboBox5.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                }
                catch
                {
                }

                try
                {
                    if (Form1denglu.main.qiyongbei2 == "1")
                    {
                        comboBox6.AutoCompleteCustomSource = Form1denglu.main.bei2s;
                        comboBox6.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        comboBox6.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }

                }
                catch
                {
                }
                try
                {
                    if (Form1denglu.main.qiyongbei3 == "1")
                    {
                        comboBox7.AutoCompleteCustomSource = Form1denglu.main.bei3s;
                        comboBox7.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        comboBox7.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                }
                catch
                {
                }

                try
                {
                    if (Form1denglu.main.qiyongbei4 == "1")
                    {
                        comboBox8.AutoCompleteCustomSource = Form1denglu.main.bei4s;
                        comboBox8.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        comboBox8.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                }
                catch
                {
                }

                try
                {
                    if (Form1denglu.main.qiyongbei5 == "1")
                    {
                        comboBox9.AutoCompleteCustomSource = Form1denglu.main.bei5s;
                        comboBox9.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        comboBox9.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                }
                catch
                {
                }

                try
                {
                    if (Form1denglu.main.qiyongbei6 == "1")
                    {
                        comboBox11.AutoCompleteCustomSource = Form1denglu.main.bei6s;
                        comboBox11.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        comboBox11.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                }
                catch
                {
                }

                try
                {
                    if (Form1denglu.main.qiyongbei7 == "1")
                    {
                        comboBox12.AutoCompleteCustomSource = Form1denglu.main.bei7s;
                        comboBox12.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        comboBox12.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                }
                catch
                {
                }
            }
            // The font-colour menu item is hidden only when jinzhibeijing is exactly "√".
            if (Form1denglu.main.jinzhibeijing == "√")
            {
                字体颜色ToolStripMenuItem.Visible = false;
            }
            // Any user whose name is not exactly "管理员" loses toolStripMenuItem2. That user also
            // loses button8 when pizhongcaozuo is "0".
            if (Form1denglu.main.name != "管理员")
            {
                if (Form1denglu.main.pizhongcaozuo == "0")
                {
                    button8.Visible = false;
                }
                toolStripMenuItem2.Visible = false;
            }

            // checkBox2 appears only when duoci is "1". It moves to (384, 24) when yunxuyucun is
            // "0", the same spot checkBox1 takes in "pz" mode when duoci is "0".
            if (Form1denglu.main.duoci == "1")
            {
                checkBox2.Visible = true;
                if (Form1denglu.main.yunxuyucun == "0")
                {
                    checkBox2.Location = new Point(384, 24);
                }
            }

            // textBox9 and textBox46 can be edited only when yunxujinebianji is exactly "1". Any
            // other value makes them read-only.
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
            // Only the value "吨" rewrites the six unit labels. Any other kgdun value keeps their
            // designer text.
            if (Form1denglu.main.kgdun == "吨")
            {

                label12.Text = "吨";
                label13.Text = "吨";
                label14.Text = "吨";
                label30.Text = "吨";
                label51.Text = "吨";
                label52.Text = "吨";
            }
            // The record buttons are captioned from the configured names. Names longer than 3
            // characters after trimming switch to a 10-point bold 宋体 font, so a 4-character name
            // changes the font.
            button1.Text = Form1denglu.main.maozhongname + "记录";
            button2.Text = Form1denglu.main.pizhongname + "记录";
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
            // button3's caption is chosen in this order: qiyongxiaoshou "1" in "mz" mode, then
            // "11", then the remaining case. In the remaining case the qiyongpaiche caption is set
            // last, so it replaces the jingzhongname caption when both conditions hold.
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
                if (Form1denglu.main.qiyongpaiche == "1" && Form1denglu.main.dayintishi == "0")
                {
                    toolTip4.SetToolTip(button3, "点击可打印：第二种磅单" + Form1denglu.main.anniuming);
                    button3.Text = Form1denglu.main.anniuming;
                }
            }
            // The form is centred horizontally assuming it is 760 pixels wide, with its top at
            // 136. For example, kuan = 1280 gives x = 520 and a left edge of 260. A kuan below 760
            // makes the left edge negative.
            int x = Form2main.kuan - 760;
            this.Location = new System.Drawing.Point(x / 2, 136);
            // With province letters disabled, chehaoBox is hidden and textBox3 is resized to
            // 186×29 and moved to (88, 63) to fill the space.
            if (Form1denglu.main.qiyongshengfenzimu == "0")
            {
                chehaoBox.Visible = false;
                textBox3.Size = new Size(186, 29);
                textBox3.Location = new Point(88, 63);
            }

            textBox17.Text = Form1denglu.main.pinmingname;
            textBox18.Text = Form1denglu.main.danweiname;
            textBox19.Text = Form1denglu.main.guigename;
            textBox20.Text = Form1denglu.main.bei1name;
            textBox21.Text = Form1denglu.main.bei2name;
            textBox31.Text = Form1denglu.main.bei3name;
            textBox32.Text = Form1denglu.main.bei4name;
            textBox33.Text = Form1denglu.main.bei5name;
            textBox13.Text = Form1denglu.main.maozhongname;
            textBox14.Text = Form1denglu.main.pizhongname;
            textBox15.Text = Form1denglu.main.jingzhongname;
            textBox16.Text = Form1denglu.main.shizhongname;
            textBox22.Text = Form1denglu.main.danjianame;
            textBox23.Text = Form1denglu.main.bangfeiname;
            textBox30.Text = Form1denglu.main.kouliangname;
            label3.Text = Form1denglu.main.maozhongsibangname;
            label4.Text = Form1denglu.main.pizhongsibangname;
            button7.Visible = true;

            // Disabling unit price hides the price fields. The fee fields are hidden too only when
            // kaiqishoufei is also "0". When prices are on with zhijiedanjia "1", textBox22 takes
            // the fee caption and the separate fee fields are hidden.
            if (Form1denglu.main.qiyongdanjia == "0")
            {
                textBox22.Visible = false;
                textBox4.Visible = false;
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
                textBox22.Text = Form1denglu.main.bangfeiname;
                textBox23.Visible = false;
                textBox9.Visible = false;
                label43.Visible = false;
            }
            if (Form1denglu.main.qiyonglingkou == "1")
            {
                // The trimmed gongshikouzhong picks the deduction unit. "相加" gives "kg" only when
                // kgdun is exactly "kg" and "吨" otherwise, "相乘" gives "个", and anything else gives
                // "%".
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
                textBox30.Visible = false;
                textBox5.Visible = false;
                label34.Visible = false;
                comboBox1.Visible = false;
                // Each disabled feature also sets its *jin value on Form1denglu.main to "0", so
                // code that reads those values sees the feature as off.
                Form1denglu.main.kou1jin = "0";
            }

            if (Form1denglu.main.qiyongkou2 == "0")
            {
                textBox27.Visible = false;
                textBox2.Visible = false;
                label49.Visible = false;

                Form1denglu.main.kou2jin = "0";

            }

            // The total field and its labels are hidden only when both deduction features are off.
            if (Form1denglu.main.qiyongkou2 == "0" && Form1denglu.main.qiyonglingkou == "0")
            {
                textBox16.Visible = false;
                label38.Visible = false;
                label30.Visible = false;

            }
            if (Form1denglu.main.qiyongyunfei == "0")
            {
                textBox36.Visible = false;
                textBox37.Visible = false;
                textBox39.Visible = false;
                textBox38.Visible = false;
                textBox40.Visible = false;
                textBox41.Visible = false;
                label1.Visible = false;
                label5.Visible = false;
                label6.Visible = false;
                textBox45.Visible = false;
                textBox48.Visible = false;
                label24.Visible = false;

                Form1denglu.main.yunfeijin = "0";
                Form1denglu.main.kouyunfeijin = "0";



            }
            // The deduction-freight group is hidden on its own flag, even when freight itself is
            // enabled.
            if (Form1denglu.main.qiyongkouyunfei == "0")
            {
                textBox40.Visible = false;
                textBox41.Visible = false;
                label6.Visible = false;
                textBox45.Visible = false;
                textBox48.Visible = false;
                label24.Visible = false;

                Form1denglu.main.kouyunfeijin = "0";


            }


            if (Form1denglu.main.qiyongkouhuokuan == "0")
            {
                textBox42.Visible = false;
                textBox43.Visible = false;
                label7.Visible = false;
                textBox50.Visible = false;
                textBox51.Visible = false;
                label10.Visible = false;

                Form1denglu.main.kouhuokuanjin = "0";
            }


            if (Form1denglu.main.qiyongyuanfa != "0")
            {
                textBox25.Text = Form1denglu.main.yuanfaname;
                textBox26.Text = Form1denglu.main.sunhaoname;
            }
            else
            {
                textBox25.Visible = false;
                textBox6.Visible = false;
                label51.Visible = false;
                textBox26.Visible = false;
                textBox7.Visible = false;
                label52.Visible = false;

                Form1denglu.main.yuanfajin = "0";
            }
            // For "chazhang" this replaces the serial-number visibility set earlier, and only
            // chazhangliushui stays visible. Any other rule hides chazhangliushui.
            if (Form1denglu.main.liushuiguize == "chazhang")
            {
                chazhangliushui.Visible = true;
                jinxiaoneil.Visible = false;
                serialNumberLabel.Visible = false;
                zidingliushui.Visible = false;


            }
            else
            {
                chazhangliushui.Visible = false;
            }
            if (Form1denglu.main.qiyongguige == "0")
            {
                Form1denglu.main.guigejin = "0";
                textBox19.Visible = false;
                comboBox4.Visible = false;
                button12.Visible = false;
            }

            if (Form1denglu.main.qiyongbei1 == "0")
            {
                Form1denglu.main.bei1jin = "0";
                textBox20.Visible = false;
                comboBox5.Visible = false;
                button13.Visible = false;
            }
            // Unlike the spec and bei1 blocks, the bei2 to bei7 blocks only hide controls and do
            // not zero a *jin value.
            if (Form1denglu.main.qiyongbei2 == "0")
            {
                textBox21.Visible = false;
                comboBox6.Visible = false;
                button14.Visible = false;
            }

            if (Form1denglu.main.qiyongbei3 == "0")
            {
                textBox31.Visible = false;
                comboBox7.Visible = false;
                button16.Visible = false;
            }

            if (Form1denglu.main.qiyongbei4 == "0")
            {
                textBox32.Visible = false;
                comboBox8.Visible = false;
                button17.Visible = false;
            }

            if (Form1denglu.main.qiyongbei5 == "0")
            {
                textBox33.Visible = false;
                comboBox9.Visible = false;
                button18.Visible = false;
            }
            if (Form1denglu.main.qiyongbei6 == "0")
            {
                textBox34.Visible = false;
                comboBox11.Visible = false;
                button19.Visible = false;
            }
            if (Form1denglu.main.qiyongbei7 == "0")
            {
                textBox35.Visible = false;
                comboBox12.Visible = false;
                button20.Visible = false;
            }
            string SQL2;
            // comboBox1 is filled with every lingkouwu value from lingkoujiegou, trimmed. A query
            // failure leaves it empty.
            SQL2 = "select lingkouwu from lingkoujiegou";
            DataTable SELECT2;
            try
            {
                SELECT2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, SQL2);

                foreach (DataRow ROW in SELECT2.Rows)
                {
                    comboBox1.Items.Add(ROW[0].ToString().Trim());
                }
            }
            catch
            {
            }
            // This compares the untrimmed gongshikouzhong, while the unit-label check above trims
            // it. When the box is empty, the first item is selected. If the box has no items,
            // Items[0] throws, the catch swallows it, and the text stays blank. The visibility set
            // here is final.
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
                // In "pz" mode the two record buttons swap positions and colours. button1 becomes
                // the waiting-vehicles button, and textBox3's suggestions come from maozhs. In
                // "mz" mode they come from pizhs instead. Any other maopi value skips both
                // branches.
                if (maopi == "pz")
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
                    button1.BackColor = Color.Transparent;
                    button2.BackColor = Color.PaleGreen;
                    button1.Text = "待磅车辆";
                    button2.Text = Form1denglu.main.pizhongname + "记录";
                    var temp2 = button2.Location;
                    var temp1 = button1.Location;
                    button1.Location = temp2;
                    button2.Location = temp1;
                    checkBox2.Text = "作为下次" + Form1denglu.main.maozhongname;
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
                            textBox3.AutoCompleteCustomSource = Form1denglu.main.maozhs;
                            textBox3.AutoCompleteSource = AutoCompleteSource.CustomSource;
                            textBox3.AutoCompleteMode = AutoCompleteMode.Suggest;
                        }
                        catch
                        {
                        }
                    }
                }
                else if (maopi == "mz")
                {
                    if (Form1denglu.main.qiyongfajian=="11")
                    {
                        button21.Visible = true;
                        button22.Visible = true;
                        label37.Location = new Point(10, 19);
                        
                    }

              
                    button1.BackColor = Color.PaleGreen;
                    button2.BackColor = Color.Transparent;
                    button1.Text = Form1denglu.main.maozhongname + "记录";
                    button2.Text = "待磅车辆";
                    checkBox2.Text = "作为下次" + Form1denglu.main.pizhongname;
                    label27.Text = "上次" + Form1denglu.main.maozhongname + ":";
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

                // dangqianshengfen is added and selected in chehaoBox, and textBox3 starts with
                // the trimmed zimu. The caret is placed at the end so typing continues after it.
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
            try
            {
                // When cheche is not empty and province letters are on, its first character goes
                // to chehaoBox and the rest to textBox3. For example, "A1234" gives "A" and
                // "1234". If that letter differs from dangqianshengfen, the shared value is
                // updated and tianpizh runs with pibaocun set to true. shuruchehao then runs on
                // the new text. A null cheche throws, and the catch skips the whole step.
                if (cheche.Length > 0)
                {
                    if (Form1denglu.main.qiyongshengfenzimu == "1")
                    {
                        chehaoBox.Text = cheche.Substring(0, 1);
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
            // When yunfeinei is "1", the first freight row is hidden and the second row is moved
            // into its place. The move copies the positions of the controls that were just hidden.
            if (Form1denglu.main.yunfeinei == "1")
            {
                textBox36.Visible = false;
                textBox37.Visible = false;
                label1.Visible = false;
                textBox38.Location = textBox36.Location;
                textBox39.Location = textBox37.Location;
                label5.Location = label1.Location;
            }
            // Only when volume, yuanfa, bei6 and lingkou are all "0" do the three always-visible
            // controls move to fixed positions.
            if (Form1denglu.main.qiyongfangliang == "0" && Form1denglu.main.qiyongyuanfa == "0" && Form1denglu.main.qiyongbei6 == "0" && Form1denglu.main.qiyonglingkou == "0")
            {
                textBox44.Location = new Point(314, 365);
                textBox46.Location = new Point(392, 360);
                label46.Location = new Point(480, 367);
            }
        }
    }
}
