/*
 * Dialog that edits main.kouleduoshao: it opens with the current value in textBox1 and, for the
 * choice "1", writes the parsed number back before handing the choice to the base Queren.
 */
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 暗扣设置: 每车暗扣的重量, 存入 main.kouleduoshao
    /// </summary>
    public partial class Ankou111 : Tishikuang
    {
        public Ankou111()
            : base("暗扣设置", "每车扣重(" + Form1denglu.main.kgdun + "):", "取消", "0", "确定", "1")
        {
            Shuru(false);
            textBox1.Text = Form1denglu.main.kouleduoshao.ToString();
        }

        protected override void Queren(string zhi)
        {
            if (zhi == "1")
            {
                double kou;
                if (!double.TryParse(textBox1.Text.Trim(), out kou))
                {
                    MessageBox.Show("请输入数字!", "提示");
                    // A non-numeric entry returns before base.Queren, so kouleduoshao keeps its
                    // old value.
                    return;
                }
                Form1denglu.main.kouleduoshao = kou;
            }
            base.Queren(zhi);
        }
    }
}
