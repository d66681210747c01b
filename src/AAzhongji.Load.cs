/*
 * Configures the weighing form when it loads, using the settings held on Form1denglu.main. It
 * shows, hides, labels and places controls, and fills the combo boxes and their autocomplete lists
 * from the settings' arrays and collections. It may also run one UPDATE or DELETE on old
 * chengzhong rows. Several steps write values back to Form1denglu.main (guigexiala, the *jin
 * flags, dangqianshengfen), so they reach code outside this form. The order matters: later steps
 * override earlier ones, and the plate held in cheche is entered last, after every control is set
 * up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.IO.Ports;
using System.Drawing.Printing;
using System.Media;

namespace JALBELIO
{
    public partial class AAzhongji : ImeForm
    {
        #region 初始化


        /// <summary>
        /// 窗体加载
        /// </summary>
        private void AAzhongji_Load(object sender, EventArgs e)
        {
            
            lab_kaohao.Text = "";          
            if (Form1denglu.main.qiyongneidao == "0")
            {
                button24.Visible = false;
                textBox3.Width = 144;
                lab_kaohao.Visible = false;
            }

            // Each of "33", "44" and "55" sets button24's text and calls a different
            // Form1denglu.main method. An exception from the call is discarded, so the form still
            // loads. Any other value keeps button24's designer text.
            if (Form1denglu.main.qiyongneidao == "33")
            {
                button24.Text = "证";
                try
                {
                    Form1denglu.main.lianjie();
                }
                catch { }
            }
            else if (Form1denglu.main.qiyongneidao == "44")
            {
                button24.Text = "证";
                try { Form1denglu.main.xinzhongxinchushi(); }
                catch { }
            }
            else if (Form1denglu.main.qiyongneidao == "55")
            {
                button24.Text = "证";
                try { Form1denglu.main.putianlianjie(); }
                catch { }
            }
            if (Form1denglu.main.qiyongchaoxian != "0")
            {
                toolStripMenuItem4.Visible = true;
            }
            if (Form1denglu.main.qiyongxp == "2")
            {
                toolStripMenuItem3.Visible = true;
                // The taitou text is copied to the menu item and button9 only when it is exactly 3
                // or 4 characters long. For any other length, both keep their designer text.
                if (Form1denglu.main.taitou.Length == 3 || Form1denglu.main.taitou.Length == 4)

                {
                    toolStripMenuItem3.Text = Form1denglu.main.taitou;
                    button9.Text = Form1denglu.main.taitou;
                }
                // button9 is shown only when qiyongxp is "2" and both yunxuyucun and duoci are
                // "0".
                if (Form1denglu.main.yunxuyucun == "0" && Form1denglu.main.duoci == "0")
                {
                    button9.Visible = true;
                }
            }
            label56.Text = "";
            // pictureBox1 is shown when either setting is not "0" and hidden only when both are
            // "0".
            if (Form1denglu.main.xiangling != "0" || Form1denglu.main.bei3xiao != "0")
            {
                pictureBox1.Visible = true;

            }
            else
            {
                pictureBox1.Visible = false;
            }
            // shoufeijisuan is set to false only when all four conditions hold. Otherwise it keeps
            // the value it already had.
            if (Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.kaiqishoufei != "0" && Form1denglu.main.bilishoufei == 0 && Form1denglu.main.baodi12 == "0")
            {
                shoufeijisuan = false;
            }
            // This writes to the shared settings object, so guigexiala stays "1" after this form
            // closes.
            if (Form1denglu.main.qiyongchexing == "1")
            {
                Form1denglu.main.guigexiala = "1";

            }
            // label54 and label55 are cleared and shown only for danshuang "2" together with
            // bei4xiao "1". If either weight name is longer than 2 characters, both move to x =
            // 457.
            if (Form1denglu.main.danshuang == "2" && Form1denglu.main.bei4xiao == "1")
            {
                label54.Text = "";
                label55.Text = "";
                label54.Visible = true;
                label55.Visible = true;
                //调整括号位置

                if (Form1denglu.main.maozhongname.Length > 2 || Form1denglu.main.pizhongname.Length > 2)
                {
                    label54.Location = new Point(457, 77);
                    label55.Location = new Point(457, 109);
                }
            }
            else
            {
                label54.Visible = false;
                label55.Visible = false;
            }
            // genggaiwancheng runs only while shifouwanchenggai is false.
            if (!Form1denglu.main.shifouwanchenggai)
            {
                Form1denglu.main.genggaiwancheng();
            }
            //下面的流水单号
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

            //进销箱
            jinxiaoneil.Visible = false;
            // comboBox10 is seeded with one hidden, selected item, 未设, before qiyongjinchuhuo is
            // called.
            comboBox10.DropDownStyle = ComboBoxStyle.DropDown;
            comboBox10.Items.Add("未设");
            comboBox10.Visible = false;
            comboBox10.SelectedItem = "未设";
            qiyongjinchuhuo(); //启用进销箱

            //自定义
            textBox24.Text = Form1denglu.main.chehaoname;
            // The caption boxes take their text from the configured field names on
            // Form1denglu.main.
            textBox34.Text = Form1denglu.main.bei6name;
            textBox35.Text = Form1denglu.main.bei7name;
            textBox36.Text = Form1denglu.main.yundanjianame;
            textBox38.Text = Form1denglu.main.yunfeiname;
            textBox42.Text = Form1denglu.main.koukuanname;
            textBox40.Text = Form1denglu.main.kouyunfeiname;

            //结束

            //所有窗体的外观
#region


            string ss;
            // For the "dangri" rule, the first value of xitongshijian in liushuihao is stored as
            // text in dangrishi. If the query fails, dangrishi keeps its previous value.
            if (Form1denglu.main.liushuiguize == "dangri")
            {
                ss = "select xitongshijian from liushuihao";
                try { Form1denglu.main.dangrishi = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, ss).ToString(); }
                catch { }
            }

            //过磅单价默认值
            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "0")
            {
                // The default unit price is filled in only when prices are on (qiyongdanjia "1")
                // and zhijiedanjia is "0".
                textBox4.Text = Form1denglu.main.morendanjia.ToString();
            }
            string strSQL;
            //判断是否要自动清理数据库空位
            try
            {
                // The cleanup runs only on a machine where lianwangkehuduan is false and
                // beijingshezhi is not "√".
                if (!Form1denglu.main.lianwangkehuduan && Form1denglu.main.beijingshezhi != "√")
                {
                    strSQL = "";
                    // The Jet OLEDB provider needs #…# around date literals, so '#' is chosen when
                    // the connection string names that provider. Any other connection string gets
                    // single quotes.
                    string riqifu = Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0") ? "#" : "'";
                    if ((Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zongzhongshoufei == "1")
                        || (Form1denglu.main.kaiqishoufei != "0" && Form1denglu.main.shoufeimoshi2 == "2"))
                    {
                        // The cutoff is the date qichushijian days back, as a yyyy-MM-dd date
                        // literal (#…# on Jet, quoted elsewhere) compared with <=. For example,
                        // qichushijian = 3 catches every tare time on or before the date three
                        // days ago. The time of day is not used.
                        strSQL = "update chengzhong set wancheng='1' where  wancheng='2' and  pizhongshijian  <= " + riqifu + DateTime.Now.AddDays(-qichushijian).ToString("yyyy-MM-dd") + riqifu + "   ";
                    }
                    else
                    {
                        // The cutoff date here is the same as in the update branch above.
                        strSQL = "delete from chengzhong where wancheng='2' and  pizhongshijian  <= " + riqifu + DateTime.Now.AddDays(-qichushijian).ToString("yyyy-MM-dd") + riqifu + "   ";
                    }
                    // One statement runs per load. If it throws, execution jumps to the catch and
                    // skips the label hiding below.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, strSQL);

                }
                // These four labels are hidden when zidongjiyi is "0". Because this shares a try
                // block with the cleanup, a failing cleanup query leaves them visible.
                if (Form1denglu.main.zidongjiyi == "0")
                {
                    label27.Visible = false;
                    label29.Visible = false;
                    label32.Visible = false;
                    label31.Visible = false;
                }
            }
            catch { }

            try
            {
                // If the icon file under Application.StartupPath\ico is missing, the exception
                // also skips the three locale changes below.
                Icon = new System.Drawing.Icon(Application.StartupPath + "\\ico\\apple.ico");
                // SetLocaleInfo changes the date and time formats of the system default locale,
                // not only this form's. For example, the short date becomes yy-MM-dd and the time
                // becomes HH:mm:ss.
                int x = GetSystemDefaultLCID();
                SetLocaleInfo(x, LOCALE_SSHORTDATE, "yy-MM-dd");
                SetLocaleInfo(x, LOCALE_SLONGDATE, "yyyy-MM-dd");
                SetLocaleInfo(x, LOCALE_STIME, "HH:mm:ss");
            }
            catch { }

            toolTip5.SetToolTip(button4, "获取仪表数据");

            //设置显示颜色
            shezhiyanse();


            try
            {
                // The product list is loaded only under this condition. Like every list loop
                // below, it stops at Length - 1, so the last array element is never added. For
                // example, a 4-element pinmingzu adds 3 items.
                if (Form1denglu.main.duodanjia == "0" || Form1denglu.main.qiyongdanjia == "0" || Form1denglu.main.zhijiedanjia != "2")
                {
                    for (int i = 0; i < Form1denglu.main.pinmingzu.Length - 1; i++)
                    {
                        comboBox2.Items.Add(Form1denglu.main.pinmingzu[i].Trim());
                    }
                }
            }
            catch
            {
            }

            try
            {
                // The unit list is loaded whatever the settings, with the same Length - 1 bound.
                for (int i = 0; i < Form1denglu.main.danweizu.Length - 1; i++)
                {
                    comboBox3.Items.Add(Form1denglu.main.danweizu[i].Trim());
                }
            }
            catch
            {
            }
            // The spec list is loaded only when guigeduodanjia is "0".
            if (Form1denglu.main.guigeduodanjia == "0")
            {
                try
                {
                    for (int i = 0; i < Form1denglu.main.guigezu.Length - 1; i++)
                    {
                        comboBox4.Items.Add(Form1denglu.main.guigezu[i].Trim());
                    }
                }
                catch
                {
                }
            }
            // Each extra list from bei1 to bei7 is filled only when its qiyongbei switch is
            // exactly "1".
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
            if (Form1denglu.main.qiyongbei5 == "1")
            {
                try
                {
                    for (int i = 0; i < Form1denglu.main.bei5zu.Length - 1; i++)
                    {
                        comboBox9.Items.Add(Form1denglu.main.bei5zu[i].Trim());
                    }
                }
                catch
                {
                }
            }
            // The bei6 and bei7 loops share one try block. An exception while filling comboBox11
            // therefore also skips comboBox12.
            try
            {
                if (Form1denglu.main.qiyongbei6 == "1")
                {
                    for (int i = 0; i < Form1denglu.main.bei6zu.Length - 1; i++)
                    {
                        comboBox11.Items.Add(Form1denglu.main.bei6zu[i].Trim());
                    }
                }
                if (Form1denglu.main.qiyongbei7 == "1")
                {
                    for (int i = 0; i < Form1denglu.main.bei7zu.Length - 1; i++)
                    {
                        comboBox12.Items.Add(Form1denglu.main.bei7zu[i].Trim());
                    }
                }
            }
            catch
            {
            }
            fengfengge();


            //自定义
            textBox27.Text = Form1denglu.main.lingkou2name;
            textBox28.Text = Form1denglu.main.fangliangxishuname;
            textBox29.Text = Form1denglu.main.fangliangname;
            // When qiyongfangliang is "0", the volume fields are hidden. Otherwise label48's unit
            // comes from beiyong1: "1" gives m³, "0" gives 方, and any other value uses
            // zhuanyongziduan with its spaces removed.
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

            //过磅模糊
            if (Form1denglu.main.zidongyunxing != "0")
            {
                // Suggest-mode autocomplete is attached only when zidongyunxing is not "0". Each
                // combo has its own try block, so one failing source does not stop the rest.
                try
                {
                    try
                    {
                        if (Form1denglu.main.duodanjia == "0" || Form1denglu.main.qiyongdanjia == "0" || Form1denglu.main.zhijiedanjia != "2")
                        {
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


                    if (Form1denglu.main.qiyongguige == "1")
                    {
                        try
                        {
                            if (Form1denglu.main.guigeduodanjia == "0")
                            {
                                comboBox4.AutoCompleteCustomSource = Form1denglu.main.guiges;
                                comboBox4.AutoCompleteSource = AutoCompleteSource.CustomSource;
                                comboBox4.AutoCompleteMode = AutoCompleteMode.Suggest;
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
                            comboBox5.AutoCompleteCustomSource = Form1denglu.main.bei1s;
                            comboBox5.AutoCompleteSource = AutoCompleteSource.CustomSource;
                            comboBox5.AutoCompleteMode = AutoCompleteMode.Suggest;
                        }
                        catch
                        {

                        }
                    }
                    if (Form1denglu.main.qiyongbei2 == "1")
                    {
                        try
                        {
                            comboBox6.AutoCompleteCustomSource = Form1denglu.main.bei2s;
                            comboBox6.AutoCompleteSource = AutoCompleteSource.CustomSource;
                            comboBox6.AutoCompleteMode = AutoCompleteMode.Suggest;
                        }
                        catch
                        {

                        }
                    }
                    if (Form1denglu.main.qiyongbei3 == "1")
                    {
                        try
                        {
                            comboBox7.AutoCompleteCustomSource = Form1denglu.main.bei3s;
                            comboBox7.AutoCompleteSource = AutoCompleteSource.CustomSource;
                            comboBox7.AutoCompleteMode = AutoCompleteMode.Suggest;
                        }
                        catch
                        {

                        }
                    }
                    if (Form1denglu.main.qiyongbei4 == "1")
                    {
                        try
                        {
                            comboBox8.AutoCompleteCustomSource = Form1denglu.main.bei4s;
                            comboBox8.AutoCompleteSource = AutoCompleteSource.CustomSource;
                            comboBox8.AutoCompleteMode = AutoCompleteMode.Suggest;
                        }
                        catch
                        {

                        }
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
                catch
                {

                }
            }

            //禁止背景颜

            if (Form1denglu.main.jinzhibeijing == "√")
            {
                // When background changes are blocked, the font colour menu item is hidden.
                字体颜色ToolStripMenuItem.Visible = false;

            }
            // Any user name other than 管理员 loses toolStripMenuItem2. button8 is also hidden if
            // pizhongcaozuo is "0".
            if (Form1denglu.main.name != "管理员")
            {
                if (Form1denglu.main.pizhongcaozuo == "0")
                {
                    button8.Visible = false;
                }
                toolStripMenuItem2.Visible = false;
            }
            if (Form1denglu.main.duoci == "1")
            {
                checkBox2.Visible = true;
                if (Form1denglu.main.yunxuyucun == "0")
                {
                    checkBox2.Location = new Point(384, 24);
                }
            }
            // textBox9 can be edited only when yunxujinebianji is exactly "1".
            if (Form1denglu.main.yunxujinebianji == "1")
            {
                textBox9.ReadOnly = false;
            }
            else
            {
                textBox9.ReadOnly = true;
            }
            // label25 is always shown and placed at (200, 100).
            label25.Visible = true;
            label25.Location = new Point(200, 100);
            // The six unit labels become 吨 only for kgdun "吨". Any other value keeps their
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
            button1.Text = Form1denglu.main.maozhongname + "记录";
            button2.Text = Form1denglu.main.pizhongname + "记录";
            // Names longer than 3 characters after trimming switch the button to 10-point bold 宋体.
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
            // The caption for button3 is chosen in this order: qiyongxiaoshou "1" with maopi "mz"
            // gives 当日化验, and "11" gives 当日调度. Every other case, including "1" with maopi "pz",
            // reaches the else branch.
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
                // This check runs after the 当日 caption is set, so when both conditions hold,
                // anniuming replaces that caption.
                if (Form1denglu.main.qiyongpaiche == "1" && Form1denglu.main.dayintishi == "0")
                {
                    toolTip4.SetToolTip(button3, "点击可打印：第二种磅单" + Form1denglu.main.anniuming);
                    button3.Text = Form1denglu.main.anniuming;

                }
            }

            // The "chazhang" rule overrides whatever the earlier steps did to the three
            // serial-number panels and jinxiaoneil.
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

            //根据屏幕宽度定位窗体
            #region
            if (Form2main.kuan == 800)
            {
                // Refresh is called only in the 800-pixel case.
                Location = new Point(112, 126);
                this.Refresh();

            }
            else if (Form2main.kuan == 1024)
            {
                Location = new Point(220, 130);
            }
            else if (Form2main.kuan == 1152)
            {
                Location = new Point(260, 130);

            }
            else if (Form2main.kuan == 1280)
            {
                // The window is placed by the exact width in Form2main.kuan. For example, 1366 or
                // 1360 gives (390, 130), any width over 1680 gives (570, 180), and an unlisted
                // width such as 1200 gives (360, 140).
                Location = new Point(350, 140);

            }
            else if (Form2main.kuan == 1366 || Form2main.kuan == 1360)
            {
                Location = new Point(390, 130);

            }
            else if (Form2main.kuan == 1440)
            {
                Location = new Point(450, 140);

            }
            else if (Form2main.kuan == 1600)
            {

                Location = new Point(480, 140);
            }
            else if (Form2main.kuan == 1400)
            {

                Location = new Point(450, 140);
            }
            else if (Form2main.kuan == 1680)
            {

                Location = new Point(510, 140);
            }
            else if (Form2main.kuan > 1680)
            {
                Location = new Point(570, 180);
            }
            else
            {
                Location = new Point(360, 140);
            }
            #endregion
            //下面用于调整空间
            #region
            if (Form1denglu.main.qiyongshengfenzimu == "0")
            {
                chehaoBox.Visible = false;
                textBox3.Size = new Size(191, 29);
                textBox3.Location = new Point(89, 69);
            }
            // These caption boxes get their text from the configured field names.
            textBox17.Text = Form1denglu.main.pinmingname;
            textBox18.Text = Form1denglu.main.danweiname;
            textBox19.Text = Form1denglu.main.guigename;
            textBox20.Text = Form1denglu.main.bei1name;
            textBox21.Text = Form1denglu.main.bei2name;
            textBox31.Text = Form1denglu.main.bei3name;
            textBox32.Text = Form1denglu.main.bei4name;


            textBox33.Text = Form1denglu.main.bei5name;
            #endregion
            //磅单的 maozhongname pizhongname jingzhongname shizhongname
            textBox13.Text = Form1denglu.main.maozhongname;
            textBox14.Text = Form1denglu.main.pizhongname;
            textBox15.Text = Form1denglu.main.jingzhongname;
            textBox16.Text = Form1denglu.main.shizhongname;

            textBox22.Text = Form1denglu.main.danjianame;
            textBox23.Text = Form1denglu.main.bangfeiname;
            textBox30.Text = Form1denglu.main.kouliangname;


            // The two labels take the display names from maozhongsibangname and pizhongsibangname.
            label3.Text = Form1denglu.main.maozhongsibangname;
            label4.Text = Form1denglu.main.pizhongsibangname;

            button7.Visible = true;

            // With prices off, the price fields are hidden. If charging (kaiqishoufei) is also
            // "0", the fee and deduction-amount fields are hidden as well.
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
                // When zhijiedanjia is "1", the price caption is relabelled with bangfeiname and
                // the separate fee column is hidden.
                textBox22.Text = Form1denglu.main.bangfeiname;
                textBox23.Visible = false;
                textBox9.Visible = false;
                label43.Visible = false;
            }
            if (Form1denglu.main.qiyonglingkou == "1")
            {

                // With 相加, the unit follows kgdun: "kg" gives kg and anything else gives 吨. 相乘
                // gives 个. Any other formula gives %.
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
                // Turning off the first deduction also writes kou1jin = "0" to the shared
                // settings.
                Form1denglu.main.kou1jin = "0";
            }
            // The second deduction is hidden and kou2jin is set to "0" when qiyongkou2 is "0".
            if (Form1denglu.main.qiyongkou2 == "0")
            {
                textBox27.Visible = false;
                textBox2.Visible = false;
                label49.Visible = false;
                Form1denglu.main.kou2jin = "0";
            }
            // The net-after-deduction caption and its labels are hidden only when both deduction
            // kinds are off.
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

            // Turning goods-payment deduction off hides its fields and sets kouhuokuanjin to "0".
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
            // The original-weight and loss captions are set only when qiyongyuanfa is not "0".
            // Otherwise those controls are hidden and yuanfajin is set to "0".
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

            // Each disabled spec or bei field hides its caption, combo box and button. Only spec
            // and bei1 also write a "0" back to a *jin setting.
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

            // The first column of every lingkoujiegou row is added to comboBox1. If the query
            // fails, comboBox1 is left without those items.
            string ssw = "select lingkouwu from lingkoujiegou";
            DataTable table;
            try
            {

                table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, ssw);
                foreach (DataRow row in table.Rows)
                {
                    comboBox1.Items.Add(row[0].ToString());
                }
            }


            catch
            {
            }
            // The count combo is shown only for qiyonglingkou "1" with gongshikouzhong exactly
            // "相乘". If its text is empty, the first item is selected. With no items, the index
            // throws, the exception is caught and the text stays empty.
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
                // In "pz" mode, button2 is highlighted, button1 becomes 待磅车辆 and the two buttons
                // swap positions. textBox3 suggests from maozhs.
                if (maopi == "pz")
                {
                    button1.BackColor = Color.Transparent;
                    button2.BackColor = Color.PaleGreen;
                    // When qiyongkoujia is "11", checkBox3 is shown and the tare label, scale and
                    // time displays are hidden.
                    if (Form1denglu.main.qiyongkoujia == "11")
                    {
                        checkBox3.Visible = true;
                        label4.Visible = false;
                        pizhongsibangl.Visible = false;
                        pizhongshijianl.Visible = false;
                    }

                    button1.Text = "待磅车辆";
                    button2.Text = Form1denglu.main.pizhongname + "记录";
                    Point sz = button2.Location;
                    Point sd = button1.Location;
                    button1.Location = sz;
                    button2.Location = sd;
                    checkBox2.Text = "作为下次" + Form1denglu.main.maozhongname;
                    // checkBox1 appears only when yunxuyucun is "1". It moves to (384, 24) when
                    // duoci is "0".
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
                        catch { }
                    }

                }
                else if (maopi == "mz")
                {

                    // In "mz" mode, the buttons keep their places, button1 is highlighted and
                    // textBox3 suggests from pizhs.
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
                        catch { }
                    }
                }

                // These lines run in the same try block as the mode setup above, so an exception
                // there leaves the region box and the plate text unset.
                chehaoBox.Items.Add(Form1denglu.main.dangqianshengfen);
                chehaoBox.SelectedItem = Form1denglu.main.dangqianshengfen;
                textBox3.Text = Form1denglu.main.zimu.Trim();
                // The caret is put after the prefilled zimu text, so typing continues from there.
                textBox3.SelectionStart = textBox3.Text.Length;
            }
            catch { }
            try
            {
                // If fuhe is "1", shurufuhe is called instead and cheche is ignored. A null cheche
                // throws on Length, and the exception is caught.
                if (Form1denglu.main.fuhe == "1")
                {
                    shurufuhe();
                }
                else if (cheche.Length > 0)
                {

                    if (Form1denglu.main.qiyongshengfenzimu == "1")
                    {
                        // With region prefixes on, the first character of cheche goes to chehaoBox
                        // and the rest to textBox3. For example, "A12345" gives "A" and "12345".
                        chehaoBox.Text = cheche.Substring(0, 1);
                        // When the prefix differs from the current one, the shared
                        // dangqianshengfen is updated and tianpizh runs with pibaocun set to true
                        // only for that call.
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


            // When yunfeinei is "1", the first freight column is hidden and the second one moves
            // into its place. This runs last, so no earlier step moves these controls afterwards.
            if (Form1denglu.main.yunfeinei == "1")
            {
                textBox36.Visible = false;
                textBox37.Visible = false;
                label1.Visible = false;
                textBox38.Location = textBox36.Location;
                textBox39.Location = textBox37.Location;
                label5.Location = label1.Location;
            }
            #endregion
        }

        #endregion
    }
}
