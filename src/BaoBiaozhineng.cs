/*
 * Shows a weighing-record query as a printable report and can export the same query to an Excel
 * file. The query text lives in the sql field and can come from the constructor, from the
 * condition dialog (toolStripButton1), or stay empty. Each path rewrites the column list with
 * string Replace calls driven by the settings on Form1denglu.main, then passes it to data, which
 * fills a report layout chosen by the length of jinzu. The Excel export starts again from the
 * stored sql, strips the columns for features that are turned off, appends a totals row from a
 * second aggregate query, and writes and opens the file. Activated closes the whole application
 * when the screen size no longer matches Form2main.kuan and Form2main.gao.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DataDynamics.ActiveReports.Viewer;

namespace JALBELIO
{
    public partial class Baobiaozhineng : ImeForm
    {
        /// <summary>
        /// Holds the last query used. Load and toolStripButton1 write it, toolStripButton7 re-runs
        /// it and toolStripButton5 exports from it. An empty string means no query has been made
        /// yet, and the re-run and export paths check for that.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// With this constructor sql stays empty, so Load shows nothing until the user runs a query
        /// from the condition dialog.
        /// </summary>
        public Baobiaozhineng()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The query is stored before InitializeComponent, so it is already set when the Load
        /// handler reads it.
        /// </summary>
        public Baobiaozhineng(string sql)
        {
            this.sql = sql;
            InitializeComponent();
        }

        private void Baobiaozhineng_Load(object sender, EventArgs e)
        {
            try
            {
                // Loads the icon from the ico folder under the startup path. The try block ignores
                // a missing file or a failure in zhixingshuzu, so loading goes on.
                Icon = new Icon(Application.StartupPath + "\\ico\\apple.ico");
                Form1denglu.main.zhixingshuzu();
            }
            catch { }

            try
            {
                // Sizes the viewer to the kuan/gao values that Activated checks against the
                // screen, minus 110 pixels of height. For example, 1366 by 768 gives a viewer of
                // 1366 by 658.
                viewer1.Size = new Size(Form2main.kuan, Form2main.gao - 110);
            }
            catch { }

            // Only a query passed to the constructor is rewritten and shown here.
            if (sql.Length > 0)
            {
                try
                {
                    // Removes the four price columns only when they appear as this exact
                    // contiguous text with the configured alias names. If the text differs in any
                    // way, Replace finds no match and the columns stay.
                    if (!Form1denglu.main.wuquanbuxian)
                    {
                        sql = sql.Replace(",danjia as " + Form1denglu.main.danjianame + ",feiyong2 as " + Form1denglu.main.danweinamexiao +
                            ",kouhuokuan as " + Form1denglu.main.koukuanname + ",feiyong as " + Form1denglu.main.bangfeiname + "", "");
                    }

                    // When qiyongkou2 is "1", extra computed columns are inserted right after the
                    // lingkou2 alias, so that alias must be in the query for anything to change.
                    if (Form1denglu.main.qiyongkou2 == "1")
                    {
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            // With "%", both values are percentages of jingzhong. For example,
                            // jingzhong 20000 and lingkou 2 give round(20000*2/100,1) = 400 in the
                            // kg column.
                            if (Form1denglu.main.gongshikouzhong == "%")
                            {
                                sql = sql.Replace(",lingkou2 as " + Form1denglu.main.lingkou2name + "", ",lingkou2 as " + Form1denglu.main.lingkou2name + "" +
                                    ",round(jingzhong*lingkou/100,1) as " + Form1denglu.main.kouliangname + "kg,round(jingzhong*lingkou2/100,1) as " + Form1denglu.main.lingkou2name + "kg");
                            }
                            else
                            {
                                // Outside "%" mode, lingkou is already a weight, so it is only
                                // rounded. lingkou2 is still treated as a percentage of jingzhong.
                                sql = sql.Replace(",lingkou2 as " + Form1denglu.main.lingkou2name + "", ",lingkou2 as " + Form1denglu.main.lingkou2name + "" +
                                    ",round(lingkou,1) as " + Form1denglu.main.kouliangname + "kg,round(jingzhong*lingkou2/100,1) as " + Form1denglu.main.lingkou2name + "kg");
                            }
                        }
                        else
                        {
                            if (Form1denglu.main.gongshikouzhong == "%")
                            {
                                // Dividing by 100000 applies the percentage and converts kg to 吨
                                // in one step. For example, 20000*2/100000 = 0.4.
                                sql = sql.Replace(",lingkou2 as " + Form1denglu.main.lingkou2name + "", ",lingkou2 as " + Form1denglu.main.lingkou2name + "" +
                                    ",round(jingzhong*lingkou/100000,1) as " + Form1denglu.main.kouliangname + "吨" +
                                    ",round(jingzhong*lingkou2/100000,1) as " + Form1denglu.main.lingkou2name + "吨");
                            }
                            else
                            {
                                // This branch also rewrites the lingkou2 column to lingkou2/1000
                                // and adds 吨 columns rounded to 3 decimals, so 1500 becomes 1.5.
                                sql = sql.Replace(",lingkou2 as " + Form1denglu.main.lingkou2name + "", ",lingkou2/1000 as " + Form1denglu.main.lingkou2name + "" +
                                    ",round(lingkou/1000,3) as " + Form1denglu.main.kouliangname + "吨,round(lingkou2/1000,3) as " + Form1denglu.main.lingkou2name + "吨");
                            }
                        }
                    }

                    // Runs only if none of the Replace calls threw. Any exception skips the
                    // report, and the viewer keeps its empty document.
                    data(sql);
                }
                catch { }
            }
        }

        /// <summary>
        /// Tries DeleteFolder on the export root folder and ignores any failure, then closes the
        /// form. The context-menu close does not do this deletion.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            try { Form1denglu.main.DeleteFolder("D:\\地磅软件导出EXCEL"); }
            catch { }

            Close();
        }

        /// <summary>
        /// Runs the query through AccessHelper with the connection from Form1denglu.main.SQL and
        /// shows the result in viewer1. Any exception is swallowed, so a bad query leaves the
        /// previous report on screen.
        /// </summary>
        private void data(string sssql)
        {
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sssql);

                // The length of jinzu selects the layout. Lengths 5 to 13 map to ReportLayout4 to
                // ReportLayout12, and any other length, including 0 or 14, falls through to
                // ReportLayout13. For example, a length of 7 picks ReportLayout6.
                if (Form1denglu.main.jinzu.Length == 5)
                {
                    ReportLayout4 r = new ReportLayout4();

                    // A null table leaves DataSource unset, so the layout still runs and gives a
                    // report with no data rows.
                    if (dt != null)
                    {
                        r.DataSource = dt;
                    }

                    // Run(true) must finish before the document is taken. Assigning it replaces
                    // whatever the viewer showed before.
                    r.Run(true);
                    viewer1.Document = r.Document;
                }
                else if (Form1denglu.main.jinzu.Length == 6)
                {
                    ReportLayout5 r1 = new ReportLayout5();

                    if (dt != null)
                    {
                        r1.DataSource = dt;
                    }

                    r1.Run(true);
                    viewer1.Document = r1.Document;
                }
                else if (Form1denglu.main.jinzu.Length == 7)
                {
                    ReportLayout6 r2 = new ReportLayout6();

                    if (dt != null)
                    {
                        r2.DataSource = dt;
                    }

                    r2.Run(true);
                    viewer1.Document = r2.Document;
                }
                else if (Form1denglu.main.jinzu.Length == 8)
                {
                    ReportLayout7 r3 = new ReportLayout7();

                    if (dt != null)
                    {
                        r3.DataSource = dt;
                    }

                    r3.Run(true);
                    viewer1.Document = r3.Document;
                }
                else if (Form1denglu.main.jinzu.Length == 9)
                {
                    ReportLayout8 r4 = new ReportLayout8();

                    if (dt != null)
                    {
                        r4.DataSource = dt;
                    }

                    r4.Run(true);
                    viewer1.Document = r4.Document;
                }
                else if (Form1denglu.main.jinzu.Length == 10)
                {
                    ReportLayout9 r5 = new ReportLayout9();

                    if (dt != null)
                    {
                        r5.DataSource = dt;
                    }

                    r5.Run(true);
                    viewer1.Document = r5.Document;
                }
                else if (Form1denglu.main.jinzu.Length == 11)
                {
                    ReportLayout10 r6 = new ReportLayout10();

                    if (dt != null)
                    {
                        r6.DataSource = dt;
                    }

                    r6.Run(true);
                    viewer1.Document = r6.Document;
                }
                else if (Form1denglu.main.jinzu.Length == 12)
                {
                    ReportLayout11 r7 = new ReportLayout11();

                    if (dt != null)
                    {
                        r7.DataSource = dt;
                    }

                    r7.Run(true);
                    viewer1.Document = r7.Document;
                }
                else if (Form1denglu.main.jinzu.Length == 13)
                {
                    ReportLayout12 r8 = new ReportLayout12();

                    if (dt != null)
                    {
                        r8.DataSource = dt;
                    }

                    r8.Run(true);
                    viewer1.Document = r8.Document;
                }
                else
                {
                    ReportLayout13 r9 = new ReportLayout13();

                    if (dt != null)
                    {
                        r9.DataSource = dt;
                    }

                    r9.Run(true);
                    viewer1.Document = r9.Document;
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the condition dialog and turns the text it hands back into the new stored query,
        /// then renders it. Unlike Load, this path also flips the date order and matches different
        /// lingkou2 text in 吨 mode.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Keeps the form above other windows while the dialog is used. The export handler
            // clears TopMost.
            TopMost = true;
            try
            {
                string cs = "";
                Chaxuntiaojian c = new Chaxuntiaojian("zhineng");
                // Whatever text the dialog leaves in cs, even an empty string, replaces the stored
                // query on the next line.
                c.ShowDialog(this, ref cs);
                sql = cs;
                if (!Form1denglu.main.wuquanbuxian)
                {
                    sql = sql.Replace(",danjia as " + Form1denglu.main.danjianame + ",feiyong2 as " + Form1denglu.main.danweinamexiao +
                            ",kouhuokuan as " + Form1denglu.main.koukuanname + ",feiyong as " + Form1denglu.main.bangfeiname + "", "");
                }

                if (Form1denglu.main.qiyongkou2 == "1")
                {
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        if (Form1denglu.main.gongshikouzhong == "%")
                        {
                            sql = sql.Replace(",lingkou2 as " + Form1denglu.main.lingkou2name + "", ",lingkou2 as " + Form1denglu.main.lingkou2name + "" +
                                ",round(jingzhong*lingkou/100,1) as " + Form1denglu.main.kouliangname + "kg,round(jingzhong*lingkou2/100,1) as " + Form1denglu.main.lingkou2name + "kg");
                        }
                        else
                        {
                            // Differs from Load here: lingkou2 is rounded as an absolute value and
                            // is not taken as a percentage of jingzhong.
                            sql = sql.Replace(",lingkou2 as " + Form1denglu.main.lingkou2name + "", ",lingkou2 as " + Form1denglu.main.lingkou2name + "" +
                                ",round(lingkou,1) as " + Form1denglu.main.kouliangname + "kg,round(lingkou2,1) as " + Form1denglu.main.lingkou2name + "kg");
                        }
                    }
                    else
                    {
                        // ssx is the extra lingkou2 column for the non-kg branch. It is built
                        // first because both gongshikouzhong branches below insert it the same
                        // way.
                        string ssx;

                        // In 重量 mode with 吨, lingkou2 is a weight, so it is scaled (1500 becomes
                        // 1.5). Otherwise it is a percentage of jingzhong, so jingzhong 20000 and
                        // lingkou2 3 give 0.6.
                        if (Form1denglu.main.wulianxiao == "重量" && Form1denglu.main.kgdun == "吨")
                        {
                            ssx = "round(lingkou2/1000,2) as " + Form1denglu.main.lingkou2name + "吨";
                        }
                        else
                        {
                            ssx = "round(jingzhong*lingkou2/100000,1) as " + Form1denglu.main.lingkou2name + "吨";
                        }

                        if (Form1denglu.main.gongshikouzhong == "%")
                        {
                            // Matches the lingkou2/1000 form of the column, so this only takes
                            // effect when the dialog produced that text. The replacement turns it
                            // back into plain lingkou2 and adds ssx after it.
                            sql = sql.Replace(",lingkou2/1000 as " + Form1denglu.main.lingkou2name + "", ",lingkou2 as " + Form1denglu.main.lingkou2name + "" +
                                "," + ssx + "");
                        }
                        else
                        {
                            sql = sql.Replace(",lingkou2/1000 as " + Form1denglu.main.lingkou2name + "", ",lingkou2 as " + Form1denglu.main.lingkou2name + "" +
                                "," + ssx + "");
                        }
                    }
                }

                // Switches the date sort to ascending. Only this exact lowercase text is affected.
                sql = sql.Replace("by riqi desc", "by riqi asc");

                data(sql);
            }
            catch { }
        }

        #region 查询语句分类方法

        /// <summary>
        /// Returns the index of the first "===" in the text, or -1 if it is absent.
        /// </summary>
        public int kongge2(string sss)
        {
            int k = sss.IndexOf("===");
            return k;
        }

        /// <summary>
        /// Returns the index of the first "!!!" in the text, or -1 if it is absent.
        /// </summary>
        public int kongge1(string sss)
        {
            int k = sss.IndexOf("!!!");
            return k;
        }

        /// <summary>
        /// Returns the index of the first "chengzhong". The export totals query cuts the query at
        /// this point, so the first occurrence must be the table name after from.
        /// </summary>
        public int kongge3(string sss)
        {
            int k = sss.IndexOf("chengzhong");
            return k;
        }

        /// <summary>
        /// Returns the index of the first "order", or -1 if it is absent.
        /// </summary>
        public int kongge4(string sss)
        {
            int k = sss.IndexOf("order");
            return k;
        }

        #endregion

        /// <summary>
        /// Opens the column-settings dialog. It re-renders the stored query only when the dialog
        /// hands back exactly "123" and a query already exists, so the new column choice is shown
        /// at once.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            TopMost = true;
            try
            {
                string cs = "";
                Shezhixianshi c = new Shezhixianshi();
                c.ShowDialog(this, ref cs);

                if (cs == "123" && sql.Length > 0)
                {
                    data(sql);
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds an export query from the stored sql by removing columns for disabled features,
        /// appends a totals row, writes an .xls file and opens it. Removals depend on the exact
        /// column text, including spaces and alias names, so any change to how the query is built
        /// must keep these strings in step.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            // Clears TopMost so the message box and the spreadsheet opened at the end are not kept
            // behind this form.
            TopMost = false;
            try
            {
                if (sql.Length <= 0)
                {
                    MessageBox.Show("请先点[查询]　　查询出记录结果后，方可导出到Excel");
                }
                else
                {
                    // Removes bookkeeping columns that are never exported, whatever the settings.
                    string scz = sql.Replace(",yucunliushui as 合同流水", "");
                    scz = scz.Replace(",wancheng as 完成状态", "");
                    scz = scz.Replace(",erpdouble", "");

                    if (!Form1denglu.main.wuquanbuxian)
                    {
                        scz = scz.Replace(",danjia as " + Form1denglu.main.danjianame + ",feiyong2 as " + Form1denglu.main.danweinamexiao +
                            ",kouhuokuan as " + Form1denglu.main.koukuanname + ",feiyong as " + Form1denglu.main.bangfeiname + "", "");
                    }

                    // When suodingmaopi is "0", only one numbering column is kept. ziding and
                    // dangri both drop liushuihao, and any other rule drops zidingliushui.
                    if (Form1denglu.main.suodingmaopi == "0")
                    {
                        if (Form1denglu.main.liushuiguize == "ziding")
                        {
                            scz = scz.Replace("liushuihao as 流水号 ,", "");
                        }
                        else if (Form1denglu.main.liushuiguize == "dangri")
                        {
                            scz = scz.Replace("liushuihao as 流水号 ,", "");
                        }
                        else
                        {
                            scz = scz.Replace("zidingliushui as 流水编号,", "");
                        }
                    }

                    // chazhang drops both numbering columns, whatever suodingmaopi is.
                    if (Form1denglu.main.liushuiguize == "chazhang")
                    {
                        scz = scz.Replace("liushuihao as 流水号 ,", "");
                        scz = scz.Replace("zidingliushui as 流水编号,", "");
                    }

                    // The contract-balance column is dropped when both deposit options are "0". It
                    // is relabelled when qiyongyucundun is "1", and kept as is when only
                    // qiyongyucunkuan is "1".
                    if (Form1denglu.main.qiyongyucunkuan == "0" && Form1denglu.main.qiyongyucundun == "0")
                    {
                        scz = scz.Replace(",shuifenkouzhong as 合同余额", "");
                    }

                    if (Form1denglu.main.qiyongyucundun == "1")
                    {
                        scz = scz.Replace(",shuifenkouzhong as 合同余额", ",shuifenkouzhong as 合同余吨");
                    }

                    if (Form1denglu.main.qiyongkouyunfei == "0")
                    {
                        scz = scz.Replace(",yingjieyunfei as 应结" + Form1denglu.main.yunfeiname + "", "");
                        scz = scz.Replace(",kouyunfei as " + Form1denglu.main.kouyunfeiname + "", "");
                    }

                    // This block removes the same two columns as the one before, plus the freight
                    // amount and unit price, so turning off qiyongyunfei hides all four.
                    if (Form1denglu.main.qiyongyunfei == "0")
                    {
                        scz = scz.Replace(",yingjieyunfei as 应结" + Form1denglu.main.yunfeiname + "", "");
                        scz = scz.Replace(",kouyunfei as " + Form1denglu.main.kouyunfeiname + "", "");
                        scz = scz.Replace(",yunfeijine as " + Form1denglu.main.yunfeiname + "", "");
                        scz = scz.Replace(",yunfeidanjia as " + Form1denglu.main.yundanjianame + "", "");
                    }

                    if (Form1denglu.main.qiyongjinchuhuo == "0")
                    {
                        scz = scz.Replace(",yunfeidaxie as 毛皮磅时", "");
                    }

                    // Finance columns are hidden when the feature is off. They are also hidden
                    // when it is on but the user is neither of the two named accounts and both
                    // baoliu1 and yunxuchakan are "0".
                    if (Form1denglu.main.qiyongcaiwujiesuan == "0")
                    {
                        scz = scz.Replace(",jiesuan as 财务结算", "");
                        scz = scz.Replace(",jiesuanriqi as 结算日期", "");
                        scz = scz.Replace(",jiesuanbeizhu as 结算备注", "");
                    }
                    else if (Form1denglu.main.name != "管理员" && Form1denglu.main.name != "[财务]"
                        && Form1denglu.main.baoliu1 == "0" && Form1denglu.main.yunxuchakan == "0")
                    {
                        scz = scz.Replace(",jiesuan as 财务结算", "");
                        scz = scz.Replace(",jiesuanriqi as 结算日期", "");
                        scz = scz.Replace(",jiesuanbeizhu as 结算备注", "");
                    }

                    if (Form1denglu.main.qiyongfangliang == "0")
                    {
                        scz = scz.Replace(",zhefangxishu as " + Form1denglu.main.fangliangxishuname + ",fangliang as " + Form1denglu.main.fangliangname + "", "");
                    }

                    // The bei2 text includes a space after the comma, so it must match the query
                    // exactly. bei2 is also dropped when bei6jin is "11" and tebie6 is "0".
                    if (Form1denglu.main.qiyongbei2 == "0")
                    {
                        scz = scz.Replace(", bei2 as " + Form1denglu.main.bei2name + "", "");
                    }
                    if (Form1denglu.main.bei6jin == "11")
                    {
                        if (Form1denglu.main.tebie6 == "0")
                        {
                            scz = scz.Replace(", bei2 as " + Form1denglu.main.bei2name + "", "");
                        }
                    }

                    if (Form1denglu.main.qiyongbei1 == "0")
                    {
                        scz = scz.Replace(",bei1 as " + Form1denglu.main.bei1name + "", "");
                    }

                    if (Form1denglu.main.qiyongguige == "0")
                    {
                        scz = scz.Replace(",guige as " + Form1denglu.main.guigename + "", "");
                    }

                    if (Form1denglu.main.qiyongbei3 == "0")
                    {
                        scz = scz.Replace(",bei3 as " + Form1denglu.main.bei3name + "", "");
                    }

                    if (Form1denglu.main.qiyongbei4 == "0")
                    {
                        scz = scz.Replace(",bei4 as " + Form1denglu.main.bei4name + "", "");
                    }

                    if (Form1denglu.main.qiyongbei5 == "0")
                    {
                        scz = scz.Replace(",bei5 as " + Form1denglu.main.bei5name + "", "");
                    }

                    if (Form1denglu.main.qiyongbei6 == "0")
                    {
                        scz = scz.Replace(",bei6 as " + Form1denglu.main.bei6name + "", "");
                    }

                    if (Form1denglu.main.qiyongbei7 == "0")
                    {
                        scz = scz.Replace(",bei7 as " + Form1denglu.main.bei7name + "", "");
                    }

                    //统计类字段
                    if (Form1denglu.main.qiyongtongji == "1")
                    {
                        if (Form1denglu.main.qiyongfangliang == "0")
                        {
                            scz = scz.Replace(",leijifang as 累计方数", "");
                        }

                        if (Form1denglu.main.kaiqishoufei == "0" && Form1denglu.main.qiyongdanjia != "1")
                        {
                            scz = scz.Replace(",leijijine as 累计金额", "");
                        }
                    }
                    else
                    {
                        scz = scz.Replace(",leijicheci as 当日车次,leijifang as 累计方数,leijizhong/1000 as 累计重量,leijijine as 累计金额", "");
                        scz = scz.Replace(",leijicheci as 当日车次,leijifang as 累计方数,leijizhong as 累计重量,leijijine as 累计金额", "");
                    }
                    // Runs after the earlier removal of ",yucunliushui as 合同流水" and removes any
                    // other text that begins with this prefix.
                    scz = scz.Replace(",yucunliushui", "");

                    if (Form1denglu.main.qiyongyuancheng == "0" && Form1denglu.main.bei1xiao != "1")
                    {
                        scz = scz.Replace(",shangchuan as 远程联网", "");
                        scz = scz.Replace(",diqu as 地区", "");
                        scz = scz.Replace(",quhao as 区号", "");
                        scz = scz.Replace(",gongsi as 公司简称", "");
                    }
                    // The origin and loss pair is removed in both its raw and /1000 forms. When it
                    // is kept, a beiyongjine column is inserted after every occurrence of the loss
                    // alias name.
                    if (Form1denglu.main.qiyongyuanfa == "0")
                    {
                        scz = scz.Replace(",yuanfa as " + Form1denglu.main.yuanfaname + ",sunhao as " + Form1denglu.main.sunhaoname + "", "");
                        scz = scz.Replace(",yuanfa/1000 as " + Form1denglu.main.yuanfaname + ",sunhao/1000 as " + Form1denglu.main.sunhaoname + "", "");
                    }
                    else
                    {
                        scz = scz.Replace(Form1denglu.main.sunhaoname, Form1denglu.main.sunhaoname + ",beiyongjine as 差_率");
                    }

                    // The deduction block can appear with different /1000 scalings, so each known
                    // form is tried. Only the form present in the query matches.
                    if (Form1denglu.main.qiyonglingkou == "0")
                    {
                        scz = scz.Replace(",shijikouliang as 总扣量,lingkou as " + Form1denglu.main.kouliangname + ",lingkou2 as " + Form1denglu.main.lingkou2name + ",shizhong as " + Form1denglu.main.shizhongname + "", "");
                        scz = scz.Replace(",shijikouliang/1000 as 总扣量,lingkou as " + Form1denglu.main.kouliangname + ",lingkou2 as " + Form1denglu.main.lingkou2name + ",shizhong/1000 as " + Form1denglu.main.shizhongname + "", "");
                        scz = scz.Replace(",shijikouliang/1000 as 总扣量,lingkou as " + Form1denglu.main.kouliangname + ",lingkou2 as " + Form1denglu.main.lingkou2name + ",shizhong/1000 as " + Form1denglu.main.shizhongname + "", "");
                        scz = scz.Replace(",shijikouliang/1000 as 总扣量,lingkou/1000 as " + Form1denglu.main.kouliangname + ",lingkou2 as " + Form1denglu.main.lingkou2name + ",shizhong/1000 as " + Form1denglu.main.shizhongname + "", "");
                    }

                    // When qiyongjinhuo is "44", the flow-scale pair is removed, in both the raw
                    // and /1000 forms that use the '=' alias syntax, together with the six fujian
                    // columns.
                    if (Form1denglu.main.qiyongjinhuo == "44")
                    {
                        scz = scz.Replace(",liuliang='流量秤重',liusunhao='杂质'", "");
                        scz = scz.Replace(",liuliang/1000='流量秤重',liusunhao/1000='杂质'", "");
                        scz = scz.Replace(",fujian1 as " + Form1denglu.main.fu1name + ",fujian2 as " + Form1denglu.main.fu2name +
                            ",fujian3 as " + Form1denglu.main.danweinamexiao + ",fujian4 as " + Form1denglu.main.kuanmxiao + ",fujian5 as " + Form1denglu.main.fu1danwei + ",fujian6 as " + Form1denglu.main.fu2danwei + "", "");
                    }

                    // The fee column is dropped only when both unit price and charging are off.
                    // The unit-price columns are removed in the block below.
                    if (Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.kaiqishoufei == "0")
                    {
                        scz = scz.Replace(",feiyong as " + Form1denglu.main.bangfeiname + "", "");
                    }
                    if (Form1denglu.main.qiyongdanjia == "0")
                    {
                        scz = scz.Replace(",danjia as " + Form1denglu.main.danjianame + "", "");
                        scz = scz.Replace(",kouhuokuan as " + Form1denglu.main.koukuanname + "", "");
                        scz = scz.Replace(",feiyong2 as " + Form1denglu.main.danweinamexiao + "", "");
                    }

                    if (Form1denglu.main.qiyongkouhuokuan == "0")
                    {
                        scz = scz.Replace(",kouhuokuan as " + Form1denglu.main.koukuanname + "", "");
                    }

                    if (Form1denglu.main.danshuang == "1")
                    {
                        scz = scz.Replace(",tebieshu1 as 毛重秤号,tebieshu2 as 皮重秤号", "");
                    }
                    
                    try
                    {
                        // In 重量 mode with 吨, lingkou2 is scaled to 吨 in the export, so 2500
                        // becomes 2.5. The trailing comma in the match means lingkou2 must be
                        // followed by another column.
                        if (Form1denglu.main.wulianxiao == "重量" && Form1denglu.main.kgdun == "吨")
                        {
                            scz = scz.Replace("lingkou2 as " + Form1denglu.main.lingkou2name + ",", "lingkou2/1000 as " + Form1denglu.main.lingkou2name + ",");
                        }
                    }
                    catch { }

                    scz = scz.Replace(",xiugaishijian as 修改时间", "");
                    // Removals can leave a comma right before from. This turns ", from" into "
                    // from" so the select list does not end with a comma.
                    scz = scz.Replace(", from", " from");

                    if (!Directory.Exists("D:\\地磅软件导出EXCEL\\智能报表查询结果"))
                    {
                        Directory.CreateDirectory("D:\\地磅软件导出EXCEL\\智能报表查询结果");
                    }

                    // Removes every "id," from the query used for the detail table, so the id
                    // column is not exported. The totals query below still uses scz.
                    string scz2 = scz.Replace("id,", "");

                    DataTable tb = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, scz2);

                    try
                    {
                        // The totals row is built from a separate aggregate query with the same
                        // where clause. Any failure in this block skips the whole totals row, but
                        // the export goes on.
                        DataRow r = tb.NewRow();
                        string sss1 = "select count(*),sum(maozhong),sum(pizhong),sum(jingzhong),sum(shijikouliang),sum(lingkou),sum(shizhong),sum(feiyong),sum(yunfeijine),sum(yuanfa),sum(sunhao),sum(fangliang),sum(lingkou2),sum(liuliang),sum(liusunhao) from chengzhong ";
                        // Keeps the text from the table name onward and swaps each "chengzhong" in
                        // it for the aggregate select. For example, "chengzhong where x order by
                        // riqi asc" becomes "select count(*),... from chengzhong  where x order by
                        // riqi asc".
                        string sss2 = scz.Substring(kongge3(scz)).Replace("chengzhong", sss1);
                        // Cuts off the order by clause, which an aggregate query without group by
                        // cannot use. If "order by" is missing, IndexOf gives -1, Substring
                        // throws, and no totals row is added.
                        string sss3 = sss2.Substring(0, sss2.IndexOf("order by"));

                        DataTable tb2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sss3);

                        foreach (var s in tb2.Rows)
                        {
                            // The first column gets the record count as text. If that column
                            // cannot take a string, the whole totals row is abandoned.
                            r[0] = "合计: " + Convert.ToDouble(((DataRow)s)[0]) + " 条";

                            // Column positions follow the aggregate list in sss1: 1 maozhong, 2
                            // pizhong, 3 jingzhong. When kgdun is not "kg", sums are divided by
                            // 1000, so 152340 becomes 152.34.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                r[Form1denglu.main.maozhongname] = Convert.ToDouble(((DataRow)s)[1]);
                                r[Form1denglu.main.pizhongname] = Convert.ToDouble(((DataRow)s)[2]);
                                r[Form1denglu.main.jingzhongname] = Convert.ToDouble(((DataRow)s)[3]);
                            }
                            else
                            {
                                r[Form1denglu.main.maozhongname] = Convert.ToDouble(((DataRow)s)[1]) / 1000.0;
                                r[Form1denglu.main.pizhongname] = Convert.ToDouble(((DataRow)s)[2]) / 1000.0;
                                r[Form1denglu.main.jingzhongname] = Convert.ToDouble(((DataRow)s)[3]) / 1000.0;
                            }
                            
                            try
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    r["总扣量"] = Convert.ToDouble(((DataRow)s)[4]);
                                }
                                else
                                {
                                    r["总扣量"] = Convert.ToDouble(((DataRow)s)[4]) / 1000.0;
                                }
                            }
                            catch { }

                            try
                            {
                                // The deduction total is written only when lingkou is enabled. In
                                // 相加 mode it is a weight and is scaled in 吨 mode. In % mode the
                                // raw sum is copied unscaled.
                                if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "相加")
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        r[Form1denglu.main.kouliangname] = Convert.ToDouble(((DataRow)s)[5]);
                                    }
                                    else
                                    {
                                        r[Form1denglu.main.kouliangname] = Convert.ToDouble(((DataRow)s)[5]) / 1000.0;
                                    }
                                }
                                else if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                                {
                                    r[Form1denglu.main.kouliangname] = Convert.ToDouble(((DataRow)s)[5]);
                                }
                            }
                            catch { }

                            try
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    r[Form1denglu.main.shizhongname] = Convert.ToDouble(((DataRow)s)[6]);
                                }
                                else
                                {
                                    r[Form1denglu.main.shizhongname] = Convert.ToDouble(((DataRow)s)[6]) / 1000.0;
                                }
                            }
                            catch { }

                            try
                            {
                                // Fee and freight totals are money amounts, so they are never
                                // divided by 1000.
                                r[Form1denglu.main.bangfeiname] = Convert.ToDouble(((DataRow)s)[7]);
                            }
                            catch { }

                            try
                            {
                                r[Form1denglu.main.yunfeiname] = Convert.ToDouble(((DataRow)s)[8]);
                            }
                            catch { }

                            try
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    r[Form1denglu.main.yuanfaname] = Convert.ToDouble(((DataRow)s)[9]);
                                }
                                else
                                {
                                    r[Form1denglu.main.yuanfaname] = Convert.ToDouble(((DataRow)s)[9]) / 1000.0;
                                }
                            }
                            catch { }

                            try
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    r[Form1denglu.main.sunhaoname] = Convert.ToDouble(((DataRow)s)[10]);
                                }
                                else
                                {
                                    r[Form1denglu.main.sunhaoname] = Convert.ToDouble(((DataRow)s)[10]) / 1000.0;
                                }
                            }
                            catch { }

                            try
                            {
                                r[Form1denglu.main.fangliangname] = Convert.ToDouble(((DataRow)s)[11]);
                            }
                            catch { }

                            try
                            {
                                // The lingkou2 total is written only in 重量 mode, the same mode in
                                // which its export column is scaled to 吨.
                                if (Form1denglu.main.wulianxiao == "重量")
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        r[Form1denglu.main.lingkou2name] = Convert.ToDouble(((DataRow)s)[12]);
                                    }
                                    else
                                    {
                                        r[Form1denglu.main.lingkou2name] = Convert.ToDouble(((DataRow)s)[12]) / 1000.0;
                                    }
                                }
                            }
                            catch { }

                            try
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    r["流量秤重"] = Convert.ToDouble(((DataRow)s)[13]);
                                }
                                else
                                {
                                    r["流量秤重"] = Convert.ToDouble(((DataRow)s)[13]) / 1000.0;
                                }
                            }
                            catch { }

                            try
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    r["杂质"] = Convert.ToDouble(((DataRow)s)[14]);
                                }
                                else
                                {
                                    r["杂质"] = Convert.ToDouble(((DataRow)s)[14]) / 1000.0;
                                }
                            }
                            catch { }
                        }

                        // The totals row goes at the end of the detail table. AcceptChanges marks
                        // all rows as unchanged before export.
                        tb.Rows.Add(r);
                        tb.AcceptChanges();
                    }
                    catch { }

                    string stringpath1;
                    {
                        string ssname = "智能明细表";
                        string ssname1 = "";
                        {
                            {
                                // The file name is the prefix plus a timestamp down to the second,
                                // so exports made within the same second get the same name.
                                stringpath1 = ssname + DateTime.Now.ToString("yy.MM.dd.HH.mm.ss");
                                // The header line records the configured date range, the weight
                                // unit in kgdun and the export time.
                                ssname1 = "查询条件:从" + Form1denglu.main.qishiriqi + "-到-" + Form1denglu.main.jieshuriqi + "    单位:" + Form1denglu.main.kgdun + "                                       " +
                                    "                     导出日期:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm");

                                NpoiToExcel.Export(tb, "                                 智能明细表", ssname1, "D:\\地磅软件导出EXCEL\\智能报表查询结果\\" + stringpath1 + ".xls", true);

                                // Opens the file with its associated program only if the export
                                // actually produced it.
                                if (File.Exists(string.Format("{0}\\{1}", "D:\\地磅软件导出EXCEL\\智能报表查询结果", stringpath1 + ".xls")))
                                {
                                    Process.Start(string.Format("{0}\\{1}", "D:\\地磅软件导出EXCEL\\智能报表查询结果", stringpath1 + ".xls"));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only exceptions that escape the inner try blocks reach here, for example from
                // building the query text, creating the folder, loading the detail table or
                // writing the file.
                MessageBox.Show("导出Excel失败: " + ex.Message);
            }
        }

        /// <summary>
        /// Each time the form is activated, compares the virtual screen size with Form2main.kuan
        /// and gao. On any difference, it sets both running flags to false and exits the whole
        /// application, not just this form.
        /// </summary>
        private void Baobiaozhineng_Activated(object sender, EventArgs e)
        {
            try
            {
                Rectangle screenDisplay = SystemInformation.VirtualScreen;
                int scw = screenDisplay.Width;
                int sch = screenDisplay.Height;

                if (scw != Form2main.kuan || sch != Form2main.gao)
                {
                    Form1denglu.main.bRunning = false;
                    Form1denglu.main.bRunning2 = false;

                    Application.Exit();
                }
            }
            catch { }
        }

        /// <summary>
        /// Closes the form without the folder deletion that the toolbar close button attempts.
        /// </summary>
        private void 关闭窗口ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
