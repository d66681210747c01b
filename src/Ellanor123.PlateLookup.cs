/*
 * Fills the form from stored records once a chehao has been typed into chehaoBox and textBox3,
 * then makes the entry controls usable. shuruchehao first clears the form through qingchu and
 * unlocks a common set of controls. It then follows one of two query paths chosen by maopi: "mz"
 * reads chaoxianxinxi, huayan, yuzhuang, a chengzhong row with wancheng '2' or a chechehao entry,
 * and the latest row with maozhong above 0. "pz" reads chaoxianxinxi, huayan, the latest
 * qualifying chengzhong row, a chengzhong row with wancheng '0', or chechehao. Every lookup writes
 * into the same controls and form fields, so the order of the queries decides which source's value
 * is left showing. Finally, depending on settings read from Form1denglu.main, it calls
 * jiancepinpin, chexingjiance, chakehuguanlian and CheckCustomerUnitPrice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

namespace JALBELIO
{
    public partial class Ellanor123 : ImeForm
    {


        /// <summary>
        /// Expects chehaoBox and textBox3 to hold the typed value and reads maopi to choose the
        /// "mz" or "pz" path. Settings come from Form1denglu.main and are compared as exact strings
        /// such as "1", "11", "kg" or "√". Nothing is returned: all results land in controls or in
        /// fields of this form. Many lookups sit inside empty catch blocks, so a query that throws
        /// just leaves its controls as they were and the method carries on with the next step.
        /// </summary>
        public void shuruchehao()
        {
            // The length is turned into a string and parsed back with int.Parse, which cannot fail
            // on that text. tempstr therefore only stands for textBox3's character count; for
            // example, "A12345" gives 6.
            string tempstr = textBox3.Text.Length.ToString();
            if (int.Parse(tempstr) == 8 || int.Parse(tempstr) == 9)
            {
                // With 8 or 9 characters, and both bei6jin "11" and zhuanzhang "1", the method
                // returns before qingchu runs, so the form keeps whatever it showed before. With 7
                // or 10 characters this early exit is never taken, whatever the two settings say.
                if (Form1denglu.main.bei6jin == "11" && Form1denglu.main.zhuanzhang == "1")
                {
                    return;
                }
            }
            // Work starts only when the count reaches chehaozuishao, or when chehaoBox holds
            // exactly "牛", whatever the length. For example, with chehaozuishao 6, five characters
            // fall through to the else branch at the end, where only qingchu runs.
            if (int.Parse(tempstr) >= Form1denglu.main.chehaozuishao || chehaoBox.Text == "牛")
            {
                // qingchu runs before any lookup. The many "fill only while the box is empty"
                // checks below test the state it leaves behind, so a box it does not clear keeps
                // its old text and blocks those fills.
                qingchu();
                if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "相乘")
                {
                    // An empty comboBox1 gets a default only when qiyonglingkou is "1" and
                    // gongshikouzhong is "相乘". Otherwise comboBox1 is left as qingchu left it
                    // until the history rows write lingkoupinming into it.
                    try
                    {
                        if (comboBox1.Text.Trim().Length == 0)
                        {
                            // The first list entry becomes the default. If the list has no items,
                            // Items[0] throws ArgumentOutOfRangeException and the empty catch
                            // leaves comboBox1 blank.
                            comboBox1.Text = comboBox1.Items[0].ToString();
                        }
                    }
                    catch
                    {
                    }
                }
                // These enable and read-only changes happen for every accepted entry, before
                // either maopi path runs. They therefore also apply when maopi is neither "mz" nor
                // "pz", in which case they are almost all this branch does.
                textBox46.Enabled = true;
                button21.Enabled = true;
                button22.Enabled = true;
                button21.ForeColor = Color.DimGray;
                button22.ForeColor = Color.DimGray;



                textBox43.ReadOnly = false;
                textBox37.ReadOnly = false;
                // textBox39 stays read-only while kou1xiao is "11". The same setting later decides
                // whether textBox39 is enabled, so both gates have to change together.
                if (Form1denglu.main.kou1xiao != "11")
                {
                    textBox39.ReadOnly = false;
                }
                textBox41.ReadOnly = false;
                textBox2.ReadOnly = false;
                button19.Enabled = true;
                button20.Enabled = true;
                textBox6.ReadOnly = false;
                textBox7.ReadOnly = false;
                textBox1.ReadOnly = false;
                textBox8.ReadOnly = false;
                textBox4.ReadOnly = false;
                textBox12.ReadOnly = false;
                textBox11.ReadOnly = false;
                textBox9.ReadOnly = false;
                textBox5.ReadOnly = false;

                // textBox53, 55, 59, 63, 58 and 62 are made writable here and enabled just below
                // as one group. The history lookups later write kou3, kou4, danjia2 and danjia3
                // into four of them.
                textBox53.ReadOnly = false;//k3
                textBox55.ReadOnly = false;
                textBox59.ReadOnly = false;
                textBox63.ReadOnly = false;
                textBox58.ReadOnly = false;
                textBox62.ReadOnly = false;


                textBox53.Enabled = true;//k3
                textBox55.Enabled = true;
                textBox59.Enabled = true;
                textBox63.Enabled = true;
                textBox58.Enabled = true;
                textBox62.Enabled = true;
                textBox6.Enabled = true;
                textBox7.Enabled = true;
                // textBox5 was made writable above but is enabled only when canshu is "1". The
                // canshu blocks after jiancepinpin make the same choice again and set its final
                // state.
                if (Form1denglu.main.canshu == "1")
                {
                    textBox5.Enabled = true;
                }

                comboBox1.Enabled = true;
                // The three large labels get the PaleGreen background on every accepted entry.
                // label21 and label22 later show copies of textBox8 and textBox1 when a stored
                // record is found.
                label21.BackColor = System.Drawing.Color.PaleGreen;
                label22.BackColor = System.Drawing.Color.PaleGreen;
                label23.BackColor = System.Drawing.Color.PaleGreen;

                // dangqianchehao is the key for the yuzhuang, chengzhong-by-wancheng and chechehao
                // queries. It joins the trimmed chehaoBox text with textBox3 as typed and is
                // trimmed as a whole at each use. The chaoxianxinxi, huayan and latest-weighing
                // queries instead trim both parts separately.
                string dangqianchehao = chehaoBox.Text.Trim() + textBox3.Text;
                // button4 is enabled and highlighted, and button6 is reset to Transparent, before
                // any lookup. These two therefore keep this look even when every later query
                // fails.
                button4.Enabled = true;
                button4.BackColor = Color.PaleGreen;
                button6.BackColor = Color.Transparent;
                //记录历史车辆，输入车号后带出车辆上的信息
                if (maopi == "mz")
                {
                    // textBox8 is enabled at the start of the "mz" path. It is enabled again in
                    // the control block that follows jiancepinpin.
                    textBox8.Enabled = true;
                    #region /*查找超限车*/
                    // The shangxian lookup runs for any qiyongchaoxian other than "0" and is not
                    // inside a try. A failing query or a non-numeric shangxian therefore ends this
                    // method with an exception before anything below runs.
                    if (Form1denglu.main.qiyongchaoxian != "0")
                    {
                        string juedui = "select shangxian from chaoxianxinxi where chehao= '" + EscapeSql((chehaoBox.Text.Trim()) + (textBox3.Text.Trim())) + "'";
                        System.Data.DataTable juea = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, juedui);
                        // When several rows match, the last one read sets chaoxianzhong. With no
                        // rows, chaoxianzhong keeps whatever value it already had.
                        foreach (System.Data.DataRow item in juea.Rows)
                        {
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                // With kgdun "kg", the stored shangxian is multiplied by 1000, so
                                // 49 becomes 49000. Under any other kgdun it is used as stored.
                                chaoxianzhong = Convert.ToDouble(item[0].ToString()) * 1000;
                            }
                            else
                            {
                                chaoxianzhong = Convert.ToDouble(item[0].ToString().ToString());
                            }
                        }
                    }

                    #endregion
                    #region /*化验单带出*/
                    // In "mz" the huayan lookup runs whenever qiyongxiaoshou is not "0". The "pz"
                    // path runs the same lookup only when the value is exactly "11".
                    if (Form1denglu.main.qiyongxiaoshou != "0")
                    {
                        string huayansql = "";
                        DateTime huayantime = System.DateTime.Now;
                        // The connection string decides the date delimiters: a Jet OLE DB
                        // connection gets #...# literals, any other gets quoted strings. Both
                        // embed DateTime's current-culture ToString text, so the database has to
                        // accept that format.
                        if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                        {
                            // The window covers the last two days up to now. For example, at 10:00
                            // only rows whose riqi lies between 10:00 two days earlier and the
                            // current moment, and whose biaoji is '未过磅', match.
                            huayansql = "select * from huayan where chehao='" + EscapeSql((chehaoBox.Text.Trim()) + (textBox3.Text.Trim())) + "' and biaoji='未过磅' and riqi between #" + huayantime.AddDays(-2) + "# and #" + huayantime + "#";
                        }
                        else
                        {
                            huayansql = "select * from huayan where chehao='" + EscapeSql((chehaoBox.Text.Trim()) + (textBox3.Text.Trim())) + "' and biaoji='未过磅' and riqi between '" + huayantime.AddDays(-2) + "' and '" + huayantime + "'";
                        }
                        try
                        {
                            System.Data.DataTable wuaq = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, huayansql);
                            // Every matching row overwrites the same controls, so with several
                            // rows the last one in result order is what stays. huayanlishui keeps
                            // that row's liushuihao, and a non-empty huayanlishui later switches
                            // off the automatic memory fill from the latest weighing.
                            foreach (System.Data.DataRow item in wuaq.Rows)
                            {
                                comboBox2.Text = item["pinming"].ToString();
                                huayanlishui = item["liushuihao"].ToString();
                                label2.Text = huayanlishui;
                                // label2 is moved to a fixed point so it can show the huayan
                                // liushuihao.
                                label2.Location = new Point(180, 19);
                                comboBox3.Text = item["danwei"].ToString();
                                comboBox4.Text = item["guige"].ToString();
                                comboBox5.Text = item["bei1"].ToString();
                                comboBox6.Text = item["bei2"].ToString();
                                comboBox7.Text = item["bei3"].ToString();
                                comboBox8.Text = item["bei4"].ToString();
                                comboBox9.Text = item["bei5"].ToString();
                                comboBox11.Text = item["bei6"].ToString();
                                comboBox12.Text = item["bei7"].ToString();
                                // kou1 is divided by 1000 only when gongshikouzhong is "相加" and
                                // kgdun is not "kg"; for example, 2500 shows as 2.5. Under "相乘",
                                // the raw 2500 is shown whatever kgdun says.
                                if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        textBox5.Text = Convert.ToString(item["kou1"]);
                                    }
                                    else
                                    {
                                        textBox5.Text = Convert.ToString(Convert.ToDouble(item["kou1"]) / 1000);
                                    }
                                }
                                else
                                {
                                    textBox5.Text = Convert.ToString(item["kou1"]);
                                }
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    textBox6.Text = Convert.ToString(item["yuanfa"]);
                                }
                                else
                                {
                                    textBox6.Text = Convert.ToString(Convert.ToDouble(item["yuanfa"]) / 1000);
                                }
                                textBox4.Text = Convert.ToString(item["danjia"]);
                                textBox37.Text = Convert.ToString(item["yunfeidanjia"]);
                                textBox9.Text = Convert.ToString(item["jine"]);
                                textBox39.Text = Convert.ToString(item["yunfei"]);
                            }
                        }
                        catch
                        {
                        }

                    }
                    #endregion
                    #region 预装信息

                    // yuzhuang rows are used only when qiyongxp is "2" and beiyong3 is 0. They
                    // fill a combo box only while it is still empty, so any value written by
                    // huayan above is kept.
                    if (Form1denglu.main.qiyongxp == "2")
                    {
                        try
                        {
                            string sssss = "select pinming,danwei,guige,bei1,bei2,bei3,pizhong,riqi,name from yuzhuang ";
                            sssss = sssss + " where chehao ='" + EscapeSql(dangqianchehao.Trim()) + "' and beiyong3 = 0";
                            System.Data.DataTable wuaq = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sssss);
                            foreach (System.Data.DataRow item in wuaq.Rows)
                            {
                                if (comboBox2.Text.Trim().Length == 0)
                                {
                                    // A value goes into the drop-down list only when the matching
                                    // xiala setting is "1" and the value is not empty. Otherwise
                                    // the text is written directly, which for an empty value just
                                    // leaves the box empty.
                                    if (Form1denglu.main.pinmingxiala == "1" && item["pinming"].ToString().Length > 0)//品名是否要下拉框
                                    {
                                        // Remove followed by Add leaves exactly one copy of the
                                        // value at the end of the list, even if it was already
                                        // listed. Selecting its index then makes the box show it.
                                        // Every combo box below is filled with this same pattern.
                                        comboBox2.Items.Remove(item["pinming"].ToString());
                                        comboBox2.Items.Add(item["pinming"].ToString());
                                        comboBox2.SelectedIndex = comboBox2.Items.IndexOf(item["pinming"].ToString());
                                    }
                                    else
                                    {
                                        comboBox2.Text = item["pinming"].ToString();//品名是否要下拉框
                                    }
                                }
                                if (comboBox3.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.danweixiala == "1" && item["danwei"].ToString().Length > 0)//单位是否要下拉框
                                    {
                                        comboBox3.Items.Remove(item["danwei"].ToString());
                                        comboBox3.Items.Add(item["danwei"].ToString());
                                        comboBox3.SelectedIndex = comboBox3.Items.IndexOf(item["danwei"].ToString());
                                    }
                                    else
                                    {
                                        comboBox3.Text = item["danwei"].ToString();//单位是否要下拉框
                                    }
                                }
                                if (comboBox4.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.guigexiala == "1" && item["guige"].ToString().Length > 0)//规格是否要下拉框
                                    {
                                        comboBox4.Items.Remove(item["guige"].ToString());
                                        comboBox4.Items.Add(item["guige"].ToString());
                                        comboBox4.SelectedIndex = comboBox4.Items.IndexOf(item["guige"].ToString());
                                    }
                                    else
                                    {
                                        comboBox4.Text = item["guige"].ToString();//规格是否要下拉框
                                    }
                                }
                                if (comboBox5.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei1xiala == "1" && item["bei1"].ToString().Length > 0)//备注1是否要下拉框
                                    {
                                        comboBox5.Items.Remove(item["bei1"].ToString());
                                        comboBox5.Items.Add(item["bei1"].ToString());
                                        comboBox5.SelectedIndex = comboBox5.Items.IndexOf(item["bei1"].ToString());
                                    }
                                    else
                                    {
                                        comboBox5.Text = item["bei1"].ToString();//备注1是否要下拉框
                                    }
                                }
                                if (comboBox6.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei2xiala == "1" && item["bei2"].ToString().Length > 0)//备注2是否要下拉框
                                    {
                                        comboBox6.Items.Remove(item["bei2"].ToString());
                                        comboBox6.Items.Add(item["bei2"].ToString());
                                        comboBox6.SelectedIndex = comboBox6.Items.IndexOf(item["bei2"].ToString());
                                    }
                                    else
                                    {
                                        comboBox6.Text = item["bei2"].ToString();//备注2是否要下拉框
                                    }
                                }
                                if (comboBox7.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei3xiala == "1" && item["bei3"].ToString().Length > 0)//备注3是否要下拉框
                                    {
                                        comboBox7.Items.Remove(item["bei3"].ToString());
                                        comboBox7.Items.Add(item["bei3"].ToString());
                                        comboBox7.SelectedIndex = comboBox7.Items.IndexOf(item["bei3"].ToString());
                                    }
                                    else
                                    {
                                        comboBox7.Text = item["bei3"].ToString();//备注3是否要下拉框
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }

                    }
                    #endregion
                    #region /*正常插入历史车辆数据*/
                    // This try covers the chengzhong lookup and the chechehao fallback. An
                    // exception that escapes their own handlers ends in qingchu in the catch
                    // below, and the later lookups still run.
                    try
                    {
                        // Most columns below are read by position, so this column list and those
                        // indexes must change together. The positions are 0 liushuihao, 3 pizhong,
                        // 4 pizhongshijian, 5 pizhongsibang, 7 lingkou, 10 shizhong, 11 danjia, 16
                        // feiyong, 17 erpdouble, 20 lingkou2, 21 yuanfa, 26 pizhongyichang, 27
                        // yichangxinxi, 28 bei6 and 29 bei7.
                        string jinxiaochaxunsql = "select liushuihao,pinming,danwei,pizhong,pizhongshijian,pizhongsibang,lingkoupinming,lingkou,zhongliang,shijikouliang,shizhong,danjia,bei1,feiyong2,bei2,guige,feiyong,erpdouble,zhefangxishu,fangliang,lingkou2,yuanfa,zidingliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,bei6,bei7,yunfeidanjia,leixing,jinxiaoliushui,tebiewenzi,tebieshu1,tebieshu2,yunfeijine,yunfeidaxie,kouhuokuan,tiaoma,kahao,bianhao,danjia2,danjia3,kou3,kou4,ankou from chengzhong ";
                        // When beijingshezhi is "√", the text in dangriziduan is pasted in front
                        // of the chehao test, so it must be a complete SQL condition on its own.
                        // Otherwise every chengzhong row with wancheng '2' for this key is read.
                        if (beijingshezhi == "√")
                        {
                            jinxiaochaxunsql = jinxiaochaxunsql + " where " + Form1denglu.main.dangriziduan + " and chehao ='" + EscapeSql(dangqianchehao.Trim()) + "' and wancheng='2'";
                        }
                        else
                        {
                            jinxiaochaxunsql = jinxiaochaxunsql + " where chehao ='" + EscapeSql(dangqianchehao.Trim()) + "' and wancheng='2'";
                        }
                        if (jinxiaochaxunsql.Length > 0)
                        {
                            try
                            {
                                System.Data.DataTable wuaq = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, jinxiaochaxunsql);
                                // If several rows come back, each one overwrites the same controls
                                // and the last row in result order is what stays. Combo boxes
                                // already filled by huayan or yuzhuang are left alone, except
                                // comboBox9.
                                foreach (System.Data.DataRow item in wuaq.Rows)
                                {
                                    // serialNumberLabel is set before anything in the row can
                                    // fail. If a later line of this row throws, the label still
                                    // holds liushuihao, so both the chechehao fallback and the
                                    // latest-maozhong lookup below are skipped.
                                    serialNumberLabel.Text = item[0].ToString();
                                    pizhongshijias = item[4].ToString();
                                    // DateTime.Parse throws on an empty or unparsable
                                    // pizhongshijian. That ends the loop in the catch that shows
                                    // the exception text in a MessageBox.
                                    DateTime pizhongtime = DateTime.Parse(item[4].ToString());
                                    if (comboBox2.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.pinmingxiala == "1" && item[1].ToString().Trim().Length > 0)//品名是否要下拉框
                                        {
                                            comboBox2.Items.Remove(item[1].ToString());
                                            comboBox2.Items.Add(item[1].ToString());
                                            comboBox2.SelectedIndex = comboBox2.Items.IndexOf(item[1].ToString());
                                        }
                                        else
                                        {
                                            comboBox2.Text = item[1].ToString();//品名是否要下拉框
                                        }
                                    }
                                    if (comboBox3.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.danweixiala == "1" && item[2].ToString().Trim().Length > 0)//单位是否要下拉框
                                        {
                                            comboBox3.Items.Remove(item[2].ToString());
                                            comboBox3.Items.Add(item[2].ToString());
                                            comboBox3.SelectedIndex = comboBox3.Items.IndexOf(item[2].ToString());
                                        }
                                        else
                                        {
                                            comboBox3.Text = item[2].ToString();//单位是否要下拉框
                                        }
                                    }

                                    #region 皮重
                                    // pizhong is shown as stored under "kg" and divided by 1000
                                    // otherwise; for example, 15200 shows as 15.2. label22 repeats
                                    // the result in its larger display.
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        textBox1.Text = item[3].ToString();
                                    }
                                    else
                                    {
                                        textBox1.Text = (double.Parse(item[3].ToString()) / 1000).ToString();
                                    }
                                    label22.Text = textBox1.Text;
                                    #endregion
                                    // Column 5, pizhongsibang, goes to pizhongsibangl, and column
                                    // 6, lingkoupinming, goes to comboBox1.
                                    pizhongsibangl.Text = item[5].ToString();//第几磅皮重
                                    comboBox1.Text = item[6].ToString();
                                    #region 扣重量
                                    // lingkou is divided by 1000 only when kgdun is not "kg" and
                                    // gongshikouzhong is "相加"; for example, 800 then shows as 0.8.
                                    // Under any other gongshikouzhong the stored 800 stays as it
                                    // is.
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        textBox5.Text = double.Parse(item[7].ToString()).ToString();
                                    }
                                    else if (Form1denglu.main.gongshikouzhong == "相加")
                                    {
                                        textBox5.Text = (double.Parse(item[7].ToString()) / 1000).ToString();
                                    }
                                    else
                                    {
                                        textBox5.Text = double.Parse(item[7].ToString()).ToString();
                                    }
                                    // label38 shows shizhong exactly as stored, with no unit
                                    // conversion.
                                    label38.Text = item[10].ToString();
                                    #endregion
                                    textBox4.Text = item[11].ToString();//单价
                                    // The stored danjia, together with whatever pinming and unit
                                    // the boxes show at this moment, is kept in yiqiandanjia,
                                    // yiqianpinming and previousUnit. A blank danjia, or one
                                    // double.Parse rejects, resets all three to 0 and empty.
                                    try
                                    {
                                        if (textBox4.Text.Trim().Length > 0)
                                        {
                                            yiqiandanjia = double.Parse(textBox4.Text.Trim());
                                            yiqianpinming = comboBox2.Text.Trim();
                                            previousUnit = comboBox3.Text.Trim();
                                        }
                                        else
                                        {
                                            yiqianpinming = "";
                                            yiqiandanjia = 0;
                                            previousUnit = "";
                                        }
                                    }
                                    catch
                                    {

                                        yiqianpinming = "";
                                        yiqiandanjia = 0;
                                        previousUnit = "";
                                    }
                                    if (comboBox5.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei1xiala == "1" && item[12].ToString().Trim().Length > 0)//备注1是否要下拉框
                                        {
                                            comboBox5.Items.Remove(item[12].ToString());
                                            comboBox5.Items.Add(item[12].ToString());
                                            comboBox5.SelectedIndex = comboBox5.Items.IndexOf(item[12].ToString());
                                        }
                                        else
                                        {
                                            comboBox5.Text = item[12].ToString();//备注1是否要下拉框
                                        }
                                    }
                                    // label39 takes column 13, feiyong2, without any conversion.
                                    label39.Text = item[13].ToString();
                                    if (comboBox6.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei2xiala == "1" && item[14].ToString().Trim().Length > 0)//备注2是否要下拉框
                                        {
                                            comboBox6.Items.Remove(item[14].ToString());
                                            comboBox6.Items.Add(item[14].ToString());
                                            comboBox6.SelectedIndex = comboBox6.Items.IndexOf(item[14].ToString());
                                        }
                                        else
                                        {
                                            comboBox6.Text = item[14].ToString();//备注2是否要下拉框
                                        }
                                    }
                                    if (comboBox4.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.guigexiala == "1" && item[15].ToString().Trim().Length > 0)//规格是否要下拉框
                                        {
                                            comboBox4.Items.Remove(item[15].ToString());
                                            comboBox4.Items.Add(item[15].ToString());
                                            comboBox4.SelectedIndex = comboBox4.Items.IndexOf(item[15].ToString());
                                        }
                                        else
                                        {
                                            comboBox4.Text = item[15].ToString();//规格是否要下拉框
                                        }
                                    }

                                    // feiyong and erpdouble go through double.Parse. A blank or
                                    // non-numeric value throws here, the rest of this row is
                                    // skipped, and the MessageBox below shows the error.
                                    textBox9.Text = item[16].ToString();//费用
                                    yuanlaifeiyong = double.Parse(textBox9.Text);
                                    dayincishu = double.Parse(item[17].ToString());//打印次数
                                    textBox11.Text = item[18].ToString();//折方系数
                                    textBox12.Text = item[19].ToString();//放量
                                    #region 分零扣1
                                    // Outside "kg", lingkou2 is divided by 1000 only when
                                    // wulianxiao is "重量", while yuanfa is always divided. For
                                    // example, lingkou2 3 and yuanfa 30000 show as 3 and 30 when
                                    // wulianxiao has any other value.
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        textBox2.Text = item[20].ToString();//1扣
                                        textBox6.Text = item[21].ToString();//原发
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.wulianxiao == "重量")
                                        {
                                            textBox2.Text = (double.Parse(item[20].ToString()) / 1000).ToString();//1扣
                                        }
                                        else
                                        {
                                            textBox2.Text = item[20].ToString();//1扣
                                        }

                                        textBox6.Text = (double.Parse(item[21].ToString()) / 1000).ToString();//原发
                                    }
                                    #endregion
                                    zidingliushui.Text = item[22].ToString();
                                    if (comboBox7.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei3xiala == "1" && item[23].ToString().Trim().Length > 0)//备注3是否要下拉框
                                        {
                                            comboBox7.Items.Remove(item[23].ToString());
                                            comboBox7.Items.Add(item[23].ToString());
                                            comboBox7.SelectedIndex = comboBox7.Items.IndexOf(item[23].ToString());
                                        }
                                        else
                                        {
                                            comboBox7.Text = item[23].ToString();//备注3是否要下拉框
                                        }
                                    }
                                    if (comboBox8.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei4xiala == "1" && item[24].ToString().Trim().Length > 0)//备注4是否要下拉框
                                        {
                                            comboBox8.Items.Remove(item[24].ToString());
                                            comboBox8.Items.Add(item[24].ToString());
                                            comboBox8.SelectedIndex = comboBox8.Items.IndexOf(item[24].ToString());
                                        }
                                        else
                                        {
                                            comboBox8.Text = item[24].ToString();//备注4是否要下拉框
                                        }
                                    }
                                    // Unlike the other combo boxes in this loop, comboBox9 is not
                                    // checked for emptiness first. The stored bei5 therefore
                                    // always replaces whatever huayan or yuzhuang put there.
                                    if (Form1denglu.main.bei5xiala == "1" && item[25].ToString().Trim().Length > 0)//备注5是否要下拉框
                                    {
                                        comboBox9.Items.Remove(item[25].ToString());
                                        comboBox9.Items.Add(item[25].ToString());
                                        comboBox9.SelectedIndex = comboBox9.Items.IndexOf(item[25].ToString());
                                    }
                                    else
                                    {
                                        comboBox9.Text = item[25].ToString();//备注5是否要下拉框
                                    }
                                    pzyichang = item[26].ToString();
                                    AbnormalInfo = item[27].ToString();
                                    // Underscores are removed from bei6 and bei7 before display,
                                    // so "A_B" shows as "AB".
                                    comboBox11.Text = item[28].ToString().Replace("_", "");
                                    comboBox12.Text = item[29].ToString().Replace("_", "");
                                    // From here on, columns are read by name. Each name must
                                    // appear in the select list above, or the DataRow indexer
                                    // throws and the rest of this row is skipped.
                                    textBox37.Text = item["yunfeidanjia"].ToString();//运费单价
                                    jinxiaoneil.Text = item["jinxiaoliushui"].ToString();//进销流水号
                                    chazhangliushui.Text = item["tebiewenzi"].ToString();
                                    // tebieshu1 and tebieshu2 go through double.Parse, so a blank
                                    // value ends this row in the catch below. tebieshu2 decides
                                    // the label36 symbol further down.
                                    tebieshu1 = double.Parse(item["tebieshu1"].ToString());
                                    tebieshu2 = double.Parse(item["tebieshu2"].ToString());
                                    textBox39.Text = item["yunfeijine"].ToString();
                                    // originalFreight and originalFreightUpper keep the stored
                                    // yunfeijine and yunfeidaxie in fields of their own, separate
                                    // from textBox39, which stays editable.
                                    originalFreight = textBox39.Text;
                                    originalFreightUpper = item["yunfeidaxie"].ToString();
                                    textBox43.Text = item["kouhuokuan"].ToString();//扣货款
                                    textBox47.Text = item["bianhao"].ToString();
                                    #region 恢复扣件数据
                                    // danjia2 and danjia3 are shown as stored. kou3 and kou4
                                    // follow kgdun and are divided by 1000 unless it is "kg".
                                    textBox59.Text = item["danjia2"].ToString();
                                    textBox63.Text = item["danjia3"].ToString();
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        textBox53.Text = item["kou3"].ToString();
                                        textBox55.Text = item["kou4"].ToString();
                                    }
                                    else
                                    {
                                        textBox53.Text = (double.Parse(item["kou3"].ToString()) / 1000).ToString();
                                        textBox55.Text = (double.Parse(item["kou4"].ToString()) / 1000).ToString();
                                    }
                                    #endregion
                                    #region 新增条码
                                    if (Form1denglu.main.qiyongtiaoma == "1")
                                    {
                                        // With qiyongtiaoma "1", a stored tiaoma of "0" is
                                        // replaced by a newly built code. Any other stored tiaoma
                                        // is used as it is.
                                        tiaomacode = item["tiaoma"].ToString();
                                        if (tiaomacode.Trim() == "0")
                                        {
                                            // The tail starts at the index that kongge returns for
                                            // serialNumberLabel's text. Every " 0" in that tail is
                                            // removed before it is appended.
                                            string dataAll = serialNumberLabel.Text.Substring(kongge(serialNumberLabel.Text));
                                            dataAll = dataAll.Replace(" 0", "");
                                            // The code is built from tiaomaqianzhui, today's date
                                            // as yyMMdd, tiaomahouzhui and the tail, each trimmed.
                                            // For example, prefix "P", suffix "S" and tail "12"
                                            // give P, six date digits, S and then 12.
                                            tiaomacode = "" + Form1denglu.main.tiaomaqianzhui.Trim() + (DateTime.Now.ToString("yyMMdd")) + Form1denglu.main.tiaomahouzhui.Trim() + dataAll.Trim() + "";
                                        }
                                    }
                                    #endregion

                                    // ankou goes through double.Parse into ankoujieguo, so a blank
                                    // value ends this row in the catch.
                                    ankoujieguo = double.Parse(item["ankou"].ToString());

                                    //一车几吨
                                    if (Form1denglu.main.danshuang == "2")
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
                                    try
                                    {
                                        // A stored 0 in zhefangxishu, yunfeidanjia, danjia or
                                        // fangliang is shown as an empty box rather than as "0".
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
                                        // pizhongtime was parsed above and is shown here as
                                        // yyyy-MM-dd HH:mm:ss. The catch would put the current
                                        // time there instead.
                                        pizhongshijianl.Text = pizhongtime.ToString("yyyy-MM-dd HH:mm:ss"); //第几次皮重时间显示
                                    }
                                    catch
                                    {
                                        pizhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); //第几次皮重时间显示
                                    }

                                    // checkBox2 is enabled, and taoda on the shared
                                    // Form1denglu.main is set to "填上毛重". The "pz" path sets "填上皮重"
                                    // there instead.
                                    checkBox2.Enabled = true;
                                    Form1denglu.main.taoda = "填上毛重";



                                    //简单判断照片
                                    if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.shipin == "1" && Form1denglu.main.bei6jin != "11")
                                    {
                                        Form1denglu.main.diaoqutupian(serialNumberLabel.Text, "pi");
                                    }
                                    try
                                    {
                                        string kahao = item["kahao"].ToString();
                                        // Only a kahao longer than 4 characters after trimming
                                        // leads to the chechehao lookup by kahao. Shorter values
                                        // skip the xingming, dizhi and image display altogether.
                                        if (kahao.Trim().Length > 4)
                                        {
                                            string kahaoselect = "select xingming,dizhi,tupian from chechehao where kahao='" + EscapeSql(kahao) + "'";
                                            System.Data.DataTable kaklk = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, kahaoselect);
                                            foreach (System.Data.DataRow item2 in kaklk.Rows)
                                            {
                                                // The label and image are shown only when
                                                // qiyongneidao is "33", "44" or "55". For other
                                                // values the chechehao row is read but nothing is
                                                // displayed.
                                                if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55")
                                                {
                                                    string picPath = "";
                                                    // dizhi is cut to its first 15 characters when its
                                                    // trimmed length is above 15. For example, a
                                                    // 20-character dizhi shows only 15 characters after
                                                    // xingming and a space.
                                                    if (item2["dizhi"].ToString().Trim().Length > 15)
                                                    {
                                                        label8.Text = item2["xingming"].ToString() + " " + Convert.ToString(item2["dizhi"]).Substring(0, 15);
                                                    }
                                                    else
                                                    {
                                                        label8.Text = item2["xingming"].ToString() + " " + Convert.ToString(item2["dizhi"]);
                                                    }
                                                    label8.Visible = true;
                                                    // When tupian holds bytes, they are written to
                                                    // temp\123.bmp under the startup folder and then
                                                    // loaded. When it is DBNull, picPath stays empty,
                                                    // Image.FromFile throws, and the empty catch leaves
                                                    // pictureBox2 showing its old image.
                                                    if (item2["tupian"] != DBNull.Value)
                                                    {
                                                        byte[] file2 = (byte[])item2["tupian"];
                                                        picPath = Application.StartupPath + "\\temp\\123.bmp";
                                                        // The earlier images are disposed before the file is
                                                        // deleted because an Image loaded with
                                                        // Image.FromFile keeps its file locked until it is
                                                        // disposed. Without this step, File.Delete or the
                                                        // new FileStream would fail on the same path.
                                                        if (showPicture != null)
                                                        {
                                                            showPicture.Dispose();
                                                        }
                                                        if (pictureBox2.Image != null)
                                                        {
                                                            pictureBox2.Image.Dispose();
                                                        }
                                                        if (File.Exists(picPath))
                                                        {
                                                            File.Delete(picPath);
                                                        }
                                                        // The stream is created, written, flushed and closed
                                                        // before Image.FromFile opens the same path. The
                                                        // file is therefore complete and no longer held open
                                                        // when it is read.
                                                        FileStream FS2 = new FileStream(picPath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                                        //写入该字节流
                                                        FS2.Write(file2, 0, file2.Length);
                                                        //关闭文件流
                                                        FS2.Flush();
                                                        FS2.Close();
                                                    }
                                                    // The new Image is kept in showPicture, so the next
                                                    // lookup can dispose it before rewriting the same
                                                    // temporary file.
                                                    showPicture = Image.FromFile(picPath);
                                                    pictureBox2.Image = showPicture;
                                                    pictureBox2.Visible = true;
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception in the chengzhong loop is shown with its full text
                                // in a MessageBox. Controls filled before the failing line keep
                                // their values, and the code below still runs.
                                MessageBox.Show(ex.ToString());
                            }
                        }
                        // The chechehao entry for this key is used only when no chengzhong row has
                        // set serialNumberLabel.
                        if (serialNumberLabel.Text.Trim().Length == 0)
                        {
                            string wuajk = "select * from chechehao where chehao ='" + EscapeSql(dangqianchehao.Trim()) + "'";
                            try
                            {
                                System.Data.DataTable wuaq = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, wuajk);
                                // Each matching row overwrites the labels and text fields. The
                                // combo boxes are filled only while empty, so the first row that
                                // has a value fills each box and later rows leave it alone.
                                foreach (System.Data.DataRow item in wuaq.Rows)
                                {
                                    if (comboBox3.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.danweixiala == "1" && item["danwei"].ToString().Trim().Length > 0)//单位是否要下拉框
                                        {
                                            comboBox3.Items.Remove(item["danwei"].ToString());
                                            comboBox3.Items.Add(item["danwei"].ToString());
                                            comboBox3.SelectedIndex = comboBox3.Items.IndexOf(item["danwei"].ToString());
                                        }
                                        else
                                        {

                                            comboBox3.Text = item["danwei"].ToString();
                                        }
                                    }
                                    pizhongsibangl.Text = item["pizhongsibang"].ToString();                                     //第几磅皮重
                                    // pizhongshijian goes through Convert.ToDateTime. A blank or
                                    // unparsable value throws, and the catch below silently drops
                                    // the rest of this row, including the liushuihao and pizhong
                                    // handling.
                                    pizhongshijianl.Text = Convert.ToDateTime(item["pizhongshijian"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");  //第几次皮重时间显示
                                    #region 预存车辆带出皮重

                                    // serialNumberLabel keeps liushuihao only if it contains "预存".
                                    // In that case the same text is copied into chazhangliushui,
                                    // zidingliushui and jinxiaoneil, and pizhong fills textBox1.
                                    // Any other liushuihao is cleared at once, which also lets the
                                    // latest-maozhong lookup below run.
                                    serialNumberLabel.Text = item["liushuihao"].ToString();
                                    if (item["liushuihao"].ToString().Contains("预存"))
                                    {
                                        serialNumberLabel.Text = item["liushuihao"].ToString();
                                        chazhangliushui.Text = serialNumberLabel.Text;
                                        zidingliushui.Text = serialNumberLabel.Text;
                                        jinxiaoneil.Text = serialNumberLabel.Text;
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            textBox1.Text = item["pizhong"].ToString();
                                        }
                                        else
                                        {
                                            // Outside "kg", pizhong is divided by 1000; for
                                            // example, 14800 shows as 14.8.
                                            double yyy;
                                            yyy = double.Parse(item["pizhong"].ToString()) / 1000;
                                            textBox1.Text = yyy.ToString();
                                        }
                                        // label22 repeats textBox1 only when qiyongshurupizhong is
                                        // "1"; otherwise it keeps its earlier text.
                                        if (Form1denglu.main.qiyongshurupizhong == "1")
                                        {
                                            label22.Text = textBox1.Text;
                                        }
                                    }
                                    else
                                    {
                                        serialNumberLabel.Text = "";
                                    }

                                    #endregion
                                    if (comboBox2.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.pinmingxiala == "1" && item["pinming"].ToString().Length > 0)
                                        {
                                            comboBox2.Items.Remove(item["pinming"].ToString());
                                            comboBox2.Items.Add(item["pinming"].ToString());
                                            comboBox2.SelectedIndex = comboBox2.Items.IndexOf(item["pinming"].ToString());
                                        }
                                        else
                                        {
                                            comboBox2.Text = item["pinming"].ToString();
                                        }
                                    }
                                    if (comboBox5.Text.Trim().Length == 0)
                                    {
                                        // These checks strip underscores before testing the
                                        // length. A bei1 made only of "_" characters is therefore
                                        // written as plain text instead of being added to the
                                        // list.
                                        if (Form1denglu.main.bei1xiala == "1" && item["bei1"].ToString().Replace("_", "").Length > 0)
                                        {
                                            comboBox5.Items.Remove(item["bei1"].ToString());
                                            comboBox5.Items.Add(item["bei1"].ToString());
                                            comboBox5.SelectedIndex = comboBox5.Items.IndexOf(item["bei1"].ToString());
                                        }
                                        else
                                        {
                                            comboBox5.Text = item["bei1"].ToString();
                                        }
                                    }
                                    // label39 is set to "0" on this path. The chengzhong path
                                    // shows feiyong2 there instead.
                                    label39.Text = "0";
                                    if (comboBox4.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.guigexiala == "1" && item["guige"].ToString().Replace("_", "").Length > 0)
                                        {
                                            comboBox4.Items.Remove(item["guige"].ToString());
                                            comboBox4.Items.Add(item["guige"].ToString());
                                            comboBox4.SelectedIndex = comboBox4.Items.IndexOf(item["guige"].ToString());
                                        }
                                        else
                                        {
                                            comboBox4.Text = item["guige"].ToString();
                                        }
                                    }
                                    if (comboBox6.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei2xiala == "1" && item["bei2"].ToString().Replace("_", "").Length > 0)
                                        {
                                            comboBox6.Items.Remove(item["bei2"].ToString());
                                            comboBox6.Items.Add(item["bei2"].ToString());
                                            comboBox6.SelectedIndex = comboBox6.Items.IndexOf(item["bei2"].ToString());
                                        }
                                        else
                                        {
                                            comboBox6.Text = item["bei2"].ToString();
                                        }
                                    }
                                    if (comboBox7.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei3xiala == "1" && item["bei3"].ToString().Replace("_", "").Length > 0)//备注3是否要下拉框
                                        {
                                            comboBox7.Items.Remove(item["bei3"].ToString());
                                            comboBox7.Items.Add(item["bei3"].ToString());
                                            comboBox7.SelectedIndex = comboBox7.Items.IndexOf(item["bei3"].ToString());
                                        }
                                        else
                                        {
                                            comboBox7.Text = item["bei3"].ToString();//备注3是否要下拉框
                                        }
                                    }
                                    if (comboBox8.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei4xiala == "1" && item["bei4"].ToString().Replace("_", "").Length > 0)//备注4是否要下拉框
                                        {
                                            comboBox8.Items.Remove(item["bei4"].ToString());
                                            comboBox8.Items.Add(item["bei4"].ToString());
                                            comboBox8.SelectedIndex = comboBox8.Items.IndexOf(item["bei4"].ToString());

                                        }
                                        else
                                        {
                                            comboBox8.Text = item["bei4"].ToString();//备注4是否要下拉框
                                        }
                                    }
                                    if (comboBox11.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei6xiala == "1" && item["bei6"].ToString().Replace("_", "").Length > 0)//备注6是否要下拉框
                                        {
                                            comboBox11.Items.Remove(item["bei6"].ToString());
                                            comboBox11.Items.Add(item["bei6"].ToString());
                                            comboBox11.SelectedIndex = comboBox11.Items.IndexOf(item["bei6"].ToString());
                                        }
                                        else
                                        {
                                            comboBox11.Text = item["bei6"].ToString().Replace("_", "");//备注6是否要下拉框
                                        }
                                    }
                                    if (comboBox12.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei7xiala == "1" && item["bei7"].ToString().Replace("_", "").Length > 0)//备注7是否要下拉框
                                        {
                                            comboBox12.Items.Remove(item["bei7"].ToString());
                                            comboBox12.Items.Add(item["bei7"].ToString());
                                            comboBox12.SelectedIndex = comboBox12.Items.IndexOf(item["bei7"].ToString());
                                        }
                                        else
                                        {
                                            comboBox12.Text = item["bei7"].ToString().Replace("_", "");//备注7是否要下拉框
                                        }
                                    }
                                    // A kahao longer than 2 characters goes into CardNumberLabel
                                    // whenever qiyongneidao is not "0". The "pz" chechehao path
                                    // needs more than 3 characters and also sets shuaguozheng.
                                    if (Form1denglu.main.qiyongneidao != "0" && item["kahao"].ToString().Length > 2)
                                    {
                                        CardNumberLabel.Text = item["kahao"].ToString();
                                    }
                                    try
                                    {
                                        // These are the same label and image steps as for the
                                        // chengzhong row, but xingming, dizhi and tupian are read
                                        // straight from this chechehao row.
                                        if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55")
                                        {
                                            string picPath = "";
                                            if (item["dizhi"].ToString().Trim().Length > 15)
                                            {
                                                label8.Text = item["xingming"].ToString() + " " + Convert.ToString(item["dizhi"]).Substring(0, 15);
                                            }
                                            else
                                            {
                                                label8.Text = item["xingming"].ToString() + " " + Convert.ToString(item["dizhi"]);
                                            }
                                            label8.Visible = true;
                                            if (item["tupian"] != DBNull.Value)
                                            {
                                                byte[] file2 = (byte[])item["tupian"];
                                                picPath = Application.StartupPath + "\\temp\\123.bmp";
                                                if (showPicture != null)
                                                {
                                                    showPicture.Dispose();
                                                }
                                                if (pictureBox2.Image != null)
                                                {
                                                    pictureBox2.Image.Dispose();
                                                }
                                                if (File.Exists(picPath))
                                                {
                                                    File.Delete(picPath);
                                                }
                                                FileStream FS2 = new FileStream(picPath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                                //写入该字节流
                                                FS2.Write(file2, 0, file2.Length);
                                                //关闭文件流
                                                FS2.Flush();
                                                FS2.Close();
                                            }
                                            showPicture = Image.FromFile(picPath);
                                            pictureBox2.Image = showPicture;
                                            pictureBox2.Visible = true;
                                        }
                                    }
                                    catch
                                    {

                                    }

                                    // tebieshu1, tebieshu2 and originalFreightUpper are reset, so
                                    // no value read earlier stays in them on this path. With
                                    // tebieshu2 now 0, the danshuang "2" chain below always ends
                                    // by blanking label36.
                                    tebieshu1 = 0;
                                    tebieshu2 = 0;
                                    originalFreightUpper = "";

                                    if (Form1denglu.main.danshuang == "2")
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
                                    // label38 gets "0" on this path; the chengzhong path shows
                                    // shizhong there.
                                    label38.Text = "0";
                                    checkBox2.Enabled = true;
                                    // label45 and chazhangliushui take serialNumberLabel, which is
                                    // empty at this point unless liushuihao contained "预存".
                                    label45.Text = serialNumberLabel.Text;
                                    chazhangliushui.Text = serialNumberLabel.Text;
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
                                    catch
                                    {
                                    }
                                    // taoda is set to "填上毛重" here as well, so both "mz" sources
                                    // leave the same value.
                                    Form1denglu.main.taoda = "填上毛重";
                                    // Unlike the chengzhong path, diaoqutupian runs here without
                                    // the bei6jin test. It also runs with an empty liushuihao when
                                    // the stored one lacked "预存".
                                    if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.shipin == "1")
                                    {
                                        Form1denglu.main.diaoqutupian(serialNumberLabel.Text, "pi");
                                    }
                                    // comboBox9 is filled only while empty, and bei5 is tested
                                    // with underscores stripped.
                                    if (comboBox9.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei5xiala == "1" && item["bei5"].ToString().Replace("_", "").Length > 0)
                                        {
                                            comboBox9.Items.Remove(item["bei5"].ToString());
                                            comboBox9.Items.Add(item["bei5"].ToString());
                                            comboBox9.SelectedIndex = comboBox9.Items.IndexOf(item["bei5"].ToString());
                                        }
                                        else
                                        {
                                            comboBox9.Text = item["bei5"].ToString();
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    catch
                    {
                        // Reached when something in this region throws outside the inner handlers.
                        // qingchu resets the form, and the lookups below then run on the cleared
                        // state.
                        qingchu();
                    }
                    // The latest maozhong weighing is looked up when no record was found or when
                    // only a "预存" entry was. A chengzhong row with any other liushuihao skips this
                    // lookup.
                    if (serialNumberLabel.Text.Trim().Length == 0 || serialNumberLabel.Text.Contains("预存"))
                    {
                        #region /*查询上次毛重*/
                        try
                        {
                            // top 1 with order by maozhongshijian desc takes the most recent row
                            // whose maozhong is above 0. The positions used below are 0 maozhong,
                            // 1 maozhongshijian, 2 danjia, 3 danwei, 4 guige, 5 bei1, 6 bei2, 7
                            // pinming, 10 bei3, 11 bei4, 12 bei5, 13 bei6, 14 bei7 and 16
                            // zhefangxishu.
                            string bbbsql = "select top 1 maozhong,maozhongshijian,danjia,danwei,guige,bei1,bei2,pinming,liushuihao,zidingliushui,bei3,bei4,bei5,bei6,bei7,yunfeidanjia,zhefangxishu,leijicheci,kouhuokuan,bianhao,liushuihao";
                            bbbsql = bbbsql + " from chengzhong where chehao= '" + EscapeSql((chehaoBox.Text.Trim()) + (textBox3.Text.Trim())) + "' and maozhong > 0 order by maozhongshijian desc ";
                            System.Data.DataTable dataqq = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, bbbsql);
                            foreach (System.Data.DataRow item in dataqq.Rows)
                            {
                                // label29 shows the weight with its unit: 25000 becomes "25000kg"
                                // under "kg", or "25吨" otherwise.
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    label29.Text = item[0].ToString() + "kg";
                                }
                                else
                                {
                                    label29.Text = (double.Parse(item[0].ToString()) / 1000).ToString() + "吨";
                                }
                                // DateTime.Parse on maozhongshijian throws on a bad value. The
                                // empty catch below then skips every memory fill for this row.
                                DateTime shangcishijian = DateTime.Parse(item[1].ToString());
                                label31.Text = shangcishijian.ToString("yyyy-MM-dd HH:mm:ss");
                                // shangcipiliu and shangcizidingliu keep this weighing's
                                // liushuihao and zidingliushui in form fields.
                                shangcipiliu = item["liushuihao"].ToString();
                                shangcizidingliu = item["zidingliushui"].ToString();
                                // Memory fill runs only when zidongjiyi is "1" and huayanlishui is
                                // empty, so a huayan match keeps its values. Each box then has its
                                // own setting, paired as the conditions read: pinmingnei gates
                                // comboBox4 from guige, and danweinei gates comboBox5 from bei1.
                                if (Form1denglu.main.zidongjiyi == "1" && huayanlishui.Trim().Length == 0) //自动记忆
                                {
                                    // danjia is copied whenever danjiaxiao is "11", even if
                                    // textBox4 already holds a price. The combo boxes, by
                                    // contrast, are filled only while empty.
                                    if (Form1denglu.main.danjiaxiao == "11")
                                    {
                                        textBox4.Text = item[2].ToString();
                                    }
                                    try
                                    {
                                        if (Form1denglu.main.danweixiao == "11" && comboBox3.Text.Trim().Length == 0)
                                        {
                                            if (Form1denglu.main.danweixiala == "1" && item[3].ToString().Trim().Length > 0)//单位是否要下拉框
                                            {
                                                comboBox3.Items.Remove(item[3].ToString());
                                                comboBox3.Items.Add(item[3].ToString());
                                                comboBox3.SelectedIndex = comboBox3.Items.IndexOf(item[3].ToString());
                                            }
                                            else
                                            {
                                                comboBox3.Text = item[3].ToString();//单位是否要下拉框
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        if (Form1denglu.main.pinmingnei == "11" && comboBox4.Text.Trim().Length == 0)
                                        {
                                            if (Form1denglu.main.guigexiala == "1" && item[4].ToString().Trim().Length > 0)
                                            {
                                                comboBox4.Items.Remove(item[4].ToString());
                                                comboBox4.Items.Add(item[4].ToString());
                                                comboBox4.SelectedIndex = comboBox4.Items.IndexOf(item[4].ToString());
                                            }
                                            else
                                            {
                                                comboBox4.Text = item[4].ToString();
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        if (Form1denglu.main.danweinei == "11" && comboBox5.Text.Trim().Length == 0)
                                        {
                                            if (Form1denglu.main.bei1xiala == "1" && item[5].ToString().Trim().Length > 0)
                                            {
                                                comboBox5.Items.Remove(item[5].ToString());
                                                comboBox5.Items.Add(item[5].ToString());
                                                comboBox5.SelectedIndex = comboBox5.Items.IndexOf(item[5].ToString());
                                            }
                                            else
                                            {
                                                comboBox5.Text = item[5].ToString();
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    if (Form1denglu.main.yuanfanei == "11" && comboBox6.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei2xiala == "1" && item[6].ToString().Trim().Length > 0)
                                        {
                                            comboBox6.Items.Remove(item[6].ToString());
                                            comboBox6.Items.Add(item[6].ToString());
                                            comboBox6.SelectedIndex = comboBox6.Items.IndexOf(item[6].ToString());
                                        }
                                        else
                                        {
                                            comboBox6.Text = item[6].ToString();
                                        }
                                    }

                                    try
                                    {
                                        if (Form1denglu.main.pinmingxiao == "11" && comboBox2.Text.Trim().Length == 0)
                                        {
                                            if (Form1denglu.main.pinmingxiala == "1" && item[7].ToString().Trim().Length > 0)//品名是否要下拉框
                                            {
                                                comboBox2.Items.Remove(item[7].ToString());
                                                comboBox2.Items.Add(item[7].ToString());
                                                comboBox2.SelectedIndex = comboBox2.Items.IndexOf(item[7].ToString());
                                            }
                                            else
                                            {
                                                comboBox2.Text = item[7].ToString();
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    if (Form1denglu.main.yuanfaxiao == "11" && comboBox7.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei3xiala == "1" && item[10].ToString().Trim().Length > 0)
                                        {
                                            comboBox7.Items.Remove(item[10].ToString());
                                            comboBox7.Items.Add(item[10].ToString());
                                            comboBox7.SelectedIndex = comboBox7.Items.IndexOf(item[10].ToString());
                                        }
                                        else
                                        {
                                            comboBox7.Text = item[10].ToString();
                                        }
                                    }
                                    // bei4 and bei5 are restored only when bei5jin is exactly one
                                    // character long. The same test later decides whether
                                    // comboBox9 is enabled.
                                    if (Form1denglu.main.fangxinei == "11" && Form1denglu.main.bei5jin.Length == 1 && comboBox8.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei4xiala == "1" && item[11].ToString().Trim().Length > 0)
                                        {
                                            comboBox8.Items.Remove(item[11].ToString());
                                            comboBox8.Items.Add(item[11].ToString());
                                            comboBox8.SelectedIndex = comboBox8.Items.IndexOf(item[11].ToString());
                                        }
                                        else
                                        {
                                            comboBox8.Text = item[11].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.bei5jin.Length == 1 && Form1denglu.main.danjianei == "11" && comboBox9.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei5xiala == "1" && item[12].ToString().Trim().Length > 0)
                                        {
                                            comboBox9.Items.Remove(item[12].ToString());
                                            comboBox9.Items.Add(item[12].ToString());
                                            comboBox9.SelectedIndex = comboBox9.Items.IndexOf(item[12].ToString());
                                        }
                                        else
                                        {
                                            comboBox9.Text = item[12].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.kou2nei == "11" && comboBox11.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei6xiala == "1" && item[13].ToString().Trim().Length > 0)
                                        {
                                            comboBox11.Items.Remove(item[13].ToString());
                                            comboBox11.Items.Add(item[13].ToString());
                                            comboBox11.SelectedIndex = comboBox11.Items.IndexOf(item[13].ToString());
                                        }
                                        else
                                        {
                                            comboBox11.Text = item[13].ToString().Replace("_", "");
                                        }
                                    }
                                    if (Form1denglu.main.kou1nei == "11" && comboBox12.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei7xiala == "1" && item[14].ToString().Trim().Length > 0)
                                        {
                                            comboBox12.Items.Remove(item[14].ToString());
                                            comboBox12.Items.Add(item[14].ToString());
                                            comboBox12.SelectedIndex = comboBox12.Items.IndexOf(item[14].ToString());
                                        }
                                        else
                                        {
                                            comboBox12.Text = item[14].ToString().Replace("_", "");
                                        }
                                    }
                                    // bianhao is always copied into textBox47, even when empty,
                                    // replacing any value from the chechehao entry.
                                    textBox47.Text = item["bianhao"].ToString();
                                    // zhefangxishu is copied into textBox11 only when fangxixiao
                                    // is "11".
                                    if (Form1denglu.main.fangxixiao == "11")
                                    {
                                        textBox11.Text = item[16].ToString();
                                    }
                                    #region 显示当日车次

                                    // Convert.ToInt32 throws on an empty or decimal leijicheci,
                                    // which skips the kouhuokuan step after it. A count of 0
                                    // leaves label42 unchanged, while 3 shows "当日累计车次:3".
                                    leijichecc = Convert.ToInt32(item["leijicheci"].ToString());
                                    if (leijichecc > 0)
                                    {
                                        label42.Text = "当日累计车次:" + leijichecc.ToString();
                                    }
                                    #endregion
                                    // kouhuokuan goes into textBox43 when bei6jin is "11", unless
                                    // gongsiname contains the literal tested here. The "pz" path
                                    // has no such name test.
                                    if (Form1denglu.main.bei6jin == "11" && Form1denglu.main.gongsiname.Contains("样例公司") == false)
                                    {
                                        textBox43.Text = item["kouhuokuan"].ToString();
                                    }


                                }
                            }
                        }
                        catch
                        {
                        }
                        #endregion
                    }
                    try
                    {

                        // jiancepinpin runs when no record was found, or when one was found but
                        // its danjia is blank or 0, so a record with a non-zero price keeps that
                        // price. A non-numeric danjia makes double.Parse throw, which skips all
                        // the enabling below.
                        if (serialNumberLabel.Text.Trim().Length == 0)
                        {
                            jiancepinpin();
                        }
                        else
                        {
                            if (textBox4.Text.Trim().Length == 0 || double.Parse(textBox4.Text.Trim()) == 0)
                            { //单价为空或0自动计算
                                jiancepinpin();
                            }
                        }
                        // These controls are enabled only after jiancepinpin returns, so an
                        // exception from it leaves them in their earlier state.
                        textBox1.Enabled = true;
                        textBox2.Enabled = true;

                        textBox8.Enabled = true;

                        textBox11.Enabled = true;
                        textBox12.Enabled = true;

                        comboBox3.Enabled = true;
                        comboBox2.Enabled = true;
                        // The canshu block runs after the xiugaidanjia block and can override it.
                        // With xiugaidanjia "1" and canshu "0", textBox4 ends up disabled; with
                        // xiugaidanjia "0" and canshu "1", it ends up enabled and writable.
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
                            textBox4.Enabled = true;
                            textBox4.ReadOnly = false;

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
                        // textBox39 is enabled only when kou1xiao is not "11", matching the
                        // read-only rule applied near the start.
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
                        // comboBox9 is enabled only when bei5jin is exactly one character long,
                        // the same test used for its memory fill.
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
                        // chexingxuan is set to true before chexingjiance is called.
                        chexingxuan = true;
                        chexingjiance();
                    }
                    catch
                    {
                    }
                    // chakehuguanlian runs only when comboBox3 holds a value and either
                    // qiyongguanlian or qiyongyucunkuan is "1". It sits outside the try above, so
                    // its exceptions are not caught in this method.
                    if (comboBox3.Text.Trim().Length > 0)
                    {
                        if (Form1denglu.main.qiyongguanlian == "1" || Form1denglu.main.qiyongyucunkuan == "1")//启用客户关联
                        {
                            chakehuguanlian();
                        }
                    }
                    //输入车号再检测价格
                    if (Form1denglu.main.kehuliandanjia == "1" && comboBox2.Text.Length > 0 && comboBox3.Text.Length > 0)
                    {
                        // The price shown in textBox4 is passed to CheckCustomerUnitPrice with the
                        // tag "shangcidanjia" when kehuliandanjia is "1". The check uses untrimmed
                        // lengths, so a box holding only spaces counts as filled.
                        CheckCustomerUnitPrice(textBox4.Text, "shangcidanjia");
                    }
                    #endregion

                }
                else if (maopi == "pz")
                {
                    #region /*查找超限车*/
                    // In "pz" the shangxian lookup runs only when qiyongchaoxian is "3". If
                    // ExecuteScalar gives null or text double.Parse rejects, the exception is
                    // swallowed and chaoxianzhong keeps its value. Under "kg" the value is
                    // multiplied by 1000, as in "mz".
                    if (Form1denglu.main.qiyongchaoxian == "3")
                    {
                        try
                        {
                            string fsdd = "select shangxian from chaoxianxinxi where chehao= '" + EscapeSql((chehaoBox.Text.Trim()) + (textBox3.Text.Trim())) + "'";
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                chaoxianzhong = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, fsdd).ToString()) * 1000;
                            }
                            else
                            {
                                chaoxianzhong = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, fsdd).ToString());
                            }
                        }
                        catch { }
                    }
                    #endregion
                    #region /*化验单带出*/
                    // In "pz" the huayan lookup runs only when qiyongxiaoshou is "11". The query,
                    // the two-day window and the last-row-wins writes are the same as in "mz".
                    if (Form1denglu.main.qiyongxiaoshou == "11")
                    {
                        string huayansql = "";
                        DateTime huayantime = System.DateTime.Now;
                        if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                        {
                            huayansql = "select * from huayan where chehao='" + EscapeSql((chehaoBox.Text.Trim()) + (textBox3.Text.Trim())) + "' and biaoji='未过磅' and riqi between #" + huayantime.AddDays(-2) + "# and #" + huayantime + "#";
                        }
                        else
                        {
                            huayansql = "select * from huayan where chehao='" + EscapeSql((chehaoBox.Text.Trim()) + (textBox3.Text.Trim())) + "' and biaoji='未过磅' and riqi between '" + huayantime.AddDays(-2) + "' and '" + huayantime + "'";
                        }
                        try
                        {
                            DataTable aaa = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, huayansql);
                            foreach (DataRow item in aaa.Rows)
                            {
                                comboBox2.Text = item["pinming"].ToString();
                                huayanlishui = item["liushuihao"].ToString();
                                label2.Text = huayanlishui;
                                label2.Location = new Point(180, 19);
                                comboBox3.Text = item["danwei"].ToString();
                                comboBox4.Text = item["guige"].ToString();
                                comboBox5.Text = item["bei1"].ToString();
                                comboBox6.Text = item["bei2"].ToString();
                                comboBox7.Text = item["bei3"].ToString();
                                comboBox8.Text = item["bei4"].ToString();
                                comboBox9.Text = item["bei5"].ToString();
                                comboBox11.Text = item["bei6"].ToString();
                                comboBox12.Text = item["bei7"].ToString();
                                // The kou1 and yuanfa unit rules match the "mz" copy: kou1 is
                                // divided only when gongshikouzhong is "相加" outside "kg", and
                                // yuanfa whenever kgdun is not "kg".
                                if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        textBox5.Text = Convert.ToString(item["kou1"]);
                                    }
                                    else
                                    {
                                        textBox5.Text = Convert.ToString(Convert.ToDouble(item["kou1"]) / 1000);
                                    }
                                }
                                else
                                {
                                    textBox5.Text = Convert.ToString(item["kou1"]);
                                }
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    textBox6.Text = Convert.ToString(item["yuanfa"]);
                                }
                                else
                                {
                                    textBox6.Text = Convert.ToString(Convert.ToDouble(item["yuanfa"]) / 1000);
                                }
                                textBox4.Text = Convert.ToString(item["danjia"]);
                                textBox37.Text = Convert.ToString(item["yunfeidanjia"]);
                                textBox9.Text = Convert.ToString(item["jine"]);
                                textBox39.Text = Convert.ToString(item["yunfei"]);
                            }
                        }
                        catch
                        {
                        }

                    }
                    #endregion



                    // The latest-weighing lookup runs when quedingtishiR is "1" or when
                    // serialNumberLabel is empty at this point. It runs before the wancheng '0'
                    // query, which can then overwrite what it fills.
                    if (Form1denglu.main.quedingtishiR == "1" || serialNumberLabel.Text.Trim().Length == 0)
                    {
                        #region /*查询上次皮重*/
                        try
                        {
                            // The row taken is the most recent with maozhong above 0 whose
                            // wancheng is neither '4' nor '0'. The positions used are 0 pizhong, 1
                            // pizhongshijian, 2 danjia, 3 danwei, 4 guige, 5 bei1, 6 bei2, 7
                            // pinming, 10 bei3, 11 bei4, 12 bei5, 13 bei6 and 14 bei7.
                            string upCarWeight = "select top 1 pizhong,pizhongshijian,danjia,danwei,guige,bei1,bei2,pinming,liushuihao,zidingliushui,bei3,bei4,bei5,bei6,bei7,yunfeidanjia,leijicheci,kouhuokuan,bianhao";
                            upCarWeight = upCarWeight + " from chengzhong where chehao= '" + EscapeSql((chehaoBox.Text.Trim()) + (textBox3.Text.Trim())) + "' and wancheng <> '4' and wancheng <> '0' ";
                            upCarWeight += " and maozhong > 0  order by maozhongshijian desc ";
                            DataTable dataqq = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, upCarWeight);
                            foreach (DataRow item in dataqq.Rows)
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // label29 shows pizhong with "kg" under "kg", or divided by
                                    // 1000 with "吨"; for example, 15200 becomes "15.2吨".
                                    label29.Text = item[0].ToString() + "kg";
                                }
                                else
                                {
                                    label29.Text = (double.Parse(item[0].ToString()) / 1000).ToString() + "吨";
                                }
                                // DateTime.Parse on pizhongshijian throws on a bad value. The
                                // empty catch below then skips all of the memory fill for this
                                // row.
                                DateTime shangcishijian = DateTime.Parse(item[1].ToString());
                                label31.Text = shangcishijian.ToString("yyyy-MM-dd HH:mm:ss");
                                shangcipiliu = item["liushuihao"].ToString();
                                shangcizidingliu = item["zidingliushui"].ToString();
                                #region 自动记忆
                                // Unlike the "mz" memory fill, these writes do not check whether a
                                // box is empty. They replace whatever the box holds whenever
                                // zidongjiyi is "1", huayanlishui is empty and the box's own
                                // setting is "11".
                                if (Form1denglu.main.zidongjiyi == "1" && huayanlishui.Trim().Length == 0) //自动记忆
                                {
                                    if (Form1denglu.main.danjiaxiao == "11")
                                    {
                                        textBox4.Text = item[2].ToString();
                                    }
                                    if (Form1denglu.main.danweixiao == "11")
                                    {
                                        if (Form1denglu.main.danweixiala == "1" && item[3].ToString().Trim().Length > 0)//单位是否要下拉框
                                        {
                                            comboBox3.Items.Remove(item[3].ToString());
                                            comboBox3.Items.Add(item[3].ToString());
                                            comboBox3.SelectedIndex = comboBox3.Items.IndexOf(item[3].ToString());
                                        }
                                        else
                                        {
                                            comboBox3.Text = item[3].ToString();//单位是否要下拉框
                                        }
                                    }
                                    if (Form1denglu.main.pinmingnei == "11")
                                    {
                                        if (Form1denglu.main.guigexiala == "1" && item[4].ToString().Trim().Length > 0)
                                        {
                                            comboBox4.Items.Remove(item[4].ToString());
                                            comboBox4.Items.Add(item[4].ToString());
                                            comboBox4.SelectedIndex = comboBox4.Items.IndexOf(item[4].ToString());
                                        }
                                        else
                                        {
                                            comboBox4.Text = item[4].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.danweinei == "11")
                                    {
                                        if (Form1denglu.main.bei1xiala == "1" && item[5].ToString().Trim().Length > 0)
                                        {
                                            comboBox5.Items.Remove(item[5].ToString());
                                            comboBox5.Items.Add(item[5].ToString());
                                            comboBox5.SelectedIndex = comboBox5.Items.IndexOf(item[5].ToString());
                                        }
                                        else
                                        {
                                            comboBox5.Text = item[5].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.yuanfanei == "11")
                                    {
                                        if (Form1denglu.main.bei2xiala == "1" && item[6].ToString().Trim().Length > 0)
                                        {
                                            comboBox6.Items.Remove(item[6].ToString());
                                            comboBox6.Items.Add(item[6].ToString());
                                            comboBox6.SelectedIndex = comboBox6.Items.IndexOf(item[6].ToString());
                                        }
                                        else
                                        {
                                            comboBox6.Text = item[6].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.pinmingxiao == "11")
                                    {
                                        if (Form1denglu.main.pinmingxiala == "1" && item[7].ToString().Trim().Length > 0)//品名是否要下拉框
                                        {
                                            comboBox2.Items.Remove(item[7].ToString());
                                            comboBox2.Items.Add(item[7].ToString());
                                            comboBox2.SelectedIndex = comboBox2.Items.IndexOf(item[7].ToString());
                                        }
                                        else
                                        {
                                            comboBox2.Text = item[7].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.yuanfaxiao == "11")
                                    {
                                        if (Form1denglu.main.bei3xiala == "1" && item[10].ToString().Trim().Length > 0)
                                        {
                                            comboBox7.Items.Remove(item[10].ToString());
                                            comboBox7.Items.Add(item[10].ToString());
                                            comboBox7.SelectedIndex = comboBox7.Items.IndexOf(item[10].ToString());
                                        }
                                        else
                                        {
                                            comboBox7.Text = item[10].ToString();
                                        }
                                    }
                                    // bei4 and bei5 are restored only when bei5jin is exactly one
                                    // character long, as in "mz".
                                    if (Form1denglu.main.fangxinei == "11" && Form1denglu.main.bei5jin.Length == 1)
                                    {
                                        if (Form1denglu.main.bei4xiala == "1" && item[11].ToString().Trim().Length > 0)
                                        {
                                            comboBox8.Items.Remove(item[11].ToString());
                                            comboBox8.Items.Add(item[11].ToString());
                                            comboBox8.SelectedIndex = comboBox8.Items.IndexOf(item[11].ToString());
                                        }
                                        else
                                        {
                                            comboBox8.Text = item[11].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.bei5jin.Length == 1 && Form1denglu.main.danjianei == "11")
                                    {
                                        if (Form1denglu.main.bei5xiala == "1" && item[12].ToString().Trim().Length > 0)
                                        {
                                            comboBox9.Items.Remove(item[12].ToString());
                                            comboBox9.Items.Add(item[12].ToString());
                                            comboBox9.SelectedIndex = comboBox9.Items.IndexOf(item[12].ToString());
                                        }
                                        else
                                        {
                                            comboBox9.Text = item[12].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.kou2nei == "11")
                                    {
                                        if (Form1denglu.main.bei6xiala == "1" && item[13].ToString().Trim().Length > 0)
                                        {
                                            comboBox11.Items.Remove(item[13].ToString());
                                            comboBox11.Items.Add(item[13].ToString());
                                            comboBox11.SelectedIndex = comboBox11.Items.IndexOf(item[13].ToString());
                                        }
                                        else
                                        {
                                            comboBox11.Text = item[13].ToString().Replace("_", "");
                                        }
                                    }
                                    if (Form1denglu.main.kou1nei == "11")
                                    {
                                        if (Form1denglu.main.bei7xiala == "1" && item[14].ToString().Trim().Length > 0)
                                        {
                                            comboBox12.Items.Remove(item[14].ToString());
                                            comboBox12.Items.Add(item[14].ToString());
                                            comboBox12.SelectedIndex = comboBox12.Items.IndexOf(item[14].ToString());
                                        }
                                        else
                                        {
                                            comboBox12.Text = item[14].ToString().Replace("_", "");
                                        }
                                    }
                                    // bianhao always replaces textBox47. leijicheci is then parsed
                                    // with Convert.ToInt32, and a bad value skips the kouhuokuan
                                    // step.
                                    textBox47.Text = item["bianhao"].ToString();
                                    #region 显示当日车次
                                    leijichecc = Convert.ToInt32(item["leijicheci"].ToString());
                                    if (leijichecc > 0)
                                    {
                                        label42.Text = "当日累计车次:" + leijichecc.ToString();
                                    }
                                    #endregion
                                    // kouhuokuan goes into textBox43 whenever bei6jin is "11";
                                    // there is no gongsiname test on this path.
                                    if (Form1denglu.main.bei6jin == "11")
                                    {
                                        textBox43.Text = item["kouhuokuan"].ToString();
                                    }

                                }
                                #endregion


                            }
                        }
                        catch
                        {
                        }
                        #endregion
                    }

                    #region /*正常插入历史车辆数据*/
                    // These columns match the "mz" list except positions 3, 4 and 5, which here
                    // are maozhong, maozhongshijian and maozhongsibang. The query reads rows with
                    // wancheng '0' for this key, adding dangriziduan when beijingshezhi is "√".
                    string jinxiaochaxunsql = "select liushuihao,pinming,danwei,maozhong,maozhongshijian,maozhongsibang,lingkoupinming,lingkou,zhongliang,shijikouliang,shizhong,danjia,bei1,feiyong2,bei2,guige,feiyong,erpdouble,zhefangxishu,fangliang,lingkou2,yuanfa,zidingliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,bei6,bei7,yunfeidanjia,leixing,jinxiaoliushui,tebiewenzi,tebieshu1,tebieshu2,yunfeijine,yunfeidaxie,kouhuokuan,tiaoma,kahao,bianhao,danjia2,danjia3,kou3,kou4,ankou from chengzhong ";
                    if (beijingshezhi == "√")
                    {
                        jinxiaochaxunsql = jinxiaochaxunsql + " where " + Form1denglu.main.dangriziduan + " and  chehao = '" + EscapeSql(dangqianchehao.Trim()) + "' and wancheng='0' ";
                    }
                    else
                    {
                        jinxiaochaxunsql = jinxiaochaxunsql + " where chehao = '" + EscapeSql(dangqianchehao.Trim()) + "' and wancheng='0' ";
                    }
                    if (jinxiaochaxunsql.Length > 0)
                    {
                        try
                        {
                            DataTable pdshj = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, jinxiaochaxunsql);//转换为DataTable
                            foreach (DataRow item in pdshj.Rows)
                            {
                                // maozhongshijias keeps the raw text. If DateTime.Parse rejects
                                // it, the catch below calls qingchu, which discards everything
                                // filled so far in this path.
                                maozhongshijias = item[4].ToString();
                                DateTime maozhongtime = DateTime.Parse(item[4].ToString());

                                // As in "mz", the last row in result order is what stays, and its
                                // liushuihao decides whether the chechehao fallback below runs.
                                serialNumberLabel.Text = item[0].ToString();
                                // On this path no emptiness check is made, so the stored values
                                // replace anything written by huayan or by the latest-weighing
                                // lookup.
                                if (Form1denglu.main.pinmingxiala == "1" && item[1].ToString().Trim().Length > 0)
                                {
                                    comboBox2.Items.Remove(item[1].ToString());
                                    comboBox2.Items.Add(item[1].ToString());
                                    comboBox2.SelectedIndex = comboBox2.Items.IndexOf(item[1].ToString());
                                }
                                else
                                {
                                    comboBox2.Text = item[1].ToString();
                                }
                                if (Form1denglu.main.danweixiala == "1" && item[2].ToString().Trim().Length > 0)
                                {
                                    comboBox3.Items.Remove(item[2].ToString());
                                    comboBox3.Items.Add(item[2].ToString());
                                    comboBox3.SelectedIndex = comboBox3.Items.IndexOf(item[2].ToString());
                                }
                                else
                                {
                                    comboBox3.Text = item[2].ToString();
                                }
                                #region 毛重
                                // maozhong is shown as stored under "kg" and divided by 1000
                                // otherwise; for example, 42300 shows as 42.3. label21 repeats it
                                // in its larger display.
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    textBox8.Text = item[3].ToString();
                                }
                                else
                                {
                                    double yyy;
                                    yyy = double.Parse(item[3].ToString()) / 1000;
                                    textBox8.Text = yyy.ToString();
                                }
                                label21.Text = textBox8.Text;                     //放大显示
                                #endregion
                                maozhongsibangl.Text = item[5].ToString();            //第几磅毛重
                                maozhongshijianl.Text = maozhongtime.ToString("yyyy-MM-dd HH:mm:ss");   //第几次毛重时间显示
                                comboBox1.Text = item[6].ToString();
                                #region 扣重量
                                // The lingkou rule is the same as in "mz": it is divided by 1000
                                // only when kgdun is not "kg" and gongshikouzhong is "相加".
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    textBox5.Text = (double.Parse(item[7].ToString())).ToString();
                                }
                                else if (Form1denglu.main.gongshikouzhong == "相加")
                                {
                                    textBox5.Text = (double.Parse(item[7].ToString()) / 1000).ToString();
                                }
                                else
                                {
                                    textBox5.Text = (double.Parse(item[7].ToString())).ToString();
                                }
                                label38.Text = item[10].ToString();
                                #endregion
                                textBox4.Text = item[11].ToString();//单价
                                // yiqiandanjia, yiqianpinming and previousUnit are kept here in
                                // the same way as in "mz". This time the combo boxes were just
                                // overwritten by this row, so they hold its pinming and danwei.
                                try
                                {
                                    if (textBox4.Text.Trim().ToString().Length > 0)
                                    {
                                        yiqiandanjia = Double.Parse(textBox4.Text.Trim());//单价
                                        yiqianpinming = comboBox2.Text.Trim();//品名
                                        previousUnit = comboBox3.Text.Trim();//单位
                                    }
                                    else
                                    {
                                        yiqianpinming = "";//品名
                                        yiqiandanjia = 0;//单价
                                        previousUnit = "";//单位
                                    }
                                }
                                catch
                                {
                                    yiqianpinming = "";//品名
                                    yiqiandanjia = 0;//单价
                                    previousUnit = "";//单位
                                }
                                if (Form1denglu.main.bei1xiala == "1" && item[12].ToString().Trim().Length > 0)//备注1是否要下拉框
                                {
                                    comboBox5.Items.Remove(item[12].ToString());
                                    comboBox5.Items.Add(item[12].ToString());
                                    comboBox5.SelectedIndex = comboBox5.Items.IndexOf(item[12].ToString());
                                }
                                else
                                {
                                    comboBox5.Text = item[12].ToString();//备注1是否要下拉框
                                }
                                label39.Text = item[13].ToString();
                                if (Form1denglu.main.bei2xiala == "1" && item[14].ToString().Trim().Length > 0)//备注2是否要下拉框
                                {
                                    comboBox6.Items.Remove(item[14].ToString());
                                    comboBox6.Items.Add(item[14].ToString());
                                    comboBox6.SelectedIndex = comboBox6.Items.IndexOf(item[14].ToString());
                                }
                                else
                                {
                                    comboBox6.Text = item[14].ToString();//备注2是否要下拉框
                                }
                                if (Form1denglu.main.guigexiala == "1" && item[15].ToString().Trim().Length > 0)//规格是否要下拉框
                                {
                                    comboBox4.Items.Remove(item[15].ToString());
                                    comboBox4.Items.Add(item[15].ToString());
                                    comboBox4.SelectedIndex = comboBox4.Items.IndexOf(item[15].ToString());
                                }
                                else
                                {
                                    comboBox4.Text = item[15].ToString();//规格是否要下拉框
                                }
                                textBox9.Text = item[16].ToString();//费用
                                // A blank feiyong or erpdouble throws in double.Parse. On this
                                // path the catch calls qingchu rather than showing a MessageBox.
                                yuanlaifeiyong = double.Parse(textBox9.Text);
                                dayincishu = double.Parse(item[17].ToString());//打印次数
                                textBox11.Text = item[18].ToString();//折方系数
                                textBox12.Text = item[19].ToString();//放量
                                #region 分零扣1
                                // Outside "kg", lingkou2 is divided by 1000 only when wulianxiao
                                // is "重量", while yuanfa always is.
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    textBox2.Text = item[20].ToString();//1扣
                                    textBox6.Text = item[21].ToString();//原发
                                }
                                else
                                {
                                    if (Form1denglu.main.wulianxiao == "重量")
                                    {
                                        textBox2.Text = (double.Parse(item[20].ToString()) / 1000).ToString();//1扣
                                    }
                                    else
                                    {
                                        textBox2.Text = item[20].ToString();//1扣
                                    }
                                    textBox6.Text = (double.Parse(item[21].ToString()) / 1000).ToString();//原发
                                }
                                #endregion
                                zidingliushui.Text = item[22].ToString();
                                if (Form1denglu.main.bei3xiala == "1" && item[23].ToString().Trim().Length > 0)//备注3是否要下拉框
                                {
                                    comboBox7.Items.Remove(item[23].ToString());
                                    comboBox7.Items.Add(item[23].ToString());
                                    comboBox7.SelectedIndex = comboBox7.Items.IndexOf(item[23].ToString());
                                }
                                else
                                {
                                    comboBox7.Text = item[23].ToString();//备注3是否要下拉框
                                }
                                if (Form1denglu.main.bei4xiala == "1" && item[24].ToString().Trim().Length > 0)//备注4是否要下拉框
                                {
                                    comboBox8.Items.Remove(item[24].ToString());
                                    comboBox8.Items.Add(item[24].ToString());
                                    comboBox8.SelectedIndex = comboBox8.Items.IndexOf(item[24].ToString());
                                }
                                else
                                {
                                    comboBox8.Text = item[24].ToString();//备注4是否要下拉框
                                }
                                // comboBox9 is overwritten like every other combo box in this
                                // loop.
                                if (Form1denglu.main.bei5xiala == "1" && item[25].ToString().Trim().Length > 0)//备注5是否要下拉框
                                {
                                    comboBox9.Items.Remove(item[25].ToString());
                                    comboBox9.Items.Add(item[25].ToString());
                                    comboBox9.SelectedIndex = comboBox9.Items.IndexOf(item[25].ToString());
                                }
                                else
                                {
                                    comboBox9.Text = item[25].ToString();//备注5是否要下拉框
                                }
                                pzyichang = item[26].ToString();
                                AbnormalInfo = item[27].ToString();
                                if (Form1denglu.main.bei6xiala == "1" && item[28].ToString().Trim().Length > 0)//备注6是否要下拉框
                                {
                                    comboBox11.Items.Remove(item[28].ToString());
                                    comboBox11.Items.Add(item[28].ToString());
                                    comboBox11.SelectedIndex = comboBox11.Items.IndexOf(item[28].ToString());
                                }
                                else
                                {
                                    comboBox11.Text = item[28].ToString().Replace("_", "");//备注6是否要下拉框
                                }
                                if (Form1denglu.main.bei7xiala == "1" && item[29].ToString().Trim().Length > 0)//备注7是否要下拉框
                                {
                                    comboBox12.Items.Remove(item[29].ToString());
                                    comboBox12.Items.Add(item[29].ToString());
                                    comboBox12.SelectedIndex = comboBox12.Items.IndexOf(item[29].ToString());
                                }
                                else
                                {
                                    comboBox12.Text = item[29].ToString().Replace("_", "");//备注7是否要下拉框
                                }
                                textBox37.Text = item["yunfeidanjia"].ToString();//运费单价
                                jinxiaoneil.Text = item["jinxiaoliushui"].ToString();//进销流水号
                                chazhangliushui.Text = item["tebiewenzi"].ToString();
                                // tebieshu1 decides label33 below, and tebieshu2 is only stored. A
                                // blank value in either field ends this row in qingchu.
                                tebieshu1 = double.Parse(item["tebieshu1"].ToString());
                                tebieshu2 = double.Parse(item["tebieshu2"].ToString());
                                textBox39.Text = item["yunfeijine"].ToString();
                                originalFreight = textBox39.Text;
                                originalFreightUpper = item["yunfeidaxie"].ToString();
                                textBox43.Text = item["kouhuokuan"].ToString();//扣货款
                                textBox47.Text = item["bianhao"].ToString();
                                #region 恢复扣件数据
                                // danjia2 and danjia3 are shown as stored. kou3 and kou4 are
                                // divided by 1000 unless kgdun is "kg", as in "mz".
                                textBox59.Text = item["danjia2"].ToString();
                                textBox63.Text = item["danjia3"].ToString();
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    textBox53.Text = item["kou3"].ToString();
                                    textBox55.Text = item["kou4"].ToString();
                                }
                                else
                                {
                                    textBox53.Text = (double.Parse(item["kou3"].ToString()) / 1000).ToString();
                                    textBox55.Text = (double.Parse(item["kou4"].ToString()) / 1000).ToString();
                                }
                                #endregion

                                // ankou goes through double.Parse, and a blank value ends in
                                // qingchu.
                                ankoujieguo = double.Parse(item["ankou"].ToString());

                                #region 新增条码
                                // The tiaoma rule matches "mz": a stored "0" is replaced by a code
                                // built from the prefix, today's yyMMdd date, the suffix and the
                                // serial tail.
                                if (Form1denglu.main.qiyongtiaoma == "1")
                                {
                                    tiaomacode = item["tiaoma"].ToString();
                                    if (tiaomacode.Trim() == "0")
                                    {
                                        string dataAll = serialNumberLabel.Text.Substring(kongge(serialNumberLabel.Text));
                                        dataAll = dataAll.Replace(" 0", "");
                                        tiaomacode = "" + Form1denglu.main.tiaomaqianzhui.Trim() + (DateTime.Now.ToString("yyMMdd")) + Form1denglu.main.tiaomahouzhui.Trim() + dataAll.Trim() + "";
                                    }
                                }
                                #endregion

                                //一车几吨
                                if (Form1denglu.main.danshuang == "2")
                                {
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
                                    // diaoqutupian is asked for the "mao" images when maopiriqi is
                                    // "11" and shipin is "1", with no bei6jin test. It sits in the
                                    // try, so its failures are swallowed.
                                    if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.shipin == "1")
                                    {
                                        Form1denglu.main.diaoqutupian(serialNumberLabel.Text, "mao");
                                    }
                                }
                                catch
                                {

                                }
                                textBox8.Enabled = true;
                                checkBox2.Enabled = true;
                                // taoda is set to "填上皮重" on the shared Form1denglu.main.
                                Form1denglu.main.taoda = "填上皮重";
                                try
                                {
                                    string kahao = item["kahao"].ToString();
                                    // The kahao lookup, the 15-character dizhi cut and the
                                    // temp\123.bmp image handling match the "mz" copy step for
                                    // step. Disposing the images before the delete is just as
                                    // necessary here.
                                    if (kahao.Trim().Length > 4)
                                    {
                                        string kahaoselect = "select xingming,dizhi,tupian from chechehao where kahao='" + EscapeSql(kahao) + "'";
                                        System.Data.DataTable kaklk = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, kahaoselect);
                                        foreach (System.Data.DataRow item2 in kaklk.Rows)
                                        {
                                            if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55")
                                            {
                                                string picPath = "";
                                                if (item2["dizhi"].ToString().Trim().Length > 15)
                                                {
                                                    label8.Text = item2["xingming"].ToString() + " " + Convert.ToString(item2["dizhi"]).Substring(0, 15);
                                                }
                                                else
                                                {
                                                    label8.Text = item2["xingming"].ToString() + " " + Convert.ToString(item2["dizhi"]);
                                                }
                                                label8.Visible = true;
                                                if (item2["tupian"] != DBNull.Value)
                                                {
                                                    byte[] file2 = (byte[])item2["tupian"];
                                                    picPath = Application.StartupPath + "\\temp\\123.bmp";
                                                    if (showPicture != null)
                                                    {
                                                        showPicture.Dispose();
                                                    }
                                                    if (pictureBox2.Image != null)
                                                    {
                                                        pictureBox2.Image.Dispose();
                                                    }
                                                    if (File.Exists(picPath))
                                                    {
                                                        File.Delete(picPath);
                                                    }
                                                    FileStream FS2 = new FileStream(picPath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                                    //写入该字节流
                                                    FS2.Write(file2, 0, file2.Length);
                                                    //关闭文件流
                                                    FS2.Flush();
                                                    FS2.Close();
                                                }
                                                showPicture = Image.FromFile(picPath);
                                                pictureBox2.Image = showPicture;
                                                pictureBox2.Visible = true;
                                            }
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // Any failure in this loop, including a parse error, runs qingchu and
                            // discards the fields already filled.
                            qingchu();
                        }
                    }
                    #endregion
                    // The chechehao entry is used only when neither record query has set
                    // serialNumberLabel.
                    if (serialNumberLabel.Text.Trim().Length == 0)
                    {
                        #region /*插入历史车辆数据*/
                        string lishichezhonsql = "select * from chechehao where chehao = '" + EscapeSql(dangqianchehao.Trim()) + "'";
                        // This ExecuteDataTable call sits outside the try below, so a failing
                        // query ends this method with an exception.
                        DataTable dai = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, lishichezhonsql);//转换为DataTable
                        try
                        {
                            foreach (DataRow item2 in dai.Rows)
                            {
                                // When bei5jin is not exactly one character long, only bei5 is
                                // taken from the chechehao row, through comboBox9 at the end of
                                // the loop.
                                if (Form1denglu.main.bei5jin.Length == 1)
                                {
                                    if (comboBox3.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.danweixiala == "1" && item2["danwei"].ToString().Trim().Length > 0)//单位是否要下拉框
                                        {
                                            comboBox3.Items.Remove(item2["danwei"].ToString());
                                            comboBox3.Items.Add(item2["danwei"].ToString());
                                            comboBox3.SelectedIndex = comboBox3.Items.IndexOf(item2["danwei"].ToString());
                                        }
                                        else
                                        {
                                            comboBox3.Text = item2["danwei"].ToString();
                                        }
                                    }
                                    if (comboBox2.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.pinmingxiala == "1" && item2["pinming"].ToString().Trim().Length > 0)//品名是否要下拉框
                                        {
                                            comboBox2.Items.Remove(item2["pinming"].ToString());
                                            comboBox2.Items.Add(item2["pinming"].ToString());
                                            comboBox2.SelectedIndex = comboBox2.Items.IndexOf(item2["pinming"].ToString());
                                        }
                                        else
                                        {
                                            comboBox2.Text = item2["pinming"].ToString();
                                        }
                                    }
                                    if (comboBox5.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei1xiala == "1" && item2["bei1"].ToString().Trim().Length > 0)//备注1是否要下拉框
                                        {
                                            comboBox5.Items.Remove(item2["bei1"].ToString());
                                            comboBox5.Items.Add(item2["bei1"].ToString());
                                            comboBox5.SelectedIndex = comboBox5.Items.IndexOf(item2["bei1"].ToString());
                                        }
                                        else
                                        {
                                            comboBox5.Text = item2["bei1"].ToString();//备注1是否要下拉框
                                        }
                                    }
                                    if (comboBox4.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.guigexiala == "1" && item2["guige"].ToString().Trim().Length > 0)//规格是否要下拉框
                                        {
                                            comboBox4.Items.Remove(item2["guige"].ToString());
                                            comboBox4.Items.Add(item2["guige"].ToString());
                                            comboBox4.SelectedIndex = comboBox4.Items.IndexOf(item2["guige"].ToString());
                                        }
                                        else
                                        {
                                            comboBox4.Text = item2["guige"].ToString();//规格是否要下拉框
                                        }
                                    }
                                    if (comboBox6.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei2xiala == "1" && item2["bei2"].ToString().Trim().Length > 0)//备注2是否要下拉框
                                        {
                                            comboBox6.Items.Remove(item2["bei2"].ToString());
                                            comboBox6.Items.Add(item2["bei2"].ToString());
                                            comboBox6.SelectedIndex = comboBox6.Items.IndexOf(item2["bei2"].ToString());
                                        }
                                        else
                                        {
                                            comboBox6.Text = item2["bei2"].ToString();//备注2是否要下拉框
                                        }
                                    }
                                    // A kahao longer than 3 characters goes into CardNumberLabel
                                    // when qiyongneidao is not "0", and shuaguozheng becomes true.
                                    // The "mz" chechehao path needs only more than 2 characters
                                    // and leaves shuaguozheng untouched.
                                    if (Form1denglu.main.qiyongneidao != "0" && item2["kahao"].ToString().Trim().Length > 3)
                                    {
                                        CardNumberLabel.Text = item2["kahao"].ToString();
                                        shuaguozheng = true;
                                    }
                                    try
                                    {
                                        // This uses the same qiyongneidao values and image steps
                                        // as the other paths, reading xingming, dizhi and tupian
                                        // from this chechehao row.
                                        if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55")
                                        {
                                            string picPath = "";
                                            if (item2["dizhi"].ToString().Trim().Length > 15)
                                            {
                                                label8.Text = item2["xingming"].ToString() + " " + Convert.ToString(item2["dizhi"]).Substring(0, 15);
                                            }
                                            else
                                            {
                                                label8.Text = item2["xingming"].ToString() + " " + Convert.ToString(item2["dizhi"]);
                                            }
                                            label8.Visible = true;
                                            if (item2["tupian"] != DBNull.Value)
                                            {
                                                byte[] file2 = (byte[])item2["tupian"];
                                                picPath = Application.StartupPath + "\\temp\\123.bmp";
                                                if (showPicture != null)
                                                {
                                                    showPicture.Dispose();
                                                }
                                                if (pictureBox2.Image != null)
                                                {
                                                    pictureBox2.Image.Dispose();
                                                }
                                                if (File.Exists(picPath))
                                                {
                                                    File.Delete(picPath);
                                                }
                                                FileStream FS2 = new FileStream(picPath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                                //写入该字节流
                                                FS2.Write(file2, 0, file2.Length);
                                                //关闭文件流
                                                FS2.Flush();
                                                FS2.Close();
                                            }
                                            showPicture = Image.FromFile(picPath);
                                            pictureBox2.Image = showPicture;
                                            pictureBox2.Visible = true;
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }

                                // bei5 is tested with underscores stripped, and comboBox9 is
                                // filled only while it is empty.
                                if (comboBox9.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei5xiala == "1" && item2["bei5"].ToString().Replace("_", "").Length > 0)//备注5是否要下拉框
                                    {
                                        comboBox9.Items.Remove(item2["bei5"].ToString());
                                        comboBox9.Items.Add(item2["bei5"].ToString());
                                        comboBox9.SelectedIndex = comboBox9.Items.IndexOf(item2["bei5"].ToString());
                                    }
                                    else
                                    {
                                        comboBox9.Text = item2["bei5"].ToString();//备注5是否要下拉框
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                        #endregion
                    }
                    try
                    {

                        // The jiancepinpin rule matches "mz": it runs when there is no record, or
                        // when the record's danjia is blank or 0. A non-numeric danjia throws and
                        // skips the enabling below.
                        if (serialNumberLabel.Text.Trim().Length == 0)
                        {
                            jiancepinpin();
                        }
                        else
                        {
                            if (textBox4.Text.Trim().Length == 0 || double.Parse(textBox4.Text.Trim()) == 0)
                            { //单价为空或0自动计算
                                jiancepinpin();
                            }
                        }
                        textBox37.Enabled = true;
                        textBox41.Enabled = true;
                        // textBox39 is enabled only when kou1xiao is not "11", as in "mz".
                        if (Form1denglu.main.kou1xiao != "11")
                        {
                            textBox39.Enabled = true;
                        }
                        textBox43.Enabled = true;
                        comboBox11.Enabled = true;
                        comboBox12.Enabled = true;
                        textBox8.Enabled = true;
                        textBox1.Enabled = true;
                        textBox2.Enabled = true;

                        textBox11.Enabled = true;
                        textBox12.Enabled = true;

                        comboBox3.Enabled = true;
                        comboBox2.Enabled = true;
                        comboBox5.Enabled = true;
                        comboBox6.Enabled = true;
                        comboBox4.Enabled = true;
                        comboBox7.Enabled = true;
                        comboBox8.Enabled = true;
                        // comboBox9 is enabled only when bei5jin is exactly one character long.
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
                        // As in "mz", canshu is applied after xiugaidanjia, so canshu "0" leaves
                        // textBox4 disabled even when xiugaidanjia is "1".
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
                        // chexingxuan is set to true before chexingjiance is called, inside the
                        // same try as jiancepinpin.
                        chexingxuan = true;
                        chexingjiance();
                    }
                    catch
                    {
                    }
                    // chakehuguanlian runs under the same conditions as in "mz" and is likewise
                    // outside any try.
                    if (comboBox3.Text.Trim().Length > 0)
                    {
                        if (Form1denglu.main.qiyongguanlian == "1" || Form1denglu.main.qiyongyucunkuan == "1")//启用客户关联
                        {
                            chakehuguanlian();
                        }
                    }
                    //输入车号再检测价格
                    if (Form1denglu.main.kehuliandanjia == "1" && comboBox2.Text.Length > 0 && comboBox3.Text.Length > 0)
                    {
                        // The shown price is checked with the tag "shangcidanjia" when
                        // kehuliandanjia is "1" and both comboBox2 and comboBox3 have any text.
                        CheckCustomerUnitPrice(textBox4.Text, "shangcidanjia");
                    }
                }

                // This runs after "mz", "pz" or neither, so cheche is emptied and shougongxiala is
                // set to false on every accepted entry. It does not run on the early return or on
                // the short-input branch.
                cheche = "";
                shougongxiala = false;
            }
            else
            {
                try
                {
                    // For input shorter than chehaozuishao, when chehaoBox is not "牛", only
                    // qingchu runs and any exception from it is swallowed. Nothing else in this
                    // method runs on this branch.
                    qingchu();
                }
                catch
                {
                }
            }
        }

    }
}
