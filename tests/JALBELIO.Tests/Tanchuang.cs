using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace JALBELIO.Tests
{
    /// <summary>
    /// Answers the message boxes that a form's code shows while an action runs: each one is written
    /// down ("title|text") and answered with the given result (the first button otherwise), and
    /// dialogs of type T are handed to chuli once they are shown.
    /// </summary>
    sealed class Tanchuang : IDisposable
    {
        public readonly List<string> Xiaoxi = new List<string>();
        readonly Timer timer = new Timer { Interval = 30 };
        readonly Func<string, DialogResult> huida;
        readonly List<Form> chuliguo = new List<Form>();
        readonly Dictionary<Type, Action<Form>> chuli = new Dictionary<Type, Action<Form>>();
        public Exception Cuowu;

        public Tanchuang(Func<string, DialogResult> huida = null)
        {
            this.huida = huida ?? (s => DialogResult.None);
            timer.Tick += Tick;
            timer.Start();
        }

        // A dialog of type T that the code opens is driven by zuo.
        public Tanchuang Dang<T>(Action<T> zuo) where T : Form
        {
            chuli[typeof(T)] = f => zuo((T)f);
            return this;
        }

        void Tick(object sender, EventArgs e)
        {
            foreach (Form f in ToList())
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    string text = f.Text + "|" + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    Xiaoxi.Add(text);
                    var buttons = (Button[])f.GetType().GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    DialogResult r = huida(text);
                    // Mono's buttons carry their result in their text (its No button says Cancel).
                    foreach (Button b in buttons)
                    {
                        if (b != null && (r == DialogResult.None || b.DialogResult == r || b.Text.Replace("&", "") == r.ToString()))
                        {
                            b.PerformClick();
                            return;
                        }
                    }
                    f.Close();
                    return;
                }
                if (f.Visible && !chuliguo.Contains(f) && chuli.ContainsKey(f.GetType()))
                {
                    chuliguo.Add(f);
                    // run from the message loop, not inside this tick, so that the boxes it
                    // opens are answered by the next ticks
                    f.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            chuli[f.GetType()](f);
                        }
                        catch (Exception ex)
                        {
                            Cuowu = Cuowu ?? ex;
                            f.Close();
                        }
                    }));
                    return;
                }
            }
        }

        static List<Form> ToList()
        {
            var l = new List<Form>();
            foreach (Form f in Application.OpenForms) l.Add(f);
            return l;
        }

        // db1 on the stand-in, made as the login makes it (tables, first rows, column upgrades)
        public static string Db1(SqlServerFixture sql)
        {
            string db1 = sql.Connection("db1");
            var dal = new shujukuDAL();
            if (!dal.Judgedb1(sql.Server, "sa", SqlServerFixture.Password))
            {
                Form2main m = Form1denglu.main;
                Form1denglu.main = null;
                dal.creatDatabase(sql.Server, "sa", SqlServerFixture.Password);
                dal.CreatTable(db1);
                dal.chuangjian1048(db1, "denglu");
                dal.kahaotiaomaziduan(db1);
                Form1denglu.main = m;
            }
            return db1;
        }

        // A private member of a form: a control or field by name, or a handler run with empty event args.
        public static T Kong<T>(object f, string name)
        {
            return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(f);
        }

        public static void Yun(object f, string handler)
        {
            f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            // a closed dialog left to the finalizer makes Mono's Form.Dispose throw at exit
            foreach (Form f in chuliguo)
            {
                f.Dispose();
            }
            if (Cuowu != null) throw Cuowu;
        }
    }
}
