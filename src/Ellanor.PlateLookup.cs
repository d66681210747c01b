/*
 * Looks up a vehicle once its plate has been typed and fills the weighing form from the database,
 * one source after another. After a length check it clears the form, unlocks the editors, and then
 * takes one of two paths chosen by the maopi field. For "mz" it reads the overload limit, any lab
 * slip, any pre-order, the open weighing that awaits a gross, the vehicle profile and the last
 * completed record. For "pz" it reads the limit, the lab slip, the last record, the open weighing
 * that awaits a tare and the profile. All sources share the form's combo boxes and fields such as
 * liushuihaol, huayanlishui and the yiqian values, so which one wins depends on the order of the
 * steps and on whether each fill first checks for an empty box. Both paths end by enabling
 * controls, running the goods and vehicle-type checks, and asking for customer links and customer
 * prices.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Ellanor : ImeForm
    {
        /// <summary> 手工输入车号
        /// </summary>
        public void shuruchehao()
        {
            // The plate length is kept as a string and parsed back on each test; it is the length
            // of textBox3 only, not including the prefix in chehaoBox.
            string strchehaojie = textBox3.Text.Length.ToString(); //判断车号是8位还是9位，以判断是旧车牌还是新能源车牌
            // Lengths 8 and 9 are the two plate lengths this check treats specially (the inline
            // note says older plates versus new-energy plates).
            if (int.Parse(strchehaojie) == 8 || int.Parse(strchehaojie) == 9)
            {
                // With both of these settings on, a plate of length 8 or 9 returns here, before
                // anything is cleared or loaded, so the form keeps whatever it showed before.
                if (Form1denglu.main.bei6jin == "11" && Form1denglu.main.zhuanzhang == "1")
                {
                    // This exit ignores chehaozuishao. Under these two settings an 8- or
                    // 9-character plate never reaches the loaders, even when the minimum length is
                    // larger, and the final else branch that clears short input is skipped as
                    // well. For example, with a minimum of 10, a typed length of 8 returns here
                    // instead of clearing the form.
                    return;
                }
            }

            // Loading runs only once the typed part reaches the configured minimum length, or when
            // the prefix box holds "牛", which skips the length rule. Shorter input falls through
            // to the final else and just clears the form.
            if (int.Parse(strchehaojie) >= Form1denglu.main.chehaozuishao || chehaoBox.Text == "牛")
            {
                // Clearing must come first. Most of the fills below write a combo box only while
                // its text is empty, so stale text from the previous vehicle would block every
                // later source.
                qingchu();//把窗体元素有数据的全部清空

                // The default item applies only when the deduction formula is "相乘" and the
                // deduction feature is on. If comboBox1 has no items, Items[0] throws and the
                // empty catch leaves the box blank.
                if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "相乘")
                {//设置下拉框第一个值为默认值
                    // The blank test inside means any text comboBox1 still holds after qingchu is
                    // kept. Only an empty box receives the first list entry, so a deduction item
                    // already showing is never swapped for the default.
                    try
                    {
                        if (comboBox1.Text.Trim().Length == 0)
                        {
                            comboBox1.Text = comboBox1.Items[0].ToString();
                        }
                    }
                    catch { }
                }
                // From here down to the label colours the form is unlocked for a new entry before
                // any lookup runs. These editors are therefore usable even when every query below
                // returns no rows or fails inside its empty catch.
                textBox46.Enabled = true;
                textBox53.Enabled = true;

                // button21 and button22 are enabled with a dim grey caption, and nothing later in
                // this method changes either of them again, in either direction.
                button21.Enabled = true;
                button22.Enabled = true;
                button21.ForeColor = System.Drawing.Color.DimGray;
                button22.ForeColor = System.Drawing.Color.DimGray;

                // ReadOnly and Enabled are separate switches on a WinForms text box, and both must
                // allow input before the operator can type. This block clears ReadOnly, while
                // Enabled for most of these boxes is set in the tail of each branch, after the
                // lookups.
                textBox43.ReadOnly = false;
                textBox37.ReadOnly = false;
                // While kou1xiao is "11", textBox39 stays read-only here and is also not enabled
                // further down.
                if (Form1denglu.main.kou1xiao != "11")
                {
                    // textBox39 later receives the yunfei or yunfeijine value from the loaders
                    // whatever kou1xiao holds. The flag only decides whether the operator may edit
                    // that value.
                    textBox39.ReadOnly = false;
                }
                // The pink button23 is offered only when both the prestored-tare flag and
                // qiyongneidao "22" are set.
                if (Form1denglu.main.qiyongyucundun == "1" && Form1denglu.main.qiyongneidao == "22")
                {
                    // Nothing later in this method switches button23 off or resets its colour, so
                    // the pink state set here is not undone by the lookups below.
                    this.button23.BackColor = Color.HotPink;
                    this.button23.Enabled = true;
                }
                // textBox41 and textBox2 are made writable for every accepted plate. textBox2
                // later receives lingkou2 when an open weighing is found, scaled only under ton
                // mode with wulianxiao "重量".
                textBox41.ReadOnly = false;
                textBox2.ReadOnly = false;
                // button19 and button20 are enabled unconditionally, before the direction is even
                // examined, so they are available on both the gross and the tare side.
                button19.Enabled = true;
                button20.Enabled = true;

                // textBox6 receives the yuanfa weight from a lab slip or an open weighing in both
                // directions, so it is unlocked here before either branch runs.
                textBox6.ReadOnly = false;
                textBox7.ReadOnly = false;

                // textBox1 holds the tare and textBox8 the gross in the loaders below. Both are
                // unlocked here so a weight can still be typed by hand when no stored value exists
                // for the plate.
                textBox1.ReadOnly = false;
                textBox8.ReadOnly = false;

                // textBox4 is the unit price box. Its ReadOnly flag is cleared here, but whether
                // it ends up enabled is settled only in each branch's tail, where xiugaidanjia and
                // canshu decide it.
                textBox4.ReadOnly = false;
                textBox12.ReadOnly = false;
                textBox11.ReadOnly = false;

                // textBox9 receives the feiyong amount and textBox5 the deduction. Only textBox5
                // has its Enabled state tied to canshu, just below.
                textBox9.ReadOnly = false;
                textBox5.ReadOnly = false;
                // textBox6 and textBox7 are enabled here and are not touched by the enable blocks
                // in the branch tails, so this is their only switch in this method.
                textBox6.Enabled = true;
                textBox7.Enabled = true;
                // textBox5 is enabled here only under canshu "1". The later canshu block turns it
                // off again in every other case.
                if (Form1denglu.main.canshu == "1")
                {
                    textBox5.Enabled = true;
                }
                // comboBox1 holds the deduction item and is enabled for every plate. An open
                // weighing later overwrites it with its stored lingkoupinming.
                comboBox1.Enabled = true;
                // The three labels turn pale green as soon as a plate is accepted. label21 and
                // label22 later mirror the gross and tare text, and the final bei5jin block tests
                // whether they are empty.
                label21.BackColor = System.Drawing.Color.PaleGreen;
                label22.BackColor = System.Drawing.Color.PaleGreen;
                label23.BackColor = System.Drawing.Color.PaleGreen;


                // The full plate is prefix plus typed part. The trimmed prefix is used as is, and
                // textBox3 is not trimmed here; the SQL built below trims both parts again.
                string chehao = chehaoBox.Text.Trim() + textBox3.Text;
                // button4 is enabled and tinted pale green while button6 loses its colour. Neither
                // depends on whether any record is found for the plate.
                button4.Enabled = true;
                button4.BackColor = Color.PaleGreen;
                button6.BackColor = Color.Transparent;

                // maopi picks the direction. "mz" looks for a vehicle that already has a tare and
                // now needs a gross; "pz" does the reverse. Any other value skips both loaders and
                // goes straight to the shared tail.
                if (maopi == "mz")
                {
                    // On the gross side textBox8 is enabled at once. The tail of this branch
                    // enables it again, so it ends enabled even if an exception skipped the tail.
                    this.textBox8.Enabled = true;

                    //2.获取限制信息
                    if (Form1denglu.main.qiyongchaoxian != "0")
                    {
                        // Any qiyongchaoxian value other than "0" reads the limit here, while the
                        // "pz" branch reads it only for "3". The gross side therefore checks
                        // limits under more settings than the tare side.
                        string chuchangxian;
                        // Doubling single quotes keeps a quote typed into the plate inside the SQL
                        // string literal. The same escaping is used for every plate and card
                        // literal below.
                        chuchangxian = "select shangxian from chaoxianxinxi where chehao= '" +
                            (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "'";
                        // dataShuju is assigned inside the try. A failing query leaves
                        // chaoxianzhong at whatever value it held before this plate, because
                        // nothing here resets it first.
                        DataTable dataShuju;
                        try
                        {
                            dataShuju = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, chuchangxian);
                            // Each matching row overwrites chaoxianzhong, so with several limit
                            // rows for one plate the last row returned is kept. With no rows the
                            // field is not touched at all and keeps its earlier value.
                            foreach (DataRow dr in dataShuju.Rows)
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // shangxian is stored in tons and scaled when the station works in
                                    // kilograms. For example, 49 becomes 49000.
                                    chaoxianzhong = Convert.ToDouble(dr[0].ToString()) * 1000;
                                }
                                else
                                {
                                    chaoxianzhong = Convert.ToDouble(dr[0].ToString().ToString());
                                }
                            }
                        }
                        catch { }
                    }

                    // In the "mz" branch the lab slip is read for any value other than "0", while
                    // the "pz" branch reads it only for "11".
                    if (Form1denglu.main.qiyongxiaoshou != "0")
                    {
                        string iSQL = "";
                        // The current time is read once, so the two window bounds are exactly two
                        // days apart. A check made at 10:00 covers everything from 10:00 two days
                        // earlier up to 10:00 now.
                        DateTime dnowTime = DateTime.Now;
                        // Jet/Access SQL needs date literals wrapped in '#', while other providers
                        // take quoted strings. Both forms cover the window from two days ago up to
                        // now.
                        if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                        {
                            // Only lab slips still marked '未过磅' (not yet weighed) are matched.
                            // Both bounds are formatted with the current culture's default
                            // DateTime format.
                            iSQL = "select * from huayan where chehao='" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and biaoji='未过磅' and riqi between #" + dnowTime.AddDays(-2) + "# and #" + dnowTime + "#";
                        }
                        else
                        {
                            // Non-Jet connections get the same two-day window with each bound in
                            // single quotes. The database parses the bound text as written by the
                            // current culture's default DateTime format.
                            iSQL = "select * from huayan where chehao='" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and biaoji='未过磅' and riqi between '" + dnowTime.AddDays(-2) + "' and '" + dnowTime + "'";
                        }
                        try
                        {
                            // A query or conversion error ends the lab-slip step in the empty
                            // catch below. Fields already copied from a row stay on screen, and
                            // the lookups after this one still run.
                            DataTable ijieguo = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, iSQL);
                            // The lab slip is loaded first and writes every combo box without
                            // checking. The later sources in this branch fill a box only while it
                            // is empty, so lab-slip values win over them here.
                            foreach (DataRow drj in ijieguo.Rows)
                            {
                                // Writing Text directly does not add the value to comboBox2.Items,
                                // even when drop-down mode is on. The later sources use a
                                // remove-and-add pattern instead, which does put the value in the
                                // list.
                                comboBox2.Text = drj["pinming"].ToString();
                                // A non-empty huayanlishui later switches off the auto-recall of
                                // the vehicle's last values (see the zidongjiyi checks).
                                huayanlishui = drj["liushuihao"].ToString();
                                label2.Text = huayanlishui;
                                // The serial label is moved to a fixed spot so it can be seen
                                // while a lab slip is loaded.
                                label2.Location = new System.Drawing.Point(180, 19);
                                // The customer and the bei fields are copied exactly as stored,
                                // underscores included, since no Replace is applied in this step.
                                // The open-weighing and profile fills strip underscores from bei6
                                // and bei7.
                                comboBox3.Text = drj["danwei"].ToString();
                                comboBox4.Text = drj["guige"].ToString();
                                comboBox5.Text = drj["bei1"].ToString();
                                comboBox6.Text = drj["bei2"].ToString();
                                comboBox7.Text = drj["bei3"].ToString();
                                comboBox8.Text = drj["bei4"].ToString();
                                comboBox9.Text = drj["bei5"].ToString();
                                comboBox11.Text = drj["bei6"].ToString();
                                comboBox12.Text = drj["bei7"].ToString();
                                // Under "相加" the deduction is a weight stored in kilograms, so a
                                // ton display divides it (1500 becomes 1.5). Under any other
                                // formula kou1 is copied unchanged.
                                if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                                {
                                    // Inside the additive formula, kg mode copies kou1 as stored
                                    // text, so a stored 1500 is shown as 1500.
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        textBox5.Text = Convert.ToString(drj["kou1"]);
                                    }
                                    else
                                    {
                                        textBox5.Text = Convert.ToString(Convert.ToDouble(drj["kou1"]) / 1000.0);
                                    }
                                }
                                else
                                {
                                    // Under any formula other than "相加" the stored kou1 is shown
                                    // unchanged in both kg and ton mode. A stored 0.98 stays 0.98.
                                    textBox5.Text = Convert.ToString(drj["kou1"]);
                                }
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // In kg mode yuanfa is copied as stored text. Only ton mode
                                    // converts it, and a NULL yuanfa throws in that conversion.
                                    textBox6.Text = Convert.ToString(drj["yuanfa"]);
                                }
                                else
                                {
                                    // yuanfa is stored in kilograms. A ton display shows 32000 as
                                    // 32.
                                    textBox6.Text = Convert.ToString(Convert.ToDouble(drj["yuanfa"]) / 1000.0);
                                }
                                // Price, freight price, amount and freight are copied without any
                                // unit scaling, so they read the same in kg and ton mode. A zero
                                // price is not blanked here as it is in the open-weighing path.
                                textBox4.Text = Convert.ToString(drj["danjia"]);
                                textBox37.Text = Convert.ToString(drj["yunfeidanjia"]);
                                textBox9.Text = Convert.ToString(drj["jine"]);
                                textBox39.Text = Convert.ToString(drj["yunfei"]);
                            }
                        }
                        catch { }
                    }
                    // Pre-order data (yuzhuang) is read only for qiyongxp "2". It fills only the
                    // combo boxes that are still empty, so lab-slip values are kept.
                    if (Form1denglu.main.qiyongxp == "2")
                    {
                        // The try covers the whole pre-order step. A failure part way through
                        // leaves the boxes filled so far and moves on to the open-weighing lookup.
                        try
                        {
                            string xupinsql;
                            xupinsql = "select pinming,danwei,guige,bei1,bei2,bei3,pizhong,riqi,name from yuzhuang ";
                            // beiyong3 = 0 limits the match to pre-order rows of this plate that
                            // carry 0 in that column.
                            xupinsql += " where chehao ='" + chehao.Trim().Replace("'", "''") + "' and beiyong3 = 0";
                            // Every matching row is read, but each box is filled only while empty.
                            // The first row that carries a value for a box therefore decides it,
                            // and later rows cannot change that box.
                            DataTable xusql = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, xupinsql);
                            foreach (DataRow xall in xusql.Rows)
                            {
                                // comboBox2 is touched only while still blank, which is why a
                                // goods name set by the lab slip above survives this step.
                                if (comboBox2.Text.Trim().Length == 0)
                                {
                                    // In drop-down mode the value is removed and then re-added, so
                                    // the list holds exactly one copy and SelectedIndex can point
                                    // at it. Without removing it first, IndexOf would select the
                                    // older copy and the list would grow on every lookup.
                                    if (Form1denglu.main.pinmingxiala == "1"
                                        && xall["pinming"].ToString().Length > 0)
                                    {
                                        // Remove does nothing when the value is not yet in the
                                        // list, so these three steps work for new and existing
                                        // entries alike. With items A and B and a value of B, the
                                        // list ends as A, B and SelectedIndex becomes 1.
                                        comboBox2.Items.Remove(xall["pinming"].ToString());
                                        comboBox2.Items.Add(xall["pinming"].ToString());
                                        comboBox2.SelectedIndex = comboBox2.Items.IndexOf(xall["pinming"].ToString());
                                    }
                                    else
                                    {
                                        // The plain Text path is taken when drop-down mode is off
                                        // or the pre-order value is empty. An empty value leaves
                                        // the box blank, so a later source can still fill it.
                                        comboBox2.Text = xall["pinming"].ToString();
                                    }
                                }
                                // comboBox3, the customer box, follows the same blank-check and
                                // drop-down rule, switched by danweixiala.
                                if (comboBox3.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.danweixiala == "1"
                                        && xall["danwei"].ToString().Length > 0)
                                    {
                                        comboBox3.Items.Remove(xall["danwei"].ToString());
                                        comboBox3.Items.Add(xall["danwei"].ToString());
                                        comboBox3.SelectedIndex = comboBox3.Items.IndexOf(xall["danwei"].ToString());
                                    }
                                    else
                                    {
                                        comboBox3.Text = xall["danwei"].ToString();
                                    }
                                }
                                if (comboBox4.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.guigexiala == "1"
                                        && xall["guige"].ToString().Length > 0)
                                    {
                                        comboBox4.Items.Remove(xall["guige"].ToString());
                                        comboBox4.Items.Add(xall["guige"].ToString());
                                        comboBox4.SelectedIndex = comboBox4.Items.IndexOf(xall["guige"].ToString());
                                    }
                                    else
                                    {
                                        comboBox4.Text = xall["guige"].ToString();
                                    }
                                }
                                if (comboBox5.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei1xiala == "1"
                                        && xall["bei1"].ToString().Length > 0)
                                    {
                                        comboBox5.Items.Remove(xall["bei1"].ToString());
                                        comboBox5.Items.Add(xall["bei1"].ToString());
                                        comboBox5.SelectedIndex = comboBox5.Items.IndexOf(xall["bei1"].ToString());
                                    }
                                    else
                                    {
                                        comboBox5.Text = xall["bei1"].ToString();
                                    }
                                }
                                if (comboBox6.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei2xiala == "1"
                                        && xall["bei2"].ToString().Length > 0)
                                    {
                                        comboBox6.Items.Remove(xall["bei2"].ToString());
                                        comboBox6.Items.Add(xall["bei2"].ToString());
                                        comboBox6.SelectedIndex = comboBox6.Items.IndexOf(xall["bei2"].ToString());
                                    }
                                    else
                                    {
                                        comboBox6.Text = xall["bei2"].ToString();
                                    }
                                }
                                // Pre-order rows fill only comboBox2 to comboBox7. comboBox8,
                                // comboBox9, comboBox11 and comboBox12 are left for later sources.
                                if (comboBox7.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei3xiala == "1"
                                        && xall["bei3"].ToString().Length > 0)
                                    {
                                        comboBox7.Items.Remove(xall["bei3"].ToString());
                                        comboBox7.Items.Add(xall["bei3"].ToString());
                                        comboBox7.SelectedIndex = comboBox7.Items.IndexOf(xall["bei3"].ToString());
                                    }
                                    else
                                    {
                                        comboBox7.Text = xall["bei3"].ToString();
                                    }
                                }
                            }
                        }
                        catch { }
                    }

                    //1.调取数据
                    try
                    {
                        // Any exception in this outer try that is not caught by an inner block
                        // lands in the catch that calls qingchu, which empties the form.
                        string laimaozsql;
                        // Column positions matter: the row is read mostly by ordinal below (dr[0]
                        // is liushuihao, dr[3] is pizhong, dr[4] is pizhongshijian, and so on).
                        // Reordering this list breaks those reads.
                        laimaozsql = "select liushuihao,pinming,danwei,pizhong,pizhongshijian,pizhongsibang,lingkoupinming,lingkou,zhongliang,shijikouliang,shizhong,danjia,bei1,feiyong2,bei2,guige,feiyong,erpdouble,zhefangxishu,fangliang,lingkou2,yuanfa,zidingliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,bei6,bei7,yunfeidanjia,leixing,jinxiaoliushui,tebiewenzi,tebieshu1,tebieshu2,yunfeijine,yunfeidaxie,kouhuokuan,tiaoma,kahao,bianhao,ankou from chengzhong ";
                        // When beijingshezhi is "√", the configured dangriziduan expression is
                        // pasted in unescaped as an extra WHERE condition.
                        if (beijingshezhi == "√")
                        {
                            // wancheng '2' picks the open weighing that already holds a tare and
                            // is waiting for its gross.
                            laimaozsql += " where " + Form1denglu.main.dangriziduan + " and chehao ='" + chehao.Trim().Replace("'", "''") + "' and wancheng='2'";
                        }
                        else
                        {
                            // Without beijingshezhi the search covers every weighing of this plate
                            // with wancheng '2', not only those that meet the dangriziduan
                            // condition.
                            laimaozsql += " where chehao ='" + chehao.Trim().Replace("'", "''") + "' and wancheng='2'";
                        }
                        // laimaozsql is always non-empty by this point, so this test always
                        // passes.
                        if (laimaozsql.Length > 0)
                        {
                            try
                            {
                                // A failed query ends in the inner empty catch and leaves
                                // liushuihaol blank. That sends control on to the vehicle-profile
                                // lookup below, as if no open weighing existed.
                                DataTable dataqtablephoto1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, laimaozsql);
                                // If several open weighings match, each row overwrites the
                                // previous one and the last row returned wins.
                                foreach (DataRow dr in dataqtablephoto1.Rows)
                                {
                                    // The serial is written before anything in the row can throw,
                                    // so once a row exists liushuihaol is non-empty even if a
                                    // later parse fails. That serial then blocks the profile
                                    // lookup and, unless it contains "预存", the history recall.
                                    liushuihaol.Text = dr[0].ToString();
                                    // pizhongshijias keeps the raw stored text of the tare time,
                                    // separate from the formatted copy shown in pizhongshijianl
                                    // further down.
                                    pizhongshijias = dr[4].ToString();//皮重时间
                                    // A tare time that cannot be parsed throws here and skips the
                                    // rest of this row. The catch below swallows it, so the form
                                    // stays half filled.
                                    DateTime pizhongshijians = DateTime.Parse(dr[4].ToString());
                                    // The open weighing fills goods and customer only when the lab
                                    // slip and the pre-order have left them blank.
                                    if (comboBox2.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.pinmingxiala == "1"
                                            && dr[1].ToString().Trim().Length > 0)
                                        {
                                            comboBox2.Items.Remove(dr[1].ToString());
                                            comboBox2.Items.Add(dr[1].ToString());
                                            comboBox2.SelectedIndex = comboBox2.Items.IndexOf(dr[1].ToString());
                                        }
                                        else
                                        {
                                            comboBox2.Text = dr[1].ToString();
                                        }
                                    }
                                    if (comboBox3.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.danweixiala == "1"
                                            && dr[2].ToString().Trim().Length > 0)
                                        {
                                            comboBox3.Items.Remove(dr[2].ToString());
                                            comboBox3.Items.Add(dr[2].ToString());
                                            comboBox3.SelectedIndex = comboBox3.Items.IndexOf(dr[2].ToString());
                                        }
                                        else
                                        {
                                            comboBox3.Text = dr[2].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        // In kg mode the tare is shown as stored, so 14350 stays
                                        // 14350.
                                        textBox1.Text = dr[3].ToString();
                                    }
                                    else
                                    {
                                        // Tare is stored in kilograms. A ton display shows 14350
                                        // as 14.35, and label22 mirrors whatever text ends up in
                                        // textBox1.
                                        textBox1.Text = (Convert.ToDouble(dr[3].ToString()) / 1000.0).ToString();
                                    }
                                    label22.Text = textBox1.Text;
                                    pizhongsibangl.Text = dr[5].ToString();
                                    // comboBox1 is overwritten without a blank check, so the
                                    // stored deduction item replaces the default first item chosen
                                    // near the top.
                                    comboBox1.Text = dr[6].ToString();
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        // In kg mode the deduction is parsed and printed again, so
                                        // a stored "1500.0" shows as "1500". A blank value throws
                                        // and ends this row.
                                        textBox5.Text = Convert.ToDouble(dr[7].ToString()).ToString();
                                    }
                                    else
                                    {
                                        // In ton mode only the additive formula scales the
                                        // deduction; the multiplicative one stores a factor that
                                        // is shown as is.
                                        if (Form1denglu.main.gongshikouzhong == "相加")
                                        {
                                            textBox5.Text = (Convert.ToDouble(dr[7].ToString()) / 1000.0).ToString();
                                        }
                                        else
                                        {
                                            textBox5.Text = Convert.ToDouble(dr[7].ToString()).ToString();
                                        }
                                    }

                                    // label38 shows column 10, shizhong, exactly as stored, with
                                    // no unit conversion in either mode.
                                    label38.Text = dr[10].ToString();
                                    // The price is copied before the zero-blanking further down. A
                                    // stored "0" therefore still reaches the block below, which
                                    // records yiqiandanjia as 0 together with the current goods
                                    // and customer.
                                    textBox4.Text = dr[11].ToString();
                                    // The unit price, goods and customer are saved as they were
                                    // before editing, for later comparison. A price that is blank
                                    // or cannot be parsed resets all three together, so they never
                                    // come from different records.
                                    try
                                    {
                                        if (textBox4.Text.Trim().Length > 0)
                                        {
                                            yiqiandanjia = double.Parse(textBox4.Text.Trim());
                                            yiqianpinming = comboBox2.Text.Trim();
                                            yiqiandanwei = comboBox3.Text.Trim();
                                        }
                                        else
                                        {
                                            yiqianpinming = "";
                                            yiqiandanjia = 0;
                                            yiqiandanwei = "";
                                        }
                                    }
                                    catch
                                    {
                                        yiqianpinming = "";
                                        yiqiandanjia = 0;
                                        yiqiandanwei = "";
                                    }
                                    // bei1 from column 12 fills comboBox5 only if neither the lab
                                    // slip nor the pre-order set it.
                                    if (comboBox5.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei1xiala == "1"
                                            && dr[12].ToString().Trim().Length > 0)
                                        {
                                            comboBox5.Items.Remove(dr[12].ToString());
                                            comboBox5.Items.Add(dr[12].ToString());
                                            comboBox5.SelectedIndex = comboBox5.Items.IndexOf(dr[12].ToString());
                                        }
                                        else
                                        {
                                            comboBox5.Text = dr[12].ToString();
                                        }
                                    }
                                    // label39 takes feiyong2 from column 13 as stored text. The
                                    // profile path sets it to "0" instead.
                                    label39.Text = dr[13].ToString();
                                    if (comboBox6.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei2xiala == "1"
                                            && dr[14].ToString().Trim().Length > 0)
                                        {
                                            comboBox6.Items.Remove(dr[14].ToString());
                                            comboBox6.Items.Add(dr[14].ToString());
                                            comboBox6.SelectedIndex = comboBox6.Items.IndexOf(dr[14].ToString());
                                        }
                                        else
                                        {
                                            comboBox6.Text = dr[14].ToString();
                                        }
                                    }
                                    if (comboBox4.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.guigexiala == "1"
                                            && dr[15].ToString().Trim().Length > 0)
                                        {
                                            comboBox4.Items.Remove(dr[15].ToString());
                                            comboBox4.Items.Add(dr[15].ToString());
                                            comboBox4.SelectedIndex = comboBox4.Items.IndexOf(dr[15].ToString());
                                        }
                                        else
                                        {
                                            comboBox4.Text = dr[15].ToString();
                                        }
                                    }
                                    // feiyong is shown first and then parsed, so a blank value
                                    // still appears in textBox9 before double.Parse throws.
                                    textBox9.Text = dr[16].ToString();
                                    // A blank or non-numeric feiyong makes double.Parse throw
                                    // here. The remaining fields of this row are then left as they
                                    // are.
                                    yuanlaifeiyong = double.Parse(textBox9.Text);
                                    // dayincishu is parsed from column 17, erpdouble. A blank
                                    // value throws here and skips the rest of the row.
                                    dayincishu = double.Parse(dr[17].ToString());
                                    // Columns 18 and 19, zhefangxishu and fangliang, go to
                                    // textBox11 and textBox12. Either one is blanked further down
                                    // when it reads "0".
                                    textBox11.Text = dr[18].ToString();
                                    textBox12.Text = dr[19].ToString();
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        textBox2.Text = dr[20].ToString();
                                    }
                                    else
                                    {
                                        // lingkou2 is divided by 1000 only when wulianxiao is "重量"
                                        // (weight). For other kinds it is a count or volume and is
                                        // shown unchanged.
                                        if (Form1denglu.main.wulianxiao == "重量")
                                        {
                                            textBox2.Text = (Convert.ToDouble(dr[20].ToString()) / 1000.0).ToString();
                                        }
                                        else
                                        {
                                            textBox2.Text = dr[20].ToString();
                                        }
                                    }
                                    // yuanfa in column 21 is scaled in ton mode whatever
                                    // wulianxiao says. Only lingkou2 above depends on that
                                    // setting. For example, 32000 shows as 32.
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        textBox6.Text = dr[21].ToString();
                                    }
                                    else
                                    {
                                        textBox6.Text = (Convert.ToDouble(dr[21].ToString()) / 1000.0).ToString();
                                    }
                                    zidingliushui.Text = dr[22].ToString();
                                    if (comboBox7.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei3xiala == "1"
                                            && dr[23].ToString().Trim().Length > 0)
                                        {
                                            comboBox7.Items.Remove(dr[23].ToString());
                                            comboBox7.Items.Add(dr[23].ToString());
                                            comboBox7.SelectedIndex = comboBox7.Items.IndexOf(dr[23].ToString());
                                        }
                                        else
                                        {
                                            comboBox7.Text = dr[23].ToString();
                                        }
                                    }
                                    if (comboBox8.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei4xiala == "1"
                                            && dr[24].ToString().Trim().Length > 0)
                                        {
                                            comboBox8.Items.Remove(dr[24].ToString());
                                            comboBox8.Items.Add(dr[24].ToString());
                                            comboBox8.SelectedIndex = comboBox8.Items.IndexOf(dr[24].ToString());
                                        }
                                        else
                                        {
                                            comboBox8.Text = dr[24].ToString();
                                        }
                                    }

                                    // Unlike the boxes around it, comboBox9 has no emptiness check
                                    // here, so the open weighing always overrides the lab-slip or
                                    // pre-order value in it.
                                    if (Form1denglu.main.bei5xiala == "1"
                                        && dr[25].ToString().Trim().Length > 0)
                                    {
                                        comboBox9.Items.Remove(dr[25].ToString());
                                        comboBox9.Items.Add(dr[25].ToString());
                                        comboBox9.SelectedIndex = comboBox9.Items.IndexOf(dr[25].ToString());
                                    }
                                    else
                                    {
                                        comboBox9.Text = dr[25].ToString();
                                    }
                                    // pzyichang and ycxinxi keep the tare anomaly flag and its
                                    // text from columns 26 and 27 in fields rather than in
                                    // controls.
                                    pzyichang = dr[26].ToString();
                                    ycxinxi = dr[27].ToString();
                                    // Underscores are removed from bei6 and bei7 before they are
                                    // shown.
                                    comboBox11.Text = dr[28].ToString().Replace("_", "");
                                    comboBox12.Text = dr[29].ToString().Replace("_", "");
                                    // textBox37 receives yunfeidanjia from column 30. A value of
                                    // "0" is blanked further down.
                                    textBox37.Text = dr[30].ToString();
                                    // leixing "√" ticks checkBox4; any other value clears it.
                                    if (dr[31].ToString() == "√")
                                    {
                                        checkBox4.Checked = true;
                                    }
                                    else
                                    {
                                        checkBox4.Checked = false;
                                    }
                                    // jinxiaoneil and chazhangliushui take jinxiaoliushui and
                                    // tebiewenzi, columns 32 and 33, exactly as stored.
                                    jinxiaoneil.Text = dr[32].ToString();
                                    chazhangliushui.Text = dr[33].ToString();
                                    // tebieshu1 and tebieshu2 are parsed with double.Parse. A
                                    // blank or NULL column throws and leaves the remaining fields
                                    // of this row unset.
                                    tebieshu1 = double.Parse(dr[34].ToString());
                                    tebieshu2 = double.Parse(dr[35].ToString());
                                    // yunfeijine from column 36 goes to textBox39 and is also kept
                                    // in yuanlaiyunfei as the value that was loaded.
                                    textBox39.Text = dr[36].ToString();
                                    yuanlaiyunfei = textBox39.Text;
                                    // yuanlaiyunfeidaxie keeps yunfeidaxie from column 37 as the
                                    // loaded value.
                                    yuanlaiyunfeidaxie = dr[37].ToString();
                                    textBox43.Text = dr["kouhuokuan"].ToString();
                                    textBox47.Text = dr["bianhao"].ToString();
                                    ankoujieguo = Convert.ToDouble(dr["ankou"].ToString());
                                    if (Form1denglu.main.qiyongtiaoma == "1")
                                    {
                                        // The stored barcode is kept as it is unless it is exactly
                                        // "0" after trimming.
                                        tiaomacode = dr["tiaoma"].ToString();
                                        // A stored barcode of "0" means none was issued. A code is
                                        // then built from the prefix, today's date as yyMMdd, the
                                        // suffix, and the serial text from the kongge position
                                        // onward with " 0" removed.
                                        if (tiaomacode.Trim() == "0")
                                        {
                                            string yonghuc1;
                                            // kongge receives the serial text, and its result is
                                            // used as the start index. Substring throws if that
                                            // index lies past the end, and the catch after the row
                                            // loop absorbs it.
                                            yonghuc1 = liushuihaol.Text.Substring(kongge(liushuihaol.Text));
                                            yonghuc1 = yonghuc1.Replace(" 0", "");

                                            // For a prefix "P", a suffix "S" and a serial tail of
                                            // "17", the code is P, then six digits for today as
                                            // yyMMdd, then S, then 17. Both settings are trimmed
                                            // first.
                                            tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim()
                                                + System.DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + yonghuc1.Trim();
                                        }
                                    }
                                    // Under marking mode "2", tebieshu2 values 1 to 4 show as
                                    // circled digits and anything else shows nothing.
                                    if (Form1denglu.main.danshuang == "2") //标记方式 1，×1 ×2 ②③④
                                    {
                                        // tebieshu2 is compared exactly, so 2 shows "②" while 2.5
                                        // falls through to the blank case.
                                        if (tebieshu2 == 1)
                                        {
                                            label36.Text = "①";
                                        }
                                        else if (tebieshu2 == 2)
                                        {
                                            label36.Text = "②";
                                        }
                                        else if (tebieshu2 == 3)
                                        {
                                            label36.Text = "③";
                                        }
                                        else if (tebieshu2 == 4)
                                        {
                                            label36.Text = "④";
                                        }
                                        else
                                        {
                                            label36.Text = "";
                                        }
                                    }
                                    // Zero values are shown as blanks so the operator types over
                                    // an empty field instead of a "0".
                                    try
                                    {
                                        if (textBox11.Text.Trim() == "0")
                                        {
                                            textBox11.Text = "";
                                        }
                                        if (textBox37.Text.Trim() == "0")
                                        {
                                            textBox37.Text = "";
                                        }
                                        if (textBox4.Text.Trim() == "0")
                                        {
                                            textBox4.Text = "";
                                        }
                                        if (textBox12.Text.Trim() == "0")
                                        {
                                            textBox12.Text = "";
                                        }
                                        // The label shows the parsed tare time in a fixed format.
                                        // A stored value without seconds therefore appears with
                                        // ":00" seconds.
                                        pizhongshijianl.Text = pizhongshijians.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    catch
                                    {
                                        // pizhongshijians is assigned before this try, so the
                                        // fallback to the current time is reached only if the
                                        // formatting step itself fails.
                                        pizhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    // checkBox2 is enabled here and also in the profile path. When
                                    // neither finds a row it stays as qingchu left it.
                                    checkBox2.Enabled = true;
                                    // The taoda flag tells the shared screen that the gross is the
                                    // next weight to fill in.
                                    Form1denglu.main.taoda = "填上毛重";
                                    // Tare-side photos are reloaded only when maopiriqi is "11",
                                    // shipin is "1", and bei6jin is not "11". The vehicle-profile
                                    // path further down leaves out the bei6jin condition.
                                    if (Form1denglu.main.maopiriqi == "11"
                                        && Form1denglu.main.shipin == "1" && Form1denglu.main.bei6jin != "11")
                                    {
                                        // diaoqutupian receives the serial just loaded and "pi"
                                        // for the tare side. The tare branch passes "mao" for the
                                        // gross side.
                                        Form1denglu.main.diaoqutupian(liushuihaol.Text, "pi");
                                    }
                                    try
                                    {
                                        string kkkk;
                                        // kahao is read by name, and a card of four characters or
                                        // fewer skips the driver lookup entirely.
                                        kkkk = dr["kahao"].ToString();
                                        // Only card numbers longer than four characters are looked
                                        // up in the vehicle profile for driver name, address and
                                        // photo.
                                        if (kkkk.Trim().Length > 4)
                                        {

                                            string ss1;
                                            // The card is escaped the same way as plates, by
                                            // doubling single quotes, before it goes into the
                                            // query text.
                                            ss1 = "select xingming,dizhi,tupian from chechehao where kahao='" + kkkk.Replace("'", "''") + "'";
                                            DataTable xinxi1;
                                            // A failure in this lookup is caught by the empty
                                            // catch below and does not undo the fields already
                                            // filled from the weighing row.
                                            xinxi1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, ss1);
                                            foreach (DataRow dr56 in xinxi1.Rows)
                                            {
                                                // Driver details and the photo are shown only for
                                                // qiyongneidao "33", "44" or "55".
                                                if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55")
                                                {
                                                    // luj starts empty and is set only when a photo is
                                                    // stored for the card.
                                                    string luj = "";
                                                    // The address is cut to 15 characters so the name
                                                    // and address fit on label8.
                                                    if (dr56["dizhi"].ToString().Trim().Length > 15)
                                                    {
                                                        // The length test uses the trimmed address but
                                                        // Substring cuts the untrimmed one, so leading
                                                        // spaces count toward the 15 characters that are
                                                        // shown.
                                                        label8.Text = dr56["xingming"].ToString() + " " + Convert.ToString(dr56["dizhi"]).Substring(0, 15);
                                                    }
                                                    else
                                                    {
                                                        label8.Text = dr56["xingming"].ToString() + " " + Convert.ToString(dr56["dizhi"]);
                                                    }
                                                    label8.Visible = true;
                                                    if (dr56["tupian"] != System.DBNull.Value)
                                                    {
                                                        // The cast expects tupian to hold a byte array. Any
                                                        // other stored type throws into the empty catch, and
                                                        // no picture is shown.
                                                        byte[] by = (byte[])dr56["tupian"];
                                                        // Every photo goes through the same temp\123.bmp
                                                        // file, so each lookup replaces the last one.
                                                        luj = Application.StartupPath + "\\temp\\123.bmp";
                                                        // The old image must be disposed before the temp
                                                        // file is deleted. Image.FromFile keeps its source
                                                        // file locked, so deleting it while still loaded
                                                        // would throw.
                                                        if (showPicture != null)
                                                        {
                                                            showPicture.Dispose();
                                                        }
                                                        if (pictureBox2.Image != null)
                                                        {
                                                            pictureBox2.Image.Dispose();
                                                        }
                                                        // Deleting first means FileMode.Create always starts
                                                        // from a fresh file. Create on its own would also
                                                        // truncate an existing one.
                                                        if (System.IO.File.Exists(luj))
                                                        {
                                                            System.IO.File.Delete(luj);
                                                        }
                                                        FileStream fs;
                                                        // The bytes are written unchanged. Image.FromFile
                                                        // detects the image format from the file content, so
                                                        // a non-bitmap photo still loads despite the .bmp
                                                        // name.
                                                        fs = new FileStream(luj, FileMode.Create, FileAccess.Write);
                                                        fs.Write(by, 0, by.Length);
                                                        fs.Flush();
                                                        fs.Close();
                                                    }
                                                    // When tupian is DBNull, luj is still empty and
                                                    // Image.FromFile throws. The empty catch then skips
                                                    // showing a picture.
                                                    showPicture = Image.FromFile(luj);
                                                    // The new image is kept in showPicture so that the
                                                    // next lookup can dispose it before rewriting the
                                                    // temp file.
                                                    pictureBox2.Image = showPicture;
                                                    pictureBox2.Visible = true;
                                                }
                                            }
                                        }
                                    }
                                    catch { }
                                }
                            }
                            catch { }
                        }
                        // No open weighing was found, so the vehicle profile (chechehao) is used
                        // to fill in defaults.
                        if (liushuihaol.Text.Trim().Length == 0)
                        {
                            string cshhh;
                            // select * is used because the profile row supplies many named columns
                            // below, including pizhong, kahao, xingming, dizhi and tupian.
                            cshhh = "select * from chechehao where chehao ='" + chehao.Trim().Replace("'", "''") + "'";
                            try
                            {
                                DataTable dataqtablephoto11;
                                // On the gross side the profile query runs inside a try, so a
                                // database error is swallowed. The tare side runs its profile
                                // query outside any try.
                                dataqtablephoto11 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cshhh);
                                foreach (DataRow dr in dataqtablephoto11.Rows)
                                {
                                    if (comboBox3.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.danweixiala == "1"
                                            && dr["danwei"].ToString().Trim().Length > 0)
                                        {
                                            comboBox3.Items.Remove(dr["danwei"].ToString());
                                            comboBox3.Items.Add(dr["danwei"].ToString());
                                            comboBox3.SelectedIndex = comboBox3.Items.IndexOf(dr["danwei"].ToString());
                                        }
                                        else
                                        {
                                            comboBox3.Text = dr["danwei"].ToString();
                                        }
                                    }
                                    // pizhongsibang and the tare time are copied for every profile
                                    // row, even when its serial is then cleared as not prestored.
                                    // A blank or invalid pizhongshijian makes Convert.ToDateTime
                                    // throw, and the catch below ends the profile step.
                                    pizhongsibangl.Text = dr["pizhongsibang"].ToString();
                                    pizhongshijianl.Text = Convert.ToDateTime(dr["pizhongshijian"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    // liushuihao is written here and then either kept along with
                                    // its copies or cleared just below, depending on whether it
                                    // contains "预存".
                                    liushuihaol.Text = dr["liushuihao"].ToString();
                                    // A serial number containing "预存" marks a prestored tare. It
                                    // is copied to all serial labels and its tare is loaded. Any
                                    // other profile serial is cleared, so the later checks still
                                    // see "no open weighing".
                                    if (dr["liushuihao"].ToString().Contains("预存"))
                                    {
                                        liushuihaol.Text = dr["liushuihao"].ToString();
                                        chazhangliushui.Text = liushuihaol.Text;
                                        zidingliushui.Text = liushuihaol.Text;
                                        jinxiaoneil.Text = liushuihaol.Text;
                                        // In ton mode a prestored tare of 15200 shows as 15.2. In
                                        // kg mode it is copied as stored.
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            textBox1.Text = dr["pizhong"].ToString();
                                        }
                                        else
                                        {
                                            textBox1.Text = (double.Parse(dr["pizhong"].ToString()) / 1000.0).ToString();
                                        }
                                        // label22 takes the prestored tare only when
                                        // qiyongshurupizhong is "1".
                                        if (Form1denglu.main.qiyongshurupizhong == "1")
                                        {
                                            label22.Text = textBox1.Text;
                                        }
                                    }
                                    else
                                    {
                                        liushuihaol.Text = "";
                                    }
                                    if (comboBox2.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.pinmingxiala == "1"
                                            && dr["pinming"].ToString().Length > 0)
                                        {
                                            comboBox2.Items.Remove(dr["pinming"].ToString());
                                            comboBox2.Items.Add(dr["pinming"].ToString());
                                            comboBox2.SelectedIndex = comboBox2.Items.IndexOf(dr["pinming"].ToString());
                                        }
                                        else
                                        {
                                            comboBox2.Text = dr["pinming"].ToString();
                                        }
                                    }
                                    if (comboBox5.Text.Trim().Length == 0)
                                    {
                                        // For the profile row, a value made only of underscores
                                        // counts as empty, so it never becomes a drop-down item.
                                        if (Form1denglu.main.bei1xiala == "1"
                                            && dr["bei1"].ToString().Replace("_", "").Length > 0)
                                        {
                                            comboBox5.Items.Remove(dr["bei1"].ToString());
                                            comboBox5.Items.Add(dr["bei1"].ToString());
                                            comboBox5.SelectedIndex = comboBox5.Items.IndexOf(dr["bei1"].ToString());
                                        }
                                        else
                                        {
                                            // This fallback writes the raw bei1 text, so a value
                                            // made only of underscores shows as underscores. bei6
                                            // and bei7 further down have their underscores
                                            // stripped.
                                            comboBox5.Text = dr["bei1"].ToString();
                                        }
                                    }
                                    // Profile rows carry no feiyong2 or shizhong, so label39 here
                                    // and label38 below are set to "0".
                                    label39.Text = "0";
                                    if (comboBox4.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.guigexiala == "1"
                                            && dr["guige"].ToString().Replace("_", "").Length > 0)
                                        {
                                            comboBox4.Items.Remove(dr["guige"].ToString());
                                            comboBox4.Items.Add(dr["guige"].ToString());
                                            comboBox4.SelectedIndex = comboBox4.Items.IndexOf(dr["guige"].ToString());
                                        }
                                        else
                                        {
                                            comboBox4.Text = dr["guige"].ToString();
                                        }
                                    }
                                    if (comboBox6.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei2xiala == "1"
                                            && dr["bei2"].ToString().Replace("_", "").Length > 0)
                                        {
                                            comboBox6.Items.Remove(dr["bei2"].ToString());
                                            comboBox6.Items.Add(dr["bei2"].ToString());
                                            comboBox6.SelectedIndex = comboBox6.Items.IndexOf(dr["bei2"].ToString());
                                        }
                                        else
                                        {
                                            comboBox6.Text = dr["bei2"].ToString();
                                        }
                                    }
                                    if (comboBox7.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei3xiala == "1"
                                            && dr["bei3"].ToString().Replace("_", "").Length > 0)
                                        {
                                            comboBox7.Items.Remove(dr["bei3"].ToString());
                                            comboBox7.Items.Add(dr["bei3"].ToString());
                                            comboBox7.SelectedIndex = comboBox7.Items.IndexOf(dr["bei3"].ToString());
                                        }
                                        else
                                        {
                                            comboBox7.Text = dr["bei3"].ToString();
                                        }
                                    }
                                    if (comboBox8.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei4xiala == "1"
                                            && dr["bei4"].ToString().Replace("_", "").Length > 0)
                                        {
                                            comboBox8.Items.Remove(dr["bei4"].ToString());
                                            comboBox8.Items.Add(dr["bei4"].ToString());
                                            comboBox8.SelectedIndex = comboBox8.Items.IndexOf(dr["bei4"].ToString());
                                        }
                                        else
                                        {
                                            comboBox8.Text = dr["bei4"].ToString();
                                        }
                                    }
                                    if (comboBox11.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei6xiala == "1"
                                            && dr["bei6"].ToString().Replace("_", "").Length > 0)
                                        {
                                            comboBox11.Items.Remove(dr["bei6"].ToString());
                                            comboBox11.Items.Add(dr["bei6"].ToString());
                                            comboBox11.SelectedIndex = comboBox11.Items.IndexOf(dr["bei6"].ToString());
                                        }
                                        else
                                        {
                                            comboBox11.Text = dr["bei6"].ToString().Replace("_", "");
                                        }
                                    }
                                    if (comboBox12.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei7xiala == "1"
                                            && dr["bei7"].ToString().Replace("_", "").Length > 0)
                                        {
                                            comboBox12.Items.Remove(dr["bei7"].ToString());
                                            comboBox12.Items.Add(dr["bei7"].ToString());
                                            comboBox12.SelectedIndex = comboBox12.Items.IndexOf(dr["bei7"].ToString());
                                        }
                                        else
                                        {
                                            comboBox12.Text = dr["bei7"].ToString().Replace("_", "");
                                        }
                                    }
                                    // The card number is shown only when qiyongneidao is not "0"
                                    // and the card is longer than two characters.
                                    if (Form1denglu.main.qiyongneidao != "0" && dr["kahao"].ToString().Length > 2)
                                    {
                                        // lab_kahao is left as it was for cards of two characters
                                        // or fewer.
                                        lab_kahao.Text = dr["kahao"].ToString();
                                    }
                                    try
                                    {
                                        // The profile row already holds xingming, dizhi and
                                        // tupian, so no second query by card is needed here,
                                        // unlike the open-weighing path.
                                        if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55")
                                        {
                                            string luj = "";
                                            if (dr["dizhi"].ToString().Trim().Length > 15)
                                            {
                                                label8.Text = dr["xingming"].ToString() + " " + Convert.ToString(dr["dizhi"]).Substring(0, 15);
                                            }
                                            else
                                            {
                                                label8.Text = dr["xingming"].ToString() + " " + Convert.ToString(dr["dizhi"]);
                                            }
                                            label8.Visible = true;
                                            if (dr["tupian"] != System.DBNull.Value)
                                            {
                                                byte[] by = (byte[])dr["tupian"];
                                                luj = Application.StartupPath + "\\temp\\123.bmp";
                                                if (showPicture != null)
                                                {
                                                    showPicture.Dispose();
                                                }
                                                if (pictureBox2.Image != null)
                                                {
                                                    pictureBox2.Image.Dispose();
                                                }
                                                if (System.IO.File.Exists(luj))
                                                {
                                                    System.IO.File.Delete(luj);
                                                }
                                                FileStream fs;
                                                fs = new FileStream(luj, FileMode.Create, FileAccess.Write);
                                                fs.Write(by, 0, by.Length);
                                                fs.Flush();
                                                fs.Close();
                                            }
                                            showPicture = Image.FromFile(luj);
                                            pictureBox2.Image = showPicture;
                                            pictureBox2.Visible = true;
                                        }
                                    }
                                    catch { }

                                    // A profile row has no marking numbers. Because tebieshu2 is
                                    // reset to 0 first, the marking block below always clears
                                    // label36.
                                    tebieshu1 = 0;
                                    tebieshu2 = 0;
                                    // yuanlaiyunfeidaxie is cleared as well, because no weighing
                                    // row supplied it for this plate.
                                    yuanlaiyunfeidaxie = "";
                                    if (Form1denglu.main.danshuang == "2")//标记方式 1，×1 ×2 ②③④
                                    {
                                        if (tebieshu2 == 1)
                                        {
                                            label36.Text = "①";
                                        }
                                        else if (tebieshu2 == 2)
                                        {
                                            label36.Text = "②";
                                        }
                                        else if (tebieshu2 == 3)
                                        {
                                            label36.Text = "③";
                                        }
                                        else if (tebieshu2 == 4)
                                        {
                                            label36.Text = "④";
                                        }
                                        else
                                        {
                                            label36.Text = "";
                                        }
                                    }
                                    // label38 and label39 both read "0" for a vehicle that is
                                    // known only from its profile.
                                    label38.Text = "0";
                                    checkBox2.Enabled = true;
                                    // label45 and chazhangliushui copy liushuihaol, so they show
                                    // the prestored serial or nothing at all.
                                    label45.Text = liushuihaol.Text;
                                    chazhangliushui.Text = liushuihaol.Text;
                                    try
                                    {
                                        if (textBox11.Text.Trim() == "0")
                                        {
                                            textBox11.Text = "";
                                        }
                                        if (textBox4.Text.Trim() == "0")
                                        {
                                            textBox4.Text = "";
                                        }
                                        if (textBox37.Text.Trim() == "0")
                                        {
                                            textBox37.Text = "";
                                        }
                                        if (textBox12.Text.Trim() == "0")
                                        {
                                            textBox12.Text = "";
                                        }
                                    }
                                    catch { }

                                    // The gross is still the next weight, so taoda gets the same
                                    // value as in the open-weighing path.
                                    Form1denglu.main.taoda = "填上毛重";

                                    // This reload has no bei6jin condition, unlike the
                                    // open-weighing path above.
                                    if (Form1denglu.main.maopiriqi == "11"
                                        && Form1denglu.main.shipin == "1")
                                    {
                                        Form1denglu.main.diaoqutupian(liushuihaol.Text, "pi");
                                    }
                                    // comboBox9 is filled at the end of the row, after the photo
                                    // step. That step has its own catch, so a photo failure does
                                    // not stop this fill.
                                    if (comboBox9.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei5xiala == "1"
                                            && dr["bei5"].ToString().Replace("_", "").Length > 0)
                                        {
                                            comboBox9.Items.Remove(dr["bei5"].ToString());
                                            comboBox9.Items.Add(dr["bei5"].ToString());
                                            comboBox9.SelectedIndex = comboBox9.Items.IndexOf(dr["bei5"].ToString());
                                        }
                                        else
                                        {
                                            comboBox9.Text = dr["bei5"].ToString();
                                        }
                                    }
                                }
                            }
                            catch (Exception) { }
                        }
                    }
                    catch
                    {
                        // Only errors outside the inner try blocks reach here. The whole form is
                        // cleared, yet the history recall and the enable steps below still run on
                        // the emptied form.
                        qingchu();
                    }
                    // The vehicle's last completed record is read only when there is no open
                    // weighing, or when only a prestored tare exists.
                    if (liushuihaol.Text.Trim().Length == 0 || liushuihaol.Text.Contains("预存"))
                    {
                        try
                        {
                            string xiaoshousql;
                            // "top 1" together with the descending gross time takes the most
                            // recent weighing that has a gross. Ordinals 0 to 16 below depend on
                            // this column order.
                            xiaoshousql = "select top 1 maozhong,maozhongshijian,danjia,danwei,guige,bei1,bei2,pinming,liushuihao,zidingliushui,bei3,bei4,bei5,bei6,bei7,yunfeidanjia,zhefangxishu,leijicheci,kouhuokuan,bianhao,liushuihao";
                            xiaoshousql += " from chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and maozhong > 0 order by maozhongshijian desc ";
                            // The query runs inside the try, so a failure leaves label29, label31
                            // and the recall boxes as they were.
                            DataTable xiaoshou = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, xiaoshousql);
                            // top 1 returns at most one row, so this loop body runs once or not at
                            // all.
                            foreach (DataRow xiaoshouxinxi in xiaoshou.Rows)
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // In kg mode the last gross is shown with a "kg" suffix, so
                                    // 41200 becomes "41200kg".
                                    label29.Text = xiaoshouxinxi[0].ToString() + "kg";
                                }
                                else
                                {
                                    // The last gross is stored in kilograms. 41200 shows as
                                    // "41.2吨".
                                    label29.Text = (double.Parse(xiaoshouxinxi[0].ToString()) / 1000.0).ToString() + "吨";
                                }
                                // A blank or invalid gross time throws here, after label29 is
                                // written but before shangcipiliu and the recall. The catch skips
                                // all of those.
                                DateTime mhhhh = DateTime.Parse(xiaoshouxinxi[1].ToString());
                                label31.Text = mhhhh.ToString("yyyy-MM-dd HH:mm:ss");
                                // shangcipiliu and shangcizidingliu keep the last record's serials
                                // whether or not recall is enabled.
                                shangcipiliu = xiaoshouxinxi["liushuihao"].ToString();
                                shangcizidingliu = xiaoshouxinxi["zidingliushui"].ToString();

                                // Recall from the last record is skipped whenever a lab slip was
                                // loaded, so lab-slip values are never replaced by history.
                                if (Form1denglu.main.zidongjiyi == "1" //自动记忆是否启用 
                                    && huayanlishui.Trim().Length == 0)//不是化验单的时候则 自动记忆
                                {
                                    // The price is replaced without checking for an existing
                                    // value, unlike the combo boxes below.
                                    if (Form1denglu.main.danjiaxiao == "11")
                                    {
                                        textBox4.Text = xiaoshouxinxi[2].ToString();
                                    }
                                    try
                                    {
                                        // Each recall is guarded by its own flag and by a blank
                                        // box, so values from earlier sources, such as a prestored
                                        // profile, are not replaced.
                                        if (Form1denglu.main.danweixiao == "11" && comboBox3.Text.Trim().Length == 0)
                                        {
                                            if (Form1denglu.main.danweixiala == "1"
                                                && xiaoshouxinxi[3].ToString().Trim().Length > 0)
                                            {
                                                comboBox3.Items.Remove(xiaoshouxinxi[3].ToString());
                                                comboBox3.Items.Add(xiaoshouxinxi[3].ToString());
                                                comboBox3.SelectedIndex = comboBox3.Items.IndexOf(xiaoshouxinxi[3].ToString());
                                            }
                                            else
                                            {
                                                comboBox3.Text = xiaoshouxinxi[3].ToString();
                                            }
                                        }
                                    }
                                    catch { }
                                    try
                                    {
                                        // The flag tested here is pinmingnei, although it governs
                                        // comboBox4 and column 4, guige. Flags and boxes are
                                        // paired as written, not by their names.
                                        if (Form1denglu.main.pinmingnei == "11" && comboBox4.Text.Trim().Length == 0)
                                        {
                                            if (Form1denglu.main.guigexiala == "1"
                                                && xiaoshouxinxi[4].ToString().Trim().Length > 0)
                                            {
                                                comboBox4.Items.Remove(xiaoshouxinxi[4].ToString());
                                                comboBox4.Items.Add(xiaoshouxinxi[4].ToString());
                                                comboBox4.SelectedIndex = comboBox4.Items.IndexOf(xiaoshouxinxi[4].ToString());
                                            }
                                            else
                                            {
                                                comboBox4.Text = xiaoshouxinxi[4].ToString();
                                            }
                                        }
                                    }
                                    catch { }
                                    try
                                    {
                                        // danweinei governs comboBox5 and column 5, bei1,
                                        // following the pairing as written.
                                        if (Form1denglu.main.danweinei == "11" && comboBox5.Text.Trim().Length == 0)
                                        {
                                            if (Form1denglu.main.bei1xiala == "1"
                                                && xiaoshouxinxi[5].ToString().Trim().Length > 0)
                                            {
                                                comboBox5.Items.Remove(xiaoshouxinxi[5].ToString());
                                                comboBox5.Items.Add(xiaoshouxinxi[5].ToString());
                                                comboBox5.SelectedIndex = comboBox5.Items.IndexOf(xiaoshouxinxi[5].ToString());
                                            }
                                            else
                                            {
                                                comboBox5.Text = xiaoshouxinxi[5].ToString();
                                            }
                                        }
                                    }
                                    catch { }


                                    // This fill has no try of its own. An exception here goes to
                                    // the outer catch and leaves the remaining recall steps
                                    // undone.
                                    if (Form1denglu.main.yuanfanei == "11" && comboBox6.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei2xiala == "1"
                                            && xiaoshouxinxi[6].ToString().Trim().Length > 0)
                                        {
                                            comboBox6.Items.Remove(xiaoshouxinxi[6].ToString());
                                            comboBox6.Items.Add(xiaoshouxinxi[6].ToString());
                                            comboBox6.SelectedIndex = comboBox6.Items.IndexOf(xiaoshouxinxi[6].ToString());
                                        }
                                        else
                                        {
                                            comboBox6.Text = xiaoshouxinxi[6].ToString();
                                        }
                                    }
                                    try
                                    {
                                        // pinmingxiao governs the goods box, comboBox2, from
                                        // column 7.
                                        if (Form1denglu.main.pinmingxiao == "11" && comboBox2.Text.Trim().Length == 0)
                                        {
                                            if (Form1denglu.main.pinmingxiala == "1"
                                                && xiaoshouxinxi[7].ToString().Trim().Length > 0)
                                            {
                                                comboBox2.Items.Remove(xiaoshouxinxi[7].ToString());
                                                comboBox2.Items.Add(xiaoshouxinxi[7].ToString());
                                                comboBox2.SelectedIndex = comboBox2.Items.IndexOf(xiaoshouxinxi[7].ToString());
                                            }
                                            else
                                            {
                                                comboBox2.Text = xiaoshouxinxi[7].ToString();
                                            }
                                        }
                                    }
                                    catch { }

                                    // yuanfaxiao governs comboBox7 from column 10, bei3. Like the
                                    // comboBox6 step, it has no try of its own.
                                    if (Form1denglu.main.yuanfaxiao == "11" && comboBox7.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei3xiala == "1"
                                            && xiaoshouxinxi[10].ToString().Trim().Length > 0)
                                        {
                                            comboBox7.Items.Remove(xiaoshouxinxi[10].ToString());
                                            comboBox7.Items.Add(xiaoshouxinxi[10].ToString());
                                            comboBox7.SelectedIndex = comboBox7.Items.IndexOf(xiaoshouxinxi[10].ToString());
                                        }
                                        else
                                        {
                                            comboBox7.Text = xiaoshouxinxi[10].ToString();
                                        }
                                    }
                                    // comboBox8 and comboBox9 are recalled only while bei5jin is
                                    // one character long, matching the condition that enables
                                    // comboBox9 below.
                                    if (Form1denglu.main.fangxinei == "11"
                                        && Form1denglu.main.bei5jin.Length == 1 && comboBox8.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei4xiala == "1"
                                            && xiaoshouxinxi[11].ToString().Trim().Length > 0)
                                        {
                                            comboBox8.Items.Remove(xiaoshouxinxi[11].ToString());
                                            comboBox8.Items.Add(xiaoshouxinxi[11].ToString());
                                            comboBox8.SelectedIndex = comboBox8.Items.IndexOf(xiaoshouxinxi[11].ToString());
                                        }
                                        else
                                        {
                                            comboBox8.Text = xiaoshouxinxi[11].ToString();
                                        }
                                    }
                                    // danjianei governs comboBox9 from column 12, bei5, under the
                                    // same one-character bei5jin rule as comboBox8.
                                    if (Form1denglu.main.bei5jin.Length == 1 && Form1denglu.main.danjianei == "11" && comboBox9.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei5xiala == "1"
                                            && xiaoshouxinxi[12].ToString().Trim().Length > 0)
                                        {
                                            comboBox9.Items.Remove(xiaoshouxinxi[12].ToString());
                                            comboBox9.Items.Add(xiaoshouxinxi[12].ToString());
                                            comboBox9.SelectedIndex = comboBox9.Items.IndexOf(xiaoshouxinxi[12].ToString());
                                        }
                                        else
                                        {
                                            comboBox9.Text = xiaoshouxinxi[12].ToString();
                                        }
                                    }
                                    // kou2nei governs comboBox11 (bei6) and kou1nei governs
                                    // comboBox12 (bei7). Their plain-text fallbacks strip
                                    // underscores, while the drop-down path keeps the raw value.
                                    if (Form1denglu.main.kou2nei == "11" && comboBox11.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei6xiala == "1"
                                            && xiaoshouxinxi[13].ToString().Trim().Length > 0)
                                        {
                                            comboBox11.Items.Remove(xiaoshouxinxi[13].ToString());
                                            comboBox11.Items.Add(xiaoshouxinxi[13].ToString());
                                            comboBox11.SelectedIndex = comboBox11.Items.IndexOf(xiaoshouxinxi[13].ToString());
                                        }
                                        else
                                        {
                                            comboBox11.Text = xiaoshouxinxi[13].ToString().Replace("_", "");
                                        }
                                    }
                                    if (Form1denglu.main.kou1nei == "11" && comboBox12.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei7xiala == "1"
                                            && xiaoshouxinxi[14].ToString().Trim().Length > 0)
                                        {
                                            comboBox12.Items.Remove(xiaoshouxinxi[14].ToString());
                                            comboBox12.Items.Add(xiaoshouxinxi[14].ToString());
                                            comboBox12.SelectedIndex = comboBox12.Items.IndexOf(xiaoshouxinxi[14].ToString());
                                        }
                                        else
                                        {
                                            comboBox12.Text = xiaoshouxinxi[14].ToString().Replace("_", "");
                                        }
                                    }
                                    // bianhao is recalled with no flag of its own whenever recall
                                    // is on.
                                    textBox47.Text = xiaoshouxinxi["bianhao"].ToString();
                                    if (Form1denglu.main.fangxixiao == "11")
                                    {
                                        // fangxixiao governs textBox11, which is filled from
                                        // column 16, zhefangxishu.
                                        textBox11.Text = xiaoshouxinxi[16].ToString();
                                    }
                                    // A leijicheci value that is NULL or not an integer throws
                                    // here and skips the kouhuokuan recall after it.
                                    leijichecc = Convert.ToInt32(xiaoshouxinxi["leijicheci"].ToString());
                                    // A leijicheci of 3 makes the label read "当日累计车次:3". A value
                                    // of 0 or below leaves label42 as it was.
                                    if (leijichecc > 0)
                                    {
                                        label42.Text = "当日累计车次:" + leijichecc.ToString();
                                    }
                                    // In the "mz" branch the deduction recall also depends on a
                                    // company-name check. The "pz" branch has no such check.
                                    if (Form1denglu.main.bei6jin == "11" && !Form1denglu.main.gongsiname.Contains("melnolia"))
                                    {
                                        textBox43.Text = xiaoshouxinxi["kouhuokuan"].ToString();
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    try
                    {
                        // jiancepinpin runs when there is no open weighing, or when the price is
                        // blank or zero. A non-numeric price throws in double.Parse, and the catch
                        // then skips every enable step below, including chexingjiance.
                        if (liushuihaol.Text.Trim().Length == 0)
                        {
                            // With no open weighing, jiancepinpin always runs, whatever the price
                            // box holds.
                            jiancepinpin();
                        }
                        else if (textBox4.Text.Trim().Length == 0
                            || double.Parse(textBox4.Text.Trim()) == 0)
                        {
                            jiancepinpin();
                        }
                        // These editors are enabled only if the jiancepinpin calls above return
                        // normally. Any exception skips straight to the empty catch.
                        textBox1.Enabled = true;
                        textBox2.Enabled = true;
                        textBox8.Enabled = true;
                        textBox11.Enabled = true;
                        textBox12.Enabled = true;
                        // With both prestored-tare settings on, the customer is locked to the
                        // value that was loaded.
                        if (Form1denglu.main.qiyongyucundun == "1" && Form1denglu.main.beiyongX2 == "11")
                        {
                            // comboBox3 is disabled only when both settings are on, and enabled in
                            // every other case.
                            comboBox3.Enabled = false;
                        }
                        else
                        {
                            comboBox3.Enabled = true;
                        }
                        comboBox2.Enabled = true;
                        // xiugaidanjia decides whether the price box can be edited, but the canshu
                        // block right after it overrides textBox4 in both cases.
                        if (Form1denglu.main.xiugaidanjia == "1")
                        {
                            // With xiugaidanjia off, textBox4 is disabled but keeps the ReadOnly
                            // false set near the top.
                            textBox4.Enabled = true;
                            textBox4.ReadOnly = false;
                        }
                        else
                        {
                            textBox4.Enabled = false;
                        }
                        if (Form1denglu.main.canshu == "1")
                        {
                            textBox4.Enabled = true;
                            textBox4.ReadOnly = false;
                            // textBox5 and textBox11 follow canshu alone in this tail. textBox11
                            // was enabled a few lines above and is switched off again whenever
                            // canshu is not "1".
                            textBox5.Enabled = true;
                            textBox5.ReadOnly = false;
                            textBox11.Enabled = true;
                            textBox11.ReadOnly = false;
                        }
                        else
                        {
                            textBox5.Enabled = false;
                            textBox4.Enabled = false;
                            textBox11.Enabled = false;
                        }

                        // textBox37, textBox41 and textBox43 are enabled for every plate that gets
                        // this far without an exception.
                        textBox37.Enabled = true;
                        textBox41.Enabled = true;
                        if (Form1denglu.main.kou1xiao != "11")
                        {
                            textBox39.Enabled = true;
                        }
                        textBox43.Enabled = true;
                        comboBox11.Enabled = true;
                        comboBox12.Enabled = true;
                        comboBox5.Enabled = true;
                        comboBox6.Enabled = true;
                        comboBox4.Enabled = true;
                        comboBox7.Enabled = true;
                        comboBox8.Enabled = true;
                        if (Form1denglu.main.bei5jin.Length == 1)
                        {
                            comboBox9.Enabled = true;
                        }
                        // The button group is enabled only after the field states are settled, and
                        // only if no step above threw.
                        button17.Enabled = true;
                        button18.Enabled = true;
                        button16.Enabled = true;
                        button10.Enabled = true;
                        button11.Enabled = true;
                        button12.Enabled = true;
                        button13.Enabled = true;
                        button14.Enabled = true;
                        // chexingxuan must be set before chexingjiance runs.
                        chexingxuan = true;
                        chexingjiance();
                    }
                    catch
                    {
                    }
                    //6.查询客户关联与预存款额
                    if (comboBox3.Text.Trim().Length > 0)
                    {
                        // The customer-link and prestored-money check runs only when a customer is
                        // on screen and at least one of the two features is on.
                        if (Form1denglu.main.qiyongguanlian == "1"
                            || Form1denglu.main.qiyongyucunkuan == "1")
                        {
                            chakehuguanlian();
                        }
                    }
                    // A customer price is looked up only when both goods and customer are known.
                    // The current price is passed as the previous one.
                    if (Form1denglu.main.kehuliandanjia == "1"
                        && comboBox2.Text.Length > 0 && comboBox3.Text.Length > 0)
                    {
                        // The current price text is passed with the "shangcidanjia" tag. It may be
                        // blank after the zero-blanking step.
                        jiancekehudanjia(textBox4.Text, "shangcidanjia");
                    }
                }
                else if (maopi == "pz") //皮重
                {
                    //2.获取限制信息
                    if (Form1denglu.main.qiyongchaoxian == "3")
                    {
                        // ExecuteScalar returns null when no row matches. ToString then throws,
                        // and the catch keeps the old chaoxianzhong.
                        try
                        {
                            // Here the limit is read with ExecuteScalar, which takes only the
                            // first value, instead of looping over rows as the gross side does.
                            string chuchangxian;
                            chuchangxian = "select shangxian from chaoxianxinxi where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "'";
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                // In kg mode a limit of 49 becomes 49000, as on the gross side.
                                chaoxianzhong = Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, chuchangxian).ToString()) * 1000;
                            }
                            else
                            {
                                chaoxianzhong = Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, chuchangxian).ToString());
                            }
                        }
                        catch { }
                    }
                    // The "pz" branch reads lab slips only for "11", which is narrower than the
                    // "mz" branch.
                    if (Form1denglu.main.qiyongxiaoshou == "11")
                    {
                        string iSQL = "";
                        DateTime dnowTime = DateTime.Now;
                        if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                        {
                            iSQL = "select * from huayan where chehao='" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and biaoji='未过磅' and riqi between #" + dnowTime.AddDays(-2) + "# and #" + dnowTime + "#";
                        }
                        else
                        {
                            iSQL = "select * from huayan where chehao='" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and biaoji='未过磅' and riqi between '" + dnowTime.AddDays(-2) + "' and '" + dnowTime + "'";
                        }
                        try
                        {
                            // This mirrors the gross-side lab-slip load. Every box is written
                            // directly, and huayanlishui is set, which later turns off history
                            // recall.
                            DataTable ijieguo = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, iSQL);
                            foreach (DataRow drj in ijieguo.Rows)
                            {
                                comboBox2.Text = drj["pinming"].ToString();
                                huayanlishui = drj["liushuihao"].ToString();
                                label2.Text = huayanlishui;
                                label2.Location = new System.Drawing.Point(180, 19);
                                comboBox3.Text = drj["danwei"].ToString();
                                comboBox4.Text = drj["guige"].ToString();
                                comboBox5.Text = drj["bei1"].ToString();
                                comboBox6.Text = drj["bei2"].ToString();
                                comboBox7.Text = drj["bei3"].ToString();
                                comboBox8.Text = drj["bei4"].ToString();
                                comboBox9.Text = drj["bei5"].ToString();
                                comboBox11.Text = drj["bei6"].ToString();
                                comboBox12.Text = drj["bei7"].ToString();
                                if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        textBox5.Text = Convert.ToString(drj["kou1"]);
                                    }
                                    else
                                    {
                                        textBox5.Text = Convert.ToString(Convert.ToDouble(drj["kou1"]) / 1000.0);
                                    }
                                }
                                else
                                {
                                    textBox5.Text = Convert.ToString(drj["kou1"]);
                                }
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    textBox6.Text = Convert.ToString(drj["yuanfa"]);
                                }
                                else
                                {
                                    textBox6.Text = Convert.ToString(Convert.ToDouble(drj["yuanfa"]) / 1000.0);
                                }
                                textBox4.Text = Convert.ToString(drj["danjia"]);
                                textBox37.Text = Convert.ToString(drj["yunfeidanjia"]);
                                textBox9.Text = Convert.ToString(drj["jine"]);
                                textBox39.Text = Convert.ToString(drj["yunfei"]);
                            }
                        }
                        catch { }
                    }
                    // History is read before the open gross weighing. Because the weighing below
                    // writes its boxes without checking, it overrides any recalled value.
                    if (Form1denglu.main.quedingtishiR == "1" || liushuihaol.Text.Trim().Length == 0)
                    {
                        // With quedingtishiR "1" the history runs whatever liushuihaol shows.
                        // Otherwise it runs only while no serial is on screen.
                        try
                        {
                            string xiaoshousql;
                            // Columns 0 to 15 line up with the gross-side history except that 0
                            // and 1 are the tare and its time. There is no zhefangxishu, and
                            // leijicheci, kouhuokuan and bianhao are read by name.
                            xiaoshousql = "select top 1 pizhong,pizhongshijian,danjia,danwei,guige,bei1,bei2,pinming,liushuihao,zidingliushui,bei3,bei4,bei5,bei6,bei7,yunfeidanjia,leijicheci,kouhuokuan,bianhao";
                            // Records with wancheng '4' or '0' are excluded from this history.
                            xiaoshousql += " from chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng <> '4' and wancheng <> '0' ";
                            // Even though the tare side is being weighed, the last record is
                            // chosen by its gross time and must have a gross.
                            xiaoshousql += " and maozhong > 0  order by maozhongshijian desc ";
                            DataTable xiaoshou = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, xiaoshousql);
                            foreach (DataRow xiaoshouxinxi in xiaoshou.Rows)
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // label29 shows the last tare here, not the last gross. In ton
                                    // mode 14350 shows as "14.35吨".
                                    label29.Text = xiaoshouxinxi[0].ToString() + "kg";
                                }
                                else
                                {
                                    label29.Text = (double.Parse(xiaoshouxinxi[0].ToString()) / 1000.0).ToString() + "吨";
                                }
                                // label31 shows the last tare time from column 1. An invalid value
                                // throws and skips the recall below.
                                DateTime mhhhh = DateTime.Parse(xiaoshouxinxi[1].ToString());
                                label31.Text = mhhhh.ToString("yyyy-MM-dd HH:mm:ss");
                                shangcipiliu = xiaoshouxinxi["liushuihao"].ToString();
                                shangcizidingliu = xiaoshouxinxi["zidingliushui"].ToString();

                                if (Form1denglu.main.zidongjiyi == "1" //自动记忆是否启用 
                                    && huayanlishui.Trim().Length == 0)//不是化验单的时候则 自动记忆
                                {
                                    // As on the gross side, the price recall overwrites textBox4
                                    // directly.
                                    if (Form1denglu.main.danjiaxiao == "11")
                                    {
                                        textBox4.Text = xiaoshouxinxi[2].ToString();
                                    }
                                    // In the "pz" branch, recall overwrites the boxes without an
                                    // emptiness check, so it also replaces lab-slip values in
                                    // them.
                                    if (Form1denglu.main.danweixiao == "11")
                                    {
                                        if (Form1denglu.main.danweixiala == "1"
                                            && xiaoshouxinxi[3].ToString().Trim().Length > 0)
                                        {
                                            comboBox3.Items.Remove(xiaoshouxinxi[3].ToString());
                                            comboBox3.Items.Add(xiaoshouxinxi[3].ToString());
                                            comboBox3.SelectedIndex = comboBox3.Items.IndexOf(xiaoshouxinxi[3].ToString());
                                        }
                                        else
                                        {
                                            comboBox3.Text = xiaoshouxinxi[3].ToString();
                                        }
                                    }
                                    // The flag-to-box pairing is the same as on the gross side:
                                    // pinmingnei goes with comboBox4, danweinei with comboBox5 and
                                    // yuanfanei with comboBox6.
                                    if (Form1denglu.main.pinmingnei == "11")
                                    {
                                        if (Form1denglu.main.guigexiala == "1"
                                            && xiaoshouxinxi[4].ToString().Trim().Length > 0)
                                        {
                                            comboBox4.Items.Remove(xiaoshouxinxi[4].ToString());
                                            comboBox4.Items.Add(xiaoshouxinxi[4].ToString());
                                            comboBox4.SelectedIndex = comboBox4.Items.IndexOf(xiaoshouxinxi[4].ToString());
                                        }
                                        else
                                        {
                                            comboBox4.Text = xiaoshouxinxi[4].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.danweinei == "11")
                                    {
                                        if (Form1denglu.main.bei1xiala == "1"
                                            && xiaoshouxinxi[5].ToString().Trim().Length > 0)
                                        {
                                            comboBox5.Items.Remove(xiaoshouxinxi[5].ToString());
                                            comboBox5.Items.Add(xiaoshouxinxi[5].ToString());
                                            comboBox5.SelectedIndex = comboBox5.Items.IndexOf(xiaoshouxinxi[5].ToString());
                                        }
                                        else
                                        {
                                            comboBox5.Text = xiaoshouxinxi[5].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.yuanfanei == "11")
                                    {
                                        if (Form1denglu.main.bei2xiala == "1"
                                            && xiaoshouxinxi[6].ToString().Trim().Length > 0)
                                        {
                                            comboBox6.Items.Remove(xiaoshouxinxi[6].ToString());
                                            comboBox6.Items.Add(xiaoshouxinxi[6].ToString());
                                            comboBox6.SelectedIndex = comboBox6.Items.IndexOf(xiaoshouxinxi[6].ToString());
                                        }
                                        else
                                        {
                                            comboBox6.Text = xiaoshouxinxi[6].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.pinmingxiao == "11")
                                    {
                                        if (Form1denglu.main.pinmingxiala == "1"
                                            && xiaoshouxinxi[7].ToString().Trim().Length > 0)
                                        {
                                            comboBox2.Items.Remove(xiaoshouxinxi[7].ToString());
                                            comboBox2.Items.Add(xiaoshouxinxi[7].ToString());
                                            comboBox2.SelectedIndex = comboBox2.Items.IndexOf(xiaoshouxinxi[7].ToString());
                                        }
                                        else
                                        {
                                            comboBox2.Text = xiaoshouxinxi[7].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.yuanfaxiao == "11")
                                    {
                                        if (Form1denglu.main.bei3xiala == "1"
                                            && xiaoshouxinxi[10].ToString().Trim().Length > 0)
                                        {
                                            comboBox7.Items.Remove(xiaoshouxinxi[10].ToString());
                                            comboBox7.Items.Add(xiaoshouxinxi[10].ToString());
                                            comboBox7.SelectedIndex = comboBox7.Items.IndexOf(xiaoshouxinxi[10].ToString());
                                        }
                                        else
                                        {
                                            comboBox7.Text = xiaoshouxinxi[10].ToString();
                                        }
                                    }
                                    // comboBox8 recall still needs a one-character bei5jin, as on
                                    // the gross side.
                                    if (Form1denglu.main.fangxinei == "11"
                                        && Form1denglu.main.bei5jin.Length == 1)
                                    {
                                        if (Form1denglu.main.bei4xiala == "1"
                                            && xiaoshouxinxi[11].ToString().Trim().Length > 0)
                                        {
                                            comboBox8.Items.Remove(xiaoshouxinxi[11].ToString());
                                            comboBox8.Items.Add(xiaoshouxinxi[11].ToString());
                                            comboBox8.SelectedIndex = comboBox8.Items.IndexOf(xiaoshouxinxi[11].ToString());
                                        }
                                        else
                                        {
                                            comboBox8.Text = xiaoshouxinxi[11].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.bei5jin.Length == 1 && Form1denglu.main.danjianei == "11")
                                    {
                                        if (Form1denglu.main.bei5xiala == "1"
                                            && xiaoshouxinxi[12].ToString().Trim().Length > 0)
                                        {
                                            comboBox9.Items.Remove(xiaoshouxinxi[12].ToString());
                                            comboBox9.Items.Add(xiaoshouxinxi[12].ToString());
                                            comboBox9.SelectedIndex = comboBox9.Items.IndexOf(xiaoshouxinxi[12].ToString());
                                        }
                                        else
                                        {
                                            comboBox9.Text = xiaoshouxinxi[12].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.kou2nei == "11")
                                    {
                                        if (Form1denglu.main.bei6xiala == "1"
                                            && xiaoshouxinxi[13].ToString().Trim().Length > 0)
                                        {
                                            comboBox11.Items.Remove(xiaoshouxinxi[13].ToString());
                                            comboBox11.Items.Add(xiaoshouxinxi[13].ToString());
                                            comboBox11.SelectedIndex = comboBox11.Items.IndexOf(xiaoshouxinxi[13].ToString());
                                        }
                                        else
                                        {
                                            comboBox11.Text = xiaoshouxinxi[13].ToString().Replace("_", "");
                                        }
                                    }
                                    if (Form1denglu.main.kou1nei == "11")
                                    {
                                        if (Form1denglu.main.bei7xiala == "1"
                                            && xiaoshouxinxi[14].ToString().Trim().Length > 0)
                                        {
                                            comboBox12.Items.Remove(xiaoshouxinxi[14].ToString());
                                            comboBox12.Items.Add(xiaoshouxinxi[14].ToString());
                                            comboBox12.SelectedIndex = comboBox12.Items.IndexOf(xiaoshouxinxi[14].ToString());
                                        }
                                        else
                                        {
                                            comboBox12.Text = xiaoshouxinxi[14].ToString().Replace("_", "");
                                        }
                                    }
                                    textBox47.Text = xiaoshouxinxi["bianhao"].ToString();
                                    // leijicheci is converted by name. A blank value throws and
                                    // skips the kouhuokuan recall that follows.
                                    leijichecc = Convert.ToInt32(xiaoshouxinxi["leijicheci"].ToString());
                                    if (leijichecc > 0)
                                    {
                                        label42.Text = "当日累计车次:" + leijichecc.ToString();
                                    }
                                    // On this side the deduction recall depends on bei6jin alone.
                                    if (Form1denglu.main.bei6jin == "11")
                                    {
                                        textBox43.Text = xiaoshouxinxi["kouhuokuan"].ToString();
                                    }
                                }
                            }
                        }
                        catch { }
                    }

                    //1.调取数据
                    string laimaozsql;
                    // Both forms select the same columns, and only the WHERE clause differs.
                    if (beijingshezhi == "√")
                    {
                        laimaozsql = "select liushuihao,pinming,danwei,maozhong,maozhongshijian,maozhongsibang,lingkoupinming,lingkou,zhongliang,shijikouliang,shizhong,danjia,bei1,feiyong2,bei2,guige,feiyong,erpdouble,zhefangxishu,fangliang,lingkou2,yuanfa,zidingliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,bei6,bei7,yunfeidanjia,leixing,jinxiaoliushui,tebiewenzi,tebieshu1,tebieshu2,yunfeijine,yunfeidaxie,kouhuokuan,tiaoma,kahao,bianhao,ankou from chengzhong ";
                        // wancheng '0' picks the open weighing that already holds a gross and is
                        // waiting for its tare. Column positions match the mz query with maozhong
                        // in place of pizhong.
                        laimaozsql += " where " + Form1denglu.main.dangriziduan + " and  chehao = '" + chehao.Trim().Replace("'", "''") + "' and wancheng='0' ";
                    }
                    else
                    {
                        laimaozsql = "select liushuihao,pinming,danwei,maozhong,maozhongshijian,maozhongsibang,lingkoupinming,lingkou,zhongliang,shijikouliang,shizhong,danjia,bei1,feiyong2,bei2,guige,feiyong,erpdouble,zhefangxishu,fangliang,lingkou2,yuanfa,zidingliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,bei6,bei7,yunfeidanjia,leixing,jinxiaoliushui,tebiewenzi,tebieshu1,tebieshu2,yunfeijine,yunfeidaxie,kouhuokuan,tiaoma,kahao,bianhao,ankou from chengzhong ";
                        laimaozsql += " where chehao = '" + chehao.Trim().Replace("'", "''") + "' and wancheng='0' ";
                    }
                    if (laimaozsql.Length > 0)
                    {
                        try
                        {
                            // A query failure or an exception in the row handling reaches the
                            // catch that calls qingchu. On this side a bad row therefore clears
                            // the whole form, while on the gross side the catch is empty.
                            DataTable maozsql = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, laimaozsql);
                            // Every field here is written without checking, so the open weighing
                            // overrides both lab-slip and history values. The last matching row
                            // wins.
                            foreach (DataRow drb in maozsql.Rows)
                            {
                                maozhongshijias = drb[4].ToString();//毛重时间

                                DateTime maozhongshijians = DateTime.Parse(drb[4].ToString());
                                // Here the serial is written after the gross time is parsed. A bad
                                // gross time therefore leaves liushuihaol blank and lets the
                                // profile lookup run, whereas the gross side writes its serial
                                // first.
                                liushuihaol.Text = drb[0].ToString();
                                // Goods are written with no blank check, so they replace lab-slip
                                // and recalled values.
                                if (Form1denglu.main.pinmingxiala == "1"
                                    && drb[1].ToString().Trim().Length > 0)
                                {
                                    comboBox2.Items.Remove(drb[1].ToString());
                                    comboBox2.Items.Add(drb[1].ToString());
                                    comboBox2.SelectedIndex = comboBox2.Items.IndexOf(drb[1].ToString());
                                }
                                else
                                {
                                    comboBox2.Text = drb[1].ToString();
                                }
                                if (Form1denglu.main.danweixiala == "1"
                                    && drb[2].ToString().Trim().Length > 0)
                                {
                                    comboBox3.Items.Remove(drb[2].ToString());
                                    comboBox3.Items.Add(drb[2].ToString());
                                    comboBox3.SelectedIndex = comboBox3.Items.IndexOf(drb[2].ToString());
                                }
                                else
                                {
                                    comboBox3.Text = drb[2].ToString();
                                }
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // In kg mode the gross is shown as stored. Ton mode divides by
                                    // 1000, so 41200 shows as 41.2.
                                    textBox8.Text = drb[3].ToString();
                                }
                                else
                                {
                                    textBox8.Text = (Convert.ToDouble(drb[3].ToString()) / 1000.0).ToString();
                                }
                                // label21 mirrors the gross text, and the final bei5jin block
                                // tests it to decide whether button24 is shown.
                                label21.Text = textBox8.Text;
                                maozhongsibangl.Text = drb[5].ToString();
                                maozhongshijianl.Text = maozhongshijians.ToString("yyyy-MM-dd HH:mm:ss");
                                // comboBox1 takes the stored deduction item and replaces the
                                // default chosen near the top.
                                comboBox1.Text = drb[6].ToString();
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    textBox5.Text = Convert.ToDouble(drb[7].ToString()).ToString();
                                }
                                else
                                {
                                    if (Form1denglu.main.gongshikouzhong == "相加")
                                    {
                                        textBox5.Text = (Convert.ToDouble(drb[7].ToString()) / 1000.0).ToString();
                                    }
                                    else
                                    {
                                        textBox5.Text = Convert.ToDouble(drb[7].ToString()).ToString();
                                    }

                                }
                                label38.Text = drb[10].ToString();
                                // The price is loaded before the yiqian values are saved, so those
                                // values describe the record as it was stored.
                                textBox4.Text = drb[11].ToString();
                                try
                                {
                                    if (textBox4.Text.Trim().Length > 0)
                                    {
                                        yiqiandanjia = double.Parse(textBox4.Text.Trim());
                                        yiqianpinming = comboBox2.Text.Trim();
                                        yiqiandanwei = comboBox3.Text.Trim();
                                    }
                                    else
                                    {
                                        yiqianpinming = "";
                                        yiqiandanjia = 0;
                                        yiqiandanwei = "";
                                    }
                                }
                                catch
                                {
                                    yiqianpinming = "";
                                    yiqiandanjia = 0;
                                    yiqiandanwei = "";
                                }
                                if (Form1denglu.main.bei1xiala == "1"
                                    && drb[12].ToString().Trim().Length > 0)
                                {
                                    comboBox5.Items.Remove(drb[12].ToString());
                                    comboBox5.Items.Add(drb[12].ToString());
                                    comboBox5.SelectedIndex = comboBox5.Items.IndexOf(drb[12].ToString());
                                }
                                else
                                {
                                    comboBox5.Text = drb[12].ToString();
                                }
                                // label39 takes feiyong2 from column 13 as stored text.
                                label39.Text = drb[13].ToString();
                                if (Form1denglu.main.bei2xiala == "1"
                                    && drb[14].ToString().Trim().Length > 0)
                                {
                                    comboBox6.Items.Remove(drb[14].ToString());
                                    comboBox6.Items.Add(drb[14].ToString());
                                    comboBox6.SelectedIndex = comboBox6.Items.IndexOf(drb[14].ToString());
                                }
                                else
                                {
                                    comboBox6.Text = drb[14].ToString();
                                }
                                if (Form1denglu.main.guigexiala == "1"
                                    && drb[15].ToString().Trim().Length > 0)
                                {
                                    comboBox4.Items.Remove(drb[15].ToString());
                                    comboBox4.Items.Add(drb[15].ToString());
                                    comboBox4.SelectedIndex = comboBox4.Items.IndexOf(drb[15].ToString());
                                }
                                else
                                {
                                    comboBox4.Text = drb[15].ToString();
                                }
                                textBox9.Text = drb[16].ToString();
                                // feiyong and erpdouble are parsed with double.Parse. A blank
                                // value throws into the catch that calls qingchu.
                                yuanlaifeiyong = double.Parse(textBox9.Text);
                                dayincishu = double.Parse(drb[17].ToString());
                                textBox11.Text = drb[18].ToString();
                                textBox12.Text = drb[19].ToString();
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // In kg mode lingkou2 and yuanfa are copied as stored. In ton
                                    // mode yuanfa is always divided, and lingkou2 only under "重量".
                                    textBox2.Text = drb[20].ToString();
                                    textBox6.Text = drb[21].ToString();
                                }
                                else
                                {
                                    if (Form1denglu.main.wulianxiao == "重量")
                                    {
                                        textBox2.Text = (Convert.ToDouble(drb[20].ToString()) / 1000.0).ToString();
                                    }
                                    else
                                    {
                                        textBox2.Text = drb[20].ToString();
                                    }
                                    textBox6.Text = (Convert.ToDouble(drb[21].ToString()) / 1000.0).ToString();
                                }
                                zidingliushui.Text = drb[22].ToString();
                                if (Form1denglu.main.bei3xiala == "1"
                                    && drb[23].ToString().Trim().Length > 0)
                                {
                                    comboBox7.Items.Remove(drb[23].ToString());
                                    comboBox7.Items.Add(drb[23].ToString());
                                    comboBox7.SelectedIndex = comboBox7.Items.IndexOf(drb[23].ToString());
                                }
                                else
                                {
                                    comboBox7.Text = drb[23].ToString();
                                }
                                if (Form1denglu.main.bei4xiala == "1"
                                    && drb[24].ToString().Trim().Length > 0)
                                {
                                    comboBox8.Items.Remove(drb[24].ToString());
                                    comboBox8.Items.Add(drb[24].ToString());
                                    comboBox8.SelectedIndex = comboBox8.Items.IndexOf(drb[24].ToString());
                                }
                                else
                                {
                                    comboBox8.Text = drb[24].ToString();
                                }
                                if (Form1denglu.main.bei5xiala == "1"
                                    && drb[25].ToString().Trim().Length > 0)
                                {
                                    comboBox9.Items.Remove(drb[25].ToString());
                                    comboBox9.Items.Add(drb[25].ToString());
                                    comboBox9.SelectedIndex = comboBox9.Items.IndexOf(drb[25].ToString());
                                }
                                else
                                {
                                    comboBox9.Text = drb[25].ToString();
                                }
                                pzyichang = drb[26].ToString();
                                ycxinxi = drb[27].ToString();
                                if (Form1denglu.main.bei6xiala == "1"
                                    && drb[28].ToString().Trim().Length > 0)
                                {
                                    comboBox11.Items.Remove(drb[28].ToString());
                                    comboBox11.Items.Add(drb[28].ToString());
                                    comboBox11.SelectedIndex = comboBox11.Items.IndexOf(drb[28].ToString());
                                }
                                else
                                {
                                    // The plain-text fallback strips underscores from bei6 and
                                    // bei7, while the drop-down path adds the raw value.
                                    comboBox11.Text = drb[28].ToString().Replace("_", "");
                                }
                                if (Form1denglu.main.bei7xiala == "1"
                                    && drb[29].ToString().Trim().Length > 0)
                                {
                                    comboBox12.Items.Remove(drb[29].ToString());
                                    comboBox12.Items.Add(drb[29].ToString());
                                    comboBox12.SelectedIndex = comboBox12.Items.IndexOf(drb[29].ToString());
                                }
                                else
                                {
                                    comboBox12.Text = drb[29].ToString().Replace("_", "");
                                }

                                textBox37.Text = drb[30].ToString();
                                if (drb[31].ToString() == "√")
                                {
                                    checkBox4.Checked = true;
                                }
                                else
                                {
                                    checkBox4.Checked = false;
                                }
                                jinxiaoneil.Text = drb[32].ToString();
                                chazhangliushui.Text = drb[33].ToString();
                                // Both marking numbers are parsed, but only tebieshu1 drives the
                                // label on this side.
                                tebieshu1 = double.Parse(drb[34].ToString());
                                tebieshu2 = double.Parse(drb[35].ToString());
                                // Here yunfeijine is read by name; the "mz" branch reads the same
                                // column by its ordinal, 36.
                                textBox39.Text = drb["yunfeijine"].ToString();
                                yuanlaiyunfei = textBox39.Text;
                                yuanlaiyunfeidaxie = drb[37].ToString();
                                textBox43.Text = drb["kouhuokuan"].ToString();
                                textBox47.Text = drb["bianhao"].ToString();
                                // ankou is converted by name. A blank value throws into the catch
                                // that calls qingchu.
                                ankoujieguo = Convert.ToDouble(drb["ankou"].ToString());
                                if (Form1denglu.main.qiyongtiaoma == "1")
                                {
                                    tiaomacode = drb["tiaoma"].ToString();
                                    if (tiaomacode.Trim() == "0")
                                    {
                                        string yonghuc1;
                                        yonghuc1 = liushuihaol.Text.Substring(kongge(liushuihaol.Text));
                                        yonghuc1 = yonghuc1.Replace(" 0", "");

                                        tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim()
                                            + System.DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + yonghuc1.Trim();
                                    }
                                }
                                // On the tare side the marking comes from tebieshu1 and goes to
                                // label33.
                                if (Form1denglu.main.danshuang == "2") //标记方式 1，×1 ×2 ②③④
                                {
                                    // A tebieshu1 of 3 shows "③" in label33, while 0 or 5 shows
                                    // nothing.
                                    if (tebieshu1 == 1)
                                    {
                                        label33.Text = "①";
                                    }
                                    else if (tebieshu1 == 2)
                                    {
                                        label33.Text = "②";
                                    }
                                    else if (tebieshu1 == 3)
                                    {
                                        label33.Text = "③";
                                    }
                                    else if (tebieshu1 == 4)
                                    {
                                        label33.Text = "④";
                                    }
                                    else
                                    {
                                        label33.Text = "";
                                    }
                                }
                                try
                                {
                                    // Zero-blanking shares a try with the photo reload, so a photo
                                    // failure is ignored and does not reach the catch that calls
                                    // qingchu.
                                    if (textBox11.Text.Trim() == "0")
                                    {
                                        textBox11.Text = "";
                                    }
                                    if (textBox4.Text.Trim() == "0")
                                    {
                                        textBox4.Text = "";
                                    }
                                    if (textBox37.Text.Trim() == "0")
                                    {
                                        textBox37.Text = "";
                                    }
                                    if (textBox12.Text.Trim() == "0")
                                    {
                                        textBox12.Text = "";
                                    }
                                    if (Form1denglu.main.maopiriqi == "11"
                                        && Form1denglu.main.shipin == "1")
                                    {
                                        // Gross-side photos are reloaded by serial number when
                                        // both settings are on.
                                        Form1denglu.main.diaoqutupian(liushuihaol.Text, "mao");
                                    }
                                }
                                catch { }
                                // textBox8 is enabled again and checkBox2 unlocked once an open
                                // gross weighing has been loaded.
                                this.textBox8.Enabled = true;
                                checkBox2.Enabled = true;
                                // The shared screen now expects the tare to be filled in next.
                                Form1denglu.main.taoda = "填上皮重";
                                try
                                {
                                    string kkkk;
                                    kkkk = drb["kahao"].ToString();
                                    // The driver lookup by card mirrors the gross side and has its
                                    // own empty catch, so it cannot trigger the catch that calls
                                    // qingchu.
                                    if (kkkk.Trim().Length > 4)
                                    {

                                        string ss1;
                                        ss1 = "select xingming,dizhi,tupian from chechehao where kahao='" + kkkk.Replace("'", "''") + "'";
                                        DataTable xinxi1;
                                        xinxi1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, ss1);
                                        foreach (DataRow dr56 in xinxi1.Rows)
                                        {
                                            if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55")
                                            {
                                                string luj = "";
                                                if (dr56["dizhi"].ToString().Trim().Length > 15)
                                                {
                                                    label8.Text = dr56["xingming"].ToString() + " " + Convert.ToString(dr56["dizhi"]).Substring(0, 15);
                                                }
                                                else
                                                {
                                                    label8.Text = dr56["xingming"].ToString() + " " + Convert.ToString(dr56["dizhi"]);
                                                }
                                                label8.Visible = true;
                                                if (dr56["tupian"] != System.DBNull.Value)
                                                {
                                                    byte[] by = (byte[])dr56["tupian"];
                                                    luj = Application.StartupPath + "\\temp\\123.bmp";
                                                    if (showPicture != null)
                                                    {
                                                        showPicture.Dispose();
                                                    }
                                                    if (pictureBox2.Image != null)
                                                    {
                                                        pictureBox2.Image.Dispose();
                                                    }
                                                    if (System.IO.File.Exists(luj))
                                                    {
                                                        System.IO.File.Delete(luj);
                                                    }
                                                    FileStream fs;
                                                    fs = new FileStream(luj, FileMode.Create, FileAccess.Write);
                                                    fs.Write(by, 0, by.Length);
                                                    fs.Flush();
                                                    fs.Close();
                                                }
                                                showPicture = Image.FromFile(luj);
                                                pictureBox2.Image = showPicture;
                                                pictureBox2.Visible = true;
                                            }
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                        catch { qingchu(); }

                    }
                    // The vehicle-profile query runs outside the try, so a database error here is
                    // not caught in this method.
                    if (liushuihaol.Text.Trim().Length == 0)
                    {
                        string cshhh;
                        cshhh = "select * from chechehao where chehao = '" + chehao.Trim().Replace("'", "''") + "'";
                        DataTable dataqtablephoto11;
                        // When this query fails, the exception leaves shuruchehao and skips the
                        // enable steps, chexingjiance, the customer checks and the final bei5jin
                        // and jianchayudun steps.
                        dataqtablephoto11 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cshhh);
                        try
                        {
                            // The profile is used only when the open-weighing lookup left
                            // liushuihaol blank.
                            foreach (DataRow dr in dataqtablephoto11.Rows)
                            {
                                // Profile defaults other than bei5 are applied only when bei5jin
                                // is one character long.
                                if (Form1denglu.main.bei5jin.Length == 1)
                                {
                                    // Unlike the gross side, this path never reads the profile's
                                    // tare or serial, so a prestored tare is not loaded on the
                                    // tare side.
                                    if (comboBox3.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.danweixiala == "1"
                                            && dr["danwei"].ToString().Trim().Length > 0)
                                        {
                                            comboBox3.Items.Remove(dr["danwei"].ToString());
                                            comboBox3.Items.Add(dr["danwei"].ToString());
                                            comboBox3.SelectedIndex = comboBox3.Items.IndexOf(dr["danwei"].ToString());
                                        }
                                        else
                                        {
                                            comboBox3.Text = dr["danwei"].ToString();
                                        }
                                    }
                                    if (comboBox2.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.pinmingxiala == "1"
                                            && dr["pinming"].ToString().Trim().Length > 0)
                                        {
                                            comboBox2.Items.Remove(dr["pinming"].ToString());
                                            comboBox2.Items.Add(dr["pinming"].ToString());
                                            comboBox2.SelectedIndex = comboBox2.Items.IndexOf(dr["pinming"].ToString());
                                        }
                                        else
                                        {
                                            comboBox2.Text = dr["pinming"].ToString();
                                        }
                                    }
                                    if (comboBox5.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei1xiala == "1"
                                            && dr["bei1"].ToString().Trim().Length > 0)
                                        {
                                            comboBox5.Items.Remove(dr["bei1"].ToString());
                                            comboBox5.Items.Add(dr["bei1"].ToString());
                                            comboBox5.SelectedIndex = comboBox5.Items.IndexOf(dr["bei1"].ToString());
                                        }
                                        else
                                        {
                                            comboBox5.Text = dr["bei1"].ToString();
                                        }
                                    }
                                    if (comboBox4.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.guigexiala == "1"
                                            && dr["guige"].ToString().Trim().Length > 0)
                                        {
                                            comboBox4.Items.Remove(dr["guige"].ToString());
                                            comboBox4.Items.Add(dr["guige"].ToString());
                                            comboBox4.SelectedIndex = comboBox4.Items.IndexOf(dr["guige"].ToString());
                                        }
                                        else
                                        {
                                            comboBox4.Text = dr["guige"].ToString();
                                        }
                                    }
                                    if (comboBox6.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei2xiala == "1"
                                            && dr["bei2"].ToString().Trim().Length > 0)
                                        {
                                            comboBox6.Items.Remove(dr["bei2"].ToString());
                                            comboBox6.Items.Add(dr["bei2"].ToString());
                                            comboBox6.SelectedIndex = comboBox6.Items.IndexOf(dr["bei2"].ToString());
                                        }
                                        else
                                        {
                                            comboBox6.Text = dr["bei2"].ToString();
                                        }
                                    }
                                    // Here the card must be longer than three characters, while
                                    // the gross-side profile path needs only more than two.
                                    if (Form1denglu.main.qiyongneidao != "0" && dr["kahao"].ToString().Trim().Length > 3)
                                    {
                                        lab_kahao.Text = dr["kahao"].ToString();
                                        // A card number longer than three characters on the
                                        // profile sets shuaguozheng.
                                        shuaguozheng = true;
                                    }
                                    try
                                    {
                                        if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55")
                                        {
                                            string luj = "";
                                            if (dr["dizhi"].ToString().Trim().Length > 15)
                                            {
                                                label8.Text = dr["xingming"].ToString() + " " + Convert.ToString(dr["dizhi"]).Substring(0, 15);
                                            }
                                            else
                                            {
                                                label8.Text = dr["xingming"].ToString() + " " + Convert.ToString(dr["dizhi"]);
                                            }
                                            label8.Visible = true;
                                            if (dr["tupian"] != System.DBNull.Value)
                                            {
                                                byte[] by = (byte[])dr["tupian"];
                                                luj = Application.StartupPath + "\\temp\\123.bmp";
                                                if (showPicture != null)
                                                {
                                                    showPicture.Dispose();
                                                }
                                                if (pictureBox2.Image != null)
                                                {
                                                    pictureBox2.Image.Dispose();
                                                }
                                                if (System.IO.File.Exists(luj))
                                                {
                                                    System.IO.File.Delete(luj);
                                                }
                                                FileStream fs;
                                                fs = new FileStream(luj, FileMode.Create, FileAccess.Write);
                                                fs.Write(by, 0, by.Length);
                                                fs.Flush();
                                                fs.Close();
                                            }
                                            showPicture = Image.FromFile(luj);
                                            pictureBox2.Image = showPicture;
                                            pictureBox2.Visible = true;
                                        }
                                    }
                                    catch { }
                                }
                                // comboBox9 is filled from bei5 even when bei5jin is not one
                                // character long, although the box itself is enabled only for
                                // one-character values.
                                if (comboBox9.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei5xiala == "1"
                                        && dr["bei5"].ToString().Replace("_", "").Length > 0)
                                    {
                                        comboBox9.Items.Remove(dr["bei5"].ToString());
                                        comboBox9.Items.Add(dr["bei5"].ToString());
                                        comboBox9.SelectedIndex = comboBox9.Items.IndexOf(dr["bei5"].ToString());
                                    }
                                    else
                                    {
                                        comboBox9.Text = dr["bei5"].ToString();
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    try
                    {
                        // The tare-side tail repeats the gross-side sequence: jiancepinpin when
                        // needed, then enabling, then chexingjiance.
                        if (liushuihaol.Text.Trim().Length == 0)
                        {
                            jiancepinpin();
                        }
                        else if (textBox4.Text.Trim().Length == 0
                            || double.Parse(textBox4.Text.Trim()) == 0)
                        {
                            jiancepinpin();
                        }

                        textBox37.Enabled = true;
                        textBox41.Enabled = true;
                        if (Form1denglu.main.kou1xiao != "11")
                        {
                            textBox39.Enabled = true;
                        }
                        textBox43.Enabled = true;
                        comboBox11.Enabled = true;
                        comboBox12.Enabled = true;
                        // textBox8 and textBox1 are both enabled, so either weight can be typed.
                        textBox8.Enabled = true;
                        textBox1.Enabled = true;
                        textBox2.Enabled = true;
                        textBox11.Enabled = true;
                        textBox12.Enabled = true;
                        if (Form1denglu.main.qiyongyucundun == "1" && Form1denglu.main.beiyongX2 == "11")
                        {
                            comboBox3.Enabled = false;
                        }
                        else
                        {
                            comboBox3.Enabled = true;
                        }
                        comboBox2.Enabled = true;
                        comboBox5.Enabled = true;
                        comboBox6.Enabled = true;
                        comboBox4.Enabled = true;
                        comboBox7.Enabled = true;
                        comboBox8.Enabled = true;
                        if (Form1denglu.main.bei5jin.Length == 1)
                        {
                            comboBox9.Enabled = true;
                        }

                        button17.Enabled = true;
                        button18.Enabled = true;
                        button16.Enabled = true;
                        button10.Enabled = true;
                        button11.Enabled = true;
                        button12.Enabled = true;
                        button13.Enabled = true;
                        button14.Enabled = true;
                        if (Form1denglu.main.xiugaidanjia == "1")
                        {
                            textBox4.Enabled = true;
                            textBox4.ReadOnly = false;
                        }
                        else
                        {
                            textBox4.Enabled = false;
                        }
                        if (Form1denglu.main.canshu == "1")
                        {
                            textBox5.Enabled = true;
                            textBox5.ReadOnly = false;
                            textBox4.Enabled = true;
                            textBox4.ReadOnly = false;
                            textBox11.Enabled = true;
                            textBox11.ReadOnly = false;
                        }
                        else
                        {
                            textBox5.Enabled = false;
                            textBox4.Enabled = false;
                            textBox11.Enabled = false;
                        }
                        // As on the gross side, chexingxuan is set just before chexingjiance, and
                        // both are skipped if any earlier step in this try threw.
                        chexingxuan = true;
                        chexingjiance();
                    }
                    catch
                    {
                    }

                    //6.查询客户关联与预存款额
                    if (comboBox3.Text.Trim().Length > 0)
                    {
                        // The customer checks run after the enable steps whether or not those
                        // steps threw.
                        if (Form1denglu.main.qiyongguanlian == "1"
                            || Form1denglu.main.qiyongyucunkuan == "1")
                        {
                            chakehuguanlian();
                        }
                    }
                    if (Form1denglu.main.kehuliandanjia == "1"
                        && comboBox2.Text.Length > 0 && comboBox3.Text.Length > 0)
                    {
                        jiancekehudanjia(textBox4.Text, "shangcidanjia");
                    }
                }

                // With a two-character bei5jin and a previous gross on record, the extra buttons
                // appear depending on the direction and on which weight label is still empty.
                // Without a previous record the grid is emptied.
                if (Form1denglu.main.bei5jin.Length == 2)
                {
                    // label29 holds the last record's weight when history was found. An empty
                    // label29 means no earlier record.
                    if (label29.Text.Trim().Length > 0)
                    {
                        // On the tare side button25 always shows, and button24 shows only while
                        // label21 holds no gross.
                        if (maopi == "pz")
                        {
                            button25.Visible = true;
                            if (label21.Text.Trim().Length == 0)
                            {
                                button24.Visible = true;
                            }
                            else
                            {
                                button24.Visible = false;
                            }
                        }
                        else
                        {
                            // For any maopi other than "pz", button25 shows only while label22
                            // holds no tare.
                            if (label22.Text.Trim().Length == 0)
                            {
                                button25.Visible = true;
                            }
                            else
                            {
                                button25.Visible = false;
                            }
                        }
                        // data22 receives the full plate, whose prefix part was trimmed.
                        data22(chehao);
                    }
                    else
                    {
                        // Without an earlier record the grid's data source is removed.
                        dgvInfo.DataSource = null;
                    }
                }
                // These per-entry flags are reset so the next plate starts with no leftover manual
                // state.
                cheche = "";
                shougongxiala = false;
                // The prestored-tare check needs both the customer and the goods filled in.
                if (Form1denglu.main.qiyongyucundun == "1" && comboBox3.Text.Trim().Length > 0 && comboBox2.Text.Trim().Length > 0)
                {
                    // jianchayudun runs last, after every source and the customer checks have
                    // settled the goods and the customer.
                    jianchayudun();
                }
            }
            else
            {
                try
                {
                    // Input that is too short only clears the form. A failure while clearing is
                    // ignored.
                    qingchu();
                }
                catch
                {
                }
            }
        }
    }
}
