/*
 * Queries weighing records from the chengzhong table by date range, plate, text fields and
 * wancheng codes, shows them in dataGridView1, and lets the user preview a record, edit its
 * snapshots, or permanently delete the queried rows. data2 builds the SELECT and stores its WHERE
 * clause in the comss field. Both delete paths reuse that same comss, so a delete removes whatever
 * the most recent data2 call matched, not what the filter boxes show at that moment. After a
 * delete, data2 runs again to refresh the grid and the lst array on Form1denglu.main. Grid columns
 * are addressed by position, so the SELECT column order and every Columns[n] setting must change
 * together.
 */
#define  SqlServer
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Linq;
using System.Data.SqlClient;
namespace JALBELIO
{
    /// <summary>
    /// 记录删除页面
    /// </summary>
    public partial class shanchujilu : ImeForm
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal; for example
        /// a'b becomes a''b. A null input is returned unchanged, and string concatenation then
        /// treats it as empty.
        /// </summary>
        private static string zhuanyi(string s)
        {
            return s == null ? s : s.Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds the query from the current filter controls and binds the result to
        /// dataGridView1. It then labels, sizes and hides columns by index, following the string
        /// flags on Form1denglu.main. Exceptions are swallowed by the empty catch blocks, so a
        /// failed query leaves the grid as it was and shows no message. The finally block still
        /// runs.
        /// </summary>
        private void data2()
        {
            try
            {
                try
                {
                    string sql = "";
                    // When the unit is not kg, the weight and lingkou columns are divided by 1000
                    // in SQL, so a stored maozhong of 25000 shows as 25. Both branches select the
                    // same 49 columns in the same order (indices 0 to 48), and every later
                    // Columns[n] call relies on that layout.
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        sql += "select liushuihao,zidingliushui,riqi,yunfeidaxie,jiesuan,diqu,gongsi,chehao,pinming,danwei,guige," +
                        "maozhong,pizhong,jingzhong,shizhong,lingkoupinming,zhongliang,lingkou,shijikouliang,danjia,feiyong2,kouhuokuan,feiyong,yunfeidanjia,yunfeijine,bei1,bei2,maozhongshijian,pizhongshijian,erpdouble,zhefangxishu,fangliang,yuanfa,sunhao,yucunliushui,shangchuan,bei3,bei4,bei5,bei6,bei7," +
                        "liuliang,liusunhao,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6 from chengzhong ";
                    }
                    else
                    {
                        sql += "select liushuihao,zidingliushui,riqi,yunfeidaxie,jiesuan,diqu,gongsi,chehao,pinming,danwei,guige," +
                        "maozhong/1000,pizhong/1000,jingzhong/1000,shizhong/1000,lingkoupinming,zhongliang,lingkou/1000,shijikouliang/1000,danjia,feiyong2,kouhuokuan,feiyong,yunfeidanjia,yunfeijine,bei1,bei2,maozhongshijian,pizhongshijian,erpdouble,zhefangxishu,fangliang,yuanfa,sunhao,yucunliushui,shangchuan,bei3,bei4,bei5,bei6,bei7," +
                        "liuliang/1000,liusunhao/1000,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6 from chengzhong ";
                    }

                    // Both replacements look for the same "zidingliushui," text, so the first one
                    // to run wins. With liushuiguize "chazhang", column 1 becomes tebiewenzi, and
                    // the suodingmaopi replacement then finds nothing to replace.
                    if (Form1denglu.main.liushuiguize == "chazhang")
                    {
                        sql = sql.Replace("zidingliushui,", "tebiewenzi,");
                    }
                    if (Form1denglu.main.suodingmaopi == "1")
                    {
                        sql = sql.Replace("zidingliushui,", "jinxiaoliushui,");
                    }

                    // Jet connection strings get #...# date literals, and all other providers get
                    // quoted strings. Each bound is the picker's date as yyyy-MM-dd, then a space,
                    // then the time text from dateTimePicker5 or dateTimePicker6. The clause is
                    // kept in comss so the delete paths can reuse it.
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        comss = " where riqi  >= #" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "#" +
                        " and riqi <=#" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker6.Text.Trim() + "#   ";
                    }
                    else
                    {
                        comss = " where riqi  >= '" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "'" +
                        " and riqi <='" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker6.Text.Trim() + "'   ";
                    }

                    // With qiyongshengfenzimu "1", the plate filter is comboBox1 plus textBox1.
                    // comboBox1_Click can prefill textBox1 with zimu, so when zimu is set, at
                    // least two characters are needed. For example, zimu "A" with textBox1 "A"
                    // adds no plate filter, while "A12" does. With zimu empty, any non-empty
                    // textBox1 filters.
                    if (Form1denglu.main.qiyongshengfenzimu == "1")
                    {
                        if ((Form1denglu.main.zimu.Trim().Length > 0 && textBox1.Text.Trim().Length > 1) || (Form1denglu.main.zimu.Trim().Length == 0 && textBox1.Text.Trim().Length > 0))
                        {
                            // The province text and the number are joined before quoting, so the
                            // stored chehao must hold both parts as one string.
                            comss += " and chehao='" + zhuanyi(comboBox1.Text.Trim() + textBox1.Text.Trim()) + "'";
                        }
                    }
                    else
                    {
                        if (textBox1.Text.Trim().Length > 0)
                        {
                            comss += " and chehao='" + zhuanyi(textBox1.Text.Trim()) + "'";
                        }
                    }

                    // Each non-empty box adds an exact-match condition after trimming, and empty
                    // boxes add nothing. Clearing all of them leaves only the date range and the
                    // wancheng filter.
                    if (textBox7.Text.Trim().Length != 0)
                    {
                        comss += " and pinming='" + zhuanyi(textBox7.Text.Trim()) + "'";
                    }
                    if (textBox8.Text.Trim().Length != 0)
                    {
                        comss += " and danwei='" + zhuanyi(textBox8.Text.Trim()) + "'";
                    }
                    if (textBox9.Text.Trim().Length > 0)
                    {
                        comss += " and guige='" + zhuanyi(textBox9.Text.Trim()) + "'";
                    }
                    if (textBox10.Text.Trim().Length > 0)
                    {
                        comss += " and bei1='" + zhuanyi(textBox10.Text.Trim()) + "'";
                    }
                    if (textBox11.Text.Trim().Length > 0)
                    {
                        comss += " and bei2='" + zhuanyi(textBox11.Text.Trim()) + "'";
                    }
                    // The three check boxes choose which wancheng codes are listed. A single box
                    // gives box 1 → '0', box 2 → '2' or '3', box 3 → '1'. Pairs and all three are
                    // written as exclusions. Every checked combination leaves out '8', and '4' is
                    // left out unless all three are checked. With no box checked, no wancheng
                    // condition is added and every code is listed.
                    if (checkBox1.Checked && !checkBox2.Checked && !checkBox3.Checked)
                    {
                        comss += " and wancheng = '0' ";
                    }
                    else if (checkBox1.Checked && checkBox2.Checked && !checkBox3.Checked)
                    {
                        comss += " and wancheng <> '1' and  wancheng <> '4' and wancheng <> '8'";
                    }
                    else if (checkBox1.Checked && checkBox2.Checked && checkBox3.Checked)
                    {
                        comss += " and wancheng <> '8'";
                    }
                    else if (checkBox1.Checked && !checkBox2.Checked && checkBox3.Checked)
                    {
                        comss += " and wancheng <> '2' and  wancheng <> '3' and  wancheng <> '4' and wancheng <> '8'";
                    }
                    else if (!checkBox1.Checked && !checkBox2.Checked && checkBox3.Checked)
                    {
                        comss += " and wancheng='1' ";
                    }
                    else if (!checkBox1.Checked && checkBox2.Checked && !checkBox3.Checked)
                    {
                        comss += " and (wancheng='2' or wancheng='3')  ";
                    }
                    else if (!checkBox1.Checked && checkBox2.Checked && checkBox3.Checked)
                    {
                        comss += " and wancheng <> '0' and wancheng <> '4' and wancheng <> '8'";
                    }

                    // A non-empty textBox13 replaces comss entirely with a partial match on
                    // liushuihao. This drops the date range, plate, text and wancheng conditions.
                    // Because comss is also the delete filter, a later delete covers every record
                    // whose liushuihao contains that text, whatever its date.
                    if (textBox13.Text.Trim().Length != 0)
                    {
                        comss = "  where liushuihao like '%" + zhuanyi(textBox13.Text.Trim()) +  "%'";
                        sql += comss;
                    }
                    else
                    {
                        sql += comss;
                    }
                    // Newest records come first, and lst below follows the same order.
                    sql += " order by riqi desc";

                    // The query runs against the connection string in Form1denglu.main.SQL. The
                    // result is kept in dtInfo2, whose row count the delete confirmation shows.
                    dtInfo2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                    dataGridView1.DataSource = dtInfo2;
                    // Columns 0 and 1 both carry a numbering header. The branches below show one
                    // of them, except that suodingmaopi "1" shows both; the chazhang check after
                    // them has the last word.
                    dataGridView1.Columns[0].Visible = false;
                    dataGridView1.Columns[0].Width = 170;
                    dataGridView1.Columns[1].Width = 170;
                    if (Form1denglu.main.suodingmaopi == "1")
                    {
                        dataGridView1.Columns[0].HeaderText = "  流水号";
                        dataGridView1.Columns[1].HeaderText = "当日累计";
                        dataGridView1.Columns[0].Visible = true;
                        dataGridView1.Columns[1].Visible = true;
                    }
                    else
                    {
                        dataGridView1.Columns[0].HeaderText = "  流水号";
                        dataGridView1.Columns[1].HeaderText = "  流水号";
                        // The "ziding" and "dangri" rules both show column 1 and hide column 0.
                        // Any other rule shows column 0 only.
                        if (Form1denglu.main.liushuiguize == "ziding")
                        {
                            dataGridView1.Columns[0].Visible = false;
                            dataGridView1.Columns[1].Visible = true;
                        }
                        else if (Form1denglu.main.liushuiguize == "dangri")
                        {
                            dataGridView1.Columns[0].Visible = false;
                            dataGridView1.Columns[1].Visible = true;
                        }
                        else
                        {
                            dataGridView1.Columns[0].Visible = true;
                            dataGridView1.Columns[1].Visible = false;
                        }
                    }
                    // This runs after the branch above, so "chazhang" always ends with only column
                    // 1 (tebiewenzi) shown, even when suodingmaopi is "1".
                    if (Form1denglu.main.liushuiguize == "chazhang")
                    {
                        dataGridView1.Columns[0].Visible = false;
                        dataGridView1.Columns[1].Visible = true;
                    }

                    dataGridView1.Columns[2].HeaderText = "日期";
                    dataGridView1.Columns[2].Width = 135;
                    dataGridView1.Columns[3].HeaderText = "毛皮磅时";
                    dataGridView1.Columns[3].Width = 140;
                    dataGridView1.Columns[3].Visible = false;
                    // Column 4 is jiesuan. The preview later reads it to set jiesuandayin, whether
                    // or not it is visible.
                    if (Form1denglu.main.qiyongcaiwujiesuan == "1")
                    {
                        dataGridView1.Columns[4].HeaderText = "财务结算";
                        dataGridView1.Columns[4].Width = 100; ;
                    }
                    else
                    {
                        dataGridView1.Columns[4].Visible = false;
                    }
                    dataGridView1.Columns[5].Visible = false;
                    dataGridView1.Columns[6].Visible = false;

                    // These headers come from configurable labels with any colon removed.
                    dataGridView1.Columns[7].HeaderText = Form1denglu.main.chehaoname.Trim().Replace(":", "");
                    dataGridView1.Columns[7].Width = 90; ;
                    dataGridView1.Columns[8].HeaderText = Form1denglu.main.pinmingname.Trim().Replace(":", "");
                    dataGridView1.Columns[8].Width = 110;
                    dataGridView1.Columns[9].HeaderText = Form1denglu.main.yuandanname.Replace(":", "");
                    dataGridView1.Columns[9].Width = 150;
                    if (Form1denglu.main.qiyongguige == "1")
                    {
                        dataGridView1.Columns[10].HeaderText = Form1denglu.main.guigename;
                        dataGridView1.Columns[10].Width = 110;
                    }
                    else
                    {
                        dataGridView1.Columns[10].Visible = false;
                    }

                    // The width of the three weight columns follows the longest configured name:
                    // more than 3 characters gives 110, more than 2 gives 100, otherwise 90. For
                    // example, a 4-character pizhongname widens all three columns to 110.
                    if (Form1denglu.main.maozhongname.Trim().Length > 3 || Form1denglu.main.pizhongname.Trim().Length > 3
                    || Form1denglu.main.jingzhongname.Trim().Length > 3)
                    {
                        dataGridView1.Columns[11].Width = 110;
                        dataGridView1.Columns[12].Width = 110;
                        dataGridView1.Columns[13].Width = 110;
                    }
                    else if (Form1denglu.main.maozhongname.Trim().Length > 2 || Form1denglu.main.pizhongname.Trim().Length > 2
                     || Form1denglu.main.jingzhongname.Trim().Length > 2)
                    {
                        dataGridView1.Columns[11].Width = 100;
                        dataGridView1.Columns[12].Width = 100;
                        dataGridView1.Columns[13].Width = 100;
                    }
                    else
                    {
                        dataGridView1.Columns[11].Width = 90;
                        dataGridView1.Columns[12].Width = 90;
                        dataGridView1.Columns[13].Width = 90;
                    }
                    // The unit is appended to each header, for example the maozhong label followed
                    // by ":kg".
                    dataGridView1.Columns[11].HeaderText = Form1denglu.main.maozhongname + ":" + Form1denglu.main.kgdun;
                    dataGridView1.Columns[12].HeaderText = Form1denglu.main.pizhongname + ":" + Form1denglu.main.kgdun;
                    dataGridView1.Columns[13].HeaderText = Form1denglu.main.jingzhongname + ":" + Form1denglu.main.kgdun;

                    // Columns 14 to 18 (shizhong through shijikouliang) are shown only with
                    // qiyonglingkou "1".
                    if (Form1denglu.main.qiyonglingkou == "1")
                    {
                        dataGridView1.Columns[14].HeaderText = "实重:" + Form1denglu.main.kgdun;
                        dataGridView1.Columns[14].Width = 100;
                        dataGridView1.Columns[15].HeaderText = Form1denglu.main.mingchengname.Trim().Replace(":", "");
                        dataGridView1.Columns[15].Width = 100;
                        dataGridView1.Columns[16].HeaderText = "单件重:" + Form1denglu.main.kgdun;
                        dataGridView1.Columns[16].Width = 100;

                        // The kouliang header suffix follows gongshikouzhong: "%" gives ":%", "相乘"
                        // gives no suffix, and any other value gives the weight unit.
                        if (Form1denglu.main.gongshikouzhong.Trim().Equals("%"))
                        {
                            dataGridView1.Columns[17].HeaderText = Form1denglu.main.kouliangname + ":%";
                        }
                        else if (Form1denglu.main.gongshikouzhong.Trim().Equals("相乘"))
                        {
                            dataGridView1.Columns[17].HeaderText = Form1denglu.main.kouliangname;
                        }
                        else
                        {
                            dataGridView1.Columns[17].HeaderText = Form1denglu.main.kouliangname + ":" + Form1denglu.main.kgdun;
                        }
                        dataGridView1.Columns[17].Width = 100;
                        dataGridView1.Columns[18].HeaderText = "总扣量:" + Form1denglu.main.kgdun;
                        dataGridView1.Columns[18].Width = 100;
                    }
                    else
                    {
                        dataGridView1.Columns[14].Visible = false;
                        dataGridView1.Columns[15].Visible = false;
                        dataGridView1.Columns[16].Visible = false;
                        dataGridView1.Columns[17].Visible = false;
                        dataGridView1.Columns[18].Visible = false;
                    }
                    // Columns 19 to 22 get headers when kaiqishoufei is not "0" or qiyongdanjia is
                    // "1". When qiyongdanjia is "0" inside this branch, only column 22 stays
                    // visible.
                    if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1")
                    {
                        dataGridView1.Columns[19].HeaderText = Form1denglu.main.danjianame;
                        dataGridView1.Columns[19].Width = 100;
                        dataGridView1.Columns[20].HeaderText = Form1denglu.main.danweinamexiao;
                        dataGridView1.Columns[20].Width = 100;
                        dataGridView1.Columns[21].HeaderText = Form1denglu.main.koukuanname;
                        dataGridView1.Columns[21].Width = 100;
                        dataGridView1.Columns[22].HeaderText = Form1denglu.main.bangfeiname;
                        dataGridView1.Columns[22].Width = 100;

                        if(Form1denglu.main.qiyongdanjia== "0")
                        {
                            dataGridView1.Columns[19].Visible = false;
                            dataGridView1.Columns[20].Visible = false;
                            dataGridView1.Columns[21].Visible = false;
                        }
                    }
                    else
                    {
                        dataGridView1.Columns[19].Visible = false;
                        dataGridView1.Columns[20].Visible = false;
                        dataGridView1.Columns[21].Visible = false;
                        dataGridView1.Columns[22].Visible = false;
                    }


                    // This runs after the block above, so qiyongkouhuokuan "0" hides column 21
                    // whichever branch was taken.
                    if (Form1denglu.main.qiyongkouhuokuan == "0")
                    {
                        dataGridView1.Columns[21].Visible = false;
                    }
                    // The freight columns are 23 (yunfeidanjia) and 24 (yunfeijine). With
                    // yunfeinei "1", only the amount column 24 stays visible.
                    if (Form1denglu.main.qiyongyunfei == "1")
                    {
                        dataGridView1.Columns[23].HeaderText = Form1denglu.main.yundanjianame;
                        dataGridView1.Columns[23].Width = 100;
                        if (Form1denglu.main.yunfeinei == "1")
                        {
                            dataGridView1.Columns[23].Visible = false;
                        }
                        dataGridView1.Columns[24].HeaderText = Form1denglu.main.yunfeiname;
                        dataGridView1.Columns[24].Width = 110;
                    }
                    else
                    {
                        dataGridView1.Columns[23].Visible = false;
                        dataGridView1.Columns[24].Visible = false;
                    }
                    if (Form1denglu.main.qiyongbei1 == "1")
                    {
                        dataGridView1.Columns[25].HeaderText = Form1denglu.main.bei1name;
                        dataGridView1.Columns[25].Width = 120;
                    }
                    else
                    {
                        dataGridView1.Columns[25].Visible = false;
                    }
                    if (Form1denglu.main.qiyongbei2 == "1")
                    {
                        dataGridView1.Columns[26].HeaderText = Form1denglu.main.bei2name;
                        dataGridView1.Columns[26].Width = 160;
                    }
                    else
                    {
                        dataGridView1.Columns[26].Visible = false;
                    }

                    // Both weighing timestamps are always shown, labelled with the configured
                    // weight names.
                    dataGridView1.Columns[27].HeaderText = Form1denglu.main.maozhongname + "时间";
                    dataGridView1.Columns[27].Width = 125;
                    dataGridView1.Columns[28].HeaderText = Form1denglu.main.pizhongname + "时间";
                    dataGridView1.Columns[28].Width = 125;
                    // Column 29 is erpdouble, headed as the print count. The preview passes this
                    // column's value whether or not it is shown.
                    if (Form1denglu.main.xianshicishu == "1")
                    {
                        dataGridView1.Columns[29].HeaderText = "打印次数";
                        dataGridView1.Columns[29].Width = 100;
                    }
                    else
                    {
                        dataGridView1.Columns[29].Visible = false;
                    }
                    if (Form1denglu.main.qiyongfangliang == "1")
                    {
                        dataGridView1.Columns[30].HeaderText = Form1denglu.main.fangliangxishuname;
                        dataGridView1.Columns[30].Width = 100;
                        dataGridView1.Columns[31].HeaderText = Form1denglu.main.fangliangname;
                        dataGridView1.Columns[31].Width = 100;
                    }
                    else
                    {
                        dataGridView1.Columns[30].Visible = false;
                        dataGridView1.Columns[31].Visible = false;
                    }
                    // These two columns get headers but keep their default width.
                    if (Form1denglu.main.qiyongyuanfa != "0")
                    {
                        dataGridView1.Columns[32].HeaderText = Form1denglu.main.yuanfaname;
                        dataGridView1.Columns[33].HeaderText = Form1denglu.main.sunhaoname;
                    }
                    else
                    {
                        dataGridView1.Columns[32].Visible = false;
                        dataGridView1.Columns[33].Visible = false;
                    }
                    // yucunliushui is always hidden.
                    dataGridView1.Columns[34].Visible = false;
                    if (Form1denglu.main.qiyongyuancheng == "1")
                    {
                        dataGridView1.Columns[35].HeaderText = "远程状态";
                        dataGridView1.Columns[35].Width = 105;
                    }
                    else
                    {
                        dataGridView1.Columns[35].Visible = false;
                    }
                    if (Form1denglu.main.qiyongbei3 == "1")
                    {
                        dataGridView1.Columns[36].HeaderText = Form1denglu.main.bei3name;
                        dataGridView1.Columns[36].Width = 105;
                    }
                    else
                    {
                        dataGridView1.Columns[36].Visible = false;
                    }
                    if (Form1denglu.main.qiyongbei4 == "1")
                    {
                        dataGridView1.Columns[37].HeaderText = Form1denglu.main.bei4name;
                        dataGridView1.Columns[37].Width = 105;
                    }
                    else
                    {
                        dataGridView1.Columns[37].Visible = false;
                    }
                    if (Form1denglu.main.qiyongbei5 == "1")
                    {
                        dataGridView1.Columns[38].HeaderText = Form1denglu.main.bei5name;
                        dataGridView1.Columns[38].Width = 105;
                    }
                    else
                    {
                        dataGridView1.Columns[38].Visible = false;
                    }
                    if (Form1denglu.main.qiyongbei6 == "1")
                    {
                        dataGridView1.Columns[39].HeaderText = Form1denglu.main.bei6name;
                        dataGridView1.Columns[39].Width = 105;
                    }
                    else
                    {
                        dataGridView1.Columns[39].Visible = false;
                    }
                    if (Form1denglu.main.qiyongbei7 == "1")
                    {
                        dataGridView1.Columns[40].HeaderText = Form1denglu.main.bei7name;
                        dataGridView1.Columns[40].Width = 105;
                    }
                    else
                    {
                        dataGridView1.Columns[40].Visible = false;
                    }
                    
                    // Columns 41 to 48 (liuliang, liusunhao, fujian1 to fujian6) appear only when
                    // qiyongjinhuo is exactly "44". Columns 47 and 48 both take the fu2danwei
                    // header.
                    if (Form1denglu.main.qiyongjinhuo == "44")
                    {
                        dataGridView1.Columns[41].HeaderText = "流量秤重";
                        dataGridView1.Columns[42].HeaderText = "杂质";
                        dataGridView1.Columns[43].HeaderText = Form1denglu.main.fu1name;
                        dataGridView1.Columns[44].HeaderText = Form1denglu.main.fu2name;
                        dataGridView1.Columns[45].HeaderText = Form1denglu.main.danweinamexiao;
                        dataGridView1.Columns[46].HeaderText = Form1denglu.main.kuanmxiao;
                        dataGridView1.Columns[47].HeaderText = Form1denglu.main.fu2danwei;
                        dataGridView1.Columns[48].HeaderText = Form1denglu.main.fu2danwei;
                        dataGridView1.Columns[41].Width = 105;
                        dataGridView1.Columns[42].Width = 105;
                        dataGridView1.Columns[43].Width = 105;
                        dataGridView1.Columns[44].Width = 105;
                        dataGridView1.Columns[45].Width = 105;
                        dataGridView1.Columns[46].Width = 105;
                        dataGridView1.Columns[47].Width = 105;
                        dataGridView1.Columns[48].Width = 105;
                        dataGridView1.Columns[41].Visible = true;
                        dataGridView1.Columns[42].Visible = true;
                        dataGridView1.Columns[43].Visible = true;
                        dataGridView1.Columns[44].Visible = true;
                        dataGridView1.Columns[45].Visible = true;
                        dataGridView1.Columns[46].Visible = true;
                        dataGridView1.Columns[47].Visible = true;
                        dataGridView1.Columns[48].Visible = true;
                    }
                    else
                    {
                        dataGridView1.Columns[41].Visible = false;
                        dataGridView1.Columns[42].Visible = false;
                        dataGridView1.Columns[43].Visible = false;
                        dataGridView1.Columns[44].Visible = false;
                        dataGridView1.Columns[45].Visible = false;
                        dataGridView1.Columns[46].Visible = false;
                        dataGridView1.Columns[47].Visible = false;
                        dataGridView1.Columns[48].Visible = false;
                    }

                    // This is called once the column layout is final and before lst is filled.
                    InitDataSet2();
                    try
                    {
                        // lst receives column 0 of every queried row in query order.
                        // liushuizongshu holds the last index, so 10 rows give 9 and an empty
                        // result gives -1.
                        Form1denglu.main.lst = new string[dtInfo2.Rows.Count];
                        for (int i = 0; i < dtInfo2.Rows.Count; i++)
                        {
                            Form1denglu.main.lst[i] = dtInfo2.Rows[i][0].ToString();

                        }
                        Form1denglu.main.liushuizongshu = dtInfo2.Rows.Count - 1;
                        // The count covers all of dtInfo2, not just one page.
                        toolStripLabel15.Text = " 共查询出:" + dtInfo2.Rows.Count.ToString() + "条";
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }
            }
            finally
            {
                // This runs even when the query above failed. For a user whose name is not "管理员"
                // and whose bei1nei contains "2", columns 19 to 22 are hidden, overriding the
                // flags above.
                if (Form1denglu.main.bei1nei.Contains("2") && Form1denglu.main.name != "管理员")
                {
                    dataGridView1.Columns[19].Visible = false;
                    dataGridView1.Columns[20].Visible = false;
                    dataGridView1.Columns[21].Visible = false;
                    dataGridView1.Columns[22].Visible = false;
                }
            }
        }
        /// <summary>
        /// This clears the filters but does not run a new query.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            qingchu();
        }

        /// <summary>
        /// Only the text filters are emptied. comboBox1, the date pickers and the check boxes keep
        /// their values.
        /// </summary>
        private void qingchu()
        {
            textBox13.Text = "";
            textBox7.Text = "";
            textBox8.Text = "";
            textBox9.Text = "";
            textBox10.Text = "";
            textBox1.Text = "";
            textBox11.Text = "";
        }
        /// <summary>
        /// This is the delete entry point, usable only while checkBox4 enables the menu item. With
        /// suodingmaopi "1" and checkBox3 checked, deletion is refused if either picker's date is
        /// today. A yyyy-MM-dd string contains today's yy-MM-dd only when the dates are equal.
        /// Dates strictly between the two pickers are not checked.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)//删除数据
        {
            if (Form1denglu.main.suodingmaopi == "1")
            {
                if (checkBox3.Checked)
                {
                    if (dateTimePicker2.Value.Date.ToString("yyyy-MM-dd").Contains(DateTime.Now.ToString("yy-MM-dd")) ||
                                        dateTimePicker1.Value.Date.ToString("yyyy-MM-dd").Contains(DateTime.Now.ToString("yy-MM-dd")))
                    {
                        MessageBox.Show("因为启用了当日累计编码流水，所以不允许直接删除当日净重数据！可隔日后再删除！或者选择其它查询时间！", "删除失败！此操作可能影响当日流水编码累计！");
                        return;
                    }
                }
            }
            // An empty grid makes the click do nothing, with no message.
            if (dataGridView1.Rows.Count != 0)
            {
                quanbushanchuchu();
            }
        }

        /// <summary>
        /// Asks once for confirmation, showing the picker range, the page text from toolStripLabel9
        /// and dtInfo2's row count. It then deletes using the comss filter from the last data2 run.
        /// </summary>
        private void quanbushanchuchu()
        {
            string message = "您确定要彻底删除数据吗？不可恢复 请慎重!" + dateTimePicker1.Text + dateTimePicker5.Text + "到" + dateTimePicker2.Text + dateTimePicker6.Text;
            if (MessageBox.Show(message, "删除表内全部未作废数据 " + toolStripLabel9.Text + "页 共计：" + dtInfo2.Rows.Count.ToString() + "条！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // A backup runs at most once per form instance, before the first delete, and only
                // when lianwangkehuduan is false. yijingbeifen is set before the call, so a backup
                // that throws is not retried. Its exception is ignored and the delete still goes
                // ahead.
                if (!Form1denglu.main.lianwangkehuduan)
                {
                    if (!yijingbeifen)
                    {
                        try
                        {
                            yijingbeifen = true;
                            Form1denglu.main.shujukubeifen("自动", Form1denglu.main.beifenlujing, DateTime.Now.ToString("yyyy.MM.dd 查删"));
                        }
                        catch
                        {
                        }
                    }
                }
                // With qiyongyucunkuan "1" and at least one row in yucunkuan, a warning and a
                // second confirmation come first. Otherwise cheche handles the delete.
                if (Form1denglu.main.qiyongyucunkuan == "1")
                {
                    string yucunbiaoyouzhi = "0";
                    try
                    {
                        string sql0 = "select count(*) from yucunkuan";
                        // If the count query throws, yucunbiaoyouzhi stays "0", so the code takes
                        // the cheche path.
                        yucunbiaoyouzhi = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql0).ToString();
                    }
                    catch
                    {
                    }
                    if (double.Parse(yucunbiaoyouzhi) > 0)
                    {
                        MessageBox.Show("因为启用了预存款项! 如强行做全部删除操作 可能导致毁灭性错误!余额统计不准确等等　后续问题请自行处理！", "慎重!!!!!慎重!!!!!慎重!!!!!慎重!!!!!");
                        if (MessageBox.Show("阅读了上面的提示！您确定仍要彻底删除数据吗？不可恢复 请慎重!", "删除表内全部未作废数据 共计：" + dtInfo2.Rows.Count.ToString() + "条！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            try
                            {
                                // This branch deletes directly. It skips both the 198-row limit
                                // and the zidongpaixu call that cheche applies. data2 then
                                // rebuilds the grid, comss and lst from the current controls.
                                if (dataGridView1.Rows.Count != 0)
                                {
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "delete from chengzhong " + comss);
                                    data2();
                                    jianchehaiyou();
                                }
                                else
                                {
                                    MessageBox.Show("没有数据可删除!");
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        cheche();
                    }
                }
                else
                {
                    cheche();
                }
            }
        }

        /// <summary>
        /// Deletes the rows matched by comss after a size check. More than 198 grid rows are
        /// refused unless morenfenbianlv equals 1024. Exceptions from the lookup, the delete or the
        /// refresh are swallowed with no message.
        /// </summary>
        private void cheche()
        {
            try
            {
                if (dataGridView1.Rows.Count != 0)
                {
                    if (dataGridView1.Rows.Count > 198 && Form1denglu.main.morenfenbianlv != 1024)
                    {
                        MessageBox.Show("您不是正版用户！所以不能一次批量删除这么多数据！", "删除失败！");
                    }
                    else
                    {
                        string riqi = "";
                        string yc = "";
                        // With "chazhang", the earliest matching record's riqi and tebiewenzi are
                        // read before deleting, because that row no longer exists afterwards. If
                        // nothing matches or the query throws, both values stay empty strings.
                        if (Form1denglu.main.liushuiguize == "chazhang")
                        {
                            try
                            {
                                string sql2 = "select top 1 riqi,tebiewenzi";

                                sql2 += " from chengzhong " + comss;
                                sql2 += " order by riqi asc";
                                DataTable dt1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql2);
                                // The query uses top 1, so this loop runs at most once.
                                foreach (DataRow dataRow in dt1.Rows)
                                {
                                    riqi = dataRow[0].ToString();
                                    yc = dataRow[1].ToString();
                                }
                            }
                            catch
                            {
                            }
                        }
                        // The delete uses comss as built by the last data2 call. data2 then
                        // rebuilds comss from whatever the controls hold now.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "delete from chengzhong " + comss);
                        data2();
                        if (Form1denglu.main.liushuiguize == "chazhang")
                        {
                            // zidongpaixu receives the values captured before the delete, along
                            // with the "chaxun" argument.
                            zidongpaixu(riqi, yc, "chaxun");
                        }
                        // jianchehaiyou runs last, after the grid has been refreshed.
                        jianchehaiyou();
                    }
                }
                else
                {
                    MessageBox.Show("没有数据可删除!");
                }
            }
            catch
            {
            }
        }




        /// <summary>
        /// Previews the slip for the current row. Every failure is swallowed.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)//预览过磅单
        {
            try
            {
                if (dataGridView1.Rows.Count != 0)
                {
                    try
                    {
                        // ii is the row's index across pages, assuming 20 rows per page. For
                        // example, page 3 with row index 4 gives (3-1)*20+4 = 44. A non-numeric
                        // page text throws inside the inner try, so liushuixxx keeps its old value
                        // and the preview still opens.
                        int ii = 0;
                        if (toolStripTextBox2.Text == "1")
                        {
                           ii = dataGridView1.CurrentCell.RowIndex;
                        }
                        else
                        {
                           ii = (int.Parse(toolStripTextBox2.Text) - 1) * 20 + dataGridView1.CurrentCell.RowIndex;
                        }
                        Form1denglu.main.liushuixxx = ii;
                    }
                    catch
                    {
                    }
                    // Column 0 (liushuihao) identifies the record for bdtianchong and becomes
                    // dangqianliushui. Hidden columns still hold their values, so these indices
                    // work under any visibility settings.
                    bdtianchong(dataGridView1[0, dataGridView1.CurrentCell.RowIndex].Value.ToString());
                    Form1denglu.main.dangqianliushui = dataGridView1[0, dataGridView1.CurrentCell.RowIndex].Value.ToString();
                    // Any jiesuan text containing "已" sets jiesuandayin; all other text clears it.
                    if (dataGridView1[4, dataGridView1.CurrentCell.RowIndex].Value.ToString().Contains("已"))
                    {
                        Form1denglu.main.jiesuandayin = true;
                    }
                    else
                    {
                        Form1denglu.main.jiesuandayin = false;
                    }
                    // With qiyongpaiche "2", a column 25 (bei1) value of 出库, 出货 or 销售 opens
                    // Paicheyulan instead of the normal preview. It uses paichebangdanfile when
                    // qiyongpaichezidingyi is "1" and paicheyangshi otherwise. Both paths return
                    // after the modal dialog closes.
                    if (Form1denglu.main.qiyongpaiche == "2")
                    {
                        if (dataGridView1[25, dataGridView1.CurrentCell.RowIndex].Value.ToString() == "出库"
                            || dataGridView1[25, dataGridView1.CurrentCell.RowIndex].Value.ToString() == "出货"
                            || dataGridView1[25, dataGridView1.CurrentCell.RowIndex].Value.ToString() == "销售")
                        {
                            if (Form1denglu.main.qiyongpaichezidingyi == "1")
                            {
                                Paicheyulan f = new Paicheyulan("zhengchang", Form1denglu.main.paichebangdanfile, dataGridView1[0, dataGridView1.CurrentCell.RowIndex].Value.ToString());
                                f.ShowDialog();
                                return;
                            }
                            Paicheyulan f2 = new Paicheyulan("zhengchang", Form1denglu.main.paicheyangshi, dataGridView1[0, dataGridView1.CurrentCell.RowIndex].Value.ToString());
                            f2.ShowDialog();
                            return;
                        }
                    }
                    // The normal preview passes the record key, column 29 (erpdouble) and column 3
                    // (yunfeidaxie). Only yulan1 also receives morenbangdan, and it is chosen when
                    // bangdangeshi equals "不使用自定义磅单".
                    if (Form1denglu.main.bangdangeshi == "不使用自定义磅单")
                    {
                        yulan.yulan1("chashanchu", Form1denglu.main.morenbangdan, dataGridView1[0, dataGridView1.CurrentCell.RowIndex].Value.ToString(),
                            dataGridView1[29, dataGridView1.CurrentCell.RowIndex].Value.ToString(),
                            dataGridView1[3, dataGridView1.CurrentCell.RowIndex].Value.ToString()
                            );
                    }
                    else
                    {
                        yulan.yulan2("chashanchu", dataGridView1[0, dataGridView1.CurrentCell.RowIndex].Value.ToString(),
                            dataGridView1[29, dataGridView1.CurrentCell.RowIndex].Value.ToString(),
                            dataGridView1[3, dataGridView1.CurrentCell.RowIndex].Value.ToString()
                            );
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the snapshot editor for the current row in "shanchu" mode, after storing the same
        /// cross-page index as the preview. A lushu of "3" or "4" selects zhuapai; any other value
        /// selects Zhuapaiyilu.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)//编辑抓拍记录
        {
            try
            {
                try
                {
                    int ii = 0;
                    if (toolStripTextBox2.Text == "1")
                    {
                        ii = dataGridView1.CurrentCell.RowIndex;
                    }
                    else
                    {
                        ii = (int.Parse(toolStripTextBox2.Text) - 1) * 20 + dataGridView1.CurrentCell.RowIndex;
                    }
                    Form1denglu.main.liushuixxx = ii;
                }
                catch
                {
                }
                if (Form1denglu.main.lushu == "3" || Form1denglu.main.lushu == "4")
                {
                    zhuapai f = new zhuapai("shanchu", dataGridView1[0, dataGridView1.CurrentCell.RowIndex].Value.ToString());
                    f.ShowDialog();
                }
                else
                {
                    Zhuapaiyilu f2 = new Zhuapaiyilu("shanchu", dataGridView1[0, dataGridView1.CurrentCell.RowIndex].Value.ToString());
                    f2.ShowDialog();
                }
            }
            catch
            {
            }
        }
        #region 关闭 分页功能键

        /// <summary>
        /// Buttons are told apart by their Text, so renaming a button in the designer breaks its
        /// handling here.
        /// </summary>
        private void bindingNavigator1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Text == "关闭")
                {
                    this.Close();
                }
                if (e.ClickedItem.Text == "上一页")
                {
                    // On a page inside the bounds, nCurrent2 becomes the zero-based offset of that
                    // page's first row. For example, page 3 with a pageSize2 of 20 starts at 40.
                    // LoadData2 then loads that page.
                    pageCurrent2--;
                    if (pageCurrent2 <= 0)
                    {
                        MessageBox.Show("已经是第一页，请点击“下一页”查看！");
                        return;
                    }
                    nCurrent2 = pageSize2 * (pageCurrent2 - 1);
                    LoadData2();
                }
                if (e.ClickedItem.Text == "下一页")
                {
                    pageCurrent2++;
                    // pageCount2 is the upper bound; moving past it shows a message and loads
                    // nothing.
                    if (pageCurrent2 > pageCount2)
                    {
                        MessageBox.Show("已经是最后一页，请点击“上一页”查看！");
                        return;
                    }
                    nCurrent2 = pageSize2 * (pageCurrent2 - 1);
                    LoadData2();
                }
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// The picked text is appended to textBox1, not put in its place.
        /// </summary>
        private void textBox1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                string tese = "";
                shuzimu sm = new shuzimu();
                sm.Location = label8.Location;
                sm.ShowDialog(this, ref tese);
                textBox1.Text = textBox1.Text + tese;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the chehao picker at label8's position. A result of two or more characters is
        /// split: the first character goes to comboBox1 and only the second to textBox1, so "AB"
        /// gives "A" and "B". A shorter result goes to comboBox1. textBox1 then gets zimu if that
        /// result equals chehaoshengfen, and is cleared otherwise.
        /// </summary>
        private void comboBox1_Click(object sender, EventArgs e)
        {
            try
            {
                string chepai = "";
                chehao ch = new chehao();
                ch.Location = label8.Location;
                ch.ShowDialog(this, ref chepai);
                if (chepai.Length > 1)
                {
                    comboBox1.Text = chepai[0].ToString();
                    textBox1.Text = chepai[1].ToString();
                }
                else
                {
                    comboBox1.Text = chepai;
                    if (chepai == Form1denglu.main.chehaoshengfen)
                    {
                        textBox1.Text = Form1denglu.main.zimu;
                    }
                    else
                    {
                        textBox1.Text = "";
                    }
                }
                // Focus returns to the number box, with the caret moved one position on from its
                // current spot.
                textBox1.Focus();
                textBox1.SelectionStart = textBox1.SelectionStart + 1;

            }
            catch
            {
            }
        }



        /// <summary>
        /// Draws 1-based row numbers in the row headers. Cells with ColumnIndex -1 and a real row
        /// are painted normally first, then the number is drawn right-aligned inside a rectangle
        /// shrunk by 2 pixels on each side. Setting Handled stops the grid from painting over it.
        /// The number comes from the grid row index, not from the cross-page index used by the
        /// preview.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 && e.RowIndex >= 0)
                {
                    e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                    Rectangle indexRect = e.CellBounds;
                    indexRect.Inflate(-2, -2);
                    TextRenderer.DrawText(e.Graphics,
                               (e.RowIndex + 1).ToString(),
                                e.CellStyle.Font,
                                indexRect,
                                e.CellStyle.ForeColor,
                                TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                    e.Handled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The delete menu item and label7 follow this box, so deleting is possible only while it
        /// is checked.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox4.Checked == true)
            {
                label7.Visible = true;
                 toolStripMenuItem3.Enabled = true;
            }
            else
            {
                label7.Visible = false;
                toolStripMenuItem3.Enabled = false;
            }
        }
    }
}
