/*
 * Runs the program's start against the fixture's server. The login form connects, creates db1 with
 * its first rows and opens the main window, whose record list, backup and upload to a second
 * database are then checked. A new Form1denglu connects before every test, but db1 and its rows
 * persist across the class, so each test inserts rows with its own serials and plates.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>
    /// The start: login against the SQL Server stand-in (it creates db1 and its first rows), the
    /// main window's list, the backup and the upload.
    /// </summary>
    public class StartTests : IClassFixture<SqlServerFixture>
    {
        private readonly SqlServerFixture server;
        private readonly Form1denglu denglu;

        public StartTests(SqlServerFixture server)
        {
            this.server = server;
            // As at the start, no main window exists yet while the database is made (with one,
            // chuangjian1048 would also write into the local Jet database, and Mono has no OleDb).
            Form1denglu.main = null;
            denglu = new Form1denglu { fuwuqi = server.Server, mima = SqlServerFixture.Password };
            // lianjie connects to the server and creates db1 on first use.
            denglu.lianjie();
        }

        private Form2main Denglu()
        {
            // The administrator row created with db1 has an empty password, and a successful login
            // sets the static main window.
            Assert.True(denglu.denglu("管理员", ""));
            return Form1denglu.main;
        }

        [Fact]
        public void Login_refuses_a_wrong_password_and_opens_the_main_window_with_the_right_one()
        {
            // Cleared first so the test can see that the failed login opens no main window.
            Form1denglu.main = null;
            Assert.False(denglu.denglu("管理员", "123"));
            Assert.Null(Form1denglu.main);
            Form2main main = Denglu();
            Assert.Equal("管理员", main.name);
            Assert.Contains("Initial Catalog=db1", main.SQL);
        }

        [Fact]
        public void Main_window_lists_todays_records_and_leaves_out_older_and_voided_ones()
        {
            Form2main main = Denglu();
            // Each tuple holds serial, wancheng and date. A wancheng of 4 marks a voided record,
            // and yesterday's row falls outside today's list.
            foreach (var r in new[] { Tuple.Create("今天", "1", DateTime.Now), Tuple.Create("昨天", "1", DateTime.Now.AddDays(-1)), Tuple.Create("作废", "4", DateTime.Now) })
            {
                Form2main.Zhixing(main.SQL, "insert into chengzhong(liushuihao,chehao,wancheng,riqi) values(@p0,'鲁B1',@p1,@p2)", r.Item1, r.Item2, r.Item3.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            main.Show();
            // The list is the form's only DataGridView, and its first cell holds the serial.
            var liushui = main.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToList();
            main.Close();
            Assert.Contains("今天", liushui);
            Assert.DoesNotContain("昨天", liushui);
            Assert.DoesNotContain("作废", liushui);
        }

        [Fact]
        public void Backup_keeps_a_weighing_deleted_after_it()
        {
            Form2main main = Denglu();
            Form2main.Zhixing(main.SQL, "insert into chengzhong(liushuihao,chehao,wancheng,riqi) values('BF1','鲁F1','1',getdate())");
            string mulu = System.IO.Path.Combine(server.DataDir, "beifen");
            // The backup file is named with the prefix 自动, then the given name, then .bak, inside
            // the given folder.
            main.shujukubeifen("自动", mulu, "2026.01.02 单删");
            // Deleting the row after the backup shows that the copy, not the live database, still
            // holds it.
            Form2main.Zhixing(main.SQL, "delete from chengzhong where liushuihao='BF1'");
            // The stand-in keeps each database as <name>.db in its data folder: the backup put there is restored as huifu.
            System.IO.File.Copy(System.IO.Path.Combine(mulu, "自动2026.01.02 单删.bak"), System.IO.Path.Combine(server.DataDir, "huifu.db"));
            Assert.Equal("鲁F1", AccessHelper.ExecuteScalar(server.Connection("huifu"), "select chehao from chengzhong where liushuihao='BF1'"));
        }

        [Fact]
        public void Upload_sends_new_records_once_and_replaces_edited_ones_on_the_central_server()
        {
            Form2main main = Denglu();
            var dal = new shujukuDAL();
            string yuancheng = server.Connection("yuancheng");
            AccessHelper.ExecuteNonQuery(server.Connection("master"), "CREATE DATABASE yuancheng");
            dal.CreatTable(yuancheng);
            // The Color row points uploads at the yuancheng database on the same server, using the
            // sa password.
            Form2main.Zhixing(main.SQL, "update Color set qiyongyuancheng='1',fuwiqiip=@p0,fuwuqi='yuancheng',bangdanlujing='sa',fuwumima=@p1", server.Server, SqlServerFixture.Password);
            Form2main.Zhixing(main.SQL, "insert into chengzhong(liushuihao,chehao,wancheng,jingzhong,gongsi,diqu,riqi) values('SC1','鲁S1','1',100,'甲','乙',getdate())");
            main.jiazai();
            main.pintong();
            // shifoukeshangwang returns an empty string when the upload server is reachable.
            Assert.Equal("", main.shifoukeshangwang());
            main.shangchuanshuju();
            // A second upload must not send the record again, so the remote count stays 1 and the
            // local row is marked 已上传.
            main.shangchuanshuju();
            Assert.Equal(1, Convert.ToInt32(AccessHelper.ExecuteScalar(yuancheng, "select count(*) from chengzhong where liushuihao='SC1'")));
            Assert.Equal("已上传", AccessHelper.ExecuteScalar(main.SQL, "select shangchuan from chengzhong where liushuihao='SC1'"));
            Form2main.Zhixing(main.SQL, "update chengzhong set jingzhong=200,shangchuan='已上传又改过' where liushuihao='SC1'");
            // gaibiaozhi tells shangchuangaifeicun to send edited records. A remote sum of 200
            // rather than 300 shows the old row with 100 was replaced, not kept beside the new
            // one.
            main.gaibiaozhi = true;
            main.shangchuangaifeicun();
            Assert.Equal(200.0, Convert.ToDouble(AccessHelper.ExecuteScalar(yuancheng, "select sum(jingzhong) from chengzhong where liushuihao='SC1'")));
        }
    }
}
