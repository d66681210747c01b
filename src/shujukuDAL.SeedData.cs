/*
 * Loads starting rows from shezhi\chushishuju.txt, under the program's base directory, into tables
 * that are still empty. First the whole file is parsed into an ordered list of [table] sections,
 * each holding column=value pairs. Then each section becomes one parameterized INSERT of a single
 * row. A table that already has rows is skipped, and any failure for one table is swallowed so the
 * rest are still tried. The connection string picks the OLE DB or the SqlClient provider.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;

namespace JALBELIO
{
    public partial class shujukuDAL
    {
        /// <summary>
        /// 导入第一行：shezhi\chushishuju.txt 中每个 [表名] 下的 列名=值，写进仍是空表的那张表。
        /// 每张表一个 try，与 chuangjian1048 的各步相同；laiyuan 同 chuangjian1048 的，这里不读。
        /// </summary>
        public void daoru1048(string connectstring, string laiyuan)
        {
            // Only a Jet 4.0 OLE DB string selects OleDbConnection and positional placeholders;
            // any other string is opened as a SqlConnection.
            bool jet = connectstring.Contains("Provider=Microsoft.Jet.OLEDB.4.0");
            // A list of pairs keeps the file's section order and allows a repeated table name. A
            // repeat is skipped once an earlier insert has filled the table.
            List<KeyValuePair<string, List<string[]>>> biaos = new List<KeyValuePair<string, List<string[]>>>();
            foreach (string hang in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "shezhi", "chushishuju.txt")))
            {
                string s = hang.Trim();
                if (s.StartsWith("[") && s.EndsWith("]"))
                {
                    // Trim('[', ']') removes every bracket at both ends, so "[[pass]]" also names
                    // table pass.
                    biaos.Add(new KeyValuePair<string, List<string[]>>(s.Trim('[', ']'), new List<string[]>()));
                }
                else if (!s.StartsWith("#") && s.Contains("=") && biaos.Count > 0)
                {
                    // Lines before the first section are ignored, as are lines starting with # and
                    // lines without =. Splitting into at most two parts keeps later = signs in the
                    // value, so a=b=c gives column a and value b=c.
                    biaos[biaos.Count - 1].Value.Add(s.Split(new char[] { '=' }, 2));
                }
            }
            foreach (KeyValuePair<string, List<string[]>> biao in biaos)
            {
                try
                {
                    // Seeding never adds to a table that already holds data.
                    if (Convert.ToInt32(AccessHelper.ExecuteScalar(connectstring, "select count(*) from [" + biao.Key + "]")) > 0)
                    {
                        continue;
                    }
                    using (DbConnection conn = jet ? (DbConnection)new OleDbConnection(connectstring) : new SqlConnection(connectstring))
                    using (DbCommand cmd = conn.CreateCommand())
                    {
                        string lies = "", zhis = "";
                        foreach (string[] lie in biao.Value)
                        {
                            DbParameter p = cmd.CreateParameter();
                            // The names run @p0, @p1 and on from the current count, so they follow
                            // the order in which columns are appended.
                            p.ParameterName = "@p" + cmd.Parameters.Count;
                            // Values go in as trimmed strings. The provider converts them to the
                            // column types, and a conversion error falls into the catch.
                            p.Value = lie[1].Trim();
                            cmd.Parameters.Add(p);
                            lies += (lies == "" ? "[" : ",[") + lie[0].Trim() + "]";
                            // Jet OLE DB binds by position (?), SqlClient by name.
                            zhis += (zhis == "" ? "" : ",") + (jet ? "?" : p.ParameterName);
                        }
                        // Example: [pass] with name=x and pass=y builds insert into
                        // [pass]([name],[pass]) values(?,?) on Jet, or values(@p0,@p1) on
                        // SqlClient.
                        cmd.CommandText = "insert into [" + biao.Key + "](" + lies + ") values(" + zhis + ")";
                        conn.Open();
                        cmd.ExecuteNonQuery();
                    }
                }
                catch
                {
                }
            }
        }
    }
}
