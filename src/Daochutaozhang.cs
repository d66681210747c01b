/*
 * Builds and fills a local Jet .mdb export file from the main database, and starts an import on a
 * background thread. On load the form adds two columns to chengzhong on a non-Jet server if they
 * are missing, removes tabs and disables import by user role, then rebuilds the temp file. The
 * temp file is a fresh copy of the shezhi template with its tables emptied. jiance counts the
 * weighing records in the chosen date-time range for the labels, and the daochu methods read rows
 * through Form1denglu.main.SQL and write them into the temp file with ExecuteLocalInsert. While
 * button3 is disabled the form treats an export as under way, and both closing and changing the
 * time range check for that first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;
namespace JALBELIO
{
    public partial class Daochutaozhang : ImeForm
    {
        public Daochutaozhang()
        {
            InitializeComponent();
        }
        System.Collections.Generic.List<string> sqlstringchechehao = new System.Collections.Generic.List<string>();
        System.Collections.Generic.List<string> sqlstringyucunkuan = new System.Collections.Generic.List<string>();
        System.Collections.Generic.List<string> sqlstring = new System.Collections.Generic.List<string>();
        System.Collections.Generic.List<string> sqlstringhuayan = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Working export file; lianjiestring opens the same path, so both must change together if
        /// the location moves.
        /// </summary>
        string daochuluing = Application.StartupPath + "\\temp\\db1.mdb";
        string wenjianjia = "";
        /// <summary>
        /// Every write to the temp file goes through this connection string: the table clearing in
        /// chushidongzuo and each ExecuteLocalInsert call.
        /// </summary>
        string lianjiestring = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + Application.StartupPath + "\\temp\\db1.mdb;Jet OLEDB:Database Password=<jet-db-password>";

        /// <summary>
        /// With button3 disabled and a non-zero record count, a Yes clears the three running flags
        /// on the main form and restarts the application rather than closing this form; No leaves
        /// everything running. An empty or "0" count closes the form directly even with button3
        /// disabled.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (button3.Enabled == false &&lab_count.Text.Length > 0 && lab_count.Text != "0")
            {
                if (MessageBox.Show("正在执行导出数据!!! 您是否执意要退出???!", "慎重操作!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Form1denglu.main.bRunning = false;  //用于控制查询时，数据的导入是否停止
                    Form1denglu.main.bRunning2 = false;  //用于控制查询时，数据的导入是否停止
                    Form1denglu.main.bRunning3 = false;  //用于控制查询时，数据的导入是否停止
                    Application.Restart(); //必须重启程序，才能从东表取数据
                }


            }
            else
            {
                this.Close();
            }

        }
        /// <summary>
        /// Rebuilds the temp export file from the template and empties its tables; it does nothing
        /// when AccessHelper.JetKeyong is false. Every delete sits in its own try block, so a table
        /// missing from the template does not stop the others. Only a failure on bei1 is shown to
        /// the user.
        /// </summary>
        public void chushidongzuo()
        {
            if (!AccessHelper.JetKeyong)
            {
                return;
            }

            #region 初始化模板当中的数据
            try
            {
                #region 拷贝导出临时文件
                // A failed delete is ignored, because the Copy below overwrites the file anyway.
                try
                {

                    if (System.IO.File.Exists(daochuluing))
                    {
                        System.IO.File.Delete(daochuluing);
                    }
                }
                catch
                {

                }
                string sourceFileName = Application.StartupPath + "\\shezhi\\db1.mdb";

                // If the template is missing this throws, the outer catch shows the exception, and
                // none of the tables are cleared.
                System.IO.File.Copy(sourceFileName, daochuluing, true);
                try
                {
                    // Resets the attributes of the copy, for example a read-only flag carried over
                    // from the template, so Jet can open the file for writing.
                    System.IO.File.SetAttributes(daochuluing, System.IO.FileAttributes.Normal);
                }
                catch
                {

                }
                #endregion

                #region 创建表，删除表中数据
                if (System.IO.File.Exists(daochuluing))
                {
                    try
                    {
                        // bei1 is the only table whose delete error is shown; the later deletes
                        // fail silently.
                        string sqlstring1 = "delete from bei1";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring1);


                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show(ee.ToString());
                    }

                    try
                    {
                        string sqlstring2 = "delete from bei2";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring2);

                    }
                    catch { }
                    try
                    {
                        string sqlstring3 = "delete from bei3";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring3);

                    }
                    catch
                    {
                    }
                    try
                    {
                        string sqlstring4 = "delete from bei4";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring4);

                    }
                    catch
                    {
                    }
                    try
                    {
                        string sqlstring5 = "delete from bei5";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring5);
                    }
                    catch
                    {
                    }
                    try
                    {
                        string sqlstring6 = "delete from bei6";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring6);
                    }
                    catch
                    {
                    }
                    try
                    {
                        string sqlstring7 = "delete from bei7";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring7);
                    }
                    catch
                    {
                    }
                    try
                    {
                        string sqlstring8 = "delete from chechehao";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring8);
                    }
                    catch
                    {
                    }
                    try
                    {
                        string sqlstring9 = "delete from chengzhong";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring9);
                    }
                    catch
                    {
                    }
                    try
                    {
                        string sqlstring10 = "delete from chengzhong1";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring10);

                    }
                    catch
                    {
                    }
                    try
                    {
                        string sqlstring11 = "delete from chengzhong2";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring11);

                    }
                    catch
                    {
                    }
                    try
                    {
                        string sqlstring12 = "delete from Color";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring12);

                    }
                    catch
                    {
                    }
                    try
                    {
                        string sqlstring13 = "delete from danwei";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring13);

                    }
                    catch
                    {
                    }
                    try
                    {
                        string sqlstring14 = "delete from Gongsi";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring14);

                    }
                    catch
                    {
                    }
                    try
                    {
                        string sqlstring15 = "delete from guige";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring15);

                    }
                    catch
                    {
                    }
                    try
                    {
                        string sqlstring16 = "delete from huayan";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring16);

                    }
                    catch
                    {
                    }
                    try
                    {
                        string sqlstring17 = "delete from huayanshezhi";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring17);

                    }
                    catch
                    {
                    }
                    try
                    {
                        string sqlstring18 = "delete from jinchuhuo";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring18);

                    }
                    catch
                    {
                    }
                    try
                    {
                        string sqlstring19 = "delete from liushuihao";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring19);

                    }
                    catch
                    {
                    }

                    try
                    {
                        string sqlstring20 = "delete from pinming";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring20);

                    }
                    catch
                    {
                    }                    
                    try
                    {
                        string sqlstring21 = "delete from yucunkuan";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring21);

                    }
                    catch
                    {
                    }
                    try
                    {
                        string sqlstring22 = "delete from yuzhuang";
                        AccessHelper.ExecuteNonQuery(lianjiestring, sqlstring22);

                    }
                    catch
                    {
                    }
                #endregion
                }










            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
            #endregion
        }

        /// <summary>
        /// The order matters. First the column check on the main database, then tab removal, then
        /// the import restrictions, then the temp-file reset and label visibility, and last the
        /// default date range. The date defaults are set last, after the temp file is ready.
        /// </summary>
        private void Dochutaozhang_Load(object sender, EventArgs e)
        {
            
            // Without the title-bar close button, the form's own button2 is the visible way to
            // close, and button2_Click guards a running export.
            ControlBox = false;

            #region 检查并插入车辆类型等字段
            try
            {
                // On Jet nothing is checked. On any other server, selecting jiesuanliushui throws
                // when the column is absent, and the catch adds it.
                if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                {

                }
                else
                {
                    string sqlstring = "select top 1 jiesuanliushui from chengzhong";
                    string jjh = Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sqlstring));
                }
            }
            catch
            {
                #region 判断并插入列
                try
                {
                    // Both columns are added in one statement, so if either already exists the
                    // ALTER fails and the update below is skipped as well.
                    string sqlstring = "alter table chengzhong add jiesuanliushui nvarchar(20) default '_',piciliushui nvarchar(20) default '_'";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlstring);
 // On SQL Server a default on a newly added nullable column fills only later inserts, so existing
 // rows are set to '_' explicitly here.
 string sss = "update chengzhong set jiesuanliushui='_',piciliushui='_'";
AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sss);
                }
                catch
                { }
                #endregion


            }
            #endregion

            #region 为不同用户隐藏不同的界面
            // Each RemoveAt shifts the later pages down. RemoveAt(1) twice removes the original
            // second and third pages, while RemoveAt(0) then RemoveAt(1) removes the original
            // first and third.
            if (Form1denglu.main.lianwangkehuduan == true||Form1denglu.main.crm)
            {
                tabControl1.TabPages.RemoveAt(1);
                tabControl1.TabPages.RemoveAt(1);
            }
            else if (Form1denglu.main.sanhao == "99")
            {
                tabControl1.TabPages.RemoveAt(0);
                tabControl1.TabPages.RemoveAt(1);
            }
            #endregion

            #region 限制用户操作——非管理及联网终端不能导入数据
            // The three checks append to label23, so several reasons can show together, and any
            // one of them disables button4. The first check replaces the label text instead of
            // appending.
            if (Form1denglu.main.lianwangkehuduan == true)
            {
                label23.Text = "联网查询端 不允许导入数据!";
                button4.Enabled = false;
            }

            if (Form1denglu.main.name != "管理员")
            {
                label23.Text += "非管理员! 无权导入数据!";
                button4.Enabled = false;
            }

            if (Form1denglu.main.crm==true)
            {
                label23.Text += "正常过磅电脑!导入数据!需联系开发人员!以免数据混乱!";
                button4.Enabled = false;
            }
            #endregion

            // When sanhao is "99" the temp file is not rebuilt, so it keeps whatever a previous
            // run left there.
            if (Form1denglu.main.sanhao != "99")
            {
                chushidongzuo();
            }

            #region 开启单价之后标签字样出现，否则注销
            // The fee total label and its caption are shown only when qiyongdanjia is anything
            // other than "0".
            if (Form1denglu.main.qiyongdanjia != "0")
            {


                lab_feiyong.Visible = true;
                label12.Visible = true;
            }
            else
            {

                lab_feiyong.Visible = false;
                label12.Visible = false;
            }
            #endregion

            try
            {


                #region 设置时间日期
                DateTime dt = System.DateTime.Now;
                // With kouyunfeixiao "11" the start and end times come from the silianjin and
                // silianxiao settings, and the end date is the first day of next month. Otherwise
                // the range covers whole days from the 1st to the last day of this month.
                if (Form1denglu.main.kouyunfeixiao == "11")
                {
                    // dateTimePicker4 is the end time and dateTimePicker3 the start time, as
                    // jiance combines them with pickers 2 and 1.
                    dateTimePicker4.Text = Form1denglu.main.silianxiao;
                    dateTimePicker3.Text = Form1denglu.main.silianjin;

                    DateTime myNow = new DateTime(dt.Year, dt.Month, 1);
                    DateTime Mymonth = myNow.AddMonths(1);
                    dateTimePicker1.Value = Convert.ToDateTime(dt.Year.ToString() + "-" + dt.Month.ToString() + "-1");
                    // Mymonth is the 1st of the following month; AddMonths also handles December
                    // by rolling into the next year.
                    dateTimePicker2.Value = Convert.ToDateTime(Mymonth.ToString("yyyy-MM-dd"));


                }
                else
                {
                    //本月第一天
                    DateTime myNow = new DateTime(dt.Year, dt.Month, 1);
                    //下一月的第一天
                    DateTime Mymonth = myNow.AddMonths(1);
                    //本月的最后一天
                    DateTime mydaysRangenow = Mymonth.AddDays(-1);
                    dateTimePicker1.Value = Convert.ToDateTime(dt.Year.ToString() + "-" + dt.Month.ToString() + "-1");
                    // In a 30-day month Mymonth.AddDays(-1) is day 30, so "-dd" appends "-30"
                    // after the year and month.
                    dateTimePicker2.Value = Convert.ToDateTime(dt.Year.ToString() + "-" + dt.Month.ToString() + mydaysRangenow.ToString("-dd"));
                    dateTimePicker3.Text = "00:00:00";
                    dateTimePicker4.Text = "23:59:59";
                }
                #endregion
                #region 设置导出方式
                button29.BackColor = System.Drawing.Color.PowderBlue;
                button28.BackColor = System.Drawing.Color.AliceBlue;
                #endregion
                #region 设置图标及窗体显示时标题
                try
                {
                    this.Icon = new System.Drawing.Icon(Application.StartupPath + "\\ico\\apple.ico");

                }
                catch
                {
                }

                try
                {

                    // Marks the export with the start month, formatted as year plus 年 and month
                    // plus 月.
                    daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年MM月");

                }
                catch
                {
                }
                #endregion

            }
            catch
            { }
        }
        /// <summary>
        /// Refreshes the counters for the chosen range and refuses to run while button3 is
        /// disabled. It joins each date picker with its time picker into a start and end moment and
        /// shows them. It then reads count, weight and fee for chengzhong in that range, and counts
        /// chechehao rows into label31. Errors in either query are swallowed, and the chechehao
        /// error shows "0 条".
        /// </summary>
        private void jiance()
        {
            if (button3.Enabled==false)
            {
                MessageBox.Show("正在执行导出任务! 不能随意切换时间点!");
                return;
            }

            daochubiaoshi = "";
            label19.Text = "";
            // The date text and time text are joined with a space, so the start is
            // dateTimePicker1's date at dateTimePicker3's time, and likewise for 2 and 4.
            DateTime lingshi = Convert.ToDateTime(dateTimePicker1.Text + " " + dateTimePicker3.Text);
            DateTime lingshi1 = Convert.ToDateTime(dateTimePicker2.Text + " " + dateTimePicker4.Text);
            try
            {
                label10.Text = lingshi.ToString("yyyy-MM-dd HH:mm:ss");
                label18.Text = lingshi1.ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch
            {

            }
            #region 检查称重表的标签数
            try
            {
                // shizhong is summed and divided by 1000 so the label shows tonnes (吨).
                string ss = "select count(*) as tiaoshu,sum(shizhong)/1000 as shizhong,sum(feiyong) as feiyong from chengzhong where ";
                // Jet needs #...# date literals, while other servers take the timestamp as a
                // quoted string; both use the same yyyy-MM-dd HH:mm:ss text.
                if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                {

                    ss += " riqi between #" + lingshi.ToString("yyyy-MM-dd HH:mm:ss") + "# and #" + lingshi1.ToString("yyyy-MM-dd HH:mm:ss") + "#";
                }
                else
                {
                    ss += " riqi between '" + lingshi.ToString("yyyy-MM-dd HH:mm:ss") + "' and '" + lingshi1.ToString("yyyy-MM-dd HH:mm:ss") + "'";

                }
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, ss);
                foreach (System.Data.DataRow rw in dt.Rows)
                {

                    SumCount = Convert.ToInt32(rw["tiaoshu"]);
                    lab_count.Text = rw["tiaoshu"].ToString();
                    // SUM over zero rows returns NULL, so a count of 0 shows literal "0" instead
                    // of empty sums.
                    if (this.SumCount != 0)
                    {
                        lab_shizhong.Text = rw["shizhong"].ToString() + " 吨";
                        lab_feiyong.Text = rw["feiyong"].ToString() + " 元";
                    }
                    else
                    {
                        lab_shizhong.Text = "0";
                        lab_feiyong.Text = "0";
                    }
                }
            }
            catch
            {

            }
            #endregion

            #region 检查车号D档案数
            try
            {
                string ss = "select count(*) as tiaoshu from chechehao";
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, ss);
                foreach (System.Data.DataRow rw in dt.Rows)
                {

                    // SumCount is assigned again here, so after jiance it holds the chechehao
                    // count whenever this query succeeds.
                    SumCount = Convert.ToInt32(rw["tiaoshu"]);
                    label31.Text = SumCount.ToString()+" 条";

                }
            }
            catch
            {
                label31.Text = "0 条";
            }
            #endregion
        }

        /// <summary>
        /// Appends "values(?,?,...)" with one placeholder per value to the caller's "insert into
        /// table(columns)" text, so that text must end with the closing bracket. OLE DB binds ? by
        /// position, so values must come in column order and in the same number. Each value is sent
        /// as a string: Convert.ToString turns null and DBNull into "", and Jet converts the
        /// strings to the column types.
        /// </summary>
        private void ExecuteLocalInsert(string sql, params object[] values)
        {
            string[] marks = new string[values.Length];
            for (int i = 0; i < marks.Length; i++)
            {
                marks[i] = "?";
            }
            // A new connection is opened and closed on every call, which is once per inserted row
            // in the export loops.
            using (OleDbConnection conn = new OleDbConnection(lianjiestring))
            using (OleDbCommand cmd = new OleDbCommand(sql + "values(" + string.Join(",", marks) + ")", conn))
            {
                foreach (object value in values)
                {
                    cmd.Parameters.AddWithValue("?", Convert.ToString(value));
                }
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Copies every liushuihao row from the main database into the temp file. A failing row is
        /// counted and skipped, and the total count is shown once at the end. A failure of the read
        /// itself shows the exception.
        /// </summary>
        public void daochuliushuihao()
        {
            try
            {
                string ss = "select zuida,liushuihao,liushuihao2,yucunliushui,pingzhengbianhao,jinliu,xiaoliu,neiliu,jinshi,xiaoshi,neishi,zuidashi,xitongshijian,bianhao,gongsi,diqu from liushuihao";

                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, ss);
                string sql = "";
                int shibai = 0;
                foreach (System.Data.DataRow rw in dt.Rows)
                {
                    try
                    {
                        // The 16 columns listed here and the 16 values passed next pair up by
                        // position. jinshi is passed as text, while the other count-like columns
                        // go through Convert.ToInt32.
                        sql = "insert into liushuihao(zuida,liushuihao,liushuihao2,yucunliushui,pingzhengbianhao,jinliu,xiaoliu,neiliu,jinshi,xiaoshi,neishi,zuidashi,xitongshijian,bianhao,gongsi,diqu)";
                        // A DBNull in any converted numeric or date column throws. That row is
                        // counted as failed and the loop goes on with the remaining rows.
                        ExecuteLocalInsert(sql, Convert.ToInt32(rw["zuida"]), rw["liushuihao"].ToString(), rw["liushuihao2"].ToString(), Convert.ToInt32(rw["yucunliushui"]), Convert.ToInt32(rw["pingzhengbianhao"]), Convert.ToInt32(rw["jinliu"]), Convert.ToInt32(rw["xiaoliu"]), Convert.ToInt32(rw["neiliu"]), rw["jinshi"].ToString(), Convert.ToInt32(rw["xiaoshi"]), Convert.ToInt32(rw["neishi"]), Convert.ToInt32(rw["zuidashi"]), Convert.ToDateTime(rw["xitongshijian"]).ToString("yyyy-MM-dd HH:mm:ss"), rw["bianhao"].ToString(), rw["gongsi"].ToString(), rw["diqu"].ToString());
                    }
                    catch
                    {
                        shibai++;
                    }
                }
                if (shibai > 0)
                {
                    MessageBox.Show("流水号表有 " + shibai + " 条记录导出失败!");
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }
        /// <summary>
        /// Writes the main form's settings into the Color table as one row. Values pair with
        /// columns by position, not by name. For example, tupiandaxiao receives xianzhitiaoshu,
        /// quedingR/G/B receive bangdanleixing, bangdankuan and bangdangao, and bianhao and crm2
        /// both receive the literal "1".
        /// </summary>
        public void daochuColor()
        {
        
            try
            {
                string sql = @"INSERT INTO Color(maozhongR,maozhongG,maozhongB,pizhongR,pizhongG,pizhongB,beijingR,beijingG,beijingB,zitimaoR,zitimaoG,zitimaoB,zitipiR,zitipiG,zitipiB,tupianlujing,zhuomianlujing,bangdanlujing,tupiandaxiao,shezhilujing,jiluR,quedingR,quedingG,quedingB,zhinengziduannames,zhinenghanzimings,zhinengshijiziduans,zhinengtaitou,ziR,ziG,ziB,qiyongkoulv,yasuo,jiluG,qiyongpaiche, paichedayinji, paichetaitou, paicheyangshi, paichezidingyibangdan, paichekuan, paichegao, paicheleixing, qiyongpaichezidingyi,xiaopiaokuan, xiaopiaogao, xiaopiaoleixing,xiaopiaozidingyibangdan,qiyongxiaopiaozidingyi,qiyongshurupizhong,chehaozuishao,quedingtishiR,quedingtishiG,quedingtishiB,qijiankou,qijiakou,jiakoukg,jiakoubai,jiankoubai,jiankoukg,qiyongjia,qiyongjian,qiyongbei3, qiyongbei4, qiyongbei5, bei3bixu, bei4bixu, bei5bixu, bei3zhuji, bei4zhuji,bei5zhuji,bei3name,bei4name,bei5name,diqu,quhao,gongsi,jingshiri,yanlijingshi,zidingliushui,liushuiguize,qiangzhicoms,comsshijian,shijianyujing,zengjiabei3,zengjiabei4,zengjiabei5,bei3xiala, bei4xiala, bei5xiala,pinmingcixu,danweicixu,guigecixu,bei1cixu,qiyongguanlian,guanlianguige,guanlianbei1,guanlianbei2,guanlianbei3,guanlianbei4,guanlianbei5,yibiaoname,yibiaoname2,coms,coms2,xiaoshuweis,xiaoshuweis2,botes,botes2,danshuang,qiyonghetong,chaoxiansuoding,xiugailiudang,xiugaiyuanyin,kongzhiduankou, moshi, danshuangxiang, morenfangxiang, qiyongkongzhi,xieruyichang,morendanjia,shoufeimoshi2,fuwukaishi,fuwujieshu,fuwuqi,fuwiqiip,qiyongyuancheng,shangchuanmoshi,fuwumima,fuwubeiyong1,fuwubeiyong2,fuwushujuliang,shifoufuwuqi,qiyongjinchuhuo,duodanjia,kehuliandanjia,anniuming,dayintishi,morenanniu,yuzhuangdan,guigeduodanjia,bianhao,crm2,suodingmaopi,dayinmoshi,dayinji1,dayinji2,jiluB)";
               //数据写入
                ExecuteLocalInsert(sql, Form1denglu.main.maozhongR, Form1denglu.main.maozhongG, Form1denglu.main.maozhongB, Form1denglu.main.pizhongR, Form1denglu.main.pizhongG, Form1denglu.main.pizhongB,
                           Form1denglu.main.beijingR, Form1denglu.main.beijingG, Form1denglu.main.beijingB,

                           Form1denglu.main.zitimaoR, Form1denglu.main.zitimaoG, Form1denglu.main.zitimaoB, Form1denglu.main.zitipiR, Form1denglu.main.zitipiG,

                           Form1denglu.main.zitipiB, Form1denglu.main.tupianlujing, Form1denglu.main.zhuomianlujing, Form1denglu.main.bangdanlujing, Form1denglu.main.xianzhitiaoshu,

                           Form1denglu.main.shezhilujing, Form1denglu.main.jiluR, Form1denglu.main.bangdanleixing, Form1denglu.main.bangdankuan, Form1denglu.main.bangdangao,

                           Form1denglu.main.zhinengziduannames, Form1denglu.main.zhinenghanzimings, Form1denglu.main.zhinengshijiziduans, Form1denglu.main.zhinengtaitou, Form1denglu.main.ziR,

                           Form1denglu.main.ziG, Form1denglu.main.ziB, Form1denglu.main.qiyongkoulv, Form1denglu.main.yasuo, Form1denglu.main.jiluG,

                           Form1denglu.main.qiyongpaiche, Form1denglu.main.paichedayinji, Form1denglu.main.paichetaitou, Form1denglu.main.paicheyangshi, Form1denglu.main.paichezidingyibangdan,

                           Form1denglu.main.paichekuan, Form1denglu.main.paichegao, Form1denglu.main.paicheleixing, Form1denglu.main.qiyongpaichezidingyi, Form1denglu.main.xiaopiaokuan,

                           Form1denglu.main.xiaopiaogao, Form1denglu.main.xiaopiaoleixing, Form1denglu.main.xiaopiaozidingyibangdan, Form1denglu.main.qiyongxiaopiaozidingyi, Form1denglu.main.qiyongshurupizhong,

                           Form1denglu.main.chehaozuishao, Form1denglu.main.quedingtishiR, Form1denglu.main.quedingtishiG, Form1denglu.main.quedingtishiB, Form1denglu.main.qijiankou,

                           Form1denglu.main.qijiakou, Form1denglu.main.jiakoukg, Form1denglu.main.jiakoubai, Form1denglu.main.jiankoubai, Form1denglu.main.jiankoukg,

                           Form1denglu.main.qiyongjia, Form1denglu.main.qiyongjian, Form1denglu.main.qiyongbei3, Form1denglu.main.qiyongbei4, Form1denglu.main.qiyongbei5,

                           Form1denglu.main.bei3bixu, Form1denglu.main.bei4bixu, Form1denglu.main.bei5bixu, Form1denglu.main.bei3zhuji, Form1denglu.main.bei4zhuji,

                           Form1denglu.main.bei5zhuji, Form1denglu.main.bei3name, Form1denglu.main.bei4name, Form1denglu.main.bei5name, Form1denglu.main.diqu,

                           Form1denglu.main.quhao, Form1denglu.main.gongsi, Form1denglu.main.jingshiri, Form1denglu.main.yanlijingshi, Form1denglu.main.zidingliushui,

                           Form1denglu.main.liushuiguize, Form1denglu.main.qiangzhicoms, Form1denglu.main.comsshijian, Form1denglu.main.shijianyujing, Form1denglu.main.zengjiabei3,

                           Form1denglu.main.zengjiabei4, Form1denglu.main.zengjiabei5, Form1denglu.main.bei3xiala, Form1denglu.main.bei4xiala, Form1denglu.main.bei5xiala,

                           Form1denglu.main.pinmingcixu, Form1denglu.main.danweicixu, Form1denglu.main.guigecixu, Form1denglu.main.bei1cixu, Form1denglu.main.qiyongguanlian,

                           Form1denglu.main.guanlianguige, Form1denglu.main.guanlianbei1, Form1denglu.main.guanlianbei2, Form1denglu.main.guanlianbei3, Form1denglu.main.guanlianbei4,

                           Form1denglu.main.guanlianbei5, Form1denglu.main.yibiaoname, Form1denglu.main.yibiaoname2, Form1denglu.main.coms, Form1denglu.main.coms2,

                           Form1denglu.main.xiaoshuweis, Form1denglu.main.xiaoshuweis2, Form1denglu.main.botes, Form1denglu.main.botes2, Form1denglu.main.danshuang,

                           Form1denglu.main.qiyonghetong, Form1denglu.main.chaoxiansuoding, Form1denglu.main.xiugailiudang, Form1denglu.main.xiugaiyuanyin, Form1denglu.main.kongzhiduankou,

                           Form1denglu.main.moshi, Form1denglu.main.danshuangxiang, Form1denglu.main.morenfangxiang, Form1denglu.main.qiyongkongzhi, Form1denglu.main.xieruyichang,

                           Form1denglu.main.morendanjia, Form1denglu.main.shoufeimoshi2, Convert.ToDateTime(Form1denglu.main.fuwukaishi).ToString("yyyy-MM-dd HH:mm:ss"), Convert.ToDateTime(Form1denglu.main.fuwujieshu).ToString("yyyy-MM-dd HH:mm:ss"), Form1denglu.main.fuwuqi,

                           Form1denglu.main.fuwiqiip, Form1denglu.main.qiyongyuancheng, Form1denglu.main.shangchuanmoshi, Form1denglu.main.fuwumima, Form1denglu.main.fuwubeiyong1,

                           Form1denglu.main.fuwubeiyong2, Form1denglu.main.fuwushujuliang, Form1denglu.main.shifoufuwuqi, Form1denglu.main.qiyongjinchuhuo, Form1denglu.main.duodanjia,

                           Form1denglu.main.kehuliandanjia, Form1denglu.main.anniuming, Form1denglu.main.dayintishi, Form1denglu.main.morenanniu, Form1denglu.main.yuzhuangdan, Form1denglu.main.guigeduodanjia, "1", "1", Form1denglu.main.suodingmaopi, Form1denglu.main.dayinmoshi, Form1denglu.main.dayinji1, Form1denglu.main.dayinji2, Form1denglu.main.jiluB);

                // The progress bar moves to 60 only when the insert succeeded. Any exception,
                // including a fuwukaishi or fuwujieshu value that Convert.ToDateTime cannot parse,
                // leaves it where it was.
                jindu = 60;
                progressBar1.Value = jindu;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }

        }

        // 导出的条数 (先为范围内的过磅记录数); 导出的文件名标识 (如 "2024年05月"); 导入进度
        private int SumCount;
        private string daochubiaoshi = "";
        private int daorujindu;

        /// <summary>
        /// 导出公司设置: Gongsi 表的各行各列 (ID 除外) 写进导出文件
        /// </summary>
        private void daochuGongsi()
        {
            label29.Text = "正在导出公司设置...";
            // There is no try here, so a failed read or insert propagates to the caller. Columns
            // are bracketed so names that clash with Jet reserved words are still accepted.
            DataTable biao = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select * from Gongsi");
            foreach (DataRow dr in biao.Rows)
            {
                List<string> lie = new List<string>();
                List<object> zhi = new List<object>();
                foreach (DataColumn c in biao.Columns)
                {
                    if (c.ColumnName != "ID")
                    {
                        lie.Add("[" + c.ColumnName + "]");
                        zhi.Add(dr[c]);
                    }
                }
                ExecuteLocalInsert("INSERT INTO Gongsi(" + string.Join(",", lie) + ")", zhi.ToArray());
            }
        }

        /// <summary>
        /// 要导入的文件里有没有公司表 Gongsi (没有就不是导出的套账)
        /// </summary>
        private static bool GetTables(OleDbConnection conn)
        {
            // The fourth restriction, "TABLE", limits the schema rows to user tables, which leaves
            // out views and system tables. The name is compared without regard to case.
            DataTable biao = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            foreach (DataRow dr in biao.Rows)
            {
                if (string.Equals(dr["TABLE_NAME"].ToString(), "Gongsi", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 在一个事务里依次执行 sqls; 有一条失败则全部不生效并抛出异常
        /// </summary>
        private static void ExecuteSqlTran(List<string> sqls, string lianjie)
        {
            using (SqlConnection conn = new SqlConnection(lianjie))
            {
                conn.Open();
                using (SqlTransaction shiwu = conn.BeginTransaction())
                {
                    foreach (string sql in sqls)
                    {
                        using (SqlCommand cmd = new SqlCommand(sql, conn, shiwu))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    // If any command throws, Commit is never reached and disposing the uncommitted
                    // transaction rolls back the earlier commands; an empty list commits nothing.
                    shiwu.Commit();
                }
            }
        }

        /// <summary>
        /// 改变时间范围后重新统计
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            // jiance itself refuses while an export is running, so changing the date during an
            // export only shows its warning.
            jiance();
        }

        /// <summary>
        /// 导入所选套账 (后台进行, 完成后程序重启)
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            // Disabling button5 keeps a second import thread from starting. As a background
            // thread, it does not keep the process alive once the application exits or restarts.
            button5.Enabled = false;
            TopMost = true;
            Thread daoru = new Thread(new ThreadStart(daorushuju));
            daoru.IsBackground = true;
            daoru.Start();
        }
    }
}
