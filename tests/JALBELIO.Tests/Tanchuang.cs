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
                    foreach (Button b in buttons)
                    {
                        // Mono's message box buttons carry no DialogResult, only their text ("Yes", "No" ...)
                        if (b != null && (r == DialogResult.None || b.DialogResult == r || b.Text == r.ToString()))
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
                    try
                    {
                        chuli[f.GetType()](f);
                    }
                    catch (Exception ex)
                    {
                        Cuowu = Cuowu ?? ex;
                        f.Close();
                    }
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
            if (Cuowu != null) throw Cuowu;
        }
    }
}
