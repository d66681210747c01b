using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 各窗体的基类
    /// </summary>
    public class ImeForm : Form
    {
        /// <summary>
        /// 对话框交给调用者的结果, 由 ShowDialog(owner, ref ...) 在窗口关闭后带回
        /// </summary>
        protected string fanhui = "";
        protected string[] fanhuizu;

        /// <summary>
        /// Mono: 关闭的窗体仍是它弹出过的提示框、对话框的 Owner, 这些框被回收时 (终结器里) 会去动它的控件,
        /// 而它的字体那时可能已被回收, 整个程序便崩溃; 关闭时先解开
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            foreach (Form f in OwnedForms)
            {
                f.Owner = null;
            }
            base.OnFormClosed(e);
        }

        public DialogResult ShowDialog(IWin32Window owner, ref string jieguo)
        {
            ShowDialog(owner);
            jieguo = fanhui;
            return DialogResult;
        }

        public DialogResult ShowDialog(IWin32Window owner, ref string[] jieguo)
        {
            ShowDialog(owner);
            jieguo = fanhuizu;
            return DialogResult;
        }

        /// <summary>
        /// 没有释放的窗体由终结器回收时什么也不做: Mono 的 Form 在那里还要让它的所有者重新布局,
        /// 所有者的字体若已先被回收, 整个程序就崩溃
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// 界面布局用: 把控件 c 放到 fu 的 (x, y) 处, 宽 kuan
        /// </summary>
        protected static void Fang(Control fu, Control c, int x, int y, int kuan)
        {
            c.Location = new Point(x, y);
            c.Width = kuan;
            fu.Controls.Add(c);
        }

        /// <summary>
        /// 界面布局用: 作标题的文本框 (程序在里面写设置里的名称), 无边框、只读、不停留
        /// </summary>
        protected static void Biaoti(TextBox t)
        {
            t.BorderStyle = BorderStyle.None;
            t.ReadOnly = true;
            t.TabStop = false;
            t.BackColor = SystemColors.Control;
        }
    }
}
