using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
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
            Assert.False(dal.Judgedb1(sql.Server, "sa", SqlServerFixture.Password));
            dal.creatDatabase(sql.Server, "sa", SqlServerFixture.Password);
            Assert.True(dal.Judgedb1(sql.Server, "sa", SqlServerFixture.Password));
            Assert.True(dal.panduandb1(sql.Server, "sa", SqlServerFixture.Password));

            dal.CreatTable(sql.Connection("db1"));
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
        static readonly CultureInfo zh = CultureInfo.GetCultureInfo("zh-CN");
        readonly SqlServerFixture sql;
        readonly string db1;

        // db1 as the login makes it: the database, its tables, then the upgrades and first rows.
        public SqlServerTests(SqlServerFixture sql)
        {
            this.sql = sql;
            db1 = sql.Connection("db1");
            var dal = new shujukuDAL();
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
                Form1denglu.main = main;
            }
            dal.kahaotiaomaziduan(db1);
        }

        [Fact]
        public void chuangjian1048_writes_the_first_rows_into_empty_tables_only()
        {
            Assert.Equal("管理员", AccessHelper.ExecuteScalar(db1, "select name from pass"));
            Assert.Equal("kg", AccessHelper.ExecuteScalar(db1, "select kgdun from Gongsi"));
            foreach (string t in new[] { "Color", "jinchuhuo", "qita", "liushuihao" })
                Assert.Equal(1, AccessHelper.ExecuteScalar(db1, "select count(*) from " + t));

            new shujukuDAL().daoru1048(db1, "denglu");
            Assert.Equal(1, AccessHelper.ExecuteScalar(db1, "select count(*) from pass"));
        }

        [Fact]
        public void kahaotiaomaziduan_adds_the_card_columns_and_sets_the_barcode_type()
        {
            Assert.Equal("0^Code_128_A^^^1^", AccessHelper.ExecuteScalar(db1, "select bdleixnei from jinchuhuo"));
            DataTable dt = AccessHelper.ExecuteDataTable(db1, "select tiaoma,kahao from emp");
            Assert.Equal(new[] { "tiaoma", "kahao" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }

        [Fact]
        public void chengzhong_row_with_culture_formatted_dates_is_written_updated_and_found_by_date()
        {
            var t = new DateTime(2026, 12, 14, 9, 5, 3);
            string s = t.ToString(zh);
            Assert.Equal("2026/12/14 9:05:03", s);
            AccessHelper.ExecuteNonQuery(db1, "INSERT INTO chengzhong(liushuihao,chehao,maozhong,maozhongshijian,riqi,wancheng) values('T01','京A12345','30000','" + s + "','" + s + "','0')");
            AccessHelper.ExecuteNonQuery(db1, "INSERT INTO chengzhong(liushuihao,chehao,riqi,wancheng) values('T02','京A12345','" + t.AddDays(-5).ToString(zh) + "','1')");
            AccessHelper.ExecuteNonQuery(db1, "INSERT INTO chengzhong(liushuihao,chehao,riqi,wancheng) values('T03','京A12345','" + t.AddDays(-4).ToString(zh) + "','1')");

            int n = AccessHelper.ExecuteNonQuery(db1, "UPDATE chengzhong set pizhong='10000',jingzhong='20000',pizhongshijian='" + t.AddMinutes(30).ToString(zh) + "',wancheng='1' where liushuihao='T01'");
            Assert.Equal(1, n);

            DataTable dt = AccessHelper.ExecuteDataTable(db1, "select top 5 liushuihao,jingzhong,riqi,pizhongshijian from chengzhong where chehao='京A12345' and riqi between '" +
                t.ToString("yyyy-MM-dd") + " 00:00:00' and '" + t.ToString("yyyy-MM-dd") + " 23:59:59' order by riqi desc");
            Assert.Single(dt.Rows);
            Assert.Equal("T01", dt.Rows[0]["liushuihao"]);
            Assert.Equal(20000.0, dt.Rows[0]["jingzhong"]);
            Assert.Equal(t, dt.Rows[0]["riqi"]);
            Assert.Equal(t.AddMinutes(30), dt.Rows[0]["pizhongshijian"]);
            // 2026/12/10 is later than 2026/12/9 although it sorts first as text.
            Assert.Equal(t.AddDays(-4), AccessHelper.ExecuteScalar(db1, "select top 1 riqi from chengzhong where liushuihao<>'T01' order by riqi desc"));
        }

        [Fact]
        public void image_parameter_is_written_and_read_back()
        {
            byte[] picture = new byte[100000];
            new Random(7).NextBytes(picture);
            AccessHelper.ExecuteNonQuery(db1, "INSERT INTO chechehao(name,chehao) values('张三','京B54321')");
            using (var con = new SqlConnection(db1))
            {
                con.Open();
                var com = new SqlCommand("UPDATE chechehao set tupian=@images where chehao=@chehao", con);
                com.Parameters.Add("@images", SqlDbType.Image).Value = picture;
                com.Parameters.AddWithValue("@chehao", "京B54321");
                Assert.Equal(1, com.ExecuteNonQuery());
            }
            Assert.Equal(picture, (byte[])AccessHelper.ExecuteDataTable(db1, "select tupian from chechehao where chehao='京B54321'").Rows[0][0]);
        }

        [Fact]
        public void BenFenDatabase_writes_the_backup_file()
        {
            string path = Path.Combine(Path.GetTempPath(), "db1-" + Guid.NewGuid().ToString("N"));
            new shujukuDAL().BenFenDatabase(db1, path);
            Assert.True(new FileInfo(path + ".bak").Length > 0);
            File.Delete(path + ".bak");
        }

        [Fact]
        public void wrong_password_is_refused_with_login_failed()
        {
            var e = Assert.Throws<SqlException>(() => AccessHelper.ExecuteScalar(sql.Connection("db1", "wrong"), "select count(*) from pass"));
            Assert.Equal(18456, e.Number);
        }

        [Fact]
        public void missing_column_raises_SqlException_until_alter_table_adds_it()
        {
            var e = Assert.Throws<SqlException>(() => AccessHelper.ExecuteScalar(db1, "select top 1 sunyijine from yucunkuan"));
            Assert.Contains("sunyijine", e.Message);
            AccessHelper.ExecuteNonQuery(db1, "alter table yucunkuan add sunyijine float default 0,sunyidun float default 0");
            Assert.Null(AccessHelper.ExecuteScalar(db1, "select top 1 sunyijine from yucunkuan"));
        }
    }

    public class ShujukuDALTests
    {
        [Fact]
        public void shifoufuwuqi_is_true_for_this_machine_and_false_for_a_remote_server()
        {
            var dal = new shujukuDAL();
            Assert.True(dal.shifoufuwuqi("Data Source=" + Environment.MachineName + ";Initial Catalog=db1;User Id=sa;Password=x"));
            Assert.False(dal.shifoufuwuqi("Data Source=172.16.8.20;Initial Catalog=db1;User Id=sa;Password=x"));
        }
    }
}
