/*
 * A WinForms preview window for one weighing record. On load it copies the chengzhong row for the
 * given key into the local emp table, then renders emp with an ActiveReports report shown in
 * viewer1. tianchongemp reads the record over Form1denglu.main.SQL, converts and blanks its
 * fields, and rewrites emp with one UPDATE; tianchong or gudingyangshi then binds a report to emp,
 * so emp must be filled before any report runs. Two buttons step through Form1denglu.main.lst with
 * the shared index liushuixxx and repeat the fill-then-render pass. Nearly every step swallows its
 * exceptions, so a failure leaves the previous contents of emp or the viewer in place.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataDynamics.ActiveReports;
using System.Data.SqlClient;
using System.Data.OleDb;
using DataDynamics.ActiveReports.Document;
using System.IO;

namespace JALBELIO
{
    /// <summary>
    /// Keeps the three constructor strings for the form's lifetime; they are read again on every
    /// fill and render, not only at load.
    /// </summary>
    public class Paicheyulan : ImeForm
    {
        /// <summary>
        /// Key of the record shown at load. tianchongemp needs it to contain a space, since the
        /// text before the first space names a folder. The navigation buttons never change this
        /// field.
        /// </summary>
        private string liushuihao;
        /// <summary>
        /// Caller kind. Paicheyulan_Load compares it with "bangdan", "zidong" and "zuofei" to
        /// decide which buttons show.
        /// </summary>
        private string laiyuan;
        /// <summary>
        /// Either a layout file path, when it contains the marker text checked in tianchong, or a
        /// style name from "yangshi1" to "yangshi24" that gudingyangshi matches.
        /// </summary>
        string yangshihuolijing;
        /// <summary>
        /// Latest copy of the local emp table. Each render reloads it, so it is only as current as
        /// the last UPDATE in tianchongemp.
        /// </summary>
        private System.Data.DataTable ds=new DataTable ();
        /// <summary>
        /// Report built from a layout file; every render creates a new instance rather than reusing
        /// this one.
        /// </summary>
        private DataDynamics.ActiveReports.ActiveReport3 rpt;
        private System.ComponentModel.IContainer components;
        private Button button2;
        private Button button4;
        private Button button1;
        private Panel panel2;
        private DataDynamics.ActiveReports.Viewer.Viewer viewer1;
        private Panel panel1;
        private Button button3;
        private System.Windows.Forms.Label label1;
        
        /// <summary>
        /// Only the fields are set here. All database work waits for the Load event, which runs
        /// after InitializeComponent has wired it up.
        /// </summary>
        public Paicheyulan(string laiyuan,string yangshihuolijing,string liushuihao)
        {
            this.laiyuan = laiyuan;
            this.liushuihao = liushuihao;
            this.yangshihuolijing = yangshihuolijing;
            InitializeComponent();
        }

        /// <summary>
        /// Closes without touching emp, which keeps the last record written into it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Returns the index of the first space, or -1 when there is none. For "A12 0005" it
        /// returns 3. Callers pass the result straight to Substring, so a value with no space makes
        /// Substring(0, -1) or Substring(-1) throw.
        /// </summary>
        public int kongge(string sss)
        {
            return sss.IndexOf(" ");
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for example
        /// a'b becomes a''b. Null stays null, and concatenating null adds nothing, which yields the
        /// empty literal ''.
        /// </summary>
        private static string zhuanyi(string s)
        {
            return s == null ? null : s.Replace("'", "''");
        }

        /// <summary>
        /// Prints by the key given to the constructor, not by the record reached with the
        /// navigation buttons.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            yulan3.dayin(liushuihao);
        }

        /// <summary>
        /// Renders emp into the viewer. A layout path is loaded into an ActiveReport3. If that file
        /// is missing, the layout blob is copied from the database to a file, but this call does
        /// not load it again, so the viewer keeps its previous document. Any other value goes to
        /// gudingyangshi.
        /// </summary>
        private void tianchong()
        {
            // Contains rather than equality, so any path that includes the marker text takes the
            // layout branch.
            if (yangshihuolijing.Contains("扩展打印自定义"))
            {
                try
                {
                    rpt = new ActiveReport3();
                    rpt.LoadLayout(yangshihuolijing);
                    // The report reads the whole emp table, which tianchongemp must have filled
                    // first.
                    ds = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi, "select * from emp");

                    rpt.DataSource = ds.DefaultView;
                    rpt.Run(true);
                    this.viewer1.Document = rpt.Document;
                }
                catch(FileNotFoundException)
                {
                    try
                    {
                        // The driver is chosen by maopiriqi: "11" uses SqlClient and any other
                        // value uses OleDb. Both use the same connection string,
                        // Form1denglu.main.SQL.
                        if (Form1denglu.main.maopiriqi == "11")
                        {
                            getImageShowSQL();
                        }
                        else
                        {
                            getImageShowAcess();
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
            else
            {
               gudingyangshi();
            }
        }

        /// <summary>
        /// Opens a connection and returns a live reader. CommandBehavior.CloseConnection ties the
        /// connection to the reader, so the connection closes only when the reader is closed.
        /// </summary>
        public SqlDataReader GetList(string conn, string Sql)
        {
            SqlConnection myConnection = new SqlConnection(conn);
            SqlCommand myCommand = new SqlCommand(Sql, myConnection);
            myConnection.Open();
            return (myCommand.ExecuteReader(CommandBehavior.CloseConnection));
        }

        /// <summary>
        /// Copies the ziding2 blob from each row of table liushuihao into one .rpx file under the
        /// startup folder, named by paichezidingyibangdan. FileMode.Create truncates the file on
        /// each write, so when several rows hold a value, the last one read is what remains. The
        /// nested target folder must already exist. Any error ends the copy silently.
        /// </summary>
        public void getImageShowSQL()
        {
            try
            {
                string getImageSql = "select ziding2 from liushuihao ";
                SqlDataReader myReader = GetList(Form1denglu.main.SQL, getImageSql);
                while (myReader.Read())
                {
                    // Null blobs are skipped, which leaves any earlier file as it is.
                    if (myReader["ziding2"] != DBNull.Value)
                    {
                        // The column value must be a byte array; any other type throws, and the
                        // catch then ends the whole copy.
                        byte[] file = (Byte[])(myReader["ziding2"]);
                        string path =Application.StartupPath + "\\扩展打印自定义\\打印二\\" + Form1denglu.main.paichezidingyibangdan + ".rpx";
                        FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                        fs.Write(file, 0, file.Length);
                        fs.Flush();
                        fs.Close();        
                    }
                }
            }
            catch (Exception)
            {                
            }
        }

        /// <summary>
        /// Same contract as GetList, but for an OleDb source.
        /// </summary>
        public OleDbDataReader GetListAcess(string conn, string Sql)
        {
            OleDbConnection myConnection = new OleDbConnection(conn);
            OleDbCommand myCommand = new OleDbCommand(Sql, myConnection);
            myConnection.Open();
            return (myCommand.ExecuteReader(System.Data.CommandBehavior.CloseConnection));
        }

        /// <summary>
        /// OleDb counterpart of getImageShowSQL. It writes the same target path, with the same
        /// truncate-per-row rule.
        /// </summary>
        public void getImageShowAcess()
        {
            try
            {
                string getImageSql = "select ziding2 from liushuihao ";
                OleDbDataReader myReader = GetListAcess(Form1denglu.main.SQL, getImageSql);
                while (myReader.Read())
                {
                    if (myReader["ziding2"] != DBNull.Value)
                    {
                        byte[] file = (Byte[])(myReader["ziding2"]);
                        string path = Application.StartupPath + "\\扩展打印自定义\\打印二\\" + Form1denglu.main.paichezidingyibangdan + ".rpx";
                        FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                        fs.Write(file, 0, file.Length);
                        fs.Flush();
                        fs.Close();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Order matters: emp is filled before tianchong renders it. Passing "chicibuzhixing" keeps
        /// tianchongemp from setting dangqianliushui on this first fill. Each step has its own
        /// empty catch, so a missing icon or a failed fill does not stop the later steps.
        /// </summary>
        private void Paicheyulan_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing or unreadable icon file only leaves the default icon in place.
                this.Icon = new System.Drawing.Icon(Application.StartupPath + "\\ico\\apple.ico");
            }
            catch
            {
            }
            try
            {
                tianchongemp(liushuihao, "chicibuzhixing");
            }
            catch
            {
            }
            try
            {
                tianchong();
            }
            catch
            {
            }
            // Printing is enabled only when dayinquan is exactly "1".
            if (Form1denglu.main.dayinquan == "1")
            {
                this.button2.Enabled = true;
            }
            else
            {
                this.button2.Enabled = false;
            }
            // "bangdan" and "zidong" hide both navigation buttons. "zuofei" hides printing and
            // shows label1 instead. Any other value keeps the designer state, with navigation
            // visible and the label hidden.
            if (laiyuan == "bangdan")
            {
                button3.Visible = false;
                button4.Visible = false;
            }
            else if (laiyuan=="zidong")
            {
                button3.Visible=false;
                button4.Visible=false;
            }
            else if (laiyuan=="zuofei")
            {
                button2.Visible = false;
                label1.Visible = true;
            }
        }

        /// <summary>
        /// Picks a compiled report class by exact, case-sensitive match of yangshihuolijing against
        /// "yangshi1" to "yangshi24", binds it to emp and shows it. The branches differ only in the
        /// class created. An unmatched name still reloads ds but leaves the viewer unchanged.
        /// </summary>
        private void gudingyangshi()
        {
            // When ds comes back null, the chosen report runs with no data source set.
            ds = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi, "select * from emp");
            if (yangshihuolijing.Equals("yangshi1"))
            {
                paiche1 rept = new paiche1();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi2"))
            {
                paiche2 rept = new paiche2();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi3"))
            {
                paiche3 rept = new paiche3();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi4"))
            {
                paiche4 rept = new paiche4();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi5"))
            {
                paiche5 rept = new paiche5();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi6"))
            {
                paiche6 rept = new paiche6();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi7"))
            {
                paiche7 rept = new paiche7();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi8"))
            {
                paiche8 rept = new paiche8();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi9"))
            {
                paiche9 rept = new paiche9();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi10"))
            {
                paiche10 rept = new paiche10();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi11"))
            {
                paiche11 rept = new paiche11();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi12"))
            {
                paiche12 rept = new paiche12();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if(yangshihuolijing.Equals("yangshi13"))
            {
                paiche13 rept = new paiche13();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi14"))
            {
                paiche14 rept = new paiche14();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi15"))
            {
                paiche15 rept = new paiche15();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi16"))
            {
                paiche16 rept = new paiche16();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi17"))
            {
                paiche17 rept = new paiche17();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi18"))
            {
                paiche18 rept = new paiche18();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi19"))
            {
                paiche19 rept = new paiche19();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi20"))
            {
                paiche20 rept = new paiche20();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi21"))
            {
                paiche21 rept = new paiche21();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi22"))
            {
                paiche22 rept = new paiche22();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi23"))
            {
                paiche23 rept = new paiche23();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
            else if (yangshihuolijing.Equals("yangshi24"))
            {
                paiche24 rept = new paiche24();
                if (ds != null) rept.DataSource = ds.DefaultView;
                rept.Run(true);
                this.viewer1.Document = rept.Document;
            }
        }    

        /// <summary>
        /// Moves the shared index liushuixxx down by one while it is above 0, refills emp with the
        /// key from lst at the new index, then renders. The layout in paichebangdanfile is shown
        /// first, and tianchong replaces it when its own render succeeds. At index 0 only a message
        /// is shown. The index lives on Form1denglu.main, so other code reading it sees the change.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
             try
			{
				if(Form1denglu.main.liushuixxx > 0)
				{
					Form1denglu.main.liushuixxx = Form1denglu.main.liushuixxx - 1;
					// "jian" is not "chicibuzhixing", so this fill also records the key in
					// dangqianliushui.
					this.tianchongemp(Form1denglu.main.lst[Form1denglu.main.liushuixxx].ToString(),"jian");
                    try
                    {
                        rpt = new ActiveReport3();
                        rpt.LoadLayout(Form1denglu.main.paichebangdanfile);
                        ds = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi, "select * from emp");
                        rpt.DataSource = ds.DefaultView;
                        rpt.Run(true);
                        this.viewer1.Document = rpt.Document;
                        this.tianchong();
                    }
                    catch
                    {
                    }
                }
				else
				{
					MessageBox.Show("已到本次查询最后一条！","提示");
				}
			}
			catch
			{
			}
        }


        /// <summary>
        /// Builds a ReportInfo from the chengzhong row whose key is liushuihaoii and writes it over
        /// the local emp table, which every report reads. The stages run in order: set a4lujing
        /// from the key, read and convert the row, blank zero fields, then run one UPDATE. Each
        /// stage has its own catch, so a failure in one stage still lets the later ones run. The
        /// exception is the first line: if it fails, the whole method is skipped.
        /// </summary>
        private void tianchongemp(string liushuihaoii,string jiajian)
        {
            try
            {
                // Key "A12 0005" gives tupianduanfile\zhuapai\A12\A12 0005. A key with no space
                // makes Substring(0, -1) throw, so the read and the UPDATE are both skipped and
                // emp keeps its old contents.
                Form1denglu.main.a4lujing = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaoii.Substring(0, kongge(liushuihaoii)) + "\\" + liushuihaoii;

                ReportInfo the_Object = new ReportInfo();

                // Only the record whose key equals this one is read. With no rows, the blanking
                // and the UPDATE below still run, using whatever ReportInfo holds when it is
                // constructed.
                string sSql = "select * from chengzhong where liushuihao = '" + zhuanyi(liushuihaoii) + "' ";
                // Any exception from here to the end of the foreach, such as a failed double.Parse
                // of an empty weight, a failed DateTime.Parse or a missing column, abandons the
                // rest of that row with a message. The blanking and the UPDATE still run, so emp
                // gets a partly filled record.
                try
                {
                    // Reads through the main connection string Form1denglu.main.SQL, while the
                    // UPDATE below writes to the local source strDSNbendi.
                    DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sSql);
                    foreach (DataRow dr in dt.Rows)
                    {
                        the_Object.liushuihao = dr["liushuihao"].ToString();

                        // Style "0" keeps the key from its first space onward, so "A12 0005"
                        // becomes " 0005" with its leading space, and it puts the prefix text in
                        // noduan. Every other style puts the prefix text in nochang.
                        if (Form1denglu.main.liushuiyangshi == "0")
                        {
                            // A stored key with no space makes Substring(-1) throw, which abandons
                            // the rest of this row.
                            the_Object.liushuihao = the_Object.liushuihao.Substring(kongge(the_Object.liushuihao));
                            the_Object.noduan = "No:";
                            the_Object.nochang = "";
                        }
                        else
                        {
                            the_Object.noduan = "";
                            the_Object.nochang = "No:";
                        }
                        the_Object.chehao = dr["chehao"].ToString();
                        the_Object.pinming = dr["pinming"].ToString();
                        the_Object.danwei = dr["danwei"].ToString();
						// Any unit other than "kg" divides weights by 1000, so "12500" becomes
						// "12.5". double.Parse uses the current culture and throws on an empty
						// value.
						if(Form1denglu.main.kgdun=="kg")
						{
                            the_Object.maozhong = dr["maozhong"].ToString();
                            the_Object.pizhong = dr["pizhong"].ToString();
                            the_Object.jingzhong = dr["jingzhong"].ToString();
						}
						else
						{
                            the_Object.maozhong = (double.Parse(dr["maozhong"].ToString()) / 1000).ToString();
                            the_Object.pizhong = (double.Parse(dr["pizhong"].ToString()) / 1000).ToString();
                            the_Object.jingzhong = (double.Parse(dr["jingzhong"].ToString()) / 1000).ToString();
						}
                        the_Object.mzsb = dr["maozhongsibang"].ToString();
                        the_Object.pzsb = dr["pizhongsibang"].ToString();
                        the_Object.mzsj = DateTime.Parse(dr["maozhongshijian"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        the_Object.pzsj = DateTime.Parse(dr["pizhongshijian"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        the_Object.riqi = DateTime.Parse(dr["riqi"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        the_Object.zhefangxishu = dr["zhefangxishu"].ToString();
                        the_Object.fangliang = dr["fangliang"].ToString();
                        the_Object.jine = dr["feiyong"].ToString();
						the_Object.wancheng = dr["wancheng"].ToString();
                        the_Object.zhongliang = dr["zhongliang"].ToString();
						the_Object.lingkoupinming = dr["lingkoupinming"].ToString();
						// In the non-kg branch, lingkou is divided only when gongshikouzhong trims
						// to the text shown, and lingkou2 only when wulianxiao equals its text
						// shown. Otherwise both are copied raw while shijikouliang and shizhong
						// are always divided.
						if(Form1denglu.main.kgdun=="kg")
						{
                            the_Object.shijikouliang = dr["shijikouliang"].ToString();
                            the_Object.shurukouliang = dr["lingkou"].ToString();
                            the_Object.lingkou2 = dr["lingkou2"].ToString();
                            the_Object.shizhong = dr["shizhong"].ToString();
						}
						else
						{
                            the_Object.shijikouliang = (double.Parse(dr["shijikouliang"].ToString()) / 1000).ToString();
							if(Form1denglu.main.gongshikouzhong.Trim()=="相加")
							{
                                the_Object.shurukouliang = (double.Parse(dr["lingkou"].ToString()) / 1000).ToString();
							}
							else
							{
                                the_Object.shurukouliang =dr["lingkou"].ToString();
							}
							if(Form1denglu.main.wulianxiao=="重量")
							{
                                the_Object.lingkou2 = (double.Parse(dr["lingkou2"].ToString()) / 1000).ToString();
							}
							else
							{
                                the_Object.lingkou2 = dr["lingkou2"].ToString();
							}
                            the_Object.shizhong = (double.Parse(dr["shizhong"].ToString()) / 1000).ToString();
						}
                        the_Object.danjia = dr["danjia"].ToString();
                        the_Object.bei1 = dr["bei1"].ToString();
                        the_Object.yingshoujine = dr["feiyong2"].ToString();
                        the_Object.bei2 = dr["bei2"].ToString();
                        the_Object.guige = dr["guige"].ToString();
                        the_Object.jinedaxie = dr["jinedaxie"].ToString();
						// dayincishu is erpdouble plus one, so "2" gives "3". An empty or
						// non-numeric value sets both fields to "1" instead of abandoning the row.
						try
						{
                            the_Object.dayincici = dr["erpdouble"].ToString();
							//打印次数
							the_Object.dayincishu =(double.Parse(the_Object.dayincici)+1).ToString();
						}
						catch
						{
                            the_Object.dayincici = "1";
                            the_Object.dayincishu = "1";
						}
                        the_Object.leijicheci = dr["leijicheci"].ToString();
                        the_Object.leijifang = dr["leijifang"].ToString();
						if(Form1denglu.main.kgdun=="kg")
						{
                            the_Object.leijizhong = dr["leijizhong"].ToString();
						}
						else
						{
                            the_Object.leijizhong =(Convert.ToDouble(dr["leijizhong"])/1000).ToString();
						}
                        the_Object.leijijine = dr["leijijine"].ToString();
						if(Form1denglu.main.kgdun=="kg")
						{
                            the_Object.yuanfa = dr["yuanfa"].ToString();
                            the_Object.sunhao = dr["sunhao"].ToString();
                            the_Object.liuliang = dr["liuliang"].ToString();
                            the_Object.liusunhao = dr["liusunhao"].ToString();
						}
						else
						{
                            the_Object.yuanfa = (double.Parse(dr["yuanfa"].ToString()) / 1000).ToString();
                            the_Object.sunhao = (double.Parse(dr["sunhao"].ToString()) / 1000).ToString();
                            the_Object.liuliang =(Convert.ToDouble(dr["liuliang"])/1000).ToString();
                            the_Object.liusunhao = (Convert.ToDouble(dr["liusunhao"])/1000).ToString();
						}
                        the_Object.bei3 = dr["bei3"].ToString();
                        the_Object.bei4 = dr["bei4"].ToString();
                        the_Object.bei5 = dr["bei5"].ToString();
                        the_Object.yichangxinxi = dr["yichangxinxi"].ToString();
                        the_Object.diqu = dr["diqu"].ToString();
                        the_Object.quhao = dr["quhao"].ToString();
                        the_Object.gongsi = dr["gongsi"].ToString();
                        the_Object.zidingliushui = dr["zidingliushui"].ToString();
                        the_Object.leixing = dr["leixing"].ToString();
                        the_Object.bei6 = dr["bei6"].ToString();
                        the_Object.bei7 = dr["bei7"].ToString();
                        the_Object.jiesuan = dr["jiesuan"].ToString();
                        the_Object.jiesuanriqi = dr["jiesuanriqi"].ToString();
                        the_Object.jiesuanbeizhu = dr["jiesuanbeizhu"].ToString();
                        the_Object.jinxiaoliushui = dr["jinxiaoliushui"].ToString();
                        the_Object.hetongyue = dr["shuifenkouzhong"].ToString();
                        the_Object.yunfeidanjia = dr["yunfeidanjia"].ToString();
                        the_Object.yingjieyunfei = dr["yingjieyunfei"].ToString();
                        the_Object.yunfeijine = dr["yunfeijine"].ToString();
                        the_Object.kouyunfei = dr["kouyunfei"].ToString();
                        the_Object.kouhuokuan = dr["kouhuokuan"].ToString();

                        the_Object.shijiliushui = dr["shijiliushui"].ToString();
						// Zero attachment counts, and zero flow and flow loss, become a single
						// space so the report prints blank. A missing fujian column ends this
						// block early and leaves the later fields as read.
						try
						{
                            the_Object.fujian1 = dr["fujian1"].ToString();
                            the_Object.fujian2 = dr["fujian2"].ToString();
                            the_Object.fujian3 = dr["fujian3"].ToString();
                            the_Object.fujian4 = dr["fujian4"].ToString();
                            the_Object.fujian5 = dr["fujian5"].ToString();
                            the_Object.fujian6 = dr["fujian6"].ToString();
							if(the_Object.fujian1=="0")
							{
                                the_Object.fujian1 = " ";
							}
							if(the_Object.fujian2=="0")
							{
                                the_Object.fujian2 = " ";
							}
							if(the_Object.fujian3=="0")
							{
                                the_Object.fujian3 = " ";
							}
							if(the_Object.fujian4=="0")
							{
                                the_Object.fujian4 = " ";
							}
							if(the_Object.fujian5=="0")
							{
                                the_Object.fujian5 = " ";
							}
							if(the_Object.fujian6=="0")
							{
                                the_Object.fujian6 = " ";
							}
							if(the_Object.liuliang=="0")
							{
                                the_Object.liuliang = " ";
							}
							if(the_Object.liusunhao=="0")
							{
                                the_Object.liusunhao = " ";
							}
						}
						catch
						{
							
						}
                        the_Object.fajian1 = dr["fajian1"].ToString();
                        the_Object.fajian2 = dr["fajian2"].ToString();
                        the_Object.fajian3 = dr["fajian3"].ToString();
                        the_Object.fajian4 = dr["fajian4"].ToString();
                        the_Object.beiyongjine = dr["beiyongjine"].ToString();
                        the_Object.tebieshu1 = dr["tebieshu1"].ToString();
                        the_Object.tebieshu2 = dr["tebieshu2"].ToString();
                        the_Object.baoguanyijian = dr["baoguanyijian"].ToString();
                        the_Object.fuhe = dr["fuhe"].ToString();
                        the_Object.cangguan = dr["cangguan"].ToString();
						// When yucunliushui is longer than 2 characters and erhao is "44", price
						// and amount are set to "0" here, and the zero check below then blanks
						// them along with jinedaxie.
						try
						{
							if(dr["yucunliushui"].ToString().Length>2)
							{
                                if (Form1denglu.main.erhao == "44")
                                {
                                    the_Object.danjia = "0";
                                    the_Object.jine = "0";
                                    the_Object.jinedaxie = " ";
                                }
							}
                            the_Object.tiaoma = dr["tiaoma"].ToString();
                            // With barcodes on and tiaoma "0", a code is built as prefix, then
                            // today as yyMMdd, then suffix, then the key tail. For key "A12 0005",
                            // the tail " 0005" loses " 0" to give "005", so prefix P and suffix S
                            // give P, six date digits, S, 005. A key without a space throws here
                            // and keeps tiaoma as read.
                            if (Form1denglu.main.qiyongtiaoma == "1")
                            {
                                if (the_Object.tiaoma == "0")
                                {
                                    string danhao = the_Object.liushuihao.Substring(kongge(the_Object.liushuihao));
                                    danhao = danhao.Replace(" 0", "");
                                    the_Object.tiaoma = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + danhao.Trim();
                                }
                            }
						}
						catch
						{ 
							
						}
						 
                        // With suodingmaopi "1", the printed number is rebuilt from the running
                        // count leijicheci. For completed records (wancheng "1"), style "1" gives
                        // the first 10 characters of riqi, a space and the count padded to 4, so
                        // "7" gives "0007". Style "3" strips "-" and " 00" from the raw key and
                        // appends " #" and the count padded to 3, so "A-12 0005" with count 7
                        // gives "A1205 #007". Any other style gives "0007". Unfinished records get
                        // dashes in place of the count.
                        if (Form1denglu.main.suodingmaopi == "1")
						{
							if (the_Object.wancheng == "1")
							{
								if(Form1denglu.main.liushuiyangshi == "1")
								{
									the_Object.liushuihao = the_Object.riqi.Substring(0, 10) + " " + the_Object.leijicheci.ToString().PadLeft(4, '0');
								}
								else if (Form1denglu.main.liushuiyangshi == "3")
								{
									the_Object.liushuihao = dr["liushuihao"].ToString().Replace("-", "").Replace(" 00", "") + " #" + the_Object.leijicheci.ToString().PadLeft(3, '0');
								}
								else
								{
									the_Object.liushuihao = the_Object.leijicheci.ToString().PadLeft(4, '0');
								}
							}
							else
							{
									if(Form1denglu.main.liushuiyangshi == "1")
									{
									    the_Object.liushuihao = the_Object.riqi.Substring(0, 10) + " ----";
									}
									else if (Form1denglu.main.liushuiyangshi == "3")
									{
									    the_Object.liushuihao = dr["liushuihao"].ToString().Replace("-", "").Replace(" 00", "") + " #---";
									}
									else
									{
									    the_Object.liushuihao = "----";
									}
							}
							
						}
						else
						{
                            // Otherwise, any rule except "riqi" prints zidingliushui, cut at its
                            // first space for style "0". For "chazhang" that first step also runs,
                            // and tebiewenzi then overrides it.
                            if (Form1denglu.main.liushuiguize != "riqi")
                            {
                                the_Object.liushuihao = the_Object.zidingliushui;
                                if (Form1denglu.main.liushuiyangshi == "0")
                                {
                                    the_Object.liushuihao = the_Object.liushuihao.Substring(kongge(the_Object.liushuihao));
                                }
                            }
							if (Form1denglu.main.liushuiguize == "chazhang")
							{
                                the_Object.liushuihao = dr["tebiewenzi"].ToString();
							}
						}
                        // Publishes the completion flag on the shared main object, where other
                        // code can read it.
                        Form1denglu.main.taoda=the_Object.wancheng;
                        // The amount in words is computed only for completed records. It uses
                        // jingzhong when both qiyonglingkou and qiyongkou2 are "0", and shizhong
                        // otherwise. Both values are already in the converted unit, so in ton mode
                        // "12500" is passed as 12.5.
                        if (the_Object.wancheng == "1")
						{
							if(Form1denglu.main.qiyonglingkou=="0"&&Form1denglu.main.qiyongkou2 == "0")
							{
                                the_Object.daxie = Daxie.daxie(double.Parse(the_Object.jingzhong));
							}
							else
							{
                                the_Object.daxie = Daxie.daxie(double.Parse(the_Object.shizhong));
							}
						}
						// The later of the two weighing times becomes chuchangshijian and the
						// earlier one ruchangshijian; for example, gross at 10:15 and tare at
						// 08:30 puts the gross time in chuchangshijian. An unparsable time leaves
						// both fields as constructed.
						try
						{
                            DateTime mz = DateTime.Parse(the_Object.mzsj);
                            DateTime pz = DateTime.Parse(the_Object.pzsj);
							if(mz>pz)
							{
                                the_Object.chuchangshijian = the_Object.mzsj;
                                the_Object.ruchangshijian = the_Object.pzsj;
							}
							else
							{
                                the_Object.chuchangshijian = the_Object.pzsj;
                                the_Object.ruchangshijian = the_Object.mzsj;
							}
						}
						catch
						{
							
						}
                    }
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message);
                }
                // Every field that is exactly the string "0" becomes a single space so it prints
                // blank; values such as "0.0" are left as they are. Clearing jine, yunfeijine or
                // jingzhong also clears its words field. A yunfeijine that is not "0" gets its
                // words from JinDaxie.ConvertSum.
                try
                {
                    if (the_Object.yunfeidanjia == "0")
                    {
                        the_Object.yunfeidanjia = " ";
                    }
                    if (the_Object.zhefangxishu == "0")
                    {
                        the_Object.zhefangxishu = " ";
                    }
                    if (the_Object.yunfeijine == "0")
                    {
                        the_Object.yunfeijine = " ";
                        the_Object.yunfeidaxie = " ";
                    }
                    else
                    {
                        the_Object.yunfeidaxie = JinDaxie.ConvertSum(the_Object.yunfeijine);
                    }
                    if (the_Object.yuanfa == "0")
                    {
                        the_Object.yuanfa = " ";
                    }
                    if (the_Object.sunhao == "0")
                    {
                        the_Object.sunhao = " ";
                    }
                    if (the_Object.danjia == "0")
                    {
                        the_Object.danjia = " ";
                    }
                    if (the_Object.jine == "0")
                    {
                        the_Object.jine = " ";
                        the_Object.jinedaxie = " ";
                    }
                    if (the_Object.maozhong == "0")
                    {
                        the_Object.maozhong = " ";
                    }
                    if (the_Object.pizhong == "0")
                    {
                        the_Object.pizhong = " ";
                    }
                    if (the_Object.jingzhong == "0")
                    {
                        the_Object.jingzhong = " ";
                        the_Object.daxie = " ";
                    }
                    if (the_Object.shizhong == "0")
                    {
                        the_Object.shizhong = " ";
                    }
                    if (the_Object.shijikouliang == "0")
                    {
                        the_Object.shijikouliang = " ";
                    }
                    if (the_Object.lingkou2 == "0")
                    {
                        the_Object.lingkou2 = " ";
                    }
                    if (the_Object.shurukouliang == "0")
                    {
                        the_Object.shurukouliang = " ";
                    }
                    if (the_Object.kouhuokuan == "0")
                    {
                        the_Object.kouhuokuan = " ";
                    }
                    if (the_Object.shurukouliang == "0")
                    {
                        the_Object.shurukouliang = " ";
                    }
                    if (the_Object.shijikouliang == "0")
                    {
                        the_Object.shijikouliang = " ";
                    }
                    if (the_Object.fangliang == "0")
                    {
                        the_Object.fangliang = " ";
                    }
                    if (the_Object.yingshoujine == "0")
                    {
                        the_Object.yingshoujine = " ";
                    }
                    if (the_Object.yingjieyunfei == "0")
                    {
                        the_Object.yingjieyunfei = " ";
                    }
                    if (the_Object.kouyunfei == "0")
                    {
                        the_Object.kouyunfei = " ";
                    }
                    if (the_Object.fajian1 == "0")
                    {
                        the_Object.fajian1 = " ";
                    }
                    if (the_Object.fajian2 == "0")
                    {
                        the_Object.fajian2 = " ";
                    }
                    if (the_Object.hetongyue == "0")
                    {
                        the_Object.hetongyue = " ";
                    }
                }
                catch
                {
                }

                // The UPDATE has no WHERE clause, so it writes this record into every row of emp,
                // and every report bound to emp shows these values. Each value passes through
                // zhuanyi. Header fields such as rengongname, bangfeiname and danweiname come from
                // Form1denglu.main, not from the record. A failed UPDATE is swallowed, and emp
                // keeps the previous record.
                try
                {
                    string sSqlemp = @"UPDATE emp set liuliang='"+zhuanyi(the_Object.liuliang)+"',liusunhao ='"+zhuanyi(the_Object.liusunhao)+"',beiyongjine='"+zhuanyi(the_Object.beiyongjine)+"',tebieshu1='"+zhuanyi(the_Object.tebieshu1)+"',tebieshu2='"+zhuanyi(the_Object.tebieshu2)+"',rengongname='"+zhuanyi(Form1denglu.main.rengongname)+"',fuhe='"+zhuanyi(the_Object.fuhe)+"',cangguan='"+zhuanyi(the_Object.cangguan)+"',noduan='"+zhuanyi(the_Object.noduan)+"',nochang = '"+zhuanyi(the_Object.nochang)+"',lingkou2='"+zhuanyi(the_Object.lingkou2)+"',ruchangshijian='"+zhuanyi(the_Object.ruchangshijian)+"',chuchangshijian='"+zhuanyi(the_Object.chuchangshijian)+"',jinedaxie='"+zhuanyi(the_Object.jinedaxie)+"',chehao='"+zhuanyi(the_Object.chehao)+"',danwei='"+zhuanyi(the_Object.danwei)+"',pizhong='"+zhuanyi(the_Object.pizhong)+"',pizhongsibang='"+zhuanyi(the_Object.pzsb)+"',pizhongshijian='"+zhuanyi(the_Object.pzsj)+"',riqi='"+zhuanyi(the_Object.riqi)+"',pinming='"+zhuanyi(the_Object.pinming)+"',liushuihao='"+zhuanyi(the_Object.liushuihao)+"',daxie='"+zhuanyi(the_Object.daxie)+"',maozhong= '"+zhuanyi(the_Object.maozhong)+"',maozhongshijian='"+zhuanyi(the_Object.mzsj)+"',maozhongsibang='"+zhuanyi(the_Object.mzsb)+"',jingzhong='"+zhuanyi(the_Object.jingzhong)+"',shizhong='"+zhuanyi(the_Object.shizhong)+"',feiyong='"+zhuanyi(the_Object.jine)+"', feiyong2='"+zhuanyi(the_Object.yingshoujine)+"',danjia='"+zhuanyi(the_Object.danjia)+"',bei1='"+zhuanyi(the_Object.bei1)+"',bei2='"+zhuanyi(the_Object.bei2)+"',guige='"+zhuanyi(the_Object.guige)+"',lingkou='"+zhuanyi(the_Object.shurukouliang)+"',shijikouliang='"+zhuanyi(the_Object.shijikouliang)+"',lingkoupinming='"+zhuanyi(the_Object.lingkoupinming)+"',";
					// A plate containing the character shown fixes guigename to a literal; any
					// other plate uses the configured guigename.
					if(the_Object.chehao.Contains("牛"))
					{
                        sSqlemp += "guigename = '数量',"; 
					}
					else
					{
						sSqlemp+="guigename='"+zhuanyi(Form1denglu.main.guigename)+"',";
					}
                    sSqlemp += "bangfeiname='" + zhuanyi(Form1denglu.main.bangfeiname) + "',danweiname='" + zhuanyi(Form1denglu.main.danweiname) + "',dianhua='" + zhuanyi(Form1denglu.main.dianhua) + "',dibuwenzi='" + zhuanyi(Form1denglu.main.dibuwenzi) + "',jianbang='" + zhuanyi(Form1denglu.main.jianbang) + "',baoguan='" + zhuanyi(Form1denglu.main.baoguan) + "',siji='" + zhuanyi(Form1denglu.main.siji) + "',yilian='" + zhuanyi(Form1denglu.main.yilian) + "',erlian='" + zhuanyi(Form1denglu.main.erlian) + "',sanlian='" + zhuanyi(Form1denglu.main.sanlian) + "',silian='" + zhuanyi(Form1denglu.main.silian) + "',wulian='" + zhuanyi(Form1denglu.main.wulian) + "',";
                    sSqlemp += "fujian1='" + zhuanyi(the_Object.fujian1) + "',fujian2='" + zhuanyi(the_Object.fujian2) + "', fujian3='" + zhuanyi(the_Object.fujian3) + "',fujian4='" + zhuanyi(the_Object.fujian4) + "',fujian5='" + zhuanyi(the_Object.fujian5) + "',fujian6='" + zhuanyi(the_Object.fujian6) + "',fajian1='" + zhuanyi(the_Object.fajian1) + "',fajian2='" + zhuanyi(the_Object.fajian2) + "',fajian3='" + zhuanyi(the_Object.fajian3) + "',fajian4='" + zhuanyi(the_Object.fajian4) + "',baoguanyijian='" + zhuanyi(the_Object.baoguanyijian) + "',";
                    sSqlemp += "shijiliushui='" + zhuanyi(the_Object.shijiliushui) + "',jinxiaoliushui = '" + zhuanyi(the_Object.jinxiaoliushui) + "',";
                    sSqlemp += "bei3 = '" + zhuanyi(the_Object.bei3) + "',bei4 = '" + zhuanyi(the_Object.bei4) + "',bei5 = '" + zhuanyi(the_Object.bei5) + "',hetongyue='" + zhuanyi(the_Object.hetongyue) + "',jiesuanriqi='" + zhuanyi(the_Object.jiesuanriqi) + "',jiesuanbeizhu='" + zhuanyi(the_Object.jiesuanbeizhu) + "',jiesuan='" + zhuanyi(the_Object.jiesuan) + "',leixing='" + zhuanyi(the_Object.leixing) + "',yunfeidanjia='" + zhuanyi(the_Object.yunfeidanjia) + "',yunfeidaxie='" + zhuanyi(the_Object.yunfeidaxie) + "',kouhuokuan= '" + zhuanyi(the_Object.kouhuokuan) + "',kouyunfei = '" + zhuanyi(the_Object.kouyunfei) + "',yunfeijine = '" + zhuanyi(the_Object.yunfeijine) + "',yingjieyunfei = '" + zhuanyi(the_Object.yingjieyunfei) + "',bei6 = '" + zhuanyi(the_Object.bei6) + "',bei7 = '" + zhuanyi(the_Object.bei7) + "',";
                    sSqlemp += "diqu = '" + zhuanyi(the_Object.diqu) + "',quhao = '" + zhuanyi(the_Object.quhao) + "', gongsi= '" + zhuanyi(the_Object.gongsi) + "',yichangxinxi = '" + zhuanyi(the_Object.yichangxinxi) + "',yuanfa = '" + zhuanyi(the_Object.yuanfa) + "',sunhao = '" + zhuanyi(the_Object.sunhao) + "',leijicheci ='" + zhuanyi(the_Object.leijicheci) + "', leijifang ='" + zhuanyi(the_Object.leijifang) + "',leijizhong ='" + zhuanyi(the_Object.leijizhong) + "',leijijine ='" + zhuanyi(the_Object.leijijine) + "',zhefangxishu='" + zhuanyi(the_Object.zhefangxishu) + "',fangliang='" + zhuanyi(the_Object.fangliang) + "',dayincishu='" + zhuanyi(the_Object.dayincishu) + "',";
                    // The statement ends here with kgdun and no trailing comma, so any column
                    // added to the UPDATE must go before this line.
                    sSqlemp += "tiaoma='" + zhuanyi(the_Object.tiaoma) + "',kgdun = '" + zhuanyi(Form1denglu.main.kgdun) + "'";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, sSqlemp);
                }
                catch
                {
                }
				// Only navigation fills record the key in dangqianliushui, with the "liushui "
				// prefix; the first fill from Load does not.
				if(jiajian!="chicibuzhixing")
				{
                    Form1denglu.main.dangqianliushui = "liushui " + liushuihaoii;
				}
            }
            catch
            {
            }           
        }

        /// <summary>
        /// Mirror of button4_Click that moves liushuixxx up by one while it is below
        /// liushuizongshu, so the highest index it reads from lst is liushuizongshu itself. At that
        /// bound only a message is shown.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
             try
			{

				if(Form1denglu.main.liushuixxx < Form1denglu.main.liushuizongshu)
				{
					Form1denglu.main.liushuixxx = Form1denglu.main.liushuixxx + 1;
					// "jia" also differs from "chicibuzhixing", so this fill records the key in
					// dangqianliushui too.
					this.tianchongemp(Form1denglu.main.lst[Form1denglu.main.liushuixxx].ToString(),"jia");
                    try
                    {
                        rpt = new ActiveReport3();
                        rpt.LoadLayout(Form1denglu.main.paichebangdanfile);
                        ds = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi, "select * from emp");
                        rpt.DataSource = ds.DefaultView;
                        rpt.Run(true);
                        this.viewer1.Document = rpt.Document;
                        this.tianchong();
                    }
                    catch
                    {
                    }
                }
				else
				{
					MessageBox.Show("已到本次查询第一条！","提示");
				}
			}
			catch
			{
			}
        }

        /// <summary>
        /// On every activation, compares the virtual screen size with the size stored in
        /// Form2main.kuan and gao. Any difference clears both bRunning flags and ends the whole
        /// application, not just this form.
        /// </summary>
        private void Paicheyulan_Activated(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Rectangle rect = SystemInformation.VirtualScreen;
                int kuan1 = rect.Width;
                int gao1 = rect.Height;
                if (kuan1 != Form2main.kuan || gao1 != Form2main.gao)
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


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; base.Dispose handles the form and its
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            button2 = new Button();
            button4 = new Button();
            button1 = new Button();
            panel2 = new Panel();
            viewer1 = new DataDynamics.ActiveReports.Viewer.Viewer();
            panel1 = new Panel();
            button3 = new Button();
            label1 = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // button2
            // 
            button2.BackColor = Color.LightGreen;
            button2.FlatStyle = FlatStyle.Popup;
            button2.Font = new Font("宋体", 15F, FontStyle.Bold, GraphicsUnit.Point, 134);
            button2.Location = new Point(171, 558);
            button2.Name = "button2";
            button2.Size = new Size(149, 63);
            button2.TabIndex = 11;
            button2.Text = "打 印";
            button2.UseVisualStyleBackColor = false;
            button2.Click += new EventHandler(this.button2_Click);
            // 
            // button4
            // 
            button4.BackColor = Color.LightGreen;
            button4.FlatStyle = FlatStyle.Popup;
            button4.Font = new Font("宋体", 15F, FontStyle.Bold, GraphicsUnit.Point, 134);
            button4.Location = new Point(527, 8);
            button4.Name = "button4";
            button4.Size = new Size(121, 38);
            button4.TabIndex = 6;
            button4.Text = "下一单";
            button4.UseVisualStyleBackColor = false;
            button4.Click += new EventHandler(this.button4_Click);
            // 
            // button1
            // 
            button1.BackColor = Color.LightGreen;
            button1.FlatStyle = FlatStyle.Popup;
            button1.Font = new Font("宋体", 15F, FontStyle.Bold, GraphicsUnit.Point, 134);
            button1.Location = new Point(527, 558);
            button1.Name = "button1";
            button1.Size = new Size(149, 63);
            button1.TabIndex = 10;
            button1.Text = "关 闭";
            button1.UseVisualStyleBackColor = false;
            button1.Click += new EventHandler(this.button1_Click);
            // 
            // panel2
            // 
            panel2.Location = new Point(1, 51);
            panel2.Name = "panel2";
            panel2.Size = new Size(24, 508);
            panel2.TabIndex = 9;
            // 
            // viewer1
            // 
            viewer1.AutoSize = true;
            viewer1.BackColor = SystemColors.Control;
            viewer1.Document = new Document("ARNet Document");
            viewer1.Location = new Point(0, 11);
            viewer1.Name = "viewer1";
            viewer1.ReportViewer.BackColor = SystemColors.Control;
            viewer1.ReportViewer.CurrentPage = 0;
            viewer1.ReportViewer.MultiplePageCols = 2;
            viewer1.ReportViewer.MultiplePageRows = 3;
            viewer1.ReportViewer.ViewType = DataDynamics.ActiveReports.Viewer.ViewType.Normal;
            viewer1.Size = new Size(840, 535);
            viewer1.TabIndex = 7;
            viewer1.TableOfContents.Text = "Table Of Contents";
            viewer1.TableOfContents.Width = 200;
            viewer1.TabTitleLength = 35;
            viewer1.Toolbar.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            // 
            // panel1
            // 
            panel1.Controls.Add(button4);
            panel1.Controls.Add(button3);
            panel1.Location = new Point(0, 11);
            panel1.Name = "panel1";
            panel1.Size = new Size(840, 56);
            panel1.TabIndex = 8;
            // 
            // button3
            // 
            button3.BackColor = Color.LightGreen;
            button3.FlatStyle = FlatStyle.Popup;
            button3.Font = new Font("宋体", 15F, FontStyle.Bold, GraphicsUnit.Point, 134);
            button3.Location = new Point(132, 8);
            button3.Name = "button3";
            button3.Size = new Size(121, 38);
            button3.TabIndex = 5;
            button3.Text = "上一单";
            button3.UseVisualStyleBackColor = false;
            button3.Click += new EventHandler(this.button3_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("宋体", 21.75F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label1.ForeColor = Color.DarkRed;
            label1.Location = new Point(57, 572);
            label1.Name = "label1";
            label1.Size = new Size(209, 29);
            label1.TabIndex = 16;
            label1.Text = "本磅单已作废!";
            label1.Visible = false;
            // 
            // Paicheyulan
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(841, 631);
            Controls.Add(label1);
            Controls.Add(panel1);
            Controls.Add(button2);
            Controls.Add(button1);
            Controls.Add(panel2);
            Controls.Add(viewer1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Paicheyulan";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "打印窗口";
            TopMost = true;
            Activated += new EventHandler(this.Paicheyulan_Activated);
            Load += new EventHandler(this.Paicheyulan_Load);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
