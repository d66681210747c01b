/*
 * Lists customer contract rows from the yucunkuan table in a grid, 20 rows per page, and opens the
 * dialogs, reports, Excel exports and remote upload that act on the selected row. Load first adds
 * any missing columns to the databases and corrects two stored settings. It then sets which
 * actions are shown or enabled from the settings and user held in Form1denglu.main, and calls
 * jiemianshezhi, which ends in data(). data() builds the query from quanbukehu and tiaojian into
 * dtInfo, InitDataSet resets the paging state, and LoadData copies one page into bdsInfo for the
 * grid. Handlers read the selected row by column index: 0 customer, 8 date, 12 batch number.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SqlClient;

namespace JALBELIO
{
    public partial class Yucunkuan : ImeForm
    {
        /// <summary>
        /// Rows per page, set to 20 by InitDataSet each time a query is loaded.
        /// </summary>
        private int pageSize;
        /// <summary>
        /// Total rows in dtInfo, the full query result; LoadData's last page ends at this index.
        /// </summary>
        private int nMax;
        /// <summary>
        /// Number of pages, rounded up: 45 rows at 20 per page give 3 pages.
        /// </summary>
        private int pageCount;
        /// <summary>
        /// One-based page shown now; the page labels move it and LoadData reads it.
        /// </summary>
        private int pageCurrent;
        /// <summary>
        /// Index in dtInfo of the next row LoadData copies. LoadData advances it by one per copied
        /// row, and the page labels reset it to pageSize * (pageCurrent - 1) before reloading.
        /// </summary>
        private int nCurrent;
        /// <summary>
        /// False limits data() to rows marked 正在执行. True lists every status, capped at 500 rows and
        /// sorted by customer. The search and date handlers set it to true, and nothing in this
        /// class sets it back to false.
        /// </summary>
        private bool quanbukehu;
        private DataSet ds = new DataSet();
        /// <summary>
        /// Whole result of the last data() query; LoadData clones its schema and copies page slices
        /// from it.
        /// </summary>
        private DataTable dtInfo = new DataTable();
        /// <summary>
        /// Extra SQL condition text that data() appends after its own where clause, set by the date
        /// query and customer search handlers. It must start with " where" or " and" to fit what
        /// data() has already built.
        /// </summary>
        private string tiaojian = "";

        public Yucunkuan()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal: a'b becomes
        /// a''b. A null value is passed back as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Enables or disables the grid's actions from the two feature flags qiyongyucunkuan and
        /// qiyongyucundun, then reloads the grid. With both flags "0" almost every action is
        /// disabled; otherwise the actions are enabled. Load calls this before its role checks, so
        /// those checks can disable again what this method turns on.
        /// </summary>
        public void jiemianshezhi()
        {

            if (JALBELIO.Form1denglu.main.qiyongyucunkuan == "0" && JALBELIO.Form1denglu.main.qiyongyucundun == "0")
            {
                增加存款ToolStripMenuItem.Enabled = false;
                toolStripButton12.Enabled = false;
                toolStripButton7.Enabled = false;
                toolStripButton6.Enabled = false;
                toolStripButton4.Enabled = false;
                toolStripButton9.Enabled = false;
                toolStripButton1.Enabled = false;
                toolStripButton5.Enabled = false;
                toolStripButton2.Enabled = false;
                支出明细ToolStripMenuItem.Enabled = false;
                存款明细ToolStripMenuItem.Enabled = false;
                修改磅单ToolStripMenuItem.Enabled = false;
                toolStripButton3.Enabled = false;
                toolStripMenuItem1.Enabled = false;
                toolStripButton13.Enabled = false;

            }
            else
            {
                // With bei6jin "11", toolStripButton13 is enabled only when both qiyongyucunkuan
                // and zhuanzhang are "1".
                if (JALBELIO.Form1denglu.main.bei6jin == "11")
                {
                    if (JALBELIO.Form1denglu.main.qiyongyucunkuan == "1" && JALBELIO.Form1denglu.main.zhuanzhang == "1")
                    {
                        toolStripButton13.Enabled = true;
                        toolStripButton1.Enabled = true;
                    }
                    else
                    {
                        toolStripButton13.Enabled = false;
                        toolStripButton1.Enabled = false;
                    }

                }
                增加存款ToolStripMenuItem.Enabled = true;
                toolStripButton6.Enabled = true;
                toolStripButton12.Enabled = true;
                toolStripButton7.Enabled = true;
                toolStripButton3.Enabled = true;
                toolStripButton4.Enabled = true;
                toolStripButton9.Enabled = true;
                toolStripButton1.Enabled = true;
                toolStripButton5.Enabled = true;
                toolStripButton2.Enabled = true;
                支出明细ToolStripMenuItem.Enabled = true;
                存款明细ToolStripMenuItem.Enabled = true;
                修改磅单ToolStripMenuItem.Enabled = true;
                toolStripMenuItem1.Enabled = true;
            }
            // The reload runs in both branches, so calling this method also refreshes the grid and
            // returns paging to page 1.
            data();

        }
        /// <summary>
        /// Runs once when the form opens. It sets the icon, brings the database schema up to date
        /// with five probe-and-add blocks and corrects two stored settings. It then sets item
        /// visibility and calls jiemianshezhi before the role checks that may disable items again.
        /// </summary>
        private void Yucunkuan_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing or unreadable icon file is ignored, and the default icon stays.
                this.Icon = new Icon(Application.StartupPath + "\\ico\\apple.ico");
            }
            catch
            {
            }

            // The card button and its separator appear only when qiyongyucundun is "1" and
            // qiyongneidao is "22".
            if (Form1denglu.main.qiyongyucundun == "1" && Form1denglu.main.qiyongneidao == "22")
            {
                toolStripSeparator15.Visible = true;
                toolStripButton16.Visible = true;
            }
            string zz111;
            // Each block below follows one pattern. A select of the new column throws when the
            // column is absent, and only then does the catch add the column with a default and
            // fill the existing rows.
            try
            {
                zz111 = "select top 1 qianyueyukuan from danwei";
                Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, zz111));
            }
            catch
            {
                try
                {
                    string danwei1 = "alter table danwei add qianyueyukuan float default 0";
                    string danwei2 = "update danwei set qianyueyukuan = '0'";
                    // For a Jet connection string, the column goes into the main file and into the
                    // copy found by swapping data\\db1.mdb for shezhi\\db1.mdb. Otherwise it goes
                    // into the main database, the local strDSNbendi database and that local
                    // database's shezhi copy. Each target has its own try, so a database that
                    // already has the column or cannot be reached does not stop the others.
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, danwei1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, danwei2);
                        }
                        catch
                        {
                        }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), danwei1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), danwei2);
                        }
                        catch
                        {
                        }

                    }
                    else
                    {
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, danwei1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, danwei2);
                        }
                        catch
                        {
                        }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, danwei1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, danwei2);
                        }
                        catch
                        {
                        }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), danwei1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), danwei2);
                        }
                        catch
                        {
                        }
                    }

                }
                catch
                {
                }
            }


            string zz222;
            try
            {
                // Same probe-and-add pattern for linshizhanghu on yucunkuan, with '_' as the fill
                // value.
                zz222 = "select top 1 linshizhanghu from yucunkuan";
                Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, zz222));
            }
            catch
            {
                try
                {
                    string yucunkuan1 = "alter table yucunkuan add linshizhanghu nvarchar(30) default '_'";
                    string yucunkuan2 = "update yucunkuan set linshizhanghu='_'";
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yucunkuan1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yucunkuan2);
                        }
                        catch
                        {
                        }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), yucunkuan1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), yucunkuan2);
                        }
                        catch
                        {
                        }

                    }
                    else
                    {
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yucunkuan1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yucunkuan2);
                        }
                        catch
                        {
                        }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, yucunkuan1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, yucunkuan2);
                        }
                        catch
                        {
                        }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), yucunkuan1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), yucunkuan2);
                        }
                        catch
                        {
                        }
                    }

                }
                catch
                {
                }
            }

            string zz333;
            try
            {
                zz333 = "select top 1 sunyijine from yucunkuan";
                Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, zz333));
            }
            catch
            {
                try
                {
                    // One alter statement adds both sunyijine and sunyidun, and the update zeroes
                    // both.
                    string yucunkua1 = "alter table yucunkuan add sunyijine float default 0,sunyidun float default 0";
                    string yucunkuan2 = "update yucunkuan set sunyijine='0',sunyidun='0'";
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yucunkua1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yucunkuan2);
                        }
                        catch
                        {
                        }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), yucunkua1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), yucunkuan2);
                        }
                        catch
                        {
                        }

                    }
                    else
                    {
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yucunkua1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yucunkuan2);
                        }
                        catch
                        {
                        }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, yucunkua1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, yucunkuan2);
                        }
                        catch
                        {
                        }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), yucunkua1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), yucunkuan2);
                        }
                        catch
                        {
                        }
                    }

                }
                catch
                {
                }
            }

            string zz444;
            try
            {
                // The probe selects three columns, so it fails, and the block runs, when any one
                // of them is absent.
                zz444 = "select top 1 qianyuetixing,chongzhileibie,qianyuebeizhu from yucunkuan";
                Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, zz444));
            }
            catch
            {
                try
                {
                    string yucunkuan1 = "alter table yucunkuan add qianyuetixing float default 0,chongzhileibie nvarchar (5) default '现金',qianyuebeizhu nvarchar (50) NULL";
                    string yucunkuan2 = "update yucunkuan set qianyuetixing='0',chongzhileibie='现金',qianyuebeizhu=' '";
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yucunkuan1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yucunkuan2);
                        }
                        catch
                        {
                        }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), yucunkuan1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), yucunkuan2);
                        }
                        catch
                        {
                        }

                    }
                    else
                    {
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yucunkuan1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yucunkuan2);
                        }
                        catch
                        {
                        }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, yucunkuan1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, yucunkuan2);
                        }
                        catch
                        {
                        }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), yucunkuan1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), yucunkuan2);
                        }
                        catch
                        {
                        }
                    }

                }
                catch
                {
                }
            }

            string z111;
            try
            {
                z111 = "select top 1 qianyuejine,shangciqyyue from yucunkuan";
                Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, z111));
            }
            catch
            {
                try
                {
                    // Two forms of the same alter. yucunkuana1 uses a literal default date and is
                    // sent to Jet files and the local databases. yucunkuana11 uses getdate() and
                    // is sent only to the main database when it is not Jet.
                    string yucunkuana1 = "alter table yucunkuan add shangciqyyue float default 0,qianyuejine float default 0,qianyueyukuan float default 0,qianyueriqi datetime default '11-11-11 11:11:11',qianyueren nvarchar (5) NULL";
                    string yucunkuana11 = "alter table yucunkuan add shangciqyyue float default 0,qianyuejine float default 0,qianyueyukuan float default 0,qianyueriqi datetime default getdate(),qianyueren nvarchar (5) NULL";
                    // The fill date is DateTime.Now in the current culture's text form, put in
                    // quotes, so the database must parse that format.
                    string yucunkuana2 = "update yucunkuan set shangciqyyue='0',qianyueren=' ',qianyuejine='0',qianyueyukuan='0',qianyueriqi='" + System.DateTime.Now.ToString() + "'";
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yucunkuana1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yucunkuana2);
                        }
                        catch
                        {
                        }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), yucunkuana1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), yucunkuana2);
                        }
                        catch
                        {
                        }

                    }
                    else
                    {
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yucunkuana11);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yucunkuana2);
                        }
                        catch
                        {
                        }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, yucunkuana1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, yucunkuana2);
                        }
                        catch
                        {
                        }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), yucunkuana1);
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), yucunkuana2);
                        }
                        catch
                        {
                        }
                    }

                }
                catch
                {
                }
            }

            string zz555;
            try
            {
                // When the loaded bjingR setting is 255, every jinchuhuo row gets bjingR 1.5. The
                // statement is sent through ExecuteDataTable, its result is discarded, and the
                // in-memory bjingR is left as it was.
                if (Form1denglu.main.bjingR == 255)
                {
                    try
                    {
                        zz555 = "UPDATE jinchuhuo set bjingR='1.5'";
                        AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, zz555);
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception)
            {
            }

            string zz666;
            try
            {
                // A bdkuanjin above 1 is replaced by 0.2, both in memory and in every jinchuhuo
                // row; for example 1.5 becomes 0.2. Values of 1 or less are kept.
                if (Form1denglu.main.bdkuanjin > 1)
                {
                    Form1denglu.main.bdkuanjin = 0.2;
                    zz666 = "update jinchuhuo set bdkuanjin='" + Form1denglu.main.bdkuanjin + "' ";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, zz666);
                }
            }
            catch
            {
            }

            // In bei6jin "11" mode, users whose name contains 财务 or equals 管理员 get the transfer
            // button and the day export menu item; every other user loses toolStripButton1.
            if (Form1denglu.main.bei6jin == "11")
            {
                if (Form1denglu.main.name.Contains("财务") || Form1denglu.main.name == "管理员")
                {
                    toolStripButton13.Visible = true;
                    toolStripMenuItem3.Visible = true;
                }
                else
                {
                    toolStripButton1.Visible = false;
                }

            }

            // The remote upload button shows only when qiyongyuancheng is "1". The spacer label
            // gets a different number of spaces in each case.
            if (Form1denglu.main.qiyongyuancheng == "1")
            {
                toolStripButton7.Visible = true;
                toolStripLabel6.Text = "                                    ";
            }
            else
            {
                toolStripLabel6.Text = "                                 ";
                toolStripButton7.Visible = false;
            }
            try
            {
                // Customer names from danweis become the search box's suggestions; any failure
                // here leaves the box without suggestions.
                toolStripComboBox1.AutoCompleteCustomSource = Form1denglu.main.danweis;
                toolStripComboBox1.AutoCompleteSource = AutoCompleteSource.CustomSource;
                toolStripComboBox1.AutoCompleteMode = AutoCompleteMode.Suggest;
            }
            catch
            {
            }
            // With shouquan set or sanhao "99", this replaces the title set in the designer.
            if (Form1denglu.main.shouquan || Form1denglu.main.sanhao == "99")
            {
                this.Text = "合同客户管理-------已开通授权";
            }
            // jiemianshezhi must come before the checks below. It enables items from the feature
            // flags, and these checks then disable some of them by user, so reversing the order
            // would turn those items back on.
            jiemianshezhi();
            // Only 管理员 or a user with hetongguanli "1" keeps the settings button. Every other user
            // also loses the add, weighing-record, delete-contract, edit-contract and date-query
            // actions.
            if (Form1denglu.main.name == "管理员" || Form1denglu.main.hetongguanli == "1")
            {
                toolStripButton8.Enabled = true;
            }
            else
            {
                toolStripButton8.Enabled = false;
                toolStripButton2.Enabled = false;
                支出明细ToolStripMenuItem.Enabled = false;
                存款明细ToolStripMenuItem.Enabled = false;
                修改磅单ToolStripMenuItem.Enabled = false;
                toolStripMenuItem1.Enabled = false;
            }
            // Customer pricing is enabled only when wuquanbuxian is true and either zengjiadanwei
            // is "0" or the user is 管理员 or [财务].
            if (!Form1denglu.main.wuquanbuxian)
            {
                toolStripMenuItem2.Enabled = false;
            }
            else if (Form1denglu.main.zengjiadanwei == "0" || Form1denglu.main.name == "管理员" || Form1denglu.main.name == "[财务]")
            {
                toolStripMenuItem2.Enabled = true;
            }
            else
            {
                toolStripMenuItem2.Enabled = false;
            }
            // sanhao "99" disables the settings, add, delete and edit actions, whatever the
            // earlier checks decided.
            if (Form1denglu.main.sanhao == "99")
            {
                toolStripButton8.Enabled = false;
                toolStripButton2.Enabled = false;
                存款明细ToolStripMenuItem.Enabled = false;
                修改磅单ToolStripMenuItem.Enabled = false;
            }
            // kehuliandanjia decides whether the pricing item is shown at all; its tooltip is
            // built from the configured customer and product labels.
            if (Form1denglu.main.kehuliandanjia == "1")
            {
                toolStripMenuItem2.Visible = true;
                toolStripMenuItem2.ToolTipText = "修改" + Form1denglu.main.danweiname + "关联" + Form1denglu.main.pinmingname + "的定价";
            }
            else
            {
                toolStripMenuItem2.Visible = false;
            }
        }
        /// <summary>
        /// Queries yucunkuan into dtInfo, sets up the grid columns by position and hands off to
        /// InitDataSet for paging. The select list's fixed order matters, because every column
        /// index below and in the handlers assumes it: 0 danwei through 19 sunyidun. Any exception
        /// in the query or setup is caught and answered by trying to add yuduntixing and
        /// yukuantixing; the grid is not reloaded in that call.
        /// </summary>
        public void data()
        {

            try
            {
                // distinct drops rows that match in all twenty selected columns.
                string sql = "select distinct danwei,pinming,bencicundun,shangciyudun,yudun,bencicunkuan,shangciyue,yukuan,cunkuanriqi,biaozhi,beizhu,caozuoyuan,yucunliushui,yukuantixing,tixing,yuduntixing,tixingdun,leibie,sunyijine,sunyidun from yucunkuan ";
                // Default view: only rows with biaozhi 正在执行, newest first, with no row cap.
                if (!quanbukehu)
                {
                    sql += " where biaozhi= '正在执行' ";
                    // With yuncangflg set, rows whose beizhu equals either of two fixed values are
                    // left out. The same pair is excluded in the export, report and day export
                    // queries.
                    if (Form1denglu.main.yuncangflg)
                    {
                        sql += " and beizhu <> '13900000000' and beizhu <> '369369' ";
                    }
                    sql += tiaojian;
                    sql += " order by cunkuanriqi desc";
                }
                else
                {
                    // All statuses. The yuncangflg filter, if set, opens the where clause here,
                    // which is why the search handlers choose " and" or " where" from yuncangflg.
                    if (Form1denglu.main.yuncangflg)
                    {
                        sql += " where beizhu <> '13900000000' and beizhu <> '369369' ";
                    }
                    sql += tiaojian;
                    sql += " order by danwei,cunkuanriqi desc";
                    // Only the all-statuses query is capped, by turning "distinct danwei," into
                    // "distinct top 500 danwei,". With the sort by customer, the 500 kept rows are
                    // the first ones in customer-name order.
                    sql = sql.Replace("distinct danwei,", " distinct top 500 danwei,");
                }

                // Typing 重复 in the search box replaces the whole query with rows whose
                // yucunliushui occurs more than once. This drops the status, yuncangflg and
                // tiaojian filters and the 500-row cap.
                if (toolStripComboBox1.Text == "重复")
                {
                    sql = "select distinct danwei,pinming,bencicundun,shangciyudun,yudun,bencicunkuan,shangciyue,yukuan,cunkuanriqi,biaozhi,beizhu,caozuoyuan,yucunliushui,yukuantixing,tixing,yuduntixing,tixingdun,leibie,sunyijine,sunyidun from yucunkuan where yucunliushui in (select yucunliushui from yucunkuan group by yucunliushui having count(*) > 1)";

                }
                // In bei6jin "11" mode, columns 1 to 4 are swapped for chongzhileibie,
                // qianyuejine, shangciqyyue and qianyueyukuan. They keep positions 1 to 4, so the
                // headers and visibility set below apply to them by index.
                if (Form1denglu.main.bei6jin == "11")
                {
                    sql = sql.Replace("pinming,bencicundun,shangciyudun,yudun", "chongzhileibie,qianyuejine,shangciqyyue,qianyueyukuan");
                }

                dtInfo = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                // The grid is bound to the full table first so its columns exist for the header
                // setup below; LoadData then rebinds it to one page.
                dgvInfo.DataSource = dtInfo;

                dgvInfo.Columns[0].HeaderText = Form1denglu.main.danweiname;
                dgvInfo.Columns[0].Width = 200;
                // Columns 1 to 4, product and ton amounts, show only when the ton feature
                // qiyongyucundun is "1".
                if (Form1denglu.main.qiyongyucundun == "1")
                {
                    dgvInfo.Columns[1].Visible = true;
                    dgvInfo.Columns[1].Width = 140;
                    dgvInfo.Columns[1].HeaderText = Form1denglu.main.pinmingname;
                    dgvInfo.Columns[2].Visible = true;
                    dgvInfo.Columns[2].Width = 115;
                    dgvInfo.Columns[2].HeaderText = "存入:吨";
                    dgvInfo.Columns[3].Visible = true;
                    dgvInfo.Columns[3].Width = 120;
                    dgvInfo.Columns[3].HeaderText = "存后余额";
                    dgvInfo.Columns[4].Visible = true;
                    dgvInfo.Columns[4].Width = 130;
                    dgvInfo.Columns[4].HeaderText = "当前剩余:吨";
                }
                else
                {
                    dgvInfo.Columns[1].Visible = false;
                    dgvInfo.Columns[2].Visible = false;
                    dgvInfo.Columns[3].Visible = false;
                    dgvInfo.Columns[4].Visible = false;
                }

                // Columns 5 to 7, the money amounts, show only when qiyongyucunkuan is "1".
                if (Form1denglu.main.qiyongyucunkuan == "1")
                {
                    dgvInfo.Columns[5].Visible = true;
                    dgvInfo.Columns[5].Width = 115;
                    dgvInfo.Columns[5].HeaderText = "存入:元";
                    dgvInfo.Columns[6].Visible = true;
                    dgvInfo.Columns[6].Width = 130;
                    dgvInfo.Columns[6].HeaderText = "存后余额";
                    dgvInfo.Columns[7].Visible = true;
                    dgvInfo.Columns[7].Width = 130;
                    dgvInfo.Columns[7].HeaderText = "当前剩余:元";
                }
                else
                {
                    dgvInfo.Columns[5].Visible = false;
                    dgvInfo.Columns[6].Visible = false;
                    dgvInfo.Columns[7].Visible = false;
                }
                dgvInfo.Columns[8].HeaderText = "合同日期";
                dgvInfo.Columns[8].Width = 130;
                dgvInfo.Columns[9].Width = 105;
                dgvInfo.Columns[9].HeaderText = "状态";
                dgvInfo.Columns[10].Width = 150;
                dgvInfo.Columns[10].HeaderText = "备注";
                dgvInfo.Columns[11].Width = 105;
                dgvInfo.Columns[11].HeaderText = "经办人员";
                dgvInfo.Columns[12].Width = 105;
                dgvInfo.Columns[12].HeaderText = "合同批次";
                dgvInfo.Columns[13].Width = 105;
                dgvInfo.Columns[13].HeaderText = "余额提醒";
                dgvInfo.Columns[14].Width = 105;
                dgvInfo.Columns[14].HeaderText = "授信额度";
                dgvInfo.Columns[15].Width = 105;
                dgvInfo.Columns[15].HeaderText = "余额提醒";
                dgvInfo.Columns[16].Width = 105;
                dgvInfo.Columns[16].HeaderText = "授信额度";
                // Each feature that is off also hides its reminder, limit and profit-and-loss
                // columns: 13, 14 and 18 for money, 15, 16 and 19 for tons.
                if (Form1denglu.main.qiyongyucunkuan == "0")
                {
                    dgvInfo.Columns[13].Visible = false;
                    dgvInfo.Columns[14].Visible = false;
                    dgvInfo.Columns[18].Visible = false;
                }
                if (Form1denglu.main.qiyongyucundun == "0")
                {
                    dgvInfo.Columns[15].Visible = false;
                    dgvInfo.Columns[16].Visible = false;
                    dgvInfo.Columns[19].Visible = false;
                }

                // Column 17, leibie, is always hidden.
                dgvInfo.Columns[17].Visible = false;
                dgvInfo.Columns[17].Width = 105;
                dgvInfo.Columns[17].HeaderText = "类别";
                dgvInfo.Columns[18].Width = 105;
                dgvInfo.Columns[18].HeaderText = "损益:元";
                // With the ton feature on, column 19 gets its header but stays hidden.
                if (Form1denglu.main.qiyongyucundun == "1")
                {
                    dgvInfo.Columns[19].Width = 105;
                    dgvInfo.Columns[19].HeaderText = "损益:吨";
                    dgvInfo.Columns[19].Visible = false;
                }
                // Paging is reset on every reload, so data() always brings the view back to page
                // 1.
                InitDataSet();
            }
            catch (Exception)
            {
                // Any failure above leads here. The alter adds the two reminder columns, the
                // update zeroes them in existing rows, and a failure of either is ignored.
                try
                {
                    string sql = "alter table[yucunkuan] add [yuduntixing] float default 0,[yukuantixing] float default 0";

                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
                    string sql1 = "update yucunkuan set yukuantixing = 0,yuduntixing = 0";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1);

                }
                catch (Exception)
                {
                }
            }
        }
        //关闭
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Resets paging for the new dtInfo: 20 rows per page, page 1 starting at row 0, and the
        /// page count rounded up. For example, 45 rows give 45 / 20 = 2 with remainder 5, so 3
        /// pages, while 40 rows give exactly 2. It shows the row total and then draws the first
        /// page.
        /// </summary>
        private void InitDataSet()
        {
            //初始化成员变量
            pageSize = 20;

            //结果集中的记录总数
            nMax = dtInfo.Rows.Count;

            // The total counts the rows of the full result, not of the shown page.
            toolStripLabel11.Text = "合计:" + nMax.ToString() + " 条";

            //计算页数
            pageCount = nMax / pageSize;
            if (nMax % pageSize > 0)
            {
                pageCount++;
            }
            //当前页
            pageCurrent = 1;

            //首条记录在结果集的位置
            nCurrent = 0;

            LoadData();
        }
        /// <summary>
        /// Copies rows from nCurrent up to the page's end out of dtInfo into a cloned table, then
        /// binds the grid and navigator to that page. The end is nMax on the last page and pageSize
        /// * pageCurrent elsewhere, so with 45 rows page 3 copies rows 40 to 44 and page 2 copies
        /// rows 20 to 39. The start is whatever nCurrent holds, so callers set it first:
        /// InitDataSet to 0, the page labels to that page's first row.
        /// </summary>
        private void LoadData()
        {
            int nBeginPosition = 0;
            int nEndPosition = 0;

            //获取当前页的结果集
            DataTable dtTemp = dtInfo.Clone();

            // pageCurrent equal to pageCount marks the last page, whose end is the row count
            // rather than a full page.
            if (pageCurrent == pageCount)
            {
                //最后一页
                nEndPosition = nMax;
            }
            else
            {
                nEndPosition = pageSize * pageCurrent;
            }

            nBeginPosition = nCurrent;

            //设定总页数
            lblPageCount.Text = pageCount.ToString();

            //记录当前页码
            txtCurrentPage.Text = Convert.ToString(pageCurrent);

            // nCurrent moves with each copied row, so after the loop it points at the next page's
            // first row.
            for (int i = nBeginPosition; i < nEndPosition; i++)
            {
                dtTemp.ImportRow(dtInfo.Rows[i]);
                nCurrent++;
            }

            // The grid is rebound to the page only, so grid row indexes and the painted row
            // numbers restart at 1 on every page. Every handler that reads dgvInfo[col,
            // CurrentCell.RowIndex] therefore sees page-relative rows.
            // Mono makes the generated columns anew for a new data source; their headings, widths
            // and visibility from data() are put back on them.
            DataGridViewColumn[] lie = new DataGridViewColumn[dgvInfo.Columns.Count];
            dgvInfo.Columns.CopyTo(lie, 0);
            bdsInfo.DataSource = dtTemp;
            // With the binding source given to bdnInfo, its record buttons and position box move
            // within the current page only.
            bdnInfo.BindingSource = bdsInfo;
            dgvInfo.DataSource = bdsInfo;
            for (int i = 0; i < lie.Length && i < dgvInfo.Columns.Count; i++)
            {
                dgvInfo.Columns[i].HeaderText = lie[i].HeaderText;
                dgvInfo.Columns[i].Width = lie[i].Width;
                dgvInfo.Columns[i].Visible = lie[i].Visible;
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Zengjiayucunkuan r = new Zengjiayucunkuan("无wuwu");
            r.ShowDialog();

        }


        /// <summary>
        /// Opens the weighing records for the selected row's customer (column 0) and batch number
        /// (column 12). An empty grid shows a message; any other failure, such as having no current
        /// cell, is ignored.
        /// </summary>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            if (dgvInfo.Rows.Count <= 0)
            {

                MessageBox.Show("没有数据!");
                return;

            }
            try
            {
                Zhichumingxi jieguo1 = new Zhichumingxi(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString(), dgvInfo[12, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                jieguo1.ShowDialog();
            }
            catch
            {
            }
        }



        /// <summary>
        /// Exports to an .xls file and opens it with its associated program. The query is run again
        /// on the database rather than read from the grid, so the export covers all pages and has
        /// no 500-row cap.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            try
            {

                if (dgvInfo.Rows.Count <= 0)
                {

                    MessageBox.Show("请先点[查询]出记录结果后，方可导出到Excel");
                    return;
                }
                string sql = "";

                if (JALBELIO.Form1denglu.main.qiyongyucundun == "1")
                {
                    // The always-true beizhu test opens the where clause so every later condition
                    // can begin with "and"; a search condition that opens its own where (data()'s
                    // list has none without yuncangflg) goes on with "and" here.
                    sql += "select danwei as 客户,pinming as " + Form1denglu.main.pinmingname + ",bencicundun as 本笔存入,shangciyudun as 存后余额,yudun as 当前剩余,sunyijine as 损益,cunkuanriqi as 合同日期,caozuoyuan as 经办人员,beizhu as 备注,biaozhi as 执行状态,yucunliushui as 合同流水 from yucunkuan where  beizhu <> 'iiadfdf' ";
                }
                else
                {
                    sql += "select danwei as 客户,bencicunkuan as 本笔存入,shangciyue as 存后余额,yukuan as 当前剩余,sunyijine as 损益,cunkuanriqi as 合同日期,caozuoyuan as 经办人员,beizhu as 备注,biaozhi as 执行状态,yucunliushui as 合同流水 from yucunkuan where beizhu <> 'iiadfdf' ";
                }
                if (Form1denglu.main.yuncangflg)
                {
                    sql += " and beizhu <> '13900000000' and beizhu <> '369369' ";
                }
                if (!quanbukehu)
                {
                    sql += " and biaozhi= '正在执行' ";
                }
                else
                {

                    // In the all-statuses case, tiaojian's leading " where" (six characters) is
                    // cut off and replaced by " and": " where danwei like '%A%' " becomes " and
                    // danwei like '%A%' ".
                    sql += tiaojian.StartsWith(" where") ? " and" + tiaojian.Substring(6) : tiaojian;
                }

                sql += " order by cunkuanriqi desc";

                if (!Directory.Exists("D:\\地磅软件导出EXCEL\\客户合同查询"))
                {
                    Directory.CreateDirectory("D:\\地磅软件导出EXCEL\\客户合同查询");
                }
                // The file name carries the time down to the second, so each export writes a new
                // file.
                string zz = "客户合同明细" + DateTime.Now.ToString("yy.MM.dd.HH.mm.ss");
                string laiyuan = "查询导出日期:" + DateTime.Now.ToString("yyyy年MM月dd日 HH时mm分");
                NpoiToExcel.Export(AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql), "            客户合同明细", laiyuan, @"D:\地磅软件导出EXCEL\客户合同查询\" + zz + ".xls", false);

                // The file is opened only if Export left it on disk.
                if (File.Exists(string.Format(@"{0}\{1}", @"D:\地磅软件导出EXCEL\客户合同查询", zz + ".xls")))
                {
                    System.Diagnostics.Process.Start(string.Format(@"{0}\{1}", @"D:\地磅软件导出EXCEL\客户合同查询", zz + ".xls"));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出Excel失败: " + ex.Message);
            }
        }



        /// <summary>
        /// Shows the report of every row marked 正在执行, with the yuncangflg exclusion, whatever the
        /// grid's current filter or page; the grid only has to be non-empty.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvInfo.Rows.Count <= 0)
                {
                    MessageBox.Show("没有数据!");
                    return;
                }
                string lll = "yukuanbaobiao";
                string ss = "select danwei,yudun,yukuan,shangciyue,shangciyudun,cunkuanriqi,caozuoyuan,beizhu,bencicundun,bencicunkuan,sunyijine from yucunkuan where biaozhi= '正在执行' ";

                if (Form1denglu.main.yuncangflg)
                {
                    ss += " and beizhu <> '13900000000' and beizhu <> '369369' ";
                }
                ss += " order by cunkuanriqi desc";
                DataTable dt1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, ss);
                MaopiHuizong aa = new MaopiHuizong(lll, dt1, "");
                aa.ShowDialog();

            }
            catch
            {
                MessageBox.Show("没有查询到内容！");
            }
        }


        /// <summary>
        /// Prints the selected contract. yucuntianchong first copies the batch in column 12 into
        /// the local emp table, then every emp row is read back and passed to MaopiView with a
        /// report name: Yucunkuandan33 for the ton feature, Yucunkuandan1 otherwise. Any failure is
        /// ignored without a message.
        /// </summary>
        private void 增加存款ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvInfo.Rows.Count > 0)
                {
                    string adus = dgvInfo[12, dgvInfo.CurrentCell.RowIndex].Value.ToString();
                    yucuntianchong(adus);
                    DataTable ddt = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi, "select * from emp");
                    if (Form1denglu.main.qiyongyucundun == "1")
                    {
                        MaopiView aa = new MaopiView("yulan", "Yucunkuandan33", ddt, adus, "1", "leixing");
                        aa.ShowDialog();
                    }
                    else
                    {
                        if (Form1denglu.main.bei6jin == "11")
                        {
                            MaopiView aa = new MaopiView("yulan", "Yucunkuandan1", ddt, adus, "1", "leixing");
                            aa.ShowDialog();
                        }
                        else
                        {
                            MaopiView aa = new MaopiView("yulan", "Yucunkuandan1", ddt, adus, "1", "leixing");
                            aa.ShowDialog();
                        }

                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Loads every yucunkuan row with the given batch number and writes its fields into emp in
        /// the local strDSNbendi database, reusing emp's columns. bencicunkuan goes into maozhong,
        /// shangciyue into pizhong, sunyijine into jingzhong, yudun into bei2, bencicundun into
        /// yuanfa, shangciyudun into lingkou and caozuoyuan into maozhongsibang.
        /// </summary>
        public void yucuntianchong(string yucunliushui)
        {
            try
            {
                string sql1 = "select * from yucunkuan where yucunliushui='" + EscapeSql(yucunliushui) + "'";
                DataTable dt1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql1);
                foreach (DataRow dr1 in dt1.Rows)
                {
                    // The update has no where clause, so each emp row receives these values. When
                    // several rows share the batch number, the last one read is what remains.
                    string sql = "update emp set pinming='" + EscapeSql(dr1["pinming"].ToString()) + "',bei1='" + EscapeSql(dr1["beizhu"].ToString()) + "',liushuihao='" + EscapeSql(dr1["yucunliushui"].ToString()) + "',feiyong='" + dr1["yukuan"].ToString() + "',maozhong='" + dr1["bencicunkuan"].ToString() + "',pizhong='" + dr1["shangciyue"].ToString() + "',jingzhong='" + dr1["sunyijine"].ToString() + "',";
                    // The date is written as yyyy-MM-dd HH:mm:ss, whatever the current culture.
                    sql += "riqi='" + Convert.ToDateTime(dr1["cunkuanriqi"]).ToString("yyyy-MM-dd HH:mm:ss") + "',danwei='" + EscapeSql(dr1["danwei"].ToString()) + "',";
                    sql += "bei2='" + dr1["yudun"].ToString() + "',yuanfa='" + dr1["bencicundun"].ToString() + "',lingkou='" + dr1["shangciyudun"].ToString() + "',";
                    sql += "gongsiname='" + EscapeSql(Form1denglu.main.gongsiname) + "',maozhongsibang='" + EscapeSql(dr1["caozuoyuan"].ToString()) + "'";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, sql);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws a row number in each row header. e.Paint first draws the header's normal
        /// background and border, the number then goes on top, right-aligned inside a 2-pixel
        /// margin, and Handled stops the grid from painting the cell again over it. Column headers
        /// (RowIndex -1) and data cells keep the default painting.
        /// </summary>
        private void dgvInfo_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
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

        /// <summary>
        /// Opens the contract detail list for the selected row's customer name in column 0.
        /// </summary>
        private void toolStripButton4_Click_1(object sender, EventArgs e)
        {
            if (dgvInfo.Rows.Count <= 0)
            {
                MessageBox.Show("没有数据!");
                return;
            }
            try
            {
                Cunkuanmingxi jieguo1 = new Cunkuanmingxi(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                jieguo1.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the navigator's page labels by their text. 上一页 and 下一页 change pageCurrent, set
        /// nCurrent to that page's first row and redraw. The navigator's own record buttons match
        /// none of these texts and are left to the BindingNavigator.
        /// </summary>
        private void bdnInfo_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Text == "关闭")
                {
                    this.Close();
                }
                if (e.ClickedItem.Text == "上一页")
                {
                    pageCurrent--;
                    if (pageCurrent <= 0)
                    {
                        MessageBox.Show("已经是第一页，请点击“下一页”查看！");
                        return;
                    }
                    // For example, going from page 3 to page 2 sets nCurrent to 20 * 1 = 20, and
                    // LoadData copies rows 20 to 39.
                    nCurrent = pageSize * (pageCurrent - 1);
                    LoadData();
                }
                if (e.ClickedItem.Text == "下一页")
                {
                    // Past the last page, the message is shown and no reload happens.
                    pageCurrent++;
                    if (pageCurrent > pageCount)
                    {
                        MessageBox.Show("已经是最后一页，请点击“上一页”查看！");
                        return;
                    }
                    nCurrent = pageSize * (pageCurrent - 1);
                    LoadData();
                }
            }
            catch
            {
            }
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Same action as toolStripButton9_Click, reached from the context menu.
        /// </summary>
        private void 支出明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvInfo.Rows.Count <= 0)
            {

                MessageBox.Show("没有数据!");
                return;

            }
            try
            {
                Zhichumingxi jieguo1 = new Zhichumingxi(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString(), dgvInfo[12, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                jieguo1.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same action as toolStripButton4_Click_1, reached from the context menu.
        /// </summary>
        private void 存款明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvInfo.Rows.Count <= 0)
            {

                MessageBox.Show("没有数据!");
                return;

            }
            try
            {
                Cunkuanmingxi jieguo1 = new Cunkuanmingxi(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                jieguo1.ShowDialog();
            }
            catch
            {
            }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {

            Tixingchongzhi r = new Tixingchongzhi();
            r.ShowDialog();
        }

        /// <summary>
        /// Uploads contract data to the remote server when qiyongyuancheng is "1". shangchuancishu
        /// counts the successful uploads of this session. At 0 and 1, the server's yucunkuan rows
        /// for this gongsi and diqu are deleted before the upload; at 2 to 4 the upload runs
        /// without the delete; at 5 or more it refuses once and sets the count back to 3.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            if (Form1denglu.main.qiyongyuancheng == "1")
            {
                if (Form1denglu.main.shangchuancishu < 5)
                {
                    Form1denglu.main.pintong();
                    // pintong runs first; a non-empty string from shifoukeshangwang stops the
                    // upload, with no message from this handler.
                    if (Form1denglu.main.shifoukeshangwang().Length > 0)
                    {
                        return;
                    }
                    SqlConnection MySqlconn = new SqlConnection(Form1denglu.main.FuwuqiSql);
                    try
                    {
                        if (Form1denglu.main.shangchuancishu < 2)
                        {
                            MySqlconn.Open();
                            // The delete passes gongsi and diqu as parameters, so only rows with
                            // this company and area are removed.
                            string strSql = "DELETE FROM yucunkuan where gongsi=@gongsi and diqu=@diqu";
                            SqlCommand cmd = new SqlCommand(strSql, MySqlconn);
                            cmd.Parameters.AddWithValue("@gongsi", Form1denglu.main.gongsi);
                            cmd.Parameters.AddWithValue("@diqu", Form1denglu.main.diqu);
                            cmd.ExecuteNonQuery();
                            MySqlconn.Close();
                        }

                        // These main-form fields are set before shangchuanshuju runs, and
                        // zhichuankehu is cleared right after it; FormClosed also sets it to "0".
                        Form1denglu.main.zhichuankehu = "zhichuanyucunkuan";
                        Form1denglu.main.gaibiancunkuan = "yuncunkuangai";
                        Form1denglu.main.jinjixiugai = true;
                        Form1denglu.main.shangchuanshuju();
                        Form1denglu.main.zhichuankehu = "";
                        MessageBox.Show("远程上传成功！");
                        // The count grows only after a successful upload. An exception shows its
                        // full text and leaves the count as it was.
                        Form1denglu.main.shangchuancishu = Form1denglu.main.shangchuancishu + 1;
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show(ee.ToString());
                    }
                    finally
                    {
                        // Close in finally also covers the case where the delete branch was
                        // skipped or failed; closing an already closed SqlConnection is allowed.
                        MySqlconn.Close();
                    }
                }
                else
                {
                    MessageBox.Show("不允许频繁操作！增加远程服务器压力！");
                    // Setting 3 lets the next click through: 3 and 4 are below 5, so two more
                    // uploads run before the refusal comes back.
                    Form1denglu.main.shangchuancishu = 3;
                }
            }
        }

        /// <summary>
        /// Resets the main form's zhichuankehu to "0" when this window closes.
        /// </summary>
        private void Yucunkuan_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form1denglu.main.zhichuankehu = "0";
        }

        /// <summary>
        /// Each time the form is activated, the virtual screen size is compared with Form2main.kuan
        /// and Form2main.gao. Any difference clears both bRunning flags on the main form and ends
        /// the application.
        /// </summary>
        private void Yucunkuan_Activated(object sender, EventArgs e)
        {
            try
            {
                Rectangle screen = SystemInformation.VirtualScreen;
                int kuan = screen.Width;
                int gao = screen.Height;
                if (kuan != Form2main.kuan || gao != Form2main.gao)
                {
                    Form1denglu.main.bRunning = false;
                    Form1denglu.main.bRunning2 = false;
                    Application.Exit();
                }
            }
            catch
            {
            }
        }

        private void 关闭窗口ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prepares the temporary table and then runs the balance edit. The delete empties
        /// yucunkuanlinshi; if it fails, the table is created with the listed columns instead. Any
        /// failure there is ignored before xiugaiyueeee runs.
        /// </summary>
        private void 修改磅单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvInfo.Rows.Count != 0)
            {
                try
                {
                    try
                    {
                        string sqlup = "DELETE FROM yucunkuanlinshi";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlup);
                    }
                    catch
                    {
                        try
                        {
                            string zhanghaobiao = "CREATE TABLE [yucunkuanlinshi] ([编号] int identity(1,1) primary key NOT NULL,[danwei] nvarchar(36),[pinming] nvarchar(30),[yukuan] float default 0,[yudun] float default 0,[bencicunkuan] float default 0,[bencicundun] float default 0,[shangciyue] float default 0,[shangciyudun] float default 0,[tixing] float default 0,[tixingdun] float default 0,[cunkuanriqi] datetime,[caozuoyuan] nvarchar(4),[beizhu] nvarchar(100),[biaozhi] nvarchar(5),[yucunliushui] nvarchar(8),[shifougengxin] nvarchar(2),[shangchuan] nvarchar(6) default '未上传',[bendiyuancheng] nvarchar(25),[gengxinshijian] datetime,[gongsi] nvarchar(15),[bianhao] nvarchar(2),[leibie] nvarchar(4),[diqu] nvarchar(10))";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, zhanghaobiao);
                        }
                        catch
                        {
                        }
                    }


                    xiugaiyueeee();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Changes the balance of the selected contract, and of every later row of the same
        /// customer, by an amount entered in a1111buchong. The rows from the selected date on are
        /// first saved to yucunkuanlinshi, then updated one by one, and finally the main form and
        /// this grid are refreshed.
        /// </summary>
        private void xiugaiyueeee()
        {
            try
            {
                if (dgvInfo.Rows.Count <= 0)
                {

                    MessageBox.Show("没有数据!");
                }
                else
                {
                    string danweimingcheng = dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString();

                    double shiwuofafan = 0;
                    // Column 7 is yukuan and column 4 is yudun in data()'s select order; money is
                    // used whenever qiyongyucunkuan is not "0".
                    if (JALBELIO.Form1denglu.main.qiyongyucunkuan != "0")
                    {
                        shiwuofafan = Convert.ToDouble(dgvInfo[7, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                    }
                    else
                    {
                        shiwuofafan = Convert.ToDouble(dgvInfo[4, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                    }

                    xiancharulinshibiao();

                    // The dialog gets the customer name, batch (12), balance, date (8), column 1
                    // and remark (10). It fills fanhui by reference: slot 0 is the amount to add
                    // and slot 1 the new remark.
                    a1111buchong aa = new a1111buchong(danweimingcheng, dgvInfo[12, dgvInfo.CurrentCell.RowIndex].Value.ToString(), shiwuofafan, dgvInfo[8, dgvInfo.CurrentCell.RowIndex].Value.ToString(), dgvInfo[1, dgvInfo.CurrentCell.RowIndex].Value.ToString(),dgvInfo[10, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                    string[] fanhui = new string[5];
                    aa.ShowDialog(this, ref fanhui);

                    if (System.Convert.ToDouble(fanhui[0]) == 0.0)
                    {
                        return;
                    }

                    // The row set must match the one xiancharulinshibiao copied: same customer,
                    // date on or after the selected row's date and, in ton mode, the same product.
                    // Jet needs the date in # marks, other databases in quotes.
                    string sql2 = "select yucunliushui,yukuan,yudun,biaozhi from yucunkuan ";
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        sql2 += " where cunkuanriqi >= #" + dgvInfo[8, dgvInfo.CurrentCell.RowIndex].Value.ToString() + "# and danwei='" + EscapeSql(danweimingcheng) + "' ";
                    }
                    else
                    {
                        sql2 += " where cunkuanriqi >= '" + dgvInfo[8, dgvInfo.CurrentCell.RowIndex].Value.ToString() + "' and danwei='" + EscapeSql(danweimingcheng) + "' ";
                    }
                    if (Form1denglu.main.qiyongyucundun == "1")
                    {
                        sql2 += "  and pinming='" + EscapeSql(dgvInfo[1, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "'";
                    }

                    try
                    {
                        DataTable dt11 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql2);

                        foreach (DataRow dr11 in dt11.Rows)
                        {
                            if (JALBELIO.Form1denglu.main.qiyongyucunkuan != "0")
                            {
                                // The amount is added to each row's own stored balance: with 500
                                // entered, a row at 2000 becomes 2500 and a row at 800 becomes
                                // 1300. The remark is replaced on each of these rows.
                                double credit1 = System.Convert.ToDouble(fanhui[0]) + System.Convert.ToDouble(dr11[1]);
                                string sql = "UPDATE yucunkuan set yukuan = '" + credit1 + "',beizhu='" + EscapeSql(fanhui[1]) + "' where danwei='" + EscapeSql(danweimingcheng) + "' and yucunliushui='" + EscapeSql(dr11[0].ToString()) + "'";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);

                                // The customer's balance in danwei is overwritten with a row's new
                                // value only when that row is still marked 正在执行.
                                if (dr11[3].ToString() == "正在执行")
                                {
                                    string sql1 = "UPDATE danwei set yukuan = '" + credit1 + "' where danweiname = '" + EscapeSql(danweimingcheng) + "'";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1);

                                }
                            }
                            else
                            {
                                double credit1 = System.Convert.ToDouble(fanhui[0]) + System.Convert.ToDouble(dr11[2]);
                                string sql = "UPDATE yucunkuan set yudun = '" + credit1 + "',beizhu='" + EscapeSql(fanhui[1]) + "' where danwei='" + EscapeSql(danweimingcheng) + "' and yucunliushui='" + EscapeSql(dr11[0].ToString()) + "'";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
                                if (dr11[3].ToString() == "正在执行")
                                {
                                    string sql1 = "UPDATE danwei set yudun = '" + credit1 + "' where danweiname='" + EscapeSql(danweimingcheng) + "'";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1);
                                }
                            }
                        }                   
                    }
                    catch (Exception)
                    {
                    }

                    // After the updates, tianqiankuan and yu.data() run on the main form and
                    // youcaozuo is set. This grid then reloads, which returns it to page 1.
                    Form1denglu.main.tianqiankuan();
                    Form1denglu.main.yu.data();
                    Form1denglu.main.youcaozuo = true;
                    MessageBox.Show("修改执行完毕!");
                    data();
                }
            }
            catch
            {
                MessageBox.Show("没有查询到内容！");
            }
        }

        private void xiancharulinshibiao()
        {
            try
            {
                string sql = "select danwei,yucunliushui,yukuan,yudun,cunkuanriqi,bencicundun,bencicunkuan,caozuoyuan,beizhu,biaozhi,pinming from yucunkuan ";
                string danweimingcheng = dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString();
                if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                {
                    sql += " where cunkuanriqi >= #" + dgvInfo[8, dgvInfo.CurrentCell.RowIndex].Value.ToString() + "# and danwei='" + EscapeSql(danweimingcheng) + "' ";
                }
                else
                {
                    sql += " where cunkuanriqi >= '" + dgvInfo[8, dgvInfo.CurrentCell.RowIndex].Value.ToString() + "' and danwei='" + EscapeSql(danweimingcheng) + "' ";
                }
                if (Form1denglu.main.qiyongyucundun == "1")
                {
                    sql += " and pinming='" + EscapeSql(dgvInfo[1, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "'";
                }
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                foreach (DataRow dr in dt.Rows)
                {
                    string sqlInsert = "INSERT INTO yucunkuanlinshi(danwei,yucunliushui,yukuan,yudun,cunkuanriqi,bencicundun,bencicunkuan,caozuoyuan,beizhu,biaozhi,pinming)values('" + EscapeSql(dr[0].ToString()) + "','" + EscapeSql(dr[1].ToString()) + "','" + Convert.ToDouble(dr[2]) + "','" + Convert.ToDouble(dr[3]) + "','" + Convert.ToDateTime(dr[4]) + "','" + Convert.ToDouble(dr[5]) + "','" + Convert.ToDouble(dr[6]) + "','" + EscapeSql(dr[7].ToString()) + "','" + EscapeSql(dr[8].ToString()) + "','" + EscapeSql(dr[9].ToString()) + "','" + EscapeSql(dr[10].ToString()) + "')";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlInsert);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// The date dialog returns its condition by reference. It is stored in tiaojian with
        /// quanbukehu set, so data() lists all statuses with that condition, and later reloads keep
        /// it.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                string riqitiaojian = "";
                Yucunkuanchaxun jieguo = new Yucunkuanchaxun();
                jieguo.ShowDialog(this, ref riqitiaojian);
                quanbukehu = true;
                tiaojian = riqitiaojian;
                data();
            }
            catch
            {
            }
        }

        /// <summary>
        /// quanbukehu is set first, so the else branch always runs. The condition begins with
        /// "and" after the yuncangflg where clause of data()'s all-customers branch, else with
        /// "where", as Yucunkuanchaxun's date condition does. The like
        /// pattern matches any part of the name; EscapeSql handles quotes, but % and _ typed by the
        /// user still act as wildcards.
        /// </summary>
        private void toolStripComboBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    quanbukehu = true;
                    if (!quanbukehu)
                    {
                        tiaojian = " and danwei like '%" + EscapeSql(toolStripComboBox1.Text) + "%' ";
                    }
                    else
                    {
                        tiaojian = (Form1denglu.main.yuncangflg ? " and" : " where") + " danwei like '%" + EscapeSql(toolStripComboBox1.Text) + "%' ";
                    }
                    data();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same search as pressing Enter in the box. An empty box gives like '%%', which matches
        /// every customer with a name, up to the 500-row cap.
        /// </summary>
        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            try
            {
                quanbukehu = true;
                if (!quanbukehu)
                {
                    tiaojian = " and danwei like '%" + EscapeSql(toolStripComboBox1.Text) + "%' ";
                }
                else
                {
                    tiaojian = (Form1denglu.main.yuncangflg ? " and" : " where") + " danwei like '%" + EscapeSql(toolStripComboBox1.Text) + "%' ";
                }
                data();
            }
            catch
            {
            }
        }

        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            ribaobiaotiaojan aa = new ribaobiaotiaojan("yucunkuan");
            aa.ShowDialog();
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form from any control. F12 sets the
        /// batch-number columns of four tables to nvarchar(8) in the main and local databases, then
        /// turns yuncangflg off for the session, which drops the beizhu exclusion from later
        /// queries. F11 shows the hidden 正在执行 menu item, to 管理员 only.
        /// </summary>
        private void Yucunkuan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                try
                {
                    // All eight statements share one try, so the first failure skips the rest;
                    // yuncangflg is cleared and the message shown either way.
                    string zz2 = "ALTER TABLE danwei ALTER COLUMN [liushui] nvarchar(8)";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, zz2);
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, zz2);
                    string zz = "ALTER TABLE yucunkuan ALTER COLUMN [yucunliushui] nvarchar(8)";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, zz);
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, zz);
                    string zz1 = "ALTER TABLE yucunkuanlinshi ALTER COLUMN [yucunliushui] nvarchar(8)";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, zz1);
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, zz1);
                    string zzz = "ALTER TABLE chengzhong ALTER COLUMN [yucunliushui] nvarchar(8)";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, zzz);
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, zzz);

                }
                catch
                {
                }
                Form1denglu.main.yuncangflg = false;
                MessageBox.Show("--------");
            }
            if (e.KeyCode == Keys.F11 && Form1denglu.main.name == "管理员")
            {
                toolStripMenuItem4.Visible = true;
            }
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            Yuncunshezhi aa = new Yuncunshezhi();
            aa.ShowDialog();
        }

        /// <summary>
        /// Opens the per-customer goods summary for the selected row's customer name.
        /// </summary>
        private void toolStripButton6_Click_1(object sender, EventArgs e)
        {
            if (dgvInfo.Rows.Count <= 0)
            {

                MessageBox.Show("没有数据!");
                return;

            }
            try
            {

                Kuaisuduizhang jieguo1 = new Kuaisuduizhang(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                jieguo1.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the transfer form only after the password dialog returns OK, then reloads the
        /// grid.
        /// </summary>
        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            yanzhengmima aa = new yanzhengmima();
            if (aa.ShowDialog() == DialogResult.OK)
            {
                zhuanzhang ceshi = new zhuanzhang();
                ceshi.ShowDialog();
                try
                {
                    data();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Exports one day's rows to .xls. The chosen riqi is extended with 00:00:00 and 23:59:59
        /// and used as an inclusive between range covering the whole day.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            dangricunlu riqixuanze = new dangricunlu();
            if (riqixuanze.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string riqi = riqixuanze.riqi;
                    string kaishi = riqi + " 00:00:00";
                    string jieshu = riqi + " 23:59:59";
                    string sql = "";
                    if (Form1denglu.main.qiyongyucundun == "1")
                    {
                        sql = "select danwei as 客户,pinming as " + Form1denglu.main.pinmingname + ",bencicundun as 存后余额,yudun as 当前余吨,cunkuanriqi as 合同日期,caozuoyuan as 经办人员,beizhu as 备注 from yucunkuan where ";
                    }
                    else
                    {
                        sql = "select danwei as 客户,bencicunkuan as 存入金额,yukuan as 帐户余款,cunkuanriqi as 合同日期,caozuoyuan as 经办人员,beizhu as 备注 from yucunkuan where ";
                    }
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        // The bounds are parsed with Convert.ToDateTime and turned back to text in
                        // the current culture's format, inside # marks for Jet or quotes
                        // otherwise.
                        sql += " cunkuanriqi between #" + Convert.ToDateTime(kaishi) + "# and #" + Convert.ToDateTime(jieshu) + "#";
                    }
                    else
                    {
                        sql += " cunkuanriqi between '" + Convert.ToDateTime(kaishi) + "' and '" + Convert.ToDateTime(jieshu) + "'";
                    }
                    if (Form1denglu.main.yuncangflg)
                    {
                        sql += " and beizhu <> '13900000000' and beizhu <> '369369' ";
                    }
                    sql += " order by cunkuanriqi desc";
                    DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                    // Nothing is written when the day has no rows; the message shows the range
                    // instead.
                    if (dt.Rows.Count > 0)
                    {
                        if (!Directory.Exists("D:\\地磅软件导出EXCEL\\客户合同查询"))
                        {
                            Directory.CreateDirectory("D:\\地磅软件导出EXCEL\\客户合同查询");
                        }
                        string zz = "当日存录明细" + DateTime.Now.ToString("yy.MM.dd.HH.mm.ss");
                        string laiyuan = "查询导出日期:" + DateTime.Now.ToString("yyyy年MM月dd日 HH时mm分");
                        NpoiToExcel.Export(dt, "            当日存录明细", laiyuan, @"D:\地磅软件导出EXCEL\客户合同查询\" + zz + ".xls", false);
                        if (File.Exists(string.Format(@"{0}\{1}", @"D:\地磅软件导出EXCEL\客户合同查询", zz + ".xls")))
                        {
                            System.Diagnostics.Process.Start(string.Format(@"{0}\{1}", @"D:\地磅软件导出EXCEL\客户合同查询", zz + ".xls"));
                        }
                    }
                    else
                    {
                        string tishi = "日期范围:" + kaishi + " 至 " + jieshu + " 没有可供导出的转帐记录!!";
                        MessageBox.Show(tishi, "操作提示!请重新选择日期范围!");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("导出Excel失败: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Sets a 历史 contract back to 正在执行, only when the customer has no row marked 正在执行. biaozhi
        /// keeps its start value "111" only if the query returns no row, so any running contract
        /// blocks the change. A selected row that is not 历史 blocks it too.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            if (dgvInfo.Rows.Count <= 0)
            {
                MessageBox.Show("没有数据!");
                return;
            }
            try
            {
                string sql = "select biaozhi from yucunkuan where danwei ='" + EscapeSql(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "' and biaozhi ='正在执行'";
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                string biaozhi = "111";
                foreach (DataRow dr in dt.Rows)
                {
                    biaozhi = dr["biaozhi"].ToString();
                }
                if (biaozhi == "111")
                {
                    // Column 9 holds the selected row's biaozhi. The update picks its one row by
                    // customer name together with the batch number in column 12.
                    if (dgvInfo[9, dgvInfo.CurrentCell.RowIndex].Value.ToString() == "历史")
                    {
                        string sqlUpdate = "UPDATE yucunkuan set biaozhi='正在执行' where danwei='" + EscapeSql(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "' and yucunliushui ='" + EscapeSql(dgvInfo[12, dgvInfo.CurrentCell.RowIndex].Value.ToString()) + "'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlUpdate);
                        MessageBox.Show("执行完毕！");
                        data();
                    }
                    else
                    {
                        MessageBox.Show("操作失败！已有正在执行的合同！");
                    }
                }
                else
                {
                    MessageBox.Show("操作失败！已有正在执行的合同！");
                }
            }
            catch
            {
            }
        }

        private void toolStripButton14_Click(object sender, EventArgs e)
        {
            Yucunkuanmingxi1 aa = new Yucunkuanmingxi1();
            aa.ShowDialog();
        }

        private void toolStripButton15_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton16_Click(object sender, EventArgs e)
        {
            CardInfoForm aa = new CardInfoForm();
            aa.ShowDialog();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            StatisticsForm aa = new StatisticsForm();
            aa.ShowDialog();
        }

        /// <summary>
        /// Opens the customer edit form with the danwei row of the selected customer. Slots 0 to 20
        /// hold danweiname, guige, bei1 to bei5, zhujifu, hetongliang and the pairs pin1/dan1 to
        /// pin6/dan6. Slot 21 is the balance: yudun in ton mode, yukuan otherwise, and 0 when none
        /// is found. If no row matches, every slot stays null; with several rows, the last one
        /// fills the array. The grid reloads after the dialog closes.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                string danweimingcheng = dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString();
                string sql1 = "select distinct danweiname,hetongliang,bennianleiji,zhujifu,guige,bei1,bei2,bei3,bei4,bei5,yudun,yukuan,pin1,dan1,pin2,dan2,pin3,dan3,pin4,dan4,pin5,dan5,pin6,dan6 from danwei where danweiname ='" + EscapeSql(danweimingcheng) + "'";
                DataTable d = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql1);
                string[] getshuju1 = new string[25];
                foreach (DataRow dr111 in d.Rows)
                {
                    getshuju1[0] = dr111["danweiname"].ToString();
                    getshuju1[1] = dr111["guige"].ToString();
                    getshuju1[2] = dr111["bei1"].ToString();
                    getshuju1[3] = dr111["bei2"].ToString();
                    getshuju1[4] = dr111["bei3"].ToString();
                    getshuju1[5] = dr111["bei4"].ToString();
                    getshuju1[6] = dr111["bei5"].ToString();
                    getshuju1[7] = dr111["zhujifu"].ToString();
                    getshuju1[8] = dr111["hetongliang"].ToString();
                    getshuju1[9] = dr111["pin1"].ToString();
                    getshuju1[10] = dr111["dan1"].ToString();
                    getshuju1[11] = dr111["pin2"].ToString();
                    getshuju1[12] = dr111["dan2"].ToString();
                    getshuju1[13] = dr111["pin3"].ToString();
                    getshuju1[14] = dr111["dan3"].ToString();
                    getshuju1[15] = dr111["pin4"].ToString();
                    getshuju1[16] = dr111["dan4"].ToString();
                    getshuju1[17] = dr111["pin5"].ToString();
                    getshuju1[18] = dr111["dan5"].ToString();
                    getshuju1[19] = dr111["pin6"].ToString();
                    getshuju1[20] = dr111["dan6"].ToString();
                    double yue1 = 0;
                    if (JALBELIO.Form1denglu.main.qiyongyucundun == "1")
                    {
                        if (Convert.ToDouble(dr111["yudun"].ToString()) != 0)
                        {

                            yue1 = Convert.ToDouble(dr111["yudun"].ToString());

                        }
                    }
                    else
                    {
                        if (Convert.ToDouble(dr111["yukuan"].ToString()) != 0)
                        {

                            yue1 = Convert.ToDouble(dr111["yukuan"].ToString());

                        }
                    }
                    getshuju1[21] = yue1.ToString();
                }

                CustomerInfoEditForm update = new CustomerInfoEditForm(getshuju1);
                update.ShowDialog(this, ref getshuju1);
                data();
            }
            catch
            {
            }
        }
    }
}
