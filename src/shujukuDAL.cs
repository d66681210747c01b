/*
 * Manages a SQL Server database named db1 and the server that hosts it. It decides from a
 * connection string whether that server is the local machine, checks whether db1 exists, backs it
 * up, drops it and creates it, and verifies that a fixed set of tables is present. Each method
 * works on its own, building or receiving a connection string and sending SQL through
 * AccessHelper. Only one method calls another: the table check gets its table names from the table
 * listing.
 */
using System;
using System.IO;
using System.Net;
using System.Data;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Text.RegularExpressions;


namespace JALBELIO
{
    public partial class shujukuDAL
    {
        /// <summary>
        /// 察看是否为服务器
        /// </summary>
        public bool shifoufuwuqi(string connectstring)
        {
            bool rs = false;
            // The server is read as the text before the first ';', so Data Source must be the
            // first key. With no ';', IndexOf returns -1 and Substring throws. Example: "Data
            // Source=MYPC;Initial Catalog=db1" gives "MYPC".
            string tbServer = connectstring.Substring(0, connectstring.IndexOf(";"));
            tbServer = tbServer.Replace("Data Source=", " ").Trim();
            string cg = System.Environment.MachineName;
            int youjishuxian = 0;
            foreach (char zifu in tbServer.ToCharArray())
            {
                if (zifu == '.')
                {
                    youjishuxian++;
                }
            }
            // Names with fewer than three dots are treated as machine names and compared with
            // exact, case-sensitive equality against Environment.MachineName.
            if (youjishuxian < 3)
            {
                if (tbServer == cg)
                {
                    rs = true;
                }
                else
                {
                    rs = false;
                }
            }
            else
            {

                // Three or more dots means an IPv4 literal or a name containing one of these
                // suffixes; any other dotted name is resolved through DNS below.
                if (IsCorrectIP(tbServer) || tbServer.Contains(".xicp.net") || tbServer.Contains(".net")|| tbServer.Contains(".c"))
                {
                    if (!tbServer.Substring(0, 5).Contains("192."))
                    {
                        if (tbServer.Contains(".xicp.net") || tbServer.Contains(".net") || tbServer.Contains(".c") || tbServer.Substring(0, 5).Contains("173.") || tbServer.Substring(0, 5).Contains("172.") || tbServer.Substring(0, 5).Contains("171."))
                        {
                            rs = false;
                        }
                        else
                        {
                            rs = true;
                        }
                    }
                    else
                    {
                        // GetHostEntry on a 192.* address does a reverse lookup. It throws
                        // SocketException if resolution fails, and nothing here catches it.
                        System.Net.IPHostEntry ip = System.Net.Dns.GetHostEntry(tbServer);
                        string yuancheng = ip.HostName.ToString();
                        if (yuancheng == cg)
                        {
                            rs = true;
                        }
                        else
                        {
                            rs = false;
                        }
                    }
                }
                else
                {
                    System.Net.IPHostEntry ip = System.Net.Dns.GetHostEntry(tbServer);
                    string yuancheng = ip.HostName.ToString();
                    if (yuancheng == cg)
                    {
                        rs = true;
                    }
                    else
                    {
                        rs = false;
                    }
                }
            }
            return rs;
        }

        public bool IsCorrectIP(string ip)
        {
            //是IP地址返回TRUE;
            return Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
        }
        public bool panduandb1(string fuwuqi,string yonghu,string mima)
        {
            // pd starts true, so a server with no databases reports true. Databases with a null
            // name leave pd unchanged.
            bool pd = true;
            SQLDMO.Application x = new SQLDMO.ApplicationClass();
            SQLDMO.SQLServer y = new SQLDMO.SQLServerClass();
            // Connect failures from the COM object propagate to the caller.
            y.Connect(fuwuqi, yonghu, mima);
            if(y.Databases.Count> 0)
            {
                // Enumeration stops at the first database named db1; otherwise the result is false.
                foreach (SQLDMO.Database a in y.Databases)
                {
                    if (a.Name != null)
                    {
                        if (a.Name == "db1")
                        {
                            pd = true;
                            break;
                        }
                        else
                        {
                            pd = false;
                        }
                    }
                }
            }
            return pd;
        }

        public bool Judgedb1(string fuwuqi,string yonghuming,string mima)
        {
            bool pd = false;
            // Connects to master with a SQL login so the sysdatabases catalog can be read.
            string connSql = "Data Source=" + fuwuqi + ";User Id=" + yonghuming + ";Password=" + mima + ";Initial Catalog=master";
            string sql = "select   name   from   sysdatabases";
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(connSql, sql);
                System.Collections.Generic.List<string> liebiao = new System.Collections.Generic.List<string>();
                foreach (DataRow row in dt.Rows)
                {
                    liebiao.Add(row[0].ToString());
                }
                for (int i = 0; i < liebiao.Count; i++)
                {
                    if (Convert.ToString(liebiao[i]) == "db1")
                    {
                        pd = true;
                    }
                }
            }
            catch
            { }
            return pd;
        }

