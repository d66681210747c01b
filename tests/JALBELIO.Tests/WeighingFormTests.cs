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
    /// The weighing form WeighingForm, opened as the main window's menu opens it after a login, on
    /// the SQL Server stand-in and the indicator stand-in (stubs/scale) on a pseudo-terminal.
    /// </summary>
    public class WeighingFormTests : IClassFixture<SqlServerFixture>, IClassFixture<WeighingFormTests.Indicator>, IDisposable
    {
        public sealed class Indicator : IDisposable
        {
            public readonly string Path;
            readonly Process scale;

            public Indicator()
            {
                scale = ScaleTests.Scale("--weight 0", out Path);
            }

            public void Set(string weight)
            {
                scale.StandardInput.WriteLine(weight);
                scale.StandardInput.Flush();
                Assert.True(ScaleTests.Until(() => Form1denglu.main.getshuju() == weight));
            }

            public void Dispose()
            {
                scale.Kill();
            }
        }

        readonly Indicator indicator;
        readonly Form2main main;
        readonly List<Form> forms = new List<Form>();

        public WeighingFormTests(SqlServerFixture sql, Indicator indicator)
        {
            this.indicator = indicator;
            Form1denglu.main = null;
            Form1denglu denglu = new Form1denglu { fuwuqi = sql.Server, mima = SqlServerFixture.Password };
            denglu.lianjie();
            Form2main.Zhixing(denglu.SQL, "delete from chengzhong");
            Form2main.Zhixing(denglu.SQL, "update liushuihao set zuida='0',zuidashi='0'");
            Form2main.Zhixing(denglu.SQL, "update Color set coms=@p0", indicator.Path);
            Form2main.Zhixing(denglu.SQL, "update Gongsi set qiyongwending='0'");
            Assert.True(denglu.denglu("管理员", ""));
            main = Form1denglu.main;
        }

        public void Dispose()
        {
            foreach (Form f in forms) f.Dispose();
        }

        // The form as the 窗口 menu line of that text makes it.
        WeighingForm Caidan(string wenzi)
        {
            var list = (ValueTuple<string, Func<Form>>[])typeof(Form2main).GetField("chuangtiliebiao", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            WeighingForm f = (WeighingForm)list.Single(x => x.Item1 == wenzi).Item2();
            forms.Add(f);
            return f;
        }

        static T Kongjian<T>(WeighingForm f, string name)
        {
            return (T)typeof(WeighingForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(f);
        }

        static string Wenzi(WeighingForm f, string name)
        {
            return Kongjian<Control>(f, name).Text;
        }

        // Runs a handler or method of the form, as its control's event would.
        static void Do(WeighingForm f, string method, EventArgs e = null)
        {
            MethodInfo m = typeof(WeighingForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            m.Invoke(f, m.GetParameters().Length == 0 ? null : new object[] { f, e ?? EventArgs.Empty });
        }

        // Runs act and answers each message box it shows with the button of that result; returns their texts.
        static List<string> Tishi(Action act, DialogResult answer = DialogResult.OK)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(box.Text + "|" + string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)));
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }

        // Types a plate into the plate box of f and takes the reading of the indicator.
        static void Chengzhong(WeighingForm f, string chehao)
        {
            Kongjian<TextBox>(f, "textBox3").Text = chehao;
            Do(f, "textBox3_KeyUp", new KeyEventArgs(Keys.D5));
            Do(f, "button4_Click");
        }

        DataRow Jilu(string chehao)
        {
            return AccessHelper.ExecuteDataTable(main.SQL, "select * from chengzhong where chehao=@p0", chehao).Rows.Cast<DataRow>().Single();
        }

        [Fact]
        public void Gross_then_tare_of_a_truck_is_saved_as_one_record_with_the_days_serial()
        {
            indicator.Set("25360");
            WeighingForm mz = Caidan("毛重");
            Chengzhong(mz, "A12345");
            Assert.Equal("25360", Wenzi(mz, "textBox8"));
            Do(mz, "button5_Click");
            string serial = DateTime.Now.ToString("yyyy-MM-dd ") + "000001";
            Assert.Equal(serial, Wenzi(mz, "SerialNumberLabel"));
            DataRow r = Jilu("A12345");
            Assert.Equal(serial, r["liushuihao"]);
            Assert.Equal("0", r["wancheng"]);
            Assert.Equal(25360.0, r["maozhong"]);

            indicator.Set("10200");
            WeighingForm pz = Caidan("皮重");
            Chengzhong(pz, "A12345");
            Assert.Equal(serial, Wenzi(pz, "SerialNumberLabel"));
            Assert.Equal("25360", Wenzi(pz, "textBox8"));
            Assert.Equal("15160", Wenzi(pz, "label23"));
            Do(pz, "button5_Click");
            r = Jilu("A12345");
            Assert.Equal("1", r["wancheng"]);
            Assert.Equal(10200.0, r["pizhong"]);
            Assert.Equal(15160.0, r["jingzhong"]);
        }
    }
}
