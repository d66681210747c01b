using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>
    /// The day's-records window (Jingzhong) against the SQL Server stand-in, after a login as the
    /// program does it.
    /// </summary>
    public class JingzhongTests : IClassFixture<SqlServerFixture>, IDisposable
    {
        readonly Form2main main;
        Exception cuowu;

        public JingzhongTests(SqlServerFixture sql)
        {
            Form1denglu.main = null;
            var denglu = new Form1denglu { fuwuqi = sql.Server, mima = SqlServerFixture.Password };
            denglu.lianjie();
            Assert.True(denglu.denglu("管理员", ""));
            main = Form1denglu.main;
            AccessHelper.ExecuteNonQuery(main.SQL, "delete from chengzhong");
        }

        public void Dispose()
        {
            if (cuowu != null) throw cuowu;
        }

        void Jilu(string liushuihao, string chehao, double mao, double pi, DateTime riqi, string wancheng = "1")
        {
            AccessHelper.ExecuteNonQuery(main.SQL, "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,shizhong,maozhongshijian,pizhongshijian,riqi,wancheng,feiyong) values(@p0,@p1,'黄沙','甲公司',@p2,@p3,@p4,@p4,@p5,@p5,@p5,@p6,0)",
                liushuihao, chehao, mao, pi, mao - pi, riqi, wancheng);
        }

        // Shows the form and runs zuo on it once it is up, then closes it.
        void Xianshi(Form f, Action<Form> zuo)
        {
            f.Shown += (s, e) =>
            {
                try { zuo(f); }
                catch (Exception ex) { cuowu = ex; }
                f.Close();
            };
            f.ShowDialog();
        }

        static T Kongjian<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true).Single();
        }

        [Fact]
        public void Lists_todays_finished_records_only()
        {
            string jintian = DateTime.Now.ToString("yyyy-MM-dd");
            Jilu(jintian + " 0001", "鲁A12345", 30000, 12000, DateTime.Now);
            Jilu(jintian + " 0002", "鲁B22222", 25000, 10000, DateTime.Now);
            Jilu(jintian + " 0003", "鲁C33333", 25000, 0, DateTime.Now, "0");
            Jilu(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd") + " 0009", "鲁D44444", 20000, 9000, DateTime.Now.AddDays(-1));
            Xianshi(new Jingzhong("qiye"), f =>
            {
                var grid = Kongjian<DataGridView>(f, "dgvInfo");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(new[] { "鲁A12345", "鲁B22222" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[5].Value.ToString()).OrderBy(x => x));
                Assert.True(main.qiyebanflgjingzhong);
            });
            Assert.False(main.qiyebanflgjingzhong);
        }
    }
}
