/*
 * Runs raw SQL text against either a Jet OLE DB database or SQL Server, choosing the client by
 * looking for the Jet 4.0 provider token in the connection string. Each static method opens its
 * own connection, runs one command and disposes the command and connection before returning, so
 * calls share no state and need no order. The methods differ only in their result: the first table
 * of a filled DataSet, the first column of the first row, or the affected-row count.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Access数据库帮助类
    /// </summary>
    public partial class AccessHelper
    {
        /// <summary>
        /// 通用读取数据
        /// </summary>
        public static DataTable ExecuteDataTable(string ConnectionString, string orderSql)
        {
            DataSet ds = new DataSet();
            // The test is a case-sensitive substring match, so a string without that exact token
            // goes to SqlClient. For example, "provider=microsoft.jet.oledb.4.0" in lowercase or
            // any other OLE DB provider takes the else branch.
            if (ConnectionString.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
            {
                using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(ConnectionString))
                {
                    conn.Open();
                    using (System.Data.OleDb.OleDbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = orderSql;
                        System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter(cmd);
                        // Fill puts each result set of the command into its own table, in order,
                        // and leaves the already opened connection open.
                        da.Fill(ds);
                    }
                }
            }
            else
            {
                using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString))
                {
                    conn.Open();
                    using (System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = orderSql;
                        System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                        da.Fill(ds);
                    }
                }
            }
            // Only the first result set is returned. If the SQL produces no result set, such as a
            // plain UPDATE, Tables is empty and indexing 0 throws.
            return ds.Tables[0];
        }

        /// <summary>
        /// 通用查询，返回查询到的第一行第一列的值
        /// </summary>
        public static object ExecuteScalar(string ConnectionString, string orderSql)
        {
            // ExecuteScalar gives null when the query returns no rows and DBNull.Value when the
            // first cell is a database NULL, so callers must handle both.
            object ret = null;
            if (ConnectionString.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
            {
                using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(ConnectionString))
                {
                    conn.Open();
                    using (System.Data.OleDb.OleDbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = orderSql;
                        ret = cmd.ExecuteScalar();
                    }
                }
            }
            else
            {
                using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString))
                {
                    conn.Open();
                    using (System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = orderSql;
                        ret = cmd.ExecuteScalar();
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 通用SQL语句
        /// </summary>
        public static int ExecuteNonQuery(string ConnectionString, string orderSql)
        {
            // Holds the provider's affected-row count. SqlClient reports -1 for statements that
            // affect no rows, such as DDL.
            int j = 0;
            if (ConnectionString.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
            {
                using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(ConnectionString))
                {
                    conn.Open();
                    using (System.Data.OleDb.OleDbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = orderSql;
                        j = cmd.ExecuteNonQuery();
                    }
                }
            }
            else
            {
                using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString))
                {
                    conn.Open();
                    using (System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = orderSql;
                        j = cmd.ExecuteNonQuery();
                    }
                }
            }
            return j;
        }
    }
}
