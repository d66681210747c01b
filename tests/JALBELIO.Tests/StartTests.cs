using System;
using System.Linq;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>
    /// The start: login against the SQL Server stand-in (it creates db1 and its first rows), the
    /// main window's settings and its counters.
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
            denglu.lianjie();
        }

        private Form2main Denglu()
        {
            Assert.True(denglu.denglu("管理员", ""));
            return Form1denglu.main;
        }

        [Fact]
        public void Login_refuses_a_wrong_password_and_opens_the_main_window_with_the_right_one()
        {
            Form1denglu.main = null;
            Assert.False(denglu.denglu("管理员", "123"));
            Assert.Null(Form1denglu.main);
            Form2main main = Denglu();
            Assert.Equal("管理员", main.name);
            Assert.Contains("Initial Catalog=db1", main.SQL);
        }

        [Fact]
        public void Main_window_reads_its_settings_from_Gongsi_Color_and_the_users_pass_row()
        {
            Form2main main = Denglu();
            Form2main.Zhixing(main.SQL, "update Gongsi set chehaoname=@p0", "车牌号");
            Form2main.Zhixing(main.SQL, "update Color set ziR=@p0", "12");
            main.jiazai();
            Assert.Equal("车牌号", main.chehaoname);
            Assert.Equal(12, main.ziR);
            Assert.True(main.wuquanbuxian);
            Form2main.Zhixing(main.SQL, "insert into pass(name,pass,shoufei) values('司磅员',@p0,'0')", Md5DAL.GetMd516("1"));
            Assert.True(denglu.denglu("司磅员", "1"));
            Assert.False(Form1denglu.main.wuquanbuxian);
        }

        [Fact]
        public void Duty_serial_is_the_latest_login_of_the_user()
        {
            Form2main main = Denglu();
            Form2main.Zhixing(main.SQL, "insert into denglurizhi(name,dengluriqi) values('别人',getdate())");
            string id = Form2main.Chaxun(main.SQL, "select max(ID) from denglurizhi where name='管理员'").Rows[0][0].ToString();
            Assert.Equal(id, main.getzhibanliushui());
        }

        [Fact]
        public void Waiting_vehicles_are_counted_by_the_weighing_held()
        {
            Form2main main = Denglu();
            int pi = main.daibangpizhong(), mao = main.daibangmaozhong();
            foreach (string wancheng in new[] { "0", "0", "2", "1" })
            {
                Form2main.Zhixing(main.SQL, "insert into chengzhong(liushuihao,chehao,wancheng,riqi) values(@p0,'鲁A12345',@p1,getdate())", "T" + wancheng, wancheng);
            }
            Assert.Equal(pi + 2, main.daibangpizhong());
            Assert.Equal(mao + 1, main.daibangmaozhong());
        }

        [Fact]
        public void Main_window_lists_todays_records_and_leaves_out_older_and_voided_ones()
        {
            Form2main main = Denglu();
            foreach (var r in new[] { Tuple.Create("今天", "1", DateTime.Now), Tuple.Create("昨天", "1", DateTime.Now.AddDays(-1)), Tuple.Create("作废", "4", DateTime.Now) })
            {
                Form2main.Zhixing(main.SQL, "insert into chengzhong(liushuihao,chehao,wancheng,riqi) values(@p0,'鲁B1',@p1,@p2)", r.Item1, r.Item2, r.Item3.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            main.Show();
            var liushui = main.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToList();
            main.Close();
            Assert.Contains("今天", liushui);
            Assert.DoesNotContain("昨天", liushui);
            Assert.DoesNotContain("作废", liushui);
        }

        [Fact]
        public void Tare_list_holds_the_plates_of_the_province_that_wait_for_their_gross()
        {
            Form2main main = Denglu();
            foreach (var r in new[] { Tuple.Create("鲁H1", "2"), Tuple.Create("豫H2", "2"), Tuple.Create("鲁H3", "0") })
            {
                Form2main.Zhixing(main.SQL, "insert into chengzhong(liushuihao,chehao,wancheng,riqi) values(@p0,@p0,@p1,getdate())", r.Item1, r.Item2);
            }
            main.tianpizh("鲁");
            Assert.Contains("H1", main.pizhs.Cast<string>());
            Assert.DoesNotContain("H2", main.pizhs.Cast<string>());
            Assert.DoesNotContain("H3", main.pizhs.Cast<string>());
        }

        [Fact]
        public void Backup_writes_the_database_into_the_backup_folder()
        {
            Form2main main = Denglu();
            string mulu = System.IO.Path.Combine(server.DataDir, "beifen");
            main.shujukubeifen("自动", mulu, "2026.01.02 单删");
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(mulu, "自动2026.01.02 单删.bak")));
        }

        [Fact]
        public void Upload_sends_new_records_once_and_replaces_edited_ones_on_the_central_server()
        {
            Form2main main = Denglu();
            var dal = new shujukuDAL();
            string yuancheng = server.Connection("yuancheng");
            AccessHelper.ExecuteNonQuery(server.Connection("master"), "CREATE DATABASE yuancheng");
            dal.CreatTable(yuancheng);
            Form2main.Zhixing(main.SQL, "update Color set qiyongyuancheng='1',fuwiqiip=@p0,fuwuqi='yuancheng',bangdanlujing='sa',fuwumima=@p1", server.Server, SqlServerFixture.Password);
            Form2main.Zhixing(main.SQL, "insert into chengzhong(liushuihao,chehao,wancheng,jingzhong,gongsi,diqu,riqi) values('SC1','鲁S1','1',100,'甲','乙',getdate())");
            main.jiazai();
            main.pintong();
            Assert.Equal("", main.shifoukeshangwang());
            main.shangchuanshuju();
            main.shangchuanshuju();
            Assert.Equal(1, Convert.ToInt32(AccessHelper.ExecuteScalar(yuancheng, "select count(*) from chengzhong where liushuihao='SC1'")));
            Assert.Equal("已上传", AccessHelper.ExecuteScalar(main.SQL, "select shangchuan from chengzhong where liushuihao='SC1'"));
            Form2main.Zhixing(main.SQL, "update chengzhong set jingzhong=200,shangchuan='已上传又改过' where liushuihao='SC1'");
            main.gaibiaozhi = true;
            main.shangchuangaifeicun();
            Assert.Equal(200.0, Convert.ToDouble(AccessHelper.ExecuteScalar(yuancheng, "select sum(jingzhong) from chengzhong where liushuihao='SC1'")));
        }
    }
}
