/*
 * Loads one weighing record, chosen by serialNumber, from the chengzhong table into an edit form,
 * after first shaping the form from the settings held on Form1denglu.main and the current user
 * name. Load runs in stages. First, settings and rights decide visibility, enabled state, captions
 * and positions. Next, the weigher combo boxes and comboBox1 are filled from the pass and
 * lingkoujiegou tables. Then the record row fills the controls and copies the values as loaded
 * into fields such as yuanmaozhong, originalUnitPrice and originalFee. Last, settlement status,
 * row layout, auto-complete sources and final rights are applied. Later stages overwrite earlier
 * ones, so the order of the blocks decides the final state of each control.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace JALBELIO
{
    public partial class WeighRecordEditForm : ImeForm
    {
        #region
        #region 修改界面打开
        private void Xiugai_Load(object sender, EventArgs e)
        {
            // Any beiyongX3 other than "0", including an empty value, shows checkBox4. Later steps
            // change only its Enabled state, not its visibility.
            if (Form1denglu.main.beiyongX3 != "0") { checkBox4.Visible = true; }
            else { checkBox4.Visible = false; }
            // Only a user named "管理员" whose company name contains the fixed text gets
            // teshuqingkuang and this title. The title says that changing weight here does not
            // change amounts. The rights notes further down are appended only for other users, so
            // this title survives unless the settled-record check replaces it.
            if (Form1denglu.main.name == "管理员" && Form1denglu.main.gongsiname.Contains("样本商行")) { teshuqingkuang = true; this.Text = "特例!!!管理员修改重量 不影响金额!!!"; }
            // textBox76 and textBox77 are shown only when all three settings match. The qiyongkou3
            // block further down shows them again whatever these settings are.
            if (Form1denglu.main.erliannei == "11" && Form1denglu.main.qiyongyunfei != "0" && Form1denglu.main.qiyongdanjia != "0")
            {
                textBox76.Visible = true;
                textBox77.Visible = true;
            }
            else { textBox76.Visible = false; textBox77.Visible = false; }
            // A bei5jin of exactly two characters shows button3. No other branch hides it, so
            // otherwise it keeps its designer state.
            if (Form1denglu.main.bei5jin.Length == 2) { button3.Visible = true; }
            // The icon comes from the ico folder under the startup path. A missing or unreadable
            // file is swallowed, and the form keeps its default icon.
            try
            {
                System.Drawing.Icon icon = new System.Drawing.Icon(Application.StartupPath + "\\ico\\apple.ico");
                this.Icon = icon;
            }
            catch { }
            textBox35.Text = Form1denglu.main.danweinamexiao;
            // With bei6jin "11", textBox78 (filled from bianhao) and pictureBox3 are shown. The
            // 12-character limit on textBox8 is added only when both prepayment settings are also
            // "1".
            if (Form1denglu.main.bei6jin == "11")//是否启用本次周转数
            {
                textBox78.Visible = true;
                pictureBox3.Visible = true;
                if (Form1denglu.main.qiyongyucunkuan == "1" && Form1denglu.main.danweitanchu == "1") { textBox8.MaxLength = 12; }
            }
            // shoufeijisuan is only ever cleared here, and only when all four conditions hold.
            // Otherwise it keeps whatever value it had before Load.
            if (Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.kaiqishoufei != "0" && Form1denglu.main.bilishoufei == 0 && Form1denglu.main.baodi12 == "0")
            { shoufeijisuan = false; }
            // Showing the textBox41/textBox85 pair pushes groupBox3 down by 23 pixels (y 78
            // instead of 55) to make room for it.
            if (Form1denglu.main.suodingmaopi == "1")
            {
                textBox41.Visible = true;
                textBox85.Visible = true;
                groupBox3.Location = new Point(5, 78);
            }
            else { textBox41.Visible = false; textBox85.Visible = false; groupBox3.Location = new Point(5, 55); }
            // For users other than "管理员", a two-character bei5jin locks textBox53. The bei5
            // visibility step below does not undo this.
            if (Form1denglu.main.bei5jin.Length == 2 && Form1denglu.main.name != "管理员") { textBox53.Enabled = false; }
            // liushuiguize picks which serial box is shown. "riqi" shows textBox20, which later
            // receives serialNumber. Any other value shows textBox47, which holds the
            // zidingliushui column. "chazhang" then hides both and shows textBox40, which holds
            // tebiewenzi.
            if (Form1denglu.main.liushuiguize == "riqi") { textBox47.Visible = false; textBox20.Visible = true; }
            else { textBox47.Visible = true; textBox20.Visible = false; }
            textBox71.Visible = false;
            if (Form1denglu.main.liushuiguize == "chazhang")
            { textBox47.Visible = false; textBox20.Visible = false; textBox71.Visible = false; textBox40.Visible = true; }
            // The time pickers display only hours, minutes and seconds. The date half of each
            // stamp lives on dateTimePicker1 and dateTimePicker2.
            dateTimePicker5.CustomFormat = "HH:mm:ss";
            dateTimePicker6.CustomFormat = "HH:mm:ss";
            // The rights block runs for every user except "管理员". Each rights flag equal to "0"
            // disables a group of editors and appends its own note to the title, so several notes
            // can pile up.
            if (Form1denglu.main.name != "管理员")
            {
                toolStripButton3.Enabled = false;
                if (Form1denglu.main.xiugaishiquan == "0")
                {
                    this.Text += " 无权修改时间！";
                    dateTimePicker1.Enabled = false; dateTimePicker5.Enabled = false; dateTimePicker2.Enabled = false; dateTimePicker6.Enabled = false;
                }
                if (Form1denglu.main.beifen == "0")
                {
                    this.Text += " 无权修改内容！";
                    chehaoBox.Enabled = false; textBox8.Enabled = false; textBox7.Enabled = false; textBox6.Enabled = false;
                    textBox1.Enabled = false; textBox4.Enabled = false; textBox12.Enabled = false; textBox15.Enabled = false;
                    textBox48.Enabled = false; textBox49.Enabled = false; textBox50.Enabled = false; textBox51.Enabled = false;
                    textBox52.Enabled = false; textBox53.Enabled = false; dateTimePicker1.Enabled = false; dateTimePicker5.Enabled = false;
                    dateTimePicker2.Enabled = false; dateTimePicker6.Enabled = false; comboBox3.Enabled = false; comboBox2.Enabled = false;
                    textBox2.Enabled = false; textBox9.Enabled = false; textBox3.Enabled = false; textBox19.Enabled = false;
                    textBox21.Enabled = false;
                }
                // When weight editing is allowed, each of gross, tare and deduction has its own
                // flag. Because this runs after the content-rights block, it can re-enable
                // comboBox3 and comboBox2 that the content-rights block turned off.
                if (Form1denglu.main.xiugaizhong == "0")
                {
                    this.Text += " 无权修改重量！";
                    textBox11.Enabled = false; textBox5.Enabled = false; textBox16.Enabled = false; textBox15.Enabled = false;
                    textBox42.Enabled = false; comboBox1.Enabled = false; checkBox4.Enabled = false;
                }
                else
                {
                    checkBox4.Enabled = true;
                    // The gross weight box is paired with comboBox3, which holds the
                    // maozhongsibang column. The tare flag below pairs comboBox2 with textBox5 in
                    // the same way.
                    if (Form1denglu.main.gaimaozhong == "1") { textBox11.Enabled = true; comboBox3.Enabled = true; }
                    else { textBox11.Enabled = false; comboBox3.Enabled = false; }
                    if (Form1denglu.main.gaipizhong == "1") { comboBox2.Enabled = true; textBox5.Enabled = true; }
                    else { comboBox2.Enabled = false; textBox5.Enabled = false; }
                    if (Form1denglu.main.gaikouzhong == "1") { textBox16.Enabled = true; textBox42.Enabled = true; }
                    else { textBox16.Enabled = false; textBox42.Enabled = false; }
                }
                // With bei6jin "11", the unit box textBox6 is locked for every user except "管理员".
                if (Form1denglu.main.bei6jin == "11") { textBox6.Enabled = false; }
            }
            // The rest of the setup and the record read share this try, whose catch is empty. An
            // exception in any setting step skips every later step in this block silently,
            // including the record read.
            try
            {
                textBox38.Text = Form1denglu.main.maoshijianname;
                textBox37.Text = Form1denglu.main.pishijianname;
                // The same kgdun value decides below whether the stored kilograms are shown as
                // they are or divided by 1000.
                label26.Text = Form1denglu.main.kgdun; label27.Text = Form1denglu.main.kgdun;
                label28.Text = Form1denglu.main.kgdun; label24.Text = Form1denglu.main.kgdun; label3.Text = Form1denglu.main.kgdun;
                // This ReadOnly choice is not final. At the end of Load, tebie4 "1" clears
                // ReadOnly on both boxes, and any other tebie4 value disables them.
                if (Form1denglu.main.yunxujinebianji == "1") { this.textBox19.ReadOnly = false; this.textBox21.ReadOnly = false; }
                else { this.textBox19.ReadOnly = true; this.textBox21.ReadOnly = true; }
                // Hiding the yuanfa and sunhao pairs does not stop their values from being read
                // into textBox44 and textBox46.
                if (Form1denglu.main.qiyongyuanfa == "0")
                { label3.Visible = false; textBox43.Visible = false; textBox44.Visible = false; textBox45.Visible = false; textBox46.Visible = false; }
                // The volume unit label depends on beiyong1: "1" gives "m³", "0" gives "方", and
                // any other value uses zhuanyongziduan with its spaces removed.
                if (Form1denglu.main.qiyongfangliang == "0") { textBox18.Visible = false; textBox2.Visible = false; textBox13.Visible = false; textBox9.Visible = false; label30.Visible = false; }
                else if (Form1denglu.main.beiyong1 == "1") { label30.Text = "m³"; }
                else if (Form1denglu.main.beiyong1 == "0") { label30.Text = "方"; }
                else { label30.Text = Form1denglu.main.zhuanyongziduan.Replace(" ", ""); }
                // Without the second deduction, the shizhong caption, its box and label24 move to
                // fixed coordinates to close the gap.
                if (Form1denglu.main.qiyongkou2 == "0")
                {
                    textBox32.Location = new System.Drawing.Point(250, 234);
                    textBox15.Location = new System.Drawing.Point(328, 230);
                    label24.Location = new System.Drawing.Point(426, 235);
                }
                textBox18.Text = Form1denglu.main.fangliangxishuname;
                textBox13.Text = Form1denglu.main.fangliangname;
                // gongshikouzhong chooses how the first deduction is shown. "相加" labels it in the
                // weight unit. "相乘" shows comboBox1 and the unit "个". Any other value shows "%"
                // and hides comboBox1. The same value decides below whether lingkou is divided by
                // 1000.
                if (Form1denglu.main.gongshikouzhong.Trim() == "相加") { label23.Text = Form1denglu.main.kgdun; }
                else if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                { this.label23.Visible = true; this.comboBox1.Visible = true; label23.Text = "个"; }
                else { this.label23.Visible = true; this.label23.Text = "%"; this.comboBox1.Visible = false; }
                // Each of the flags qiyongbei3 to qiyongbei7 must be exactly "1" to show its
                // caption/value pair. Any other value hides the pair.
                if (Form1denglu.main.qiyongbei3 == "1") { textBox48.Visible = true; textBox49.Visible = true; }
                else { textBox49.Visible = false; textBox48.Visible = false; }
                if (Form1denglu.main.qiyongbei4 == "1") { textBox51.Visible = true; textBox50.Visible = true; }
                else { textBox51.Visible = false; textBox50.Visible = false; }
                if (Form1denglu.main.qiyongbei5 == "1") { textBox53.Visible = true; textBox52.Visible = true; }
                else { textBox53.Visible = false; textBox52.Visible = false; }
                if (Form1denglu.main.qiyongbei6 == "1") { textBox57.Visible = true; textBox58.Visible = true; }
                else { textBox57.Visible = false; textBox58.Visible = false; }
                if (Form1denglu.main.qiyongbei7 == "1") { textBox59.Visible = true; textBox60.Visible = true; }
                else { textBox59.Visible = false; textBox60.Visible = false; }
                // Any qiyongkouhuokuan other than "0" shows the goods-payment deduction pair and
                // the textBox35/textBox21 amount pair. The fee checks below can change textBox35
                // and textBox21 again.
                if (Form1denglu.main.qiyongkouhuokuan != "0") { textBox62.Visible = true; textBox61.Visible = true; textBox35.Visible = true; textBox21.Visible = true; }
                else { textBox35.Visible = false; textBox21.Visible = false; textBox62.Visible = false; textBox61.Visible = false; }
                // The labour fee pair is shown and positioned only when the flag is "1". Nothing
                // here hides it otherwise.
                if (Form1denglu.main.qiyongrengong == "1")
                {
                    textBox92.Visible = true; textBox93.Visible = true; textBox93.Text = Form1denglu.main.rengongname;
                    textBox93.Location = new Point(465, 366); textBox92.Location = new Point(550, 362);
                }
                // Turning freight off also hides the freight deduction pair. The next check can
                // show that pair again on its own.
                if (Form1denglu.main.qiyongyunfei == "1")//运费启用
                {
                    textBox68.Visible = true; textBox65.Visible = true; textBox70.Visible = true; textBox69.Visible = true;
                    textBox67.Visible = true; textBox66.Visible = true;
                }
                else
                {
                    textBox67.Visible = false; textBox66.Visible = false; textBox68.Visible = false; textBox65.Visible = false;
                    textBox70.Visible = false; textBox69.Visible = false; textBox64.Visible = false; textBox63.Visible = false;
                }
                // With freight deduction on, its pair takes the right column at y 282. The freight
                // amount pairs shift to y 327 to make room.
                if (Form1denglu.main.qiyongkouyunfei == "1")//扣运费启用
                {
                    textBox64.Visible = true; textBox63.Visible = true; textBox70.Location = new Point(470, 327);
                    textBox69.Location = new Point(550, 323); textBox64.Location = new Point(641, 282);
                    textBox63.Location = new Point(721, 278); textBox67.Location = new Point(641, 327);
                    textBox66.Location = new Point(721, 323);
                }
                else { textBox64.Visible = false; textBox63.Visible = false; }
                // textBox72, which holds the shuifenkouzhong column, is shown when either
                // prepayment setting is "1".
                if (Form1denglu.main.qiyongyucunkuan == "1" || Form1denglu.main.qiyongyucundun == "1") { textBox72.Visible = true; textBox73.Visible = true; label4.Visible = true; }
                else { textBox72.Visible = false; textBox73.Visible = false; label4.Visible = false; }
                // Both queries share one try, so a failure in the first one also leaves comboBox1
                // empty, and the error is ignored. Items are appended without clearing, so
                // duplicate names in the tables appear twice. The "[财务]" account is never offered
                // as a weigher.
                try//导入名字数据
                {
                    string str0 = "select name from pass"; string name0 = ""; DataTable dt0 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str0);
                    foreach (DataRow dr in dt0.Rows)
                    {
                        name0 = dr[0].ToString();
                        if (name0 != "[财务]") { comboBox3.Items.Add(name0); comboBox2.Items.Add(name0); }
                    }
                    string str1 = "select lingkouwu from lingkoujiegou"; DataTable dt1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str1);
                    foreach (DataRow dr in dt1.Rows) { comboBox1.Items.Add(dr[0].ToString()); }
                }
                catch { }
                // Without the prefix box, textBox8 is widened and moved left to take its place.
                // The plate is then kept whole in textBox8 during the record read.
                if (Form1denglu.main.qiyongshengfenzimu == "0")
                {
                    chehaoBox.Visible = false;
                    textBox8.Size = new System.Drawing.Size(156, 26);
                    textBox8.Location = new System.Drawing.Point(82, 26);
                }
                // These captions come from settings. textBox24 is overwritten again during the
                // record read, depending on the plate prefix.
                textBox14.Text = Form1denglu.main.chehaoname;
                textBox22.Text = Form1denglu.main.pinmingname;
                textBox23.Text = Form1denglu.main.danweiname;
                textBox24.Text = Form1denglu.main.guigename;
                textBox27.Text = Form1denglu.main.bei2name;
                textBox26.Text = Form1denglu.main.bei1name;
                textBox48.Text = Form1denglu.main.bei3name;
                textBox50.Text = Form1denglu.main.bei4name;
                textBox52.Text = Form1denglu.main.bei5name;
                textBox57.Text = Form1denglu.main.bei6name;
                textBox59.Text = Form1denglu.main.bei7name;
                textBox62.Text = Form1denglu.main.koukuanname;
                textBox68.Text = Form1denglu.main.yundanjianame;
                textBox67.Text = Form1denglu.main.yunfeiname;
                textBox64.Text = Form1denglu.main.kouyunfeiname;
                textBox33.Text = Form1denglu.main.danjianame;
                textBox28.Text = Form1denglu.main.maozhongname;
                textBox29.Text = Form1denglu.main.pizhongname;
                textBox30.Text = Form1denglu.main.jingzhongname;
                textBox34.Text = Form1denglu.main.bangfeiname;
                textBox32.Text = Form1denglu.main.shizhongname;
                textBox24.Text = Form1denglu.main.guigename;
                textBox43.Text = Form1denglu.main.yuanfaname;
                textBox45.Text = Form1denglu.main.sunhaoname;
                // With both settings on, comboBox5 and comboBox4 sit over textBox7 and textBox1.
                // Each loop stops at Length - 1, so the last array element is never added; for
                // example, 4 entries give 3 items. A null array throws, and the error is
                // swallowed.
                if (Form1denglu.main.rengongnei == "11" && Form1denglu.main.gaikouzhong == "1")//配置修改品名相关
                {
                    this.comboBox5.Location = this.textBox7.Location;
                    this.comboBox4.Location = this.textBox1.Location;
                    try
                    {
                        for (int i = 0; i < Form1denglu.main.pinmingzu.Length - 1; i++)
                        { comboBox5.Items.Add(Form1denglu.main.pinmingzu[i].Trim()); }
                    }
                    catch { }
                    try
                    {
                        for (int i = 0; i < Form1denglu.main.guigezu.Length - 1; i++)
                        { comboBox4.Items.Add(Form1denglu.main.guigezu[i].Trim()); }
                    }
                    catch { }
                }
                //自定义扣一扣二
                if (Form1denglu.main.qiyongkou3 == "1")
                {
                    // qiyongkou3 "1" shows the kou3/kou4 group with its price and amount boxes.
                    // This includes textBox76 and textBox77, whatever the earlier erliannei check
                    // decided.
                    textBox79.Visible = true; textBox81.Visible = true; textBox83.Visible = true; textBox84.Visible = true;
                    textBox88.Visible = true; textBox89.Visible = true; textBox90.Visible = true; textBox91.Visible = true;
                    textBox87.Visible = true; textBox86.Visible = true; textBox80.Visible = true; textBox82.Visible = true;
                    label2.Visible = true; label5.Visible = true; textBox76.Visible = true; textBox77.Visible = true;
                    textBox79.Text = Form1denglu.main.kou3name; textBox81.Text = Form1denglu.main.kou4name;
                }
                //读取数据库
                try
                {
                    // The loop reads columns 0 to 42 by position, so this select list and those
                    // indexes must stay in the same order. From tebiewenzi on, values are read by
                    // name. serialNumber is treated as empty when null, and its quotes are doubled
                    // to stay inside the SQL literal.
                    string str2 = "select chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,feiyong,shizhong,lingkoupinming,lingkou,danjia,bei1,feiyong2,daxie,zhongliang,guige,bei2,shijikouliang,zhefangxishu,fangliang,lingkou2,yuanfa,sunhao,zidingliushui,bei3,bei4,bei5,shangchuan,jiesuan,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,shuifenkouzhong,jinxiaoliushui,tebiewenzi,erpdouble,jinxiaoliushui,yucunliushui,fajian1,fajian2,qitafei,bianhao,kou3,kou4,danjia2,danjia3,jine2,jine3,zhuangxiefei from chengzhong where liushuihao='" + (serialNumber ?? "").Replace("'", "''") + "' ";
                    DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str2);
                    // Nothing is filled when no row matches, and the form keeps only its
                    // setting-driven labels. With several rows, the last row's values win. Any
                    // parse or substring failure jumps to the catch, which closes the form.
                    foreach (DataRow dr in dt.Rows)
                    {
                        // With the prefix setting "1", the first character goes to chehaoBox and
                        // the rest to textBox8; for example, a 7-character plate splits 1 + 6. An
                        // empty plate makes Substring throw, which lands in the catch and closes
                        // the form.
                        string yuancheh = dr[0].ToString();
                        if (Form1denglu.main.qiyongshengfenzimu == "1") //有省份免修改
                        {
                            chehaoBox.Text = yuancheh.Substring(0, 1); textBox8.Text = yuancheh.Substring(1);
                        }
                        else //没有省份免修改
                        {
                            textBox8.Text = yuancheh;
                        }
                        // yuanchehao always keeps the full plate as stored, whichever way it was
                        // split for display.
                        yuanchehao = yuancheh;
                        // The prefix "牛" turns the guige caption into "数量" and paints both
                        // captions red. Any other prefix restores the configured caption and black
                        // text.
                        if (chehaoBox.Text == "牛")
                        {
                            textBox24.Text = "数量";
                            textBox22.ForeColor = System.Drawing.Color.Red; textBox24.ForeColor = System.Drawing.Color.Red;
                        }
                        else { textBox24.Text = Form1denglu.main.guigename; textBox22.ForeColor = System.Drawing.Color.Black; textBox24.ForeColor = System.Drawing.Color.Black; }
                        textBox7.Text = dr[1].ToString(); yuanpinming = textBox7.Text;
                        string str2shuju = dr[2].ToString();
                        // originalUnit and originalUnitName both hold the unit exactly as read.
                        originalUnit = str2shuju; textBox6.Text = str2shuju; originalUnitName = textBox6.Text;
                        //修改界面关键数据修改开始
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            // In kg mode the stored text is shown unchanged. In any other mode it
                            // is parsed and divided by 1000; for example, 12500 becomes "12.5".
                            // Only the divided path throws on non-numeric text.
                            textBox11.Text = dr[3].ToString(); textBox5.Text = dr[4].ToString();
                            textBox10.Text = dr[5].ToString();
                        }
                        else
                        {
                            textBox11.Text = (double.Parse(dr[3].ToString()) / 1000).ToString();
                            textBox5.Text = (double.Parse(dr[4].ToString()) / 1000).ToString();
                            textBox10.Text = (double.Parse(dr[5].ToString()) / 1000).ToString();
                        }//毛重皮重净重
                        // These originals are taken after conversion, so they are in the displayed
                        // unit, not the stored one.
                        yuanmaozhong = textBox11.Text; yuanpizhong = textBox5.Text; yuanjingzhong = textBox10.Text;
                        comboBox3.Text = dr[6].ToString(); comboBox2.Text = dr[7].ToString();//毛重司磅 皮重司磅
                        yuanmaozhongsibang = comboBox3.Text; yuanpizhongsibang = comboBox2.Text;
                        //毛重时间
                        string maodatetime = dr[8].ToString();
                        // The index returned by kongge splits the stored stamp. The text before
                        // that index is parsed into the date picker, and the text from it onward
                        // is parsed for the time-only picker. Text that does not parse throws into
                        // the catch.
                        this.dateTimePicker1.Value = DateTime.Parse(maodatetime.Substring(0, kongge(maodatetime)).Trim());//日期
                        this.dateTimePicker5.Text = DateTime.Parse(maodatetime.Substring(kongge(maodatetime)).Trim()).ToString("HH:mm:ss");
                        // originalGrossTime is the picker Value's default ToString, in the current
                        // culture's date-and-time form with a midnight time, followed by the time
                        // text. The tare original below is built the same way.
                        originalGrossTime = this.dateTimePicker1.Value.ToString() + " " + this.dateTimePicker5.Text;
                        //皮重时间
                        string pidatetime = dr[9].ToString();
                        this.dateTimePicker2.Value = DateTime.Parse(pidatetime.Substring(0, kongge(pidatetime)).Trim());//日期
                        this.dateTimePicker6.Text = DateTime.Parse(pidatetime.Substring(kongge(pidatetime)).Trim()).ToString("HH:mm:ss");
                        yuanpizhongshijian = this.dateTimePicker2.Value.ToString() + " " + this.dateTimePicker6.Text;
                        string str2zhuandedun = dr[10].ToString();
                        textBox19.Text = str2zhuandedun; yuanjine = textBox19.Text;
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            textBox15.Text = dr[11].ToString();//实杂重
                        }
                        else
                        {
                            textBox15.Text = (double.Parse(dr[11].ToString()) / 1000).ToString();//实杂重
                        }
                        // yuanlaishizhong holds the parsed value, and yuanshizhong is its string
                        // form. That form can differ from the box text; for example, "1.50"
                        // becomes "1.5".
                        yuanlaishizhong = double.Parse(textBox15.Text); comboBox1.Text = dr[12].ToString();
                        yuanshizhong = yuanlaishizhong.ToString();
                        // When not in kg mode, lingkou is divided by 1000 only under "相加". Under
                        // the other formulas it is a count or a percentage and stays raw.
                        if (Form1denglu.main.kgdun == "kg") { textBox16.Text = dr[13].ToString(); }
                        else
                        {
                            if (Form1denglu.main.gongshikouzhong.Trim() == "相加") { textBox16.Text = (double.Parse(dr[13].ToString()) / 1000).ToString(); }
                            else { textBox16.Text = dr[13].ToString(); }
                        }
                        yuankou1 = textBox16.Text;
                        textBox3.Text = dr[14].ToString(); textBox4.Text = dr[15].ToString(); textBox21.Text = dr[16].ToString();
                        // zhongliang keeps column 18 without showing it anywhere on the form.
                        textBox17.Text = dr[17].ToString(); zhongliang = dr[18].ToString();
                        textBox1.Text = dr[19].ToString(); textBox12.Text = dr[20].ToString(); originalUnitPrice = textBox3.Text;
                        originalExtra1 = textBox4.Text; yuanguige = textBox1.Text; originalExtra2 = textBox12.Text;
                        // shijikouliang is converted like the weights but is only kept in a field,
                        // not displayed.
                        if (Form1denglu.main.kgdun == "kg") { shijikouliang = dr[21].ToString(); }
                        else { shijikouliang = (double.Parse(dr[21].ToString()) / 1000).ToString(); }
                        textBox2.Text = dr[22].ToString(); textBox9.Text = dr[23].ToString(); yuanfangliang = textBox9.Text;
                        // When not in kg mode, lingkou2 is divided only when wulianxiao is "重量",
                        // which matches label1 showing the weight unit in that case and "%"
                        // otherwise. yuanfa and sunhao are always divided.
                        if (Form1denglu.main.kgdun == "kg") { textBox42.Text = dr[24].ToString(); textBox44.Text = dr[25].ToString(); }
                        else
                        {
                            if (Form1denglu.main.wulianxiao == "重量") { textBox42.Text = (double.Parse(dr[24].ToString()) / 1000).ToString(); }
                            else { textBox42.Text = dr[24].ToString(); }
                            textBox44.Text = (double.Parse(dr[25].ToString()) / 1000).ToString();
                        }
                        if (Form1denglu.main.kgdun == "kg") { textBox46.Text = dr[26].ToString(); }
                        else { textBox46.Text = (double.Parse(dr[26].ToString()) / 1000).ToString(); }
                        yuanyuanfa = textBox44.Text; yuansunhao = textBox46.Text; yuankou2 = textBox42.Text;
                        textBox47.Text = dr[27].ToString(); textBox49.Text = dr[28].ToString().Trim();
                        textBox51.Text = dr[29].ToString().Trim(); textBox53.Text = dr[30].ToString().Trim();
                        textBox54.Text = dr[31].ToString().Trim(); textBox56.Text = dr[32].ToString().Trim();
                        // The upload box follows column 33, leixing, checked for "√". The
                        // shangchuan column at index 31 only fills textBox54.
                        if (dr[33].ToString().Trim() == "√")//上传
                        { this.checkBox4.Checked = true; }
                        else
                        { this.checkBox4.Checked = false; }
                        textBox58.Text = dr[34].ToString().Trim(); yuanbei6 = textBox58.Text;
                        textBox60.Text = dr[35].ToString().Trim(); yuanbei7 = textBox60.Text;
                        textBox65.Text = dr[36].ToString().Trim(); yuanyunfeidanjia = textBox65.Text;
                        textBox69.Text = dr[37].ToString().Trim(); textBox66.Text = dr[38].ToString().Trim(); yuanyunfeijine = textBox66.Text;
                        textBox63.Text = dr[39].ToString().Trim(); yuankouyunfei = textBox63.Text;
                        textBox61.Text = dr[40].ToString().Trim(); yuankouhuokuan = textBox61.Text;
                        textBox72.Text = dr[41].ToString().Trim(); textBox71.Text = dr[42].ToString().Trim();
                        yuanshuifenkouzhong = textBox72.Text;
                        yuanbei3 = textBox49.Text; yuanbei4 = textBox51.Text; yuanbei5 = textBox53.Text;
                        textBox40.Text = dr["tebiewenzi"].ToString().Trim();
                        dayincishu = Double.Parse(dr["erpdouble"].ToString());
                        textBox41.Text = dr["jinxiaoliushui"].ToString().Trim(); DepositSerial = dr["yucunliushui"].ToString().Trim();
                        bencicunshu = System.Convert.ToDouble(dr["fajian1"].ToString().Trim());
                        accumulatedDeduction = System.Convert.ToDouble(dr["fajian2"].ToString().Trim());
                        textBox76.Text = dr["qitafei"].ToString().Trim();
                        textBox78.Text = dr["bianhao"].ToString().Trim();
                        textBox80.Text = dr["kou3"].ToString().Trim(); textBox82.Text = dr["kou4"].ToString().Trim();
                        textBox83.Text = dr["danjia2"].ToString().Trim(); textBox84.Text = dr["danjia3"].ToString().Trim();
                        textBox88.Text = dr["jine2"].ToString().Trim(); textBox89.Text = dr["jine3"].ToString().Trim();
                        textBox92.Text = dr["zhuangxiefei"].ToString().Trim();
                        // originalFee is taken from the qitafei box when erliannei is "11" and
                        // from the feiyong box otherwise. Blank text in the chosen box throws.
                        if (Form1denglu.main.erliannei == "11")
                        {
                            originalFee = double.Parse(textBox76.Text.Trim());
                        }
                        else { originalFee = double.Parse(textBox19.Text.Trim()); }
                        // When deduction is on, comboBox1 stays visible only for the "相乘" formula.
                        if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong != "相乘") { this.comboBox1.Visible = false; }
                        textBox20.Text = serialNumber;
                        //修改界面关键数据修改结束
                    }
                    // kezhixing is set after the read, and again after the catch, so it ends true
                    // whether the read succeeded or failed.
                    kezhixing = true;
                }
                catch
                {
                    // The close is posted with BeginInvoke, so it runs after Load returns. The
                    // setup below still runs on the form before it closes.
                    MessageBox.Show("该条数据读取失败，无法修改！");
                    this.BeginInvoke(new MethodInvoker(this.Close));
                }
                kezhixing = true; string durel1 = Form1denglu.main.fujianjin; string durel2 = Form1denglu.main.fajianjin;
                kezhixing = true;
                // With financial settlement on, a jiesuan value containing "已" locks almost every
                // editor and replaces the title. Only "[财务]" and "管理员" keep checkBox4 and button2.
                // The final rights check at the end of Load sets checkBox4.Enabled again from the
                // three rights flags.
                if (Form1denglu.main.qiyongcaiwujiesuan == "1")
                {
                    if (textBox56.Text.Contains("已"))
                    {
                        this.Text = "已结算过的数据，不能再修改！如同报税！已报税再修改不符合逻辑！";
                        chehaoBox.Enabled = false; textBox8.Enabled = false; textBox7.Enabled = false; textBox6.Enabled = false;
                        textBox1.Enabled = false; textBox4.Enabled = false; textBox11.Enabled = false; textBox5.Enabled = false;
                        textBox16.Enabled = false; textBox15.Enabled = false; comboBox1.Enabled = false; textBox15.Enabled = false;
                        comboBox1.Enabled = false; textBox42.Enabled = false; textBox48.Enabled = false; textBox49.Enabled = false;
                        textBox50.Enabled = false; textBox51.Enabled = false; textBox52.Enabled = false; textBox53.Enabled = false;
                        textBox44.Enabled = false; textBox46.Enabled = false; dateTimePicker1.Enabled = false; dateTimePicker5.Enabled = false;
                        dateTimePicker2.Enabled = false; dateTimePicker6.Enabled = false; comboBox3.Enabled = false; comboBox2.Enabled = false;
                        textBox2.Enabled = false; textBox9.Enabled = false; textBox3.Enabled = false; textBox12.Enabled = false;
                        if (Form1denglu.main.name == "[财务]" || Form1denglu.main.name == "管理员") { checkBox4.Enabled = true; button2.Visible = true; } else { button2.Visible = false; }
                    }
                    else { button2.Visible = false; }
                    // The settlement caption and value are visible to "[财务]", "管理员", or any user
                    // whose yunxuchakan is "1".
                    if (Form1denglu.main.name == "[财务]" || Form1denglu.main.name == "管理员" || Form1denglu.main.yunxuchakan == "1") { textBox55.Visible = true; textBox56.Visible = true; }
                    else { button2.Visible = false; textBox55.Visible = false; textBox56.Visible = false; }
                }
                else { button2.Visible = false; textBox55.Visible = false; textBox56.Visible = false; }
                // These fields are hidden only after the read, so their values are still loaded
                // into the hidden boxes.
                if (Form1denglu.main.qiyongbei2 == "0") { textBox27.Visible = false; textBox12.Visible = false; }
                if (Form1denglu.main.qiyongguige == "0") { textBox24.Visible = false; textBox1.Visible = false; }
                if (Form1denglu.main.qiyongbei1 == "0") { textBox26.Visible = false; textBox4.Visible = false; }
                // With deduction off, its controls are hidden. If price, guige, bei1 and bei2 are
                // all off as well, the guige and price boxes are hidden too.
                if (Form1denglu.main.qiyonglingkou == "0")
                {
                    comboBox1.Visible = false; textBox16.Visible = false;
                    textBox15.Visible = false; textBox32.Visible = false;
                    textBox31.Visible = false; label23.Visible = false; label24.Visible = false;
                    if (Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.qiyongguige == "0" && Form1denglu.main.qiyongbei1 == "0" && Form1denglu.main.qiyongbei2 == "0")
                    {
                        textBox1.Visible = false; textBox3.Visible = false; textBox24.Visible = false;
                        textBox33.Visible = false;
                    }
                }
                if (Form1denglu.main.kaiqishoufei == "0" && Form1denglu.main.qiyongdanjia == "0") { textBox34.Visible = false; textBox19.Visible = false; }
                // The zongzhongshoufei setting relabels the two amount captions as gross and tare
                // amounts, but only when fees or unit price are enabled.
                if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1")
                {
                    if (Form1denglu.main.zongzhongshoufei == "1")
                    {
                        this.textBox35.Visible = true; this.textBox21.Visible = true; textBox34.Text = "毛重金额"; textBox35.Text = "皮重金额";
                    }
                }
                else
                {
                    this.textBox35.Visible = false; this.textBox21.Visible = false; this.textBox34.Visible = false; this.textBox19.Visible = false;
                }
                // Price rows are placed by the deduction settings. With neither deduction, they
                // take the slots of hidden controls. With only the first deduction, they start at
                // y 282. With the second deduction, they start at y 327. Each row sits about 45
                // pixels below the last, and the goods-payment pair pushes the amount down one
                // row.
                if (Form1denglu.main.qiyongdanjia == "0") { textBox33.Visible = false; textBox3.Visible = false; }
                else
                {
                    if (Form1denglu.main.qiyonglingkou == "0" && Form1denglu.main.qiyongkou2 == "0")//00
                    {
                        textBox33.Location = textBox31.Location;
                        textBox3.Location = textBox16.Location;
                        if (Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            textBox35.Location = textBox25.Location; textBox21.Location = textBox42.Location;
                            textBox62.Location = new Point(250, 282); textBox61.Location = new Point(328, 278);
                            textBox34.Location = new Point(250, 327); textBox19.Location = new Point(328, 323);
                        }
                        else { textBox34.Location = textBox25.Location; textBox19.Location = textBox42.Location; }
                    }
                    else if (Form1denglu.main.qiyongkou2 == "0")//11
                    {
                        textBox33.Location = new Point(250, 282);
                        textBox3.Location = new Point(328, 278);
                        if (Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            textBox35.Location = new Point(250, 327); textBox21.Location = new Point(328, 323);
                            textBox62.Location = new Point(250, 369); textBox61.Location = new Point(328, 365);
                            textBox34.Location = new Point(250, 414); textBox19.Location = new Point(328, 410);
                        }
                        else { textBox34.Location = new Point(250, 327); textBox19.Location = new Point(328, 323); }
                    }
                    else//001
                    {
                        textBox33.Location = new Point(250, 327);
                        textBox3.Location = new Point(328, 323);
                        if (Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            textBox35.Location = new Point(250, 369); textBox21.Location = new Point(328, 365);
                            textBox62.Location = new Point(250, 414); textBox61.Location = new Point(328, 410);
                            textBox34.Location = new Point(250, 461); textBox19.Location = new Point(328, 457);
                        }
                        else { textBox34.Location = new Point(250, 369); textBox19.Location = new Point(328, 365); }
                    }
                }
            }
            catch { }
            kezhixing = true;
            // Any zidongyunxing other than "0" attaches shared suggestion lists from
            // Form1denglu.main. Each box has its own try, so one missing list does not stop the
            // others.
            if (Form1denglu.main.zidongyunxing != "0")
            {
                try
                {
                    textBox7.AutoCompleteCustomSource = Form1denglu.main.pinmings;
                    textBox7.AutoCompleteSource = AutoCompleteSource.CustomSource; textBox7.AutoCompleteMode = AutoCompleteMode.Suggest;
                }
                catch { }
                try
                {
                    textBox6.AutoCompleteCustomSource = Form1denglu.main.danweis;
                    textBox6.AutoCompleteSource = AutoCompleteSource.CustomSource; textBox6.AutoCompleteMode = AutoCompleteMode.Suggest;
                }
                catch { }
                try
                {
                    if (Form1denglu.main.qiyongguige == "1")
                    {
                        textBox1.AutoCompleteCustomSource = Form1denglu.main.guiges;
                        textBox1.AutoCompleteSource = AutoCompleteSource.CustomSource; textBox1.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                }
                catch { }
                try
                {
                    if (Form1denglu.main.qiyongbei1 == "1")
                    {
                        textBox4.AutoCompleteCustomSource = Form1denglu.main.bei1s;
                        textBox4.AutoCompleteSource = AutoCompleteSource.CustomSource; textBox4.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                }
                catch { }
                try
                {
                    if (Form1denglu.main.qiyongbei2 == "1")
                    {
                        textBox12.AutoCompleteCustomSource = Form1denglu.main.bei2s;
                        textBox12.AutoCompleteSource = AutoCompleteSource.CustomSource; textBox12.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                }
                catch { }
                try
                {
                    if (Form1denglu.main.qiyongbei3 == "1")
                    {
                        textBox49.AutoCompleteCustomSource = Form1denglu.main.bei3s;
                        textBox49.AutoCompleteSource = AutoCompleteSource.CustomSource; textBox49.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                }
                catch { }
                try
                {
                    if (Form1denglu.main.qiyongbei4 == "1")
                    {
                        textBox51.AutoCompleteCustomSource = Form1denglu.main.bei4s;
                        textBox51.AutoCompleteSource = AutoCompleteSource.CustomSource; textBox51.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                }
                catch { }
                try
                {
                    if (Form1denglu.main.qiyongbei5 == "1")
                    {
                        textBox53.AutoCompleteCustomSource = Form1denglu.main.bei5s;
                        textBox53.AutoCompleteSource = AutoCompleteSource.CustomSource; textBox53.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                }
                catch { }
            }
            // Focus starts on the plate number box.
            textBox8.Focus();
            textBox25.Text = Form1denglu.main.lingkou2name;
            // The second deduction caption, box and unit label are shown or hidden together.
            if (Form1denglu.main.qiyongkou2 == "1")
            {
                textBox25.Visible = true; textBox42.Visible = true; label1.Visible = true;
            }
            else
            {
                label1.Visible = false; textBox25.Visible = false; textBox42.Visible = false;
            }
            if (Form1denglu.main.wulianxiao == "重量") { label1.Text = Form1denglu.main.kgdun; } else { label1.Text = "%"; }
            // shezhixian runs only after all visibility and position choices above have been made.
            shezhixian();
            // yunfeinei "1" hides the freight price and payable pairs and moves the freight amount
            // into a freed slot. That slot is the freight price slot when yuanfa is enabled, and
            // the hidden yuanfa slot otherwise.
            if (Form1denglu.main.yunfeinei == "1") //关于运费
            {
                this.textBox68.Visible = false; this.textBox65.Visible = false; this.textBox70.Visible = false; this.textBox69.Visible = false;
                if (Form1denglu.main.qiyongyuanfa != "0") { textBox67.Location = textBox68.Location; textBox66.Location = textBox65.Location; }
                else { textBox67.Location = textBox43.Location; textBox66.Location = textBox44.Location; }
            }
            // tebie4 overrides all earlier rights for price and amount editors. Any value other
            // than "1" disables them, and "1" enables the price and fee boxes and clears ReadOnly
            // on both amount boxes.
            if (Form1denglu.main.tebie4 != "1")
            {
                textBox63.Enabled = false; textBox3.Enabled = false; textBox19.Enabled = false;
                textBox61.Enabled = false; textBox21.Enabled = false; this.textBox65.Enabled = false; 
                this.textBox66.Enabled = false; this.textBox76.Enabled = false;
            }
            if (Form1denglu.main.tebie4 == "1") { textBox3.Enabled = true; textBox19.Enabled = true; this.textBox19.ReadOnly = false; this.textBox21.ReadOnly = false; }//无须屏蔽
            // For a company name containing this fixed text, the guige box is enabled after every
            // rights check.
            if (Form1denglu.main.gongsiname.Contains("测试石场")) { textBox1.Enabled = true; }//无权修改规格显示
            // The upload box is disabled only when all three rights are "0", and enabled
            // otherwise. This also overrides the settled-record lock.
            if (Form1denglu.main.beifen == "0" && Form1denglu.main.xiugaizhong == "0" && Form1denglu.main.xiugaishiquan == "0") { checkBox4.Enabled = false; }//无权使用上传功能
            else { checkBox4.Enabled = true; }
            // The two combo boxes copy the loaded product name and guige text. Any error here is
            // ignored.
            try { comboBox5.Text = textBox7.Text; comboBox4.Text = textBox1.Text; } catch { }


        }
        #endregion


        #endregion
    }
}
