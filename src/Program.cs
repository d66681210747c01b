/*
 * Starts the program on the login form alongside a 500 ms timer that ends the process as soon as
 * no forms remain open, so exiting never depends on Application.Run returning.
 */
using System;
using System.Windows.Forms;

namespace JALBELIO
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Mono: Application.Exit/Restart 在对话框里调用时关掉了所有窗体, 主消息循环却不返回; 窗体都关了就结束
            Timer jieshu = new Timer { Interval = 500 };
            jieshu.Tick += (s, e) => { if (Application.OpenForms.Count == 0) Environment.Exit(0); };
            jieshu.Start();
            Application.Run(new Form1denglu());
        }
    }
}
