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
    }
}
