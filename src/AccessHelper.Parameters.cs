/*
 * Runs one SQL statement with parameters against either an Access file through Jet OLE DB or a SQL
 * Server database, choosing the provider from the connection string. The three public methods
 * differ only in what they do with the prepared command: fill a DataTable, read one value, or
 * count affected rows. Each passes that step as a delegate to Zhixing, which opens the connection,
 * binds canshu, runs the delegate and disposes command and connection before returning.
 */
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace JALBELIO
{
    /// <summary>
    /// 带参数的读写: canshu 依次对应语句里的 @p0, @p1 ...
    /// </summary>
    public partial class AccessHelper
    {
        /// <summary>
        /// 本机能否读写 Access (Jet OLE DB) 文件: Mono 没有 OleDb, 建立 OleDbConnection 就抛出异常, 它的终结器还会使程序退出
        /// </summary>
        public static readonly bool JetKeyong = System.Type.GetType("Mono.Runtime") == null;
        public const string JetTishi = "本机没有 Access 数据库引擎 (Jet OLE DB), 不能读写 .mdb 文件!";

        public static DataTable ExecuteDataTable(string ConnectionString, string orderSql, params object[] canshu)
        {
            DataTable dt = new DataTable();
            // The delegate fills dt, which the method holds, so its null return is never used.
            Zhixing(ConnectionString, orderSql, canshu, cmd =>
            {
                if (cmd is SqlCommand)
                {
                    new SqlDataAdapter((SqlCommand)cmd).Fill(dt);
                }
                else
                {
                    new OleDbDataAdapter((OleDbCommand)cmd).Fill(dt);
                }
                return null;
            });
            return dt;
        }

        public static object ExecuteScalar(string ConnectionString, string orderSql, params object[] canshu)
        {
            return Zhixing(ConnectionString, orderSql, canshu, cmd => cmd.ExecuteScalar());
        }

        public static int ExecuteNonQuery(string ConnectionString, string orderSql, params object[] canshu)
        {
            // ExecuteNonQuery's row count comes back boxed as an object through Zhixing, and the
            // cast unboxes it.
            return (int)Zhixing(ConnectionString, orderSql, canshu, cmd => cmd.ExecuteNonQuery());
        }

        private static object Zhixing(string ConnectionString, string orderSql, object[] canshu, System.Func<IDbCommand, object> zuo)
        {
            IDbConnection conn;
            // Contains is an ordinal, case-sensitive match, so any connection string without this
            // exact text is opened as SqlConnection.
            if (ConnectionString.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
            {
                conn = new OleDbConnection(ConnectionString);
            }
            else
            {
                conn = new SqlConnection(ConnectionString);
            }
            using (conn)
            {
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = orderSql;
                    // OleDb binds parameters by their order in the statement, not by name, so
                    // canshu must follow the order in which the placeholders appear; SqlClient
                    // matches the @pN names. A null entry is sent as DBNull.Value.
                    for (int i = 0; i < canshu.Length; i++)
                    {
                        IDbDataParameter p = cmd.CreateParameter();
                        p.ParameterName = "@p" + i;
                        p.Value = canshu[i] ?? System.DBNull.Value;
                        cmd.Parameters.Add(p);
                    }
                    return zuo(cmd);
                }
            }
        }
    }
}