        public void BenFenDatabase(string connectstirng, string lujing)
        {
            // ".bak" is always appended, so callers pass a path without an extension. An existing
            // file is deleted because BACKUP TO DISK without INIT appends to an existing media
            // file instead of replacing it.
            lujing += ".bak";
            if (File.Exists(lujing))
            {
                FileInfo f = new FileInfo(lujing);
                f.Delete();
            }
            // Single quotes are doubled to keep the path inside the T-SQL literal. The path is
            // resolved on the SQL Server machine, not on the client.
            string sql = "BACKUP DATABASE db1 TO DISK = '" + lujing.Replace("'", "''") + "'";
            AccessHelper.ExecuteNonQuery(connectstirng, sql);
        }


        /// <summary>
        /// The parameter is a connection string. Every occurrence of "db1" in it is replaced with
        /// "master", so the DROP runs from master rather than from the database being dropped.
        /// Example: "Initial Catalog=db1" becomes "Initial Catalog=master".
        /// </summary>
        public void DeleteDatabase(string sql)
        {
            string sql2 = "DROP   DATABASE  db1 ";
            AccessHelper.ExecuteNonQuery(sql.Replace("db1", "master"), sql2);
        }
        public void creatDatabase(string fuwuqi,string yonghuming,string mima)
        {
            // Runs against master. The new database takes the server's default file locations and
            // settings.
            string constr = "Data Source=" + fuwuqi + ";Initial Catalog=master;User Id=" + yonghuming + ";Password=" + mima + "";
            string sql = "CREATE   DATABASE   db1";
            AccessHelper.ExecuteNonQuery(constr, sql);
        }
        public DataTable GetAllTableName(string connectstring)
        {
            // Type 'U' selects user tables; dtproperties is excluded so it is not reported as an
            // application table.
            string sql = "SELECT name FROM sysobjects WHERE type = 'U' and name<>'dtproperties' ";
            DataTable dt = AccessHelper.ExecuteDataTable(connectstring, sql);
            return dt;
        }

        public bool wanzhengyanzheng(string lianjie)
        {
            // Returns true only if every required name appears among the user tables; extra tables
            // are ignored. A database with no tables gives false.
            bool pdwanzheng = true;
            System.Collections.Generic.List<string> biaomingzhuce = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> suoyoubiao = new System.Collections.Generic.List<string>();
            DataTable biao = this.GetAllTableName(lianjie);
            foreach (DataRow row in biao.Rows)
            {
                suoyoubiao.Add((string)row[0]);
            }
            biaomingzhuce.Add("bei1");
            biaomingzhuce.Add("bei2");
            biaomingzhuce.Add("bei3");
            biaomingzhuce.Add("bei4");
            biaomingzhuce.Add("bei5");
            biaomingzhuce.Add("bei6");
            biaomingzhuce.Add("bei7");
            biaomingzhuce.Add("chaoxianxinxi");
            biaomingzhuce.Add("chechehao");
            biaomingzhuce.Add("chehao");
            biaomingzhuce.Add("cheliangxinxi");
            biaomingzhuce.Add("chenghao");
            biaomingzhuce.Add("chengzhong");
            biaomingzhuce.Add("chengzhong1");
            biaomingzhuce.Add("chengzhong2");
            biaomingzhuce.Add("Color");
            biaomingzhuce.Add("danwei");
            biaomingzhuce.Add("denglurizhi");
            biaomingzhuce.Add("emp");
            biaomingzhuce.Add("emp2");
            biaomingzhuce.Add("emplianwang");
            biaomingzhuce.Add("Gongsi");
            biaomingzhuce.Add("gongsiliebiao");
            biaomingzhuce.Add("guige");
            biaomingzhuce.Add("Jihaohuizong");
            biaomingzhuce.Add("jinchuhuo");
            biaomingzhuce.Add("jiquanxiaoxi");
            biaomingzhuce.Add("lingkoujiegou");
            biaomingzhuce.Add("liushuihao");
            biaomingzhuce.Add("pass");
            biaomingzhuce.Add("pinming");
            biaomingzhuce.Add("qita");
            biaomingzhuce.Add("xiaopiao");
            biaomingzhuce.Add("yucunkuan");
            biaomingzhuce.Add("zhineng");
            biaomingzhuce.Add("zhoushu");
            foreach (string x in biaomingzhuce)
            {
                // List.Contains compares strings case-sensitively, so a table named "color" does
                // not satisfy "Color" even on a case-insensitive server collation. The loop does
                // not stop at the first missing table.
                if (!(suoyoubiao.Contains(x)))
                {
                    pdwanzheng = false;
                }
            }
            return pdwanzheng;
        }
    }
}
