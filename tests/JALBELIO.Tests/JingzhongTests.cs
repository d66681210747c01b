/*
 * Drives the day's-records window through its own event handlers against a real database. The
 * constructor logs in as 管理员 with an empty password and empties chengzhong. Each test then seeds
 * rows with Jilu or Sitiao and opens the window modally through Dangri, where the checks run
 * inside its Shown event. Dialogs the window opens are answered or inspected inside Tanchuang
 * scopes. Because an assertion failing inside the event cannot end the test directly, the first
 * exception is stored and rethrown when xUnit disposes the test.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALBELIO;
using Xunit;
using static JALBELIO.Tests.Tanchuang;

namespace JALBELIO.Tests
{
    /// <summary>
    /// The day's-records window (Jingzhong) as the menu opens it, against the SQL Server stand-in
    /// after a login as the program does it.
    /// </summary>
    public class JingzhongTests : IClassFixture<SqlServerFixture>, IDisposable
    {
        /// <summary>
        /// The class fixture and its server are shared by every test here, so data and settings
        /// left behind carry over to later tests.
        /// </summary>
        readonly SqlServerFixture sql;
        readonly Form2main main;
        /// <summary>
        /// Serials start with this date, so tests build them as jintian plus " 0001" and so on.
        /// </summary>
        readonly string jintian = DateTime.Now.ToString("yyyy-MM-dd");
        /// <summary>
        /// Holds only the first exception from a window action, so later failures do not hide the
        /// cause.
        /// </summary>
        Exception cuowu;

        public JingzhongTests(SqlServerFixture sql)
        {
            this.sql = sql;
            // Clearing the static main lets the login build a fresh Form2main for this test.
            Form1denglu.main = null;
            var denglu = new Form1denglu { fuwuqi = sql.Server, mima = SqlServerFixture.Password };
            denglu.lianjie();
            // Logging in with an empty password only works while the admin password is the MD5 of
            // "". The whole-day void test therefore restores that value at its end.
            Assert.True(denglu.denglu("管理员", ""));
            main = Form1denglu.main;
            // Every test starts with an empty chengzhong table.
            AccessHelper.ExecuteNonQuery(main.SQL, "delete from chengzhong");
        }

        public void Dispose()
        {
            // xUnit calls Dispose after each test, so rethrowing here turns a failure inside the
            // window into a failed test.
            if (cuowu != null) throw cuowu;
        }

        void Jilu(string liushuihao, string chehao, double mao, double pi, DateTime riqi, string wancheng = "1")
        {
            // @p4 fills both jingzhong and shizhong with mao - pi, so 30000 and 12000 give 18000.
            // @p5 sets both weighing times and riqi to the same moment.
            AccessHelper.ExecuteNonQuery(main.SQL, "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,shizhong,maozhongshijian,pizhongshijian,riqi,wancheng,feiyong,gongsi,diqu) values(@p0,@p1,'黄沙','甲公司',@p2,@p3,@p4,@p4,@p5,@p5,@p5,@p6,0,'甲','乙')",
                liushuihao, chehao, mao, pi, mao - pi, riqi, wancheng);
        }

        /// <summary>
        /// Seeds two finished rows for today (nets 18000 and 15000), an unfinished row for today
        /// with wancheng "0" and a finished row dated yesterday. Only the first two belong in the
        /// day's list.
        /// </summary>
        void Sitiao()
        {
            Jilu(jintian + " 0001", "鲁A12345", 30000, 12000, DateTime.Now);
            Jilu(jintian + " 0002", "鲁B22222", 25000, 10000, DateTime.Now);
            Jilu(jintian + " 0003", "鲁C33333", 25000, 0, DateTime.Now, "0");
            Jilu(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd") + " 0009", "鲁D44444", 20000, 9000, DateTime.Now.AddDays(-1));
        }

        // The window as the menu opens it; zuo runs once it is shown, then it is closed.
        void Dangri(Action<Jingzhong> zuo)
        {
            // While the window is open it sets main.qiyebanflgjingzhong, and it clears the flag on
            // close.
            var f = new Jingzhong("qiye");
            f.Shown += (s, e) =>
            {
                try { zuo(f); }
                catch (Exception ex) { cuowu = cuowu ?? ex; }
                // Closing inside Shown ends ShowDialog, so Dangri returns once zuo has run.
                f.Close();
            };
            f.ShowDialog();
            f.Dispose();
        }

        static string[] Chehao(Jingzhong f)
        {
            // Column 5 holds the plate. Sorting makes the comparison independent of grid order.
            return Kong<DataGridView>(f, "dgvInfo").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[5].Value.ToString()).OrderBy(x => x).ToArray();
        }

        static void Xuan(Jingzhong f, string chehao)
        {
            var g = Kong<DataGridView>(f, "dgvInfo");
            // Making the plate cell current selects that row for the buttons the tests click next.
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[5].Value.ToString() == chehao).Cells[5];
        }

        object Zhi(string lie, string liushuihao)
        {
            // The column name is concatenated because it cannot be a parameter, while the serial
            // is passed as one.
            return AccessHelper.ExecuteScalar(main.SQL, "select " + lie + " from chengzhong where liushuihao=@p0", liushuihao);
        }

        [Fact]
        public void Lists_todays_finished_records_under_the_settings_names()
        {
            Sitiao();
            Dangri(f =>
            {
                Assert.Equal(new[] { "鲁A12345", "鲁B22222" }, Chehao(f));
                Assert.Equal("车号", Kong<DataGridView>(f, "dgvInfo").Columns[5].HeaderText);
                Assert.Equal("毛重:kg", Kong<DataGridView>(f, "dgvInfo").Columns[8].HeaderText);
                Assert.True(main.qiyebanflgjingzhong);
            });
            Assert.False(main.qiyebanflgjingzhong);
        }

        [Fact]
        public void Plate_search_and_retained_data_narrow_the_list()
        {
            Sitiao();
            Jilu(jintian + " 0004", "鲁E55555", 26000, 26000, DateTime.Now);
            Dangri(f =>
            {
                // "B2" matches only 鲁B22222, so the search works on part of the plate.
                Kong<ToolStripTextBox>(f, "toolStripTextBox3").Text = "B2";
                Yun(f, "toolStripButton7_Click");
                Assert.Equal(new[] { "鲁B22222" }, Chehao(f));
                // Row 0004 has equal gross and tare weights, and this view lists only that row.
                Yun(f, "toolStripMenuItem1_Click");
                Assert.Equal(new[] { "鲁E55555" }, Chehao(f));
                Assert.StartsWith("当日连续重复称毛重或皮重时", f.Text);
            });
        }

        [Fact]
        public void Daily_summary_hands_the_days_records_to_the_report()
        {
            Sitiao();
            DataTable huizong = null;
            using (new Tanchuang().Dang<MaopiHuizong>(h => { huizong = Kong<DataTable>(h, "dt"); h.Close(); }))
            {
                Dangri(f => Yun(f, "button2_Click"));
            }
            Assert.Equal(new[] { "鲁A12345", "鲁B22222" }, huizong.Rows.Cast<DataRow>().Select(r => r["chehao"].ToString()).OrderBy(x => x));
            // The report gets 18000 + 15000 = 33000, so the unfinished and yesterday's rows are
            // left out.
            Assert.Equal(33000.0, huizong.Rows.Cast<DataRow>().Sum(r => Convert.ToDouble(r["jingzhong"])));
        }

        [Fact]
        public void Voiding_a_record_marks_it_void_and_drops_it_from_the_list()
        {
            Sitiao();
            // Every confirmation is answered Yes, and the message texts are collected in Xiaoxi.
            using (var t = new Tanchuang(s => DialogResult.Yes))
            {
                Dangri(f =>
                {
                    Xuan(f, "鲁B22222");
                    Yun(f, "button1_Click");
                    Assert.Equal(new[] { "鲁A12345" }, Chehao(f));
                });
                Assert.Contains(t.Xiaoxi, x => x.Contains("作废成功"));
            }
            // Voiding sets wancheng to "4" and zhuangtai to "已作废" instead of deleting the row.
            Assert.Equal("4", Zhi("wancheng", jintian + " 0002"));
            Assert.Equal("已作废", Zhi("zhuangtai", jintian + " 0002"));
        }

        [Fact]
        public void Voiding_an_uploaded_record_uploads_the_void_to_the_central_server()
        {
            string yuancheng = sql.Connection("yuancheng");
            // The remote database is created on the same server and given the program's tables.
            AccessHelper.ExecuteNonQuery(sql.Connection("master"), "CREATE DATABASE yuancheng");
            new shujukuDAL().CreatTable(yuancheng);
            // The remote-upload settings are pointed at that database, and jiazai reloads them
            // into main.
            Form2main.Zhixing(main.SQL, "update Color set qiyongyuancheng='1',fuwiqiip=@p0,fuwuqi='yuancheng',bangdanlujing='sa',fuwumima=@p1", sql.Server, SqlServerFixture.Password);
            main.jiazai();
            // with the "chazhang" rule the list shows the printed text (tebiewenzi) as the serial
            foreach (string liushuihao in new[] { jintian + " 0002", jintian + " 0003" })
            {
                // The second pass uses the "chazhang" rule, so the void must still find the row
                // when the list shows "CZ-1" rather than the serial.
                main.liushuiguize = liushuihao.EndsWith("3") ? "chazhang" : "";
                Jilu(liushuihao, "鲁B22222", 25000, 10000, DateTime.Now);
                AccessHelper.ExecuteNonQuery(main.SQL, "update chengzhong set tebiewenzi='CZ-1' where liushuihao=@p0", liushuihao);
                main.shangchuanshuju();
                // the uploaded record is the only one: after the void the list is empty
                using (new Tanchuang(s => DialogResult.Yes))
                {
                    Dangri(f => Yun(f, "删除ToolStripMenuItem_Click"));
                }
                // The void must reach the remote copy uploaded just before.
                Assert.Equal("4", AccessHelper.ExecuteScalar(yuancheng, "select wancheng from chengzhong where liushuihao=@p0", liushuihao));
            }
        }

        [Fact]
        public void Voiding_the_whole_day_needs_the_admin_password()
        {
            Sitiao();
            // The admin password is set to the MD5 of "8888".
            AccessHelper.ExecuteNonQuery(main.SQL, "UPDATE pass set pass=@p0 where name='管理员'", Md5DAL.GetMd516("8888"));
            // The wrong password goes first, so the two finished rows are still there for the
            // right one.
            foreach (string mima in new[] { "1234", "8888" })
            {
                // clicked once the tick is over, so that the next tick answers "密码错误!"
                using (var t = new Tanchuang().Dang<Zuofeiyanzheng>(z => z.BeginInvoke((Action)(() =>
                {
                    Kong<TextBox>(z, "textBox1").Text = mima;
                    z.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();
                    // After a wrong password the dialog stays open and must be closed here.
                    if (z.Visible) z.Close();
                }))))
                {
                    Dangri(f => Yun(f, "字体颜色ToolStripMenuItem_Click"));
                    // The count covers today's finished rows: both remain after "1234" and none
                    // after "8888".
                    Assert.Equal(mima == "8888" ? 0 : 2, Convert.ToInt32(AccessHelper.ExecuteScalar(main.SQL, "select count(*) from chengzhong where wancheng='1' and " + main.dangriziduan)));
                }
            }
            AccessHelper.ExecuteNonQuery(main.SQL, "UPDATE pass set pass=@p0 where name='管理员'", Md5DAL.GetMd516(""));
        }

        [Fact]
        public void Reprinting_a_slip_keeps_its_print_count_so_the_next_reprint_shows_one_more()
        {
            Sitiao();
            var cishu = new System.Collections.Generic.List<string>();
            using (new Tanchuang().Dang<MaopiView>(v =>
            {
                // The print count is read from the rendered first page before each print.
                cishu.Add(Kong<DataDynamics.ActiveReports.Viewer.Viewer>(v, "viewer1").Document.Pages[0].Texts.Single(x => x.EndsWith("次打印")));
                v.Controls.OfType<Button>().Single(b => b.Text == "打 印").PerformClick();
                v.Close();
            }))
            {
                Dangri(f =>
                {
                    Xuan(f, "鲁A12345");
                    Yun(f, "button3_Click");
                    Yun(f, "button3_Click");
                });
            }
            Assert.Equal(new[] { "第1次打印", "第2次打印" }, cishu);
            // Two prints bring erpdouble to 2 for the reprinted row, while the other row stays at
            // 0.
            Assert.Equal(2.0, Convert.ToDouble(Zhi("erpdouble", jintian + " 0001")));
            Assert.Equal(0.0, Convert.ToDouble(Zhi("erpdouble", jintian + " 0002")));
        }

        [Fact]
        public void Edit_opens_the_attachment_form_for_setting_44_and_the_general_form_otherwise()
        {
            Sitiao();
            foreach (string jinhuo in new[] { "44", "0" })
            {
                // The value "44" picks BalanceEditForm, and any other value picks
                // WeighRecordEditForm.
                main.qiyongjinhuo = jinhuo;
                Form bianji = null;
                using (new Tanchuang(s => DialogResult.Yes).Dang<BalanceEditForm>(b => { bianji = b; b.Close(); }).Dang<WeighRecordEditForm>(w => { bianji = w; w.Close(); }))
                {
                    Dangri(f => Yun(f, "button5_Click"));
                }
                Assert.IsType(jinhuo == "44" ? typeof(BalanceEditForm) : typeof(WeighRecordEditForm), bianji);
            }
        }

        [Fact]
        public void Photo_viewer_shows_the_serials_pictures_and_steps_through_the_list()
        {
            Sitiao();
            // With lushu "4" each weighing has four picture slots.
            main.lushu = "4";
            string mulu = Path.Combine(main.tupianduanfile, "zhuapai", jintian);
            Directory.CreateDirectory(mulu);
            using (var b = new System.Drawing.Bitmap(8, 8))
            {
                // The files are named serial plus "mao1" and "pi2", inside
                // tupianduanfile/zhuapai/date.
                b.Save(Path.Combine(mulu, jintian + " 0001mao1.JPG"), System.Drawing.Imaging.ImageFormat.Jpeg);
                b.Save(Path.Combine(mulu, jintian + " 0002pi2.JPG"), System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            zhuapai kan = null;
            bool[] diyi = null, dier = null;
            using (new Tanchuang().Dang<zhuapai>(z =>
            {
                kan = z;
                diyi = z.tupian.Cast<System.Windows.Forms.PictureBox>().Select(p => p.Image != null).ToArray();
                // This steps the viewer to the next serial in the list, 0002.
                Yun(z, "button2_Click");
                dier = z.tupian.Cast<System.Windows.Forms.PictureBox>().Select(p => p.Image != null).ToArray();
                z.Close();
            }))
            {
                Dangri(f =>
                {
                    Xuan(f, "鲁A12345");
                    Yun(f, "查询ToolStripMenuItem_Click");
                });
            }
            // rows: gross 1-4, then tare 1-4
            Assert.Equal(new[] { true, false, false, false, false, false, false, false }, diyi);
            // The tare slot 2 of 0002 is index 4 + 2 - 1 = 5.
            Assert.Equal(new[] { false, false, false, false, false, true, false, false }, dier);
            Assert.Equal("过磅抓图  流水号:" + jintian + " 0002", kan.Text);
        }
    }
}
