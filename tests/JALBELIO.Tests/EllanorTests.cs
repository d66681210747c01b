using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>
    /// The gross/tare weighing window (Ellanor), opened as the main window's menu opens it, after a
    /// login, against the SQL Server stand-in and the indicator stand-in on a pseudo-terminal.
    /// </summary>
    public class EllanorTests : IClassFixture<SqlServerFixture>, IDisposable
    {
        readonly Form2main main;
        readonly Process scale;
        Exception cuowu;

        public EllanorTests(SqlServerFixture sql)
        {
            Form1denglu.main = null;
            var denglu = new Form1denglu { fuwuqi = sql.Server, mima = SqlServerFixture.Password };
            denglu.lianjie();
            Assert.True(denglu.denglu("管理员", ""));
            main = Form1denglu.main;
            foreach (string biao in new[] { "chengzhong", "chechehao", "yucunkuan", "Danwei", "tupian" })
            {
                AccessHelper.ExecuteNonQuery(main.SQL, "delete from " + biao);
            }
            AccessHelper.ExecuteNonQuery(main.SQL, "update liushuihao set zuida=0,zuidashi=0");
            scale = Process.Start(new ProcessStartInfo("python3", "stubs/scale/scale.py --weight 0")
            {
                WorkingDirectory = ScaleTests.Root(),
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            main.coms = scale.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            scale.Kill();
            if (cuowu != null) throw cuowu;
        }

        // The indicator shows this weight (kg) once it has settled.
        void Bang(double kg)
        {
            scale.StandardInput.WriteLine(kg.ToString());
            scale.StandardInput.Flush();
            for (int i = 0; i < 50 && !(main.getshuju() == kg.ToString() && main.wendingd1); i++) Thread.Sleep(100);
            Assert.True(main.wendingd1);
        }

        // The form as the main window's 窗口 menu makes it.
        static Ellanor Caidan(string wenzi)
        {
            var liebiao = ((string wenzi, Func<Form> jianli)[])typeof(Form2main).GetField("chuangtiliebiao", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return (Ellanor)liebiao.Single(x => x.wenzi == wenzi).jianli();
        }

        // Shows the form and runs zuo on it once it is up, then closes it.
        void Xianshi(Ellanor f, Action<Ellanor> zuo)
        {
            f.Shown += (s, e) =>
            {
                try { zuo(f); }
                catch (Exception ex) { cuowu = ex; }
                f.Close();
            };
            f.ShowDialog();
        }

        static T K<T>(Form f, string name)
        {
            return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(f);
        }

        static void Dian(Form f, string handler, EventArgs e = null)
        {
            f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(f, new object[] { null, e ?? EventArgs.Empty });
        }

        // Types the plate as the operator does: the plate box's key-up looks the vehicle up.
        static void Chehao(Ellanor f, string chehao)
        {
            K<TextBox>(f, "textBox3").Text = chehao;
            Dian(f, "textBox3_KeyUp", new KeyEventArgs(Keys.D5));
        }

        // 确定 (takes the weight), then 保存.
        void Chengzhong(Ellanor f, double kg)
        {
            Bang(kg);
            Dian(f, "button4_Click");
            Dian(f, "button5_Click");
        }

        DataRow Jilu(string chehao)
        {
            DataTable dt = AccessHelper.ExecuteDataTable(main.SQL, "select * from chengzhong where chehao=@p0", chehao);
            Assert.Equal(1, dt.Rows.Count);
            return dt.Rows[0];
        }

        [Fact]
        public void Gross_then_tare_completes_the_record_and_prints_its_slip()
        {
            Xianshi(Caidan("毛重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "A12345");
                Chengzhong(f, 25360);
            });
            DataRow r = Jilu("A12345");
            Assert.Equal("0", r["wancheng"]);
            Assert.Equal(25360.0, r["maozhong"]);
            string dayin = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");
            string[] qian = Directory.Exists(dayin) ? Directory.GetFiles(dayin) : new string[0];

            Xianshi(Caidan("皮重过磅 (Ellanor)"), f =>
            {
                Chehao(f, "A12345");
                Assert.Equal("25360", K<Label>(f, "label21").Text);
                Chengzhong(f, 12000);
                Dian(f, "button6_Click");
                for (int i = 0; i < 100 && Directory.GetFiles(dayin).Length == qian.Length; i++) Thread.Sleep(100);
            });
            r = Jilu("A12345");
            Assert.Equal("1", r["wancheng"]);
            Assert.Equal(12000.0, r["pizhong"]);
            Assert.Equal(13360.0, r["jingzhong"]);
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd ") + "000001", r["liushuihao"]);
            Assert.Equal("13360", AccessHelper.ExecuteScalar(main.SQL, "select jingzhong from emp"));
            Assert.Single(Directory.GetFiles(dayin).Except(qian));
        }
    }
}
