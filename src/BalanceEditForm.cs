/*
 * Fills the edit form for one chengzhong record. It reads its switches, captions and role name
 * from Form1denglu.main, and those decide which controls are visible, enabled or moved before and
 * after the record is read. The row matching SerialNumber is read into the controls, with weight
 * columns divided by 1000 when kgdun is not "kg". The values as displayed are also copied into the
 * yuan* fields, OriginalCompany, originalFee and similar members for later comparison. Order
 * matters: later steps override earlier ones. The jiesuan lock can replace the title. The "仓库保管"
 * lock runs near the end and overrides the permission switches.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace JALBELIO
{
    public partial class BalanceEditForm : ImeForm
    {
        /// <summary>
        /// Load handler with four stages: it sets up visibility and captions, loads the pass and
        /// lingkoujiegou lists, reads the record, then applies locks, row layout and autocomplete.
        /// Most stages sit in try blocks that swallow errors. A bad setting or value therefore
        /// usually leaves part of the form unconfigured rather than stopping the form from opening.
        /// The one exception is a failed record read, which shows a message and closes the form.
        /// </summary>
        private void Xiugai_Load(object sender, EventArgs e)
        {
            // The icon is loaded from the ico folder next to the executable. If the file is
            // missing or unreadable, the error is ignored, the default icon stays and loading
            // continues.
            try { this.Icon = new System.Drawing.Icon(System.Windows.Forms.Application.StartupPath + "\\ico\\apple.ico"); }
            catch { }
            // These captions are taken from Form1denglu.main, so the labels follow the configured
            // names rather than fixed text.
            textBox90.Text = Form1denglu.main.fu1name;
            textBox91.Text = Form1denglu.main.fu2name;
            textBox92.Text = Form1denglu.main.danweinamexiao;
            textBox93.Text = Form1denglu.main.kuanmxiao;
            textBox94.Text = Form1denglu.main.fu1danwei;
            textBox95.Text = Form1denglu.main.fu2danwei;
            // The six caption boxes filled above and txt_fujian1 to txt_fujian6, which get record
            // values further down, are shown only when qiyongjinhuo is exactly "44". Any other
            // value hides all twelve.
            if (Form1denglu.main.qiyongjinhuo != "44")
            {
                textBox90.Visible = false;
                textBox91.Visible = false;
                textBox92.Visible = false;
                textBox93.Visible = false;
                textBox94.Visible = false;
                textBox95.Visible = false;
                txt_fujian1.Visible = false;
                txt_fujian2.Visible = false;
                txt_fujian3.Visible = false;
                txt_fujian4.Visible = false;
                txt_fujian5.Visible = false;
                txt_fujian6.Visible = false;
            }

            // shoufeijisuan is only ever set to false in this handler, never back to true. It is
            // cleared only when all four tests hold at once: qiyongdanjia is "0", kaiqishoufei is
            // not "0", bilishoufei is zero and baodi12 is "0".
            if (Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.kaiqishoufei != "0" && Form1denglu.main.bilishoufei == 0 && Form1denglu.main.baodi12 == "0")
            {
                shoufeijisuan = false;
            }

            // When suodingmaopi is "1", textBox41 and textBox85 are shown and groupBox3 moves down
            // from y 55 to y 78. That 23 px shift makes room for them. textBox41 receives column
            // 55 of the record further down.
            if (Form1denglu.main.suodingmaopi == "1")
            {
                textBox41.Visible = true;
                textBox85.Visible = true;
                groupBox3.Location = new System.Drawing.Point(5, 78);
            }
            else
            {
                textBox41.Visible = false;
                textBox85.Visible = false;
                groupBox3.Location = new System.Drawing.Point(5, 55);
            }
            // textBox76, textBox75, textBox74 and textBox77 hold the record columns fujian2,
            // fujian5, fajian2 and baoguanyijian. The "仓库保管" lock at the end of this handler
            // disables many inputs but not these four, so for that role they remain the editable
            // set.
            if (Form1denglu.main.name == "仓库保管" || Form1denglu.main.name == "管理员")
            {
                textBox76.Enabled = true;
                textBox75.Enabled = true;
                textBox74.Enabled = true;
                textBox77.Enabled = true;
            }
            else
            {
                textBox76.Enabled = false;
                textBox75.Enabled = false;
                textBox74.Enabled = false;
                textBox77.Enabled = false;
            }

            if (Form1denglu.main.liushuiguize == "riqi")
            {
                textBox47.Visible = false;
                textBox20.Visible = true;
            }
            else
            {
                textBox47.Visible = true;
                textBox20.Visible = false;
            }
            // textBox71 receives column 42 (jinxiaoliushui) when the record is read, but it is
            // hidden here and nothing else in this handler shows it again.
            textBox71.Visible = false;
            // "chazhang" overrides the choice made just above. Both serial boxes are hidden, and
            // textBox40, which receives column 53 (tebiewenzi), is shown instead.
            if (Form1denglu.main.liushuiguize == "chazhang")
            {
                textBox47.Visible = false;
                textBox20.Visible = false;
                textBox71.Visible = false;
                textBox40.Visible = true;
            }
            // Pickers 1 and 2 carry the date part of the maozhongshijian and pizhongshijian
            // columns, and pickers 5 and 6 carry the time part. This format matches the HH:mm:ss
            // strings written into them when the record is read.
            this.dateTimePicker5.CustomFormat = "HH:mm:ss";
            this.dateTimePicker6.CustomFormat = "HH:mm:ss";
            // For any user not named "管理员", the restrictions stack. Each permission flag that is
            // "0" appends its own notice to the title, so a user lacking all three sees three
            // notices. The jiesuan lock further down replaces the title outright, which drops
            // these notices.
            if (Form1denglu.main.name != "管理员")
            {
                toolStripButton3.Enabled = false;
                if (Form1denglu.main.xiugaishiquan == "0")
                {
                    this.Text += " 无权修改时间！";
                    dateTimePicker1.Enabled = false;
                    dateTimePicker5.Enabled = false;
                    dateTimePicker2.Enabled = false;
                    dateTimePicker6.Enabled = false;
                }
                // beifen covers the descriptive fields, the date and time pickers, the sibang
                // combos, textBox2, textBox9, textBox3, textBox15 and both feiyong boxes. Because
                // the pickers are disabled here as well, they stay locked even when xiugaishiquan
                // allows time edits.
                if (Form1denglu.main.beifen == "0")
                {
                    this.Text += " 无权修改内容！";
                    chehaoBox.Enabled = false;
                    textBox8.Enabled = false;
                    textBox7.Enabled = false;
                    textBox6.Enabled = false;
                    textBox1.Enabled = false;
                    textBox4.Enabled = false;
                    textBox15.Enabled = false;
                    textBox48.Enabled = false;
                    textBox49.Enabled = false;
                    textBox50.Enabled = false;
                    textBox51.Enabled = false;
                    textBox52.Enabled = false;
                    textBox53.Enabled = false;
                    dateTimePicker1.Enabled = false;
                    dateTimePicker5.Enabled = false;
                    dateTimePicker2.Enabled = false;
                    dateTimePicker6.Enabled = false;
                    comboBox3.Enabled = false;
                    comboBox2.Enabled = false;
                    textBox2.Enabled = false;
                    textBox9.Enabled = false;
                    textBox3.Enabled = false;
                    textBox19.Enabled = false;
                    textBox21.Enabled = false;
                }
                // xiugaizhong covers the maozhong, pizhong and lingkou inputs, textBox15 and
                // comboBox1. textBox15 is disabled by both this block and the beifen block.
                if (Form1denglu.main.xiugaizhong == "0")
                {
                    this.Text += " 无权修改重量！";
                    textBox11.Enabled = false;
                    textBox5.Enabled = false;
                    textBox16.Enabled = false;
                    textBox15.Enabled = false;
                    textBox42.Enabled = false;
                    comboBox1.Enabled = false;
                }

            }
            // An exception anywhere in this block ends it with no message. Execution then resumes
            // at the autocomplete setup, so every later visibility and layout step inside the
            // block is skipped. A failure while reading the record is caught by its own inner
            // handler and does not reach this one.
            try
            {
              
                textBox38.Text = Form1denglu.main.maoshijianname;
                textBox37.Text = Form1denglu.main.pishijianname;
                // Every weight unit label shows kgdun. The same value decides, during the record
                // read, whether the stored kg values are shown as they are or divided by 1000.
                label26.Text = Form1denglu.main.kgdun;
                label27.Text = Form1denglu.main.kgdun;
                label28.Text = Form1denglu.main.kgdun;
                label5.Text = Form1denglu.main.kgdun;
                label6.Text = Form1denglu.main.kgdun;
                label24.Text = Form1denglu.main.kgdun;
                label3.Text = Form1denglu.main.kgdun;

                // yunxujinebianji decides whether textBox19 and textBox21 accept typing. With
                // ReadOnly the boxes stay selectable, unlike the Enabled = false used by the
                // permission locks.
                if (Form1denglu.main.yunxujinebianji == "1")
                {
                    this.textBox19.ReadOnly = false;
                    this.textBox21.ReadOnly = false;
                }
                else
                {
                    this.textBox19.ReadOnly = true;
                    this.textBox21.ReadOnly = true;
                }
                // label3 is the unit label that was just set from kgdun. It is hidden together
                // with the yuanfa and sunhao caption and value boxes.
                if (Form1denglu.main.qiyongyuanfa == "0")
                {
                    this.label3.Visible = false;
                    this.textBox43.Visible = false;
                    this.textBox44.Visible = false;
                    this.textBox45.Visible = false;
                    this.textBox46.Visible = false;
                }
                // With qiyongfangliang "0", the zhefangxishu and fangliang rows and their unit
                // label are hidden. Otherwise beiyong1 picks label30's text: "1" and "0" give
                // fixed unit text, and any other value falls back to zhuanyongziduan with its
                // spaces removed.
                if (Form1denglu.main.qiyongfangliang == "0")
                {
                    textBox18.Visible = false;
                    textBox2.Visible = false;
                    textBox13.Visible = false;
                    textBox9.Visible = false;
                    label30.Visible = false;
                }
                else if (Form1denglu.main.beiyong1 == "1")
                {
                    this.label30.Text = "m³";
                }
                else if (Form1denglu.main.beiyong1 == "0")
                {
                    this.label30.Text = "方";
                }
                else
                {
                    this.label30.Text = Form1denglu.main.zhuanyongziduan.Replace(" ", "");//把字段里的空格替换为空，显示在壁面上会不好看，有空格
                }

                // Without the lingkou2 row, the shizhong caption, box and unit label move to fixed
                // points around y 230 to 235.
                if (Form1denglu.main.qiyongkou2 == "0")
                {
                    this.textBox32.Location = new System.Drawing.Point(250, 234);
                    this.textBox15.Location = new System.Drawing.Point(328, 230);
                    this.label24.Location = new System.Drawing.Point(426, 235);
                }
                // The zhefangxishu and fangliang captions are filled even when their rows were
                // hidden above.
                textBox18.Text = Form1denglu.main.fangliangxishuname;
                textBox13.Text = Form1denglu.main.fangliangname;

                // The trimmed gongshikouzhong value selects how the first lingkou value is
                // entered. "相加" labels it with kgdun. "相乘" labels it "个" and shows comboBox1 for
                // picking an item. Any other value labels it "%" and hides comboBox1. The same
                // setting later decides whether the stored lingkou is divided by 1000.
                if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                {
                    this.label23.Text = Form1denglu.main.kgdun;
                }
                else if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                {
                    this.label23.Visible = true;
                    this.comboBox1.Visible = true;
                    this.label23.Text = "个";
                }
                else
                {
                    this.label23.Visible = true;
                    this.label23.Text = "%";
                    this.comboBox1.Visible = false;
                }
                // Each of bei3 to bei7 has a caption box and a value box that are toggled
                // together. Any flag value other than "1" hides the pair. The captions are still
                // filled further down.
                if (Form1denglu.main.qiyongbei3 == "1")
                {
                    this.textBox48.Visible = true;
                    this.textBox49.Visible = true;
                }
                else
                {
                    this.textBox49.Visible = false;
                    this.textBox48.Visible = false;
                }
                if (Form1denglu.main.qiyongbei4 == "1")
                {
                    this.textBox51.Visible = true;
                    this.textBox50.Visible = true;
                }
                else
                {
                    this.textBox51.Visible = false;
                    this.textBox50.Visible = false;
                }
                if (Form1denglu.main.qiyongbei5 == "1")
                {
                    this.textBox53.Visible = true;
                    this.textBox52.Visible = true;
                }
                else
                {
                    this.textBox53.Visible = false;
                    this.textBox52.Visible = false;
                }
                if (Form1denglu.main.qiyongbei6 == "1")
                {
                    this.textBox57.Visible = true;
                    this.textBox58.Visible = true;
                }
                else
                {
                    this.textBox57.Visible = false;
                    this.textBox58.Visible = false;
                }
                if (Form1denglu.main.qiyongbei7 == "1")
                {
                    this.textBox59.Visible = true;
                    this.textBox60.Visible = true;
                }
                else
                {
                    this.textBox59.Visible = false;
                    this.textBox60.Visible = false;
                }
                // textBox35 and textBox21 are shared with the zongzhongshoufei layout further
                // down. That step can make them visible again even when this one hid them.
                if (Form1denglu.main.qiyongkouhuokuan != "0")
                {
                    this.textBox62.Visible = true;
                    this.textBox61.Visible = true;
                    this.textBox35.Visible = true;
                    this.textBox21.Visible = true;
                }
                else
                {
                    this.textBox35.Visible = false;
                    this.textBox21.Visible = false;
                    this.textBox62.Visible = false;
                    this.textBox61.Visible = false;
                }
                // The else branch also hides textBox64 and textBox63. The next step, however, sets
                // those two from qiyongkouyunfei on its own, so their final visibility follows
                // that flag alone.
                if (Form1denglu.main.qiyongyunfei == "1")
                {
                    this.textBox68.Visible = true;
                    this.textBox65.Visible = true;
                    this.textBox70.Visible = true;
                    this.textBox69.Visible = true;
                    this.textBox67.Visible = true;
                    this.textBox66.Visible = true;
                }
                else
                {
                    this.textBox67.Visible = false;
                    this.textBox66.Visible = false;
                    this.textBox68.Visible = false;
                    this.textBox65.Visible = false;
                    this.textBox70.Visible = false;
                    this.textBox69.Visible = false;
                    this.textBox64.Visible = false;
                    this.textBox63.Visible = false;
                }
                if (Form1denglu.main.qiyongkouyunfei == "1")
                {
                    this.textBox64.Visible = true;
                    this.textBox63.Visible = true;
                }
                else
                {
                    this.textBox64.Visible = false;
                    this.textBox63.Visible = false;
                }

             

                // The yucun rows appear when either qiyongyucunkuan or qiyongyucundun is "1".
                // textBox72 in this group is filled from column 41 (shuifenkouzhong).
                if (Form1denglu.main.qiyongyucunkuan == "1" || Form1denglu.main.qiyongyucundun == "1")
                {
                    this.textBox72.Visible = true;
                    this.textBox73.Visible = true;
                    this.label4.Visible = true;
                }
                else
                {
                    this.textBox72.Visible = false;
                    this.textBox73.Visible = false;
                    this.label4.Visible = false;
                }
                try
                {
                    // Both sibang combos get every name in the pass table except "[财务]". That is
                    // the same name that later unlocks button2.
                    string sqlStr = "select name from pass";
                    string h = "";
                    DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlStr);
                    foreach (DataRow dr in dt.Rows)
                    {
                        h = dr[0].ToString();
                        if (h != "[财务]")
                        {
                            comboBox3.Items.Add(h);
                            comboBox2.Items.Add(h);
                        }
                       
                    }

                    // comboBox1 items come from the lingkoujiegou table. If either query here
                    // fails, the lists may be left partly or wholly empty, and loading continues.
                    string sqlStr1 = "select lingkouwu from lingkoujiegou";
                    
                    DataTable dt1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlStr1);
                    foreach (DataRow dr in dt1.Rows)
                    {
                        comboBox1.Items.Add(dr[0].ToString());
                    }
                }
                catch { }

                // With chehaoBox hidden, textBox8 is widened to 156 px and moved left to x 82 to
                // take over its space. The record's chehao then goes into textBox8 whole.
                if (Form1denglu.main.qiyongshengfenzimu == "0")
                {
                    chehaoBox.Visible = false;
                    textBox8.Size = new Size(156, 26);
                    textBox8.Location = new Point(82, 26);
                }    
                // These captions are filled regardless of whether their rows are visible. Hidden
                // rows keep the configured text for when a later step shows them.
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
                textBox83.Text = Form1denglu.main.fu1name;
                textBox81.Text = Form1denglu.main.fu2name;
                textBox79.Text = Form1denglu.main.fajianname;
                label2.Text = Form1denglu.main.fu1danwei;
                label37.Text = Form1denglu.main.fu2danwei;
                label46.Text = Form1denglu.main.kgdun;

                try
                {
                    // One chengzhong row is fetched by SerialNumber. A null SerialNumber counts as
                    // empty, and each single quote is doubled as SQL string literals require. Most
                    // values are then read by position, so every dr[n] below depends on the order
                    // of this select list. Inserting a column shifts all later indexes. Only
                    // liuliang, liusunhao, yucunliushui and the fujian columns are read by name.
                    string sqlStr2 = "select chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,feiyong,shizhong,lingkoupinming,lingkou,danjia,bei1,feiyong2,daxie,zhongliang,guige,bei2,shijikouliang,zhefangxishu,fangliang,lingkou2,yuanfa,sunhao,zidingliushui,bei3,bei4,bei5,shangchuan,jiesuan,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,shuifenkouzhong,jinxiaoliushui,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,fajian1,fajian2,fajian3,baoguanyijian,tebiewenzi,erpdouble,jinxiaoliushui,yucunliushui,liuliang,liusunhao from chengzhong where liushuihao='" + (SerialNumber ?? "").Replace("'", "''") + "' ";
                    DataTable dt2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlStr2);
                    // If several rows share the serial, each overwrites the controls and the last
                    // one wins. If none match, nothing in the loop runs and no control receives
                    // record values.
                    foreach (DataRow dr in dt2.Rows)
                    {
                        string chehaoyuan = dr[0].ToString();
                        // When chehaoBox is not in use, the whole chehao goes into textBox8.
                        // chehaoBox is then not filled from the record.
                        if (Form1denglu.main.qiyongshengfenzimu == "1")
                        {
                            // The first character is split off into chehaoBox. An empty plate
                            // makes Substring throw, and the catch below then closes the form.
                            this.chehaoBox.Text = chehaoyuan.Substring(0, 1);
                            this.textBox8.Text = chehaoyuan.Substring(1);
                        }
                        else
                        {
                            this.textBox8.Text = chehaoyuan;
                        }
                        // yuanchehao keeps chehao exactly as stored, first character included,
                        // however it was split across the two boxes.
                        yuanchehao = chehaoyuan;
                        // "牛" in chehaoBox changes textBox24's caption to "数量" and turns textBox22
                        // and textBox24 red. Otherwise the configured guige caption and black are
                        // restored. When qiyongshengfenzimu is not "1", this test sees whatever
                        // chehaoBox already held.
                        if (this.chehaoBox.Text == "牛")
                        {
                            textBox24.Text = "数量";
                            textBox22.ForeColor = Color.Red;
                            textBox24.ForeColor = Color.Red;
                        }
                        else
                        {
                            textBox24.Text = Form1denglu.main.guigename;
                            textBox22.ForeColor = Color.Black;
                            textBox24.ForeColor = Color.Black;
                        }
                        textBox7.Text = dr[1].ToString();
                        yuanpinming = textBox7.Text;
                        // OriginalCompany and NewCompany both start as the stored danwei value, so
                        // they are equal until the user changes textBox6.
                        OriginalCompany = dr[2].ToString();
                        textBox6.Text = OriginalCompany;
                        NewCompany = textBox6.Text;
                        // In "kg" mode the three weight columns are shown as stored. Otherwise
                        // each is parsed and divided by 1000: a stored maozhong of 12500 shows as
                        // 12.5. An empty or non-numeric value makes Double.Parse throw, which
                        // sends the whole read to the failure message.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            textBox11.Text = dr[3].ToString();
                            textBox5.Text = dr[4].ToString();
                            this.textBox10.Text = dr[5].ToString();
                        }
                        else
                        {
                            textBox11.Text = (Double.Parse(dr[3].ToString()) / 1000).ToString();
                            textBox5.Text = (Double.Parse(dr[4].ToString()) / 1000).ToString();
                            this.textBox10.Text = (Double.Parse(dr[5].ToString()) / 1000).ToString();
                        }
                        // The yuan* fields capture each value as displayed, after any division by
                        // 1000, not as stored in the row.
                        yuanmaozhong=textBox11.Text;
                        yuanpizhong=textBox5.Text;
                        yuanjingzhong=textBox10.Text;

                        comboBox3.Text = dr[6].ToString();
                        comboBox2.Text = dr[7].ToString();

                        yuanmaozhongsibang = comboBox3.Text;
                        yuanpizhongsibang=comboBox2.Text;

                        // Column 8 holds date and time in one string. kongge gives the index where
                        // it is cut. The part before that index is parsed into dateTimePicker1,
                        // and the part from it onward is reformatted as HH:mm:ss for
                        // dateTimePicker5. Text that DateTime.Parse rejects ends the read with the
                        // failure message.
                        string dt11 = dr[8].ToString();//毛重日期+时间
                        dateTimePicker1.Value = DateTime.Parse(dt11.Substring(0, kongge(dt11)).Trim());
                        dateTimePicker5.Text = DateTime.Parse(dt11.Substring(kongge(dt11)).Trim()).ToString("HH:mm:ss");
                        // The stored original is rebuilt from the picker values rather than copied
                        // from column 8. Its text is therefore DateTime.ToString of the date
                        // followed by a space and the HH:mm:ss time.
                        yuanmaozhongshijian = dateTimePicker1.Value.ToString() + " " + dateTimePicker5.Text;
                        string dt22 = dr[9].ToString();//皮重日期+时间
                        dateTimePicker2.Value = DateTime.Parse(dt22.Substring(0, kongge(dt22)).Trim());
                        dateTimePicker6.Text = DateTime.Parse(dt22.Substring(kongge(dt22)).Trim()).ToString("HH:mm:ss");

                        yuanpizhongshijian = dateTimePicker2.Value.ToString() + " " + dateTimePicker6.Text;

                        // originalFee is parsed from the feiyong text, so an empty or non-numeric
                        // feiyong also fails the whole read.
                        this.textBox19.Text = dr[10].ToString();//金额
                        originalFee = Double.Parse(textBox19.Text.Trim());
                        yuanjine = textBox19.Text;
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            this.textBox15.Text = dr[11].ToString();
                        }
                        else
                        {
                            this.textBox15.Text = (Double.Parse(dr[11].ToString()) / 1000).ToString();
                        }
                        // yuanshizhong is the parsed number turned back into text, so it can
                        // differ from the displayed text: a displayed "12.50" is kept as "12.5".
                        yuanlaishizhong = Double.Parse(textBox15.Text);

                        comboBox1.Text = dr[12].ToString();//lingkoupinming

                        yuanshizhong = yuanlaishizhong.ToString();
                        // Outside "kg" mode, lingkou is divided by 1000 only when gongshikouzhong
                        // is "相加". In the other modes the value is a count or a percentage and is
                        // shown as stored. For example, a stored 500 with kgdun "吨" shows as 0.5
                        // under "相加" but stays 500 under "相乘".
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            this.textBox16.Text = dr[13].ToString();//lingkou
                        }
                        else if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                        {
                            this.textBox16.Text = (Double.Parse(dr[13].ToString()) / 1000).ToString();
                        }
                        else
                        {
                            this.textBox16.Text = dr[13].ToString();
                        }
                        yuankou1 = textBox16.Text;
                        this.textBox3.Text = dr[14].ToString();//单价
                        this.textBox4.Text = dr[15].ToString();
                        this.textBox21.Text = dr[16].ToString();

                        this.textBox17.Text = dr[17].ToString();//大写重量
                        // zhongliang is kept only in the field; no control here displays it.
                        this.zhongliang = dr[18].ToString();
                        this.textBox1.Text = dr[19].ToString();
                        this.textBox12.Text = dr[20].ToString();
                        originalUnitPrice = textBox3.Text;
                        yuanbei1=textBox4.Text;
                        yuanguige=textBox1.Text;
                        yuanbei2=textBox12.Text;
                        // Outside "kg" mode, lingkou2 (column 24) is divided by 1000 only when
                        // wulianxiao is "重量", while shijikouliang (column 21) is always divided in
                        // that mode. shijikouliang is held only in the field, not shown in any
                        // control here.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            textBox42.Text = dr[24].ToString();
                            shijikouliang = dr[21].ToString();
                        }
                        else
                        {
                            if (Form1denglu.main.wulianxiao == "重量")
                            {
                                textBox42.Text = (Double.Parse(dr[24].ToString()) / 1000).ToString();
                            }
                            else { textBox42.Text = dr[24].ToString(); }
                            
                            shijikouliang = (Double.Parse(dr[21].ToString()) / 1000).ToString();
                            
                        }
                        // zhefangxishu and fangliang are shown as stored in every unit mode. No
                        // kg-to-吨 division applies to them.
                        this.textBox2.Text = dr[22].ToString();
                        this.textBox9.Text = dr[23].ToString();
                      
                        yuankou2 = textBox42.Text;
                        yuanfangliang = textBox9.Text;
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            this.textBox44.Text = dr[25].ToString();
                        }
                        else
                        {
                            this.textBox44.Text = (Double.Parse(dr[25].ToString()) / 1000).ToString();
                        }

                        // liuliang and liusunhao are read by name and converted the same way as
                        // sunhao. A blank value for either fails the read outside "kg" mode.
                        if (Form1denglu.main.kgdun == "kg")
                        {                         
                            this.textBox46.Text = dr[26].ToString();
                            textBox87.Text = dr["liuliang"].ToString();
                            textBox89.Text = dr["liusunhao"].ToString();
                        }
                        else
                        {
                            this.textBox46.Text = (Double.Parse(dr[26].ToString()) / 1000).ToString();
                            textBox87.Text = (Double.Parse(dr["liuliang"].ToString()) / 1000).ToString();
                            textBox89.Text = (Double.Parse(dr["liusunhao"].ToString()) / 1000).ToString();
                        }
                        yuanyuanfa = textBox44.Text;
                        yuansunhao = textBox46.Text;
                        yuanliuliang = textBox87.Text;

                        this.textBox47.Text = dr[27].ToString();//自定义流水号
                        // From here on, most text columns are trimmed before display, unlike the
                        // weight and feiyong columns above.
                        this.textBox49.Text = dr[28].ToString().Trim();

                        this.textBox51.Text = dr[29].ToString().Trim();

                        this.textBox53.Text = dr[30].ToString().Trim();
                        // textBox56 receives the jiesuan column. Its text decides the lock applied
                        // further down when qiyongcaiwujiesuan is "1".
                        this.textBox54.Text = dr[31].ToString().Trim();
                        this.textBox56.Text = dr[32].ToString().Trim();
                        this.textBox58.Text = dr[34].ToString().Trim();

                        yuanbei6=textBox58.Text;
                        this.textBox60.Text = dr[35].ToString().Trim();

                        yuanbei7 = textBox60.Text;
                        this.textBox65.Text = dr[36].ToString().Trim();

                        yuanyunfeidanjia = textBox65.Text;
                        this.textBox69.Text = dr[37].ToString().Trim();
                        this.textBox66.Text = dr[38].ToString().Trim();

                        yuanyunfeijine = textBox66.Text;
                        this.textBox63.Text = dr[39].ToString().Trim();

                        yuankouyunfei = textBox63.Text;
                        this.textBox61.Text = dr[40].ToString().Trim();

                        yuankouhuokuan = textBox61.Text;

                        this.textBox72.Text = dr[41].ToString().Trim();
                        this.textBox71.Text = dr[42].ToString().Trim();

                        yuanshuifenkouzhong = textBox72.Text;

                        yuanbei3=textBox49.Text;
                        yuanbei4=textBox51.Text;
                        yuanbei5=textBox53.Text;

                        // Each group of three fujian or fajian values has its own unit setting. A
                        // group is divided by 1000 only when that unit is "kg" and kgdun is "吨": a
                        // stored 250 shows as 0.25. In every other combination the trimmed stored
                        // text is shown. The third value of each group goes into a label, so it is
                        // shown but cannot be typed into.
                        if (Form1denglu.main.fu1danwei == "kg" && Form1denglu.main.kgdun == "吨")
                        {
                            textBox84.Text = (Double.Parse(dr[43].ToString()) / 1000).ToString();
                            textBox76.Text = (Double.Parse(dr[44].ToString()) / 1000).ToString();
                            label33.Text = (Double.Parse(dr[45].ToString()) / 1000).ToString();
                        }
                        else
                        {
                            textBox84.Text = dr[43].ToString().Trim();
                            textBox76.Text = dr[44].ToString().Trim();
                            label33.Text = dr[45].ToString().Trim();
                        }

                        yuanfujian1 = textBox84.Text;
                        yuanfujian2 = textBox76.Text;
                        yuanfujian3 = label33.Text;

                        // Second fujian group, columns 46 to 48. It follows fu2danwei the same way
                        // the first group follows fu1danwei.
                        if (Form1denglu.main.fu2danwei == "kg" && Form1denglu.main.kgdun == "吨")
                        {
                            textBox82.Text = (Double.Parse(dr[46].ToString()) / 1000).ToString();
                            textBox75.Text = (Double.Parse(dr[47].ToString()) / 1000).ToString();
                            label36.Text = (Double.Parse(dr[48].ToString()) / 1000).ToString();
                        }
                        else
                        {
                            textBox82.Text = dr[46].ToString().Trim();
                            textBox75.Text = dr[47].ToString().Trim();
                            label36.Text = dr[48].ToString().Trim();
                        }

                        yuanfujian4 = textBox82.Text;
                        yuanfujian5 = textBox75.Text;
                        yuanfujian6 = label36.Text;

                        // The fajian group, columns 49 to 51, follows fajiandanwei with the same
                        // rule.
                        if (Form1denglu.main.fajiandanwei == "kg" && Form1denglu.main.kgdun == "吨")
                        {
                            textBox80.Text = (Double.Parse(dr[49].ToString()) / 1000).ToString();
                            textBox74.Text = (Double.Parse(dr[50].ToString()) / 1000).ToString();
                            label42.Text = (Double.Parse(dr[51].ToString()) / 1000).ToString();
                        }
                        else
                        {
                            textBox80.Text = dr[49].ToString().Trim();
                            textBox74.Text = dr[50].ToString().Trim();
                            label42.Text = dr[51].ToString().Trim();
                        }

                        yuanfajian1 = textBox80.Text;
                        yuanfajian2 = textBox74.Text;
                        yuanfajian3 = label42.Text;

                        this.textBox77.Text = dr[52].ToString().Trim();
                        this.textBox40.Text = dr[53].ToString().Trim();
                        // dayincishu is parsed from column 54 (erpdouble). A blank or non-numeric
                        // value there also fails the read.
                        dayincishu = Double.Parse(dr[54].ToString());
                        textBox41.Text = dr[55].ToString().Trim();
                        // PrepaySerial is read by name.
                        PrepaySerial = dr["yucunliushui"].ToString().Trim();

                        yuanbaoguanyijian=textBox77.Text;

                        // txt_fujian1 to txt_fujian6 receive the fujian columns by name, without
                        // the division by 1000 applied to textBox84 and the others above.
                        // Convert.ToString turns a database null into an empty string. Any error
                        // in this block is ignored, so it cannot fail the whole read.
                        try
                        {
                            txt_fujian1.Text = Convert.ToString( dr["fujian1"]);
                            txt_fujian2.Text = Convert.ToString(dr["fujian2"]);
                            txt_fujian3.Text = Convert.ToString(dr["fujian3"]);
                            txt_fujian4.Text = Convert.ToString(dr["fujian4"]);
                            txt_fujian5.Text = Convert.ToString(dr["fujian5"]);
                            txt_fujian6.Text = Convert.ToString(dr["fujian6"]);



                        }
                        catch
                        { }

                        // This re-hides comboBox1 after the gongshikouzhong step. In "相加" mode
                        // with lingkou enabled, the item picker ends up hidden.
                        if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong != "相乘")
                        {
                            comboBox1.Visible = false;
                        }

                        // textBox20 shows SerialNumber as passed in, not a value from the row.
                        textBox20.Text = SerialNumber;


                    }

                    kezhixing = true;
                }
                catch
                {
                    // BeginInvoke queues Close on the message loop instead of closing partway
                    // through Load. The rest of this handler still runs before the form closes.
                    MessageBox.Show("该条数据读取失败，无法修改！");
                    this.BeginInvoke(new MethodInvoker(this.Close));
                }
                // fujianjin and fajianjin decide the rows inside panel4. Rows sit about 34 px
                // apart, and panel4's height follows the row count: 64 for two rows, 97 for three
                // and 130 for four, each extra row adding 33. In every layout here, textBox78 and
                // textBox77 form the last row.
                string chafujianyigehzifajiandeshuru = "0";
                string chafujianyigehzifajiandeshuru1 = "0";
                chafujianyigehzifajiandeshuru = Form1denglu.main.fujianjin;
                chafujianyigehzifajiandeshuru1 = Form1denglu.main.fajianjin;
                kezhixing = true;
                if (Form1denglu.main.qiyongfujian == "1" || Form1denglu.main.qiyongfajian == "1")
                {
                    panel4.Visible = true;
                }
                else
                {
                    panel4.Visible = false;
                }
                // With fujianjin "1", the first fujian row stays at the top and is not moved here.
                // qiyongfu2 inserts the second fujian row at y 36, and fajianjin adds the fajian
                // row below it. With all of them present, the rows fall at y 36, 70 and 102 and
                // the height is 130.
                if (chafujianyigehzifajiandeshuru == "1")
                {
                    panel4.Visible = true;

                    if (chafujianyigehzifajiandeshuru1 == "1")//附加费有两个输入框
                    {
                        textBox79.Visible = true;
                        textBox80.Visible = true;
                        label46.Visible = true;
                        label47.Visible = true;
                        textBox74.Visible = true;
                        label42.Visible = true;
                        if (Form1denglu.main.qiyongfu2 == "1")
                        {
                            textBox81.Visible = true;
                            textBox82.Visible = true;
                            label37.Visible = true;
                            label41.Visible = true;
                            textBox75.Visible = true;
                            label36.Visible = true;
                            textBox81.Location = new Point(7, 41);
                            textBox82.Location = new Point(71, 36);
                            label37.Location = new Point(131, 42);
                            label41.Location = new Point(147, 42);
                            textBox75.Location = new Point(182, 36);
                            label36.Location = new Point(244, 42);
                            textBox79.Location = new Point(7, 75);
                            textBox80.Location = new Point(71, 70);
                            label46.Location = new Point(131, 76);
                            label47.Location = new Point(147, 76);
                            textBox74.Location = new Point(182, 70);
                            label42.Location = new Point(244, 76);
                            textBox78.Location = new Point(7, 106);
                            textBox77.Location = new Point(71, 102);
                            panel4.Size = new Size(388, 130);
                        }
                        else
                        {
                            textBox81.Visible = false;
                            textBox82.Visible = false;
                            label37.Visible = false;
                            label41.Visible = false;
                            textBox75.Visible = false;
                            label36.Visible = false;

                            textBox79.Location = new Point(7, 41);
                            textBox80.Location = new Point(71, 36);
                            label46.Location = new Point(131, 42);
                            label47.Location = new Point(147, 42);
                            textBox74.Location = new Point(182, 36);
                            label42.Location = new Point(244, 42);
                            textBox78.Location = new Point(7, 75);
                            textBox77.Location = new Point(71, 70);
                            panel4.Size = new Size(388, 97);
                        }

                    }
                    else//附加费只有一个输入框
                    {
                        // Only the fajian row is hidden in this branch. Whether the second fujian
                        // row appears still depends on qiyongfu2.
                        textBox79.Visible = false;
                        textBox80.Visible = false;
                        label46.Visible = false;
                        label47.Visible = false;
                        textBox74.Visible = false;
                        label42.Visible = false;
                        if (Form1denglu.main.qiyongfu2 == "1")
                        {
                            textBox81.Visible = true;
                            textBox82.Visible = true;
                            label37.Visible = true;
                            label41.Visible = true;
                            textBox75.Visible = true;
                            label36.Visible = true;
                            textBox81.Location = new Point(7, 41);
                            textBox82.Location = new Point(71, 36);
                            label37.Location = new Point(131, 42);
                            label41.Location = new Point(147, 42);
                            textBox75.Location = new Point(182, 36);
                            label36.Location = new Point(244, 42);
                            textBox78.Location = new Point(7, 75);
                            textBox77.Location = new Point(71, 70);
                            panel4.Size = new Size(388, 97);
                        }
                        else
                        {
                            // With neither extra row, textBox77 moves up to y 36, directly under
                            // the first fujian row, and the panel shrinks to the two-row height of
                            // 64.
                            textBox81.Visible = false;
                            textBox82.Visible = false;
                            label37.Visible = false;
                            label41.Visible = false;
                            textBox75.Visible = false;
                            label36.Visible = false;
                            textBox78.Location = new Point(7, 41);
                            textBox77.Location = new Point(71, 36);
                            panel4.Size = new Size(388, 64);
                        }
                    }
                }
                else
                {
                    // Without the fujian group, the fajian row moves up to y 2 as the top row and
                    // textBox77 follows at y 36, giving the two-row height of 64. If fajianjin is
                    // not "1" either, panel4 is hidden.
                    if (chafujianyigehzifajiandeshuru1 == "1")//附加费有两个输入框
                    {
                        panel4.Visible = true;
                        textBox79.Visible = true;
                        textBox80.Visible = true;
                        label46.Visible = true;
                        label47.Visible = true;
                        textBox74.Visible = true;
                        label42.Visible = true;
                        textBox81.Visible = false;
                        textBox82.Visible = false;
                        label37.Visible = false;
                        label41.Visible = false;
                        textBox75.Visible = false;
                        label36.Visible = false;
                        textBox79.Location = new Point(7, 7);
                        textBox80.Location = new Point(71, 2);
                        label46.Location = new Point(131, 8);
                        label47.Location = new Point(147, 8);
                        textBox74.Location = new Point(182, 2);
                        label42.Location = new Point(244, 8);
                        textBox78.Location = new Point(7, 41);
                        textBox77.Location = new Point(71, 36);
                        panel4.Size = new Size(388, 64);
                    }
                    else
                    {
                        panel4.Visible = false;
                    }
                }
                #region//防修改7
                // When qiyongcaiwujiesuan is "1" and textBox56 contains "已", most record inputs
                // are disabled and the title is replaced, which drops any notices appended
                // earlier. button2 is offered only to "[财务]" and "管理员".
                kezhixing=true;
                if (Form1denglu.main.qiyongcaiwujiesuan == "1")
                {
                    if (textBox56.Text.Contains("已"))
                    {
                        this.Text = "已结算过的数据，不能再修改！如同报税！已报税再修改不符合逻辑！";
                        chehaoBox.Enabled = false;
                        textBox8.Enabled = false;
                        textBox7.Enabled = false;
                        textBox6.Enabled = false;
                        textBox1.Enabled = false;
                        textBox4.Enabled = false;
                        textBox11.Enabled = false;
                        textBox5.Enabled = false;
                        textBox16.Enabled = false;
                        textBox15.Enabled = false;
                        comboBox1.Enabled = false;
                        textBox15.Enabled = false;
                        comboBox1.Enabled = false;
                        textBox42.Enabled = false;
                        textBox48.Enabled = false;
                        textBox49.Enabled = false;
                        textBox50.Enabled = false;
                        textBox51.Enabled = false;
                        textBox52.Enabled = false;
                        textBox53.Enabled = false;
                        textBox44.Enabled = false;
                        textBox46.Enabled = false;
                        dateTimePicker1.Enabled = false;
                        dateTimePicker5.Enabled = false;
                        dateTimePicker2.Enabled = false;
                        dateTimePicker6.Enabled = false;
                        comboBox3.Enabled = false;
                        comboBox2.Enabled = false;
                        textBox2.Enabled = false;
                        textBox9.Enabled = false;
                        textBox3.Enabled = false;
                        textBox12.Enabled = false;
                        if (Form1denglu.main.name == "[财务]" || Form1denglu.main.name == "管理员")
                        {
                            button2.Visible = true;
                        }
                        else { button2.Visible = false; }
                    }
                    else
                    {
                        button2.Visible = false;
                    }
                    // textBox55 and textBox56 are shown to "[财务]", to "管理员" and to users with
                    // yunxuchakan "1". Everyone else also has button2 hidden here.
                    if (Form1denglu.main.name == "[财务]" || Form1denglu.main.name == "管理员" || Form1denglu.main.yunxuchakan == "1")
                    {
                        textBox55.Visible = true;
                        textBox56.Visible = true;
                    }
                    else
                    {
                        button2.Visible = false;
                        textBox55.Visible = false;
                        textBox56.Visible = false;
                    }
                }
                else
                {
                    // With qiyongcaiwujiesuan off, button2 and the jiesuan boxes are hidden for
                    // every user, whatever textBox56 contains.
                    button2.Visible = false;
                    textBox55.Visible = false;
                    textBox56.Visible = false;
                }

                // These switches only hide rows; none of them shows a row that an earlier step
                // hid.
                if (Form1denglu.main.qiyongbei2 == "0")
                {
                    textBox27.Visible = false;
                    textBox12.Visible = false;
                }
                if (Form1denglu.main.qiyongguige == "0")
                {
                    textBox24.Visible = false;
                    textBox1.Visible = false;
                }
                if (Form1denglu.main.qiyongbei1 == "0")
                {
                    textBox26.Visible = false;
                    textBox4.Visible = false;
                }
                // Turning off qiyonglingkou also hides the shizhong row (textBox15, textBox32,
                // label24) and textBox31. If qiyongdanjia, qiyongguige, qiyongbei1 and qiyongbei2
                // are all "0" as well, the guige and danjia boxes are hidden here too.
                if (Form1denglu.main.qiyonglingkou == "0")//不启用第1水分
                {
                    comboBox1.Visible = false;
                    textBox16.Visible = false;
                    textBox15.Visible = false;
                    textBox32.Visible = false;
                    textBox31.Visible = false;
                    label23.Visible = false;
                    label24.Visible = false;
                    if (Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.qiyongguige == "0" && Form1denglu.main.qiyongbei1 == "0" && Form1denglu.main.qiyongbei2 == "0")
                    {

                        textBox1.Visible = false;
                        textBox3.Visible = false;
                        textBox24.Visible = false;
                        textBox33.Visible = false;
                    }
                }
                // The feiyong row is hidden when kaiqishoufei and qiyongdanjia are both "0". The
                // else branch below covers the same case and also hides textBox35 and textBox21.
                if (Form1denglu.main.kaiqishoufei == "0" && Form1denglu.main.qiyongdanjia == "0")
                {
                    textBox34.Visible = false;
                    textBox19.Visible = false;
                }

                if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1")
                {
                    // With zongzhongshoufei "1", the two feiyong rows are shown and relabelled
                    // "毛重金额" and "皮重金额", overriding the qiyongkouhuokuan step above.
                    if (Form1denglu.main.zongzhongshoufei == "1")
                    {
                        this.textBox35.Visible = true;
                        this.textBox21.Visible = true;
                        this.textBox34.Text = "毛重金额";
                        this.textBox35.Text = "皮重金额";
                    }
                }
                else
                {
                    this.textBox35.Visible = false;
                    this.textBox21.Visible = false;
                    this.textBox34.Visible = false;
                    this.textBox19.Visible = false;
                }
                // The danjia row and the rows below it are stacked according to which lingkou rows
                // exist. With neither lingkou row, danjia takes the textBox31/textBox16 slot and
                // the next row takes the textBox25/textBox42 slot. With only the first lingkou
                // row, the value boxes fall at y 278, 323, 365 and 410. In every case, when
                // qiyongkouhuokuan is on, the textBox62/61 row sits between the textBox35/21 row
                // and the feiyong row.
                if (Form1denglu.main.qiyongdanjia == "0")
                {
                    textBox33.Visible = false;
                    textBox3.Visible = false;
                }
                else if (Form1denglu.main.qiyonglingkou == "0" && Form1denglu.main.qiyongkou2 == "0")//不启用第1水分和第2水分
                {
                    // The slots copied here belong to the lingkou rows hidden above. The copy
                    // happens before the lingkou2 visibility step further down, so positions are
                    // taken as they stand at this point.
                    this.textBox33.Location = textBox31.Location;
                    this.textBox3.Location = textBox16.Location;
                    if (Form1denglu.main.qiyongkouhuokuan != "0")
                    {
                        this.textBox35.Location = textBox25.Location;
                        this.textBox21.Location = textBox42.Location;
                        textBox62.Location = new Point(250, 282);
                        textBox61.Location = new Point(328, 278);
                        textBox34.Location = new Point(250, 327);
                        textBox19.Location = new Point(328, 323);
                    }
                    else
                    {
                        this.textBox34.Location = textBox25.Location;
                        this.textBox19.Location = textBox42.Location;
                    }
                }
                else if (Form1denglu.main.qiyongkou2 == "0")//没有启用第2水分
                {
                    this.textBox33.Location = new Point(250, 282);
                    this.textBox3.Location = new Point(328, 278);
                    if (Form1denglu.main.qiyongkouhuokuan != "0")
                    {
                        this.textBox35.Location = new Point(250, 327);
                        this.textBox21.Location = new Point(328, 323);
                        textBox62.Location = new Point(250, 369);
                        textBox61.Location = new Point(328, 365);
                        textBox34.Location = new Point(250, 414);
                        textBox19.Location = new Point(328, 410);
                    }
                    else
                    {
                        this.textBox34.Location = new Point(250, 327);
                        this.textBox19.Location = new Point(328, 323);
                    }
                }
                else
                {
                    // Both lingkou rows present: every row shifts down one more step, with the
                    // value boxes at y 323, 365, 410 and 457.
                    this.textBox33.Location = new Point(250, 327);
                    this.textBox3.Location = new Point(328, 323);
                    if (Form1denglu.main.qiyongkouhuokuan != "0")
                    {
                        this.textBox35.Location = new Point(250, 369);
                        this.textBox21.Location = new Point(328, 365);
                        textBox62.Location = new Point(250, 414);
                        textBox61.Location = new Point(328, 410);
                        textBox34.Location = new Point(250, 461);
                        textBox19.Location = new Point(328, 457);
                    }
                    else
                    {
                        this.textBox34.Location = new Point(250, 369);
                        this.textBox19.Location = new Point(328, 365);
                    }
                }
                #endregion
            }
            catch
            {
            }
            // Autocomplete is attached only when zidongyunxing is not "0". Each list has its own
            // try block, so a problem with one source leaves the others working. guige and bei1 to
            // bei5 are wired only when their switch is "1".
            kezhixing = true;
            if (Form1denglu.main.zidongyunxing != "0")
            {
                try
                {
                    textBox7.AutoCompleteCustomSource = Form1denglu.main.pinmings;
                    textBox7.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    textBox7.AutoCompleteMode = AutoCompleteMode.Suggest;
                }
                catch { }
                try
                {
                    textBox6.AutoCompleteCustomSource = Form1denglu.main.danweis;
                    textBox6.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    textBox6.AutoCompleteMode = AutoCompleteMode.Suggest;
                }
                catch { }
                try
                {
                    if(Form1denglu.main.qiyongguige=="1")
                    {
                    textBox1.AutoCompleteCustomSource = Form1denglu.main.guiges;
                    textBox1.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    textBox1.AutoCompleteMode = AutoCompleteMode.Suggest;
                }
                }
                catch { }
                try
                {
                    if (Form1denglu.main.qiyongbei1 == "1")
                    {
                        textBox4.AutoCompleteCustomSource = Form1denglu.main.bei1s;
                        textBox4.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        textBox4.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                }
                catch { }
                try
                {
                    if (Form1denglu.main.qiyongbei2 == "1")
                    {
                        textBox12.AutoCompleteCustomSource = Form1denglu.main.bei2s;
                        textBox12.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        textBox12.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                }
                catch { }
                try
                {
                    if (Form1denglu.main.qiyongbei3 == "1")
                    {
                        textBox49.AutoCompleteCustomSource = Form1denglu.main.bei3s;
                        textBox49.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        textBox49.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                }
                catch { }
                try
                {
                    if (Form1denglu.main.qiyongbei4 == "1")
                    {
                        textBox51.AutoCompleteCustomSource = Form1denglu.main.bei4s;
                        textBox51.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        textBox51.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                }
                catch { }
                try
                {
                    if (Form1denglu.main.qiyongbei5 == "1")
                    {
                        textBox53.AutoCompleteCustomSource = Form1denglu.main.bei5s;
                        textBox53.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        textBox53.AutoCompleteMode = AutoCompleteMode.Suggest;
                    }
                }
                catch { }
            }
            textBox8.Focus();
            #region//AA7
            // The lingkou2 row's visibility is settled here, after the stacking above may already
            // have used textBox25 and textBox42 as slots for other rows.
            textBox25.Text=Form1denglu.main.lingkou2name;
            if (Form1denglu.main.qiyongkou2 == "1")
            {
                textBox25.Visible = true;
                textBox42.Visible = true;
                label1.Visible = true;
            }
            else
            {
                textBox25.Visible = false;
                textBox42.Visible = false;
                label1.Visible = false;
                
            }
            #endregion
            // shezhixian runs after every visibility and layout step above and before the "仓库保管"
            // lock below.
            shezhixian();
            // For "仓库保管" this lock runs last and overrides whatever the permission switches
            // enabled. It leaves textBox76, textBox75, textBox74 and textBox77 enabled, as set at
            // the start for this role.
            if (Form1denglu.main.name == "仓库保管")
            {
                textBox84.Enabled = false;
                textBox82.Enabled = false;
                textBox80.Enabled = false;
                textBox60.Enabled = false;
                chehaoBox.Enabled = false;
                textBox8.Enabled = false;
                textBox7.Enabled = false;
                textBox6.Enabled = false;
                textBox1.Enabled = false;
                textBox4.Enabled = false;
                textBox11.Enabled = false;
                textBox5.Enabled = false;
                textBox16.Enabled = false;
                textBox15.Enabled = false;
                comboBox1.Enabled = false;
                textBox15.Enabled = false;
                comboBox1.Enabled = false;
                textBox42.Enabled = false;
                textBox48.Enabled = false;
                textBox49.Enabled = false;
                textBox50.Enabled = false;
                textBox51.Enabled = false;
                textBox52.Enabled = false;
                textBox53.Enabled = false;
                textBox44.Enabled = false;
                textBox46.Enabled = false;
                dateTimePicker1.Enabled = false;
                dateTimePicker5.Enabled = false;
                dateTimePicker2.Enabled = false;
                dateTimePicker6.Enabled = false;
                comboBox3.Enabled = false;
                comboBox2.Enabled = false;
                textBox2.Enabled = false;
                textBox9.Enabled = false;
                textBox3.Enabled = false;
                textBox12.Enabled = false;
            }
            // With yunfeinei "1", the yunfeidanjia and yingjieyunfei rows are hidden and the
            // yunfeijine row moves into the yunfeidanjia slot. When yuanfa is off, it moves into
            // the yuanfa slot instead, since those boxes were hidden earlier.
            if (Form1denglu.main.yunfeinei == "1")
            {
                this.textBox68.Visible = false;
                this.textBox65.Visible = false;
                this.textBox70.Visible = false;
                this.textBox69.Visible = false;
                if (Form1denglu.main.qiyongyuanfa != "0")
                {
                    this.textBox67.Location = textBox68.Location;
                    this.textBox66.Location = textBox65.Location;
                }
                else
                {
                    this.textBox67.Location = textBox43.Location;
                    this.textBox66.Location = textBox44.Location;

                }
            }
       }



    }
}
