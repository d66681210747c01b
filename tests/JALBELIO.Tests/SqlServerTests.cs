/*
 * Checks shujukuDAL against the fixture's server: creating and dropping db1, the first rows and
 * column upgrades done at login, and whether a connection string names this machine. xUnit creates
 * a new test class instance for each test but shares the fixture within a class, so SqlServerTests
 * sets up db1 only when it is not there yet.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace JALBELIO.Tests
{
    public class DatabaseCreationTests : IClassFixture<SqlServerFixture>
    {
        readonly SqlServerFixture sql;
        public DatabaseCreationTests(SqlServerFixture sql) { this.sql = sql; }

        [Fact]
        public void creatDatabase_and_CreatTable_leave_db1_with_its_49_tables_and_DeleteDatabase_drops_it()
        {
            var dal = new shujukuDAL();
            // Judgedb1 is false before creation and again after DeleteDatabase. The server keeps
            // db1 as db1.db in its data folder, and that file must appear and then be gone.
            Assert.False(dal.Judgedb1(sql.Server, "sa", SqlServerFixture.Password));
            dal.creatDatabase(sql.Server, "sa", SqlServerFixture.Password);
            Assert.True(dal.Judgedb1(sql.Server, "sa", SqlServerFixture.Password));
            Assert.True(dal.panduandb1(sql.Server, "sa", SqlServerFixture.Password));

            dal.CreatTable(sql.Connection("db1"));
            // CreatTable must leave exactly 49 tables and pass wanzhengyanzheng.
            Assert.Equal(49, dal.GetAllTableName(sql.Connection("db1")).Rows.Count);
            Assert.True(dal.wanzhengyanzheng(sql.Connection("db1")));
            Assert.True(File.Exists(Path.Combine(sql.DataDir, "db1.db")));

            dal.DeleteDatabase(sql.Connection("db1"));
            Assert.False(dal.Judgedb1(sql.Server, "sa", SqlServerFixture.Password));
            Assert.False(File.Exists(Path.Combine(sql.DataDir, "db1.db")));
        }
    }

    public class SqlServerTests : IClassFixture<SqlServerFixture>
    {
        readonly string db1;

        // db1 as the login makes it: the database, its tables, then the upgrades and first rows.
        public SqlServerTests(SqlServerFixture sql)
        {
            db1 = sql.Connection("db1");
            var dal = new shujukuDAL();
            // Later tests of the class reuse the db1 that the first test made.
            if (dal.Judgedb1(sql.Server, "sa", SqlServerFixture.Password)) return;
            dal.creatDatabase(sql.Server, "sa", SqlServerFixture.Password);
            dal.CreatTable(db1);
            // With the main form set, chuangjian1048 would also write the labels of an existing
            // emphuayan table into the local Jet database, and Mono has no OleDb.
            Form2main main = Form1denglu.main;
            Form1denglu.main = null;
            try
            {
                dal.chuangjian1048(db1, "denglu");
            }
            finally
            {
                // Restored in finally so that a failure in chuangjian1048 does not leave the
                // static main window null for later tests.
                Form1denglu.main = main;
            }
            // kahaotiaomaziduan runs last, after the first rows exist, as it does at a login.
            dal.kahaotiaomaziduan(db1);
        }

        [Fact]
        public void chuangjian1048_writes_the_first_rows_into_empty_tables_only()
        {
            Assert.Equal("管理员", AccessHelper.ExecuteScalar(db1, "select name from pass"));
            Assert.Equal("kg", AccessHelper.ExecuteScalar(db1, "select kgdun from Gongsi"));
            // Each of these tables gets exactly one first row.
            foreach (string t in new[] { "Color", "jinchuhuo", "qita", "liushuihao" })
                Assert.Equal(1, AccessHelper.ExecuteScalar(db1, "select count(*) from " + t));

            // daoru1048 adds nothing to tables that already have rows, so pass keeps its single
            // administrator row.
            new shujukuDAL().daoru1048(db1, "denglu");
            Assert.Equal(1, AccessHelper.ExecuteScalar(db1, "select count(*) from pass"));
        }

        [Fact]
        public void kahaotiaomaziduan_adds_the_card_columns_and_sets_the_barcode_type()
        {
            // bdleixnei holds ^-separated fields, and the barcode type Code_128_A is the second
            // field.
            Assert.Equal("0^Code_128_A^^^1^", AccessHelper.ExecuteScalar(db1, "select bdleixnei from jinchuhuo"));
            DataTable dt = AccessHelper.ExecuteDataTable(db1, "select tiaoma,kahao from emp");
            // Querying both columns by name proves they were added to emp.
            Assert.Equal(new[] { "tiaoma", "kahao" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }

        [Fact]
        public void kahaotiaomaziduan_run_again_at_the_next_login_keeps_a_barcode_type_set_since()
        {
            AccessHelper.ExecuteNonQuery(db1, "update jinchuhuo set bdleixnei='1^QRCode^^^1^'");
            new shujukuDAL().kahaotiaomaziduan(db1);
            object bdleixnei = AccessHelper.ExecuteScalar(db1, "select bdleixnei from jinchuhuo");
            // The default is put back before asserting, so even a failed assert leaves the shared
            // db1 as the other tests expect.
            AccessHelper.ExecuteNonQuery(db1, "update jinchuhuo set bdleixnei='0^Code_128_A^^^1^'");
            Assert.Equal("1^QRCode^^^1^", bdleixnei);
        }
    }

    public class ShujukuDALTests
    {
        [Fact]
        public void shifoufuwuqi_is_true_for_this_machine_and_false_for_a_remote_server()
        {
            var dal = new shujukuDAL();
            // A Data Source equal to this machine's name counts as local, while an IP address of
            // another host does not.
            Assert.True(dal.shifoufuwuqi("Data Source=" + Environment.MachineName + ";Initial Catalog=db1;User Id=sa;Password=x"));
            Assert.False(dal.shifoufuwuqi("Data Source=172.16.8.20;Initial Catalog=db1;User Id=sa;Password=x"));
        }
    }
}
