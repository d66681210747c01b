/*
 * A fixed-size dialog with a word-wrapped message label sized to its text, a right-to-left strip
 * of buttons built from text/value pairs, and a text box that stays hidden until Shuru shows it. A
 * button click passes its Tag string to Queren, which records it and closes the form, so
 * subclasses can override Queren to check input first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 过磅时弹出的提示框: 一段文字和几个按钮, 需要时再加一个输入框。anniu 是按钮的文字和它交给
    /// 调用者的值, 两两一组; 按下按钮时由 Queren 把值放进 fanhui, 再由 ShowDialog(owner, ref string)
    /// 带回。直接关窗时 fanhui 保持各提示框在构造时定下的值。
    /// </summary>
    public partial class Tishikuang : ImeForm
    {
        public Tishikuang(string biaoti, string neirong, params string[] anniu)
        {
            InitializeComponent();
            Text = biaoti;
            label1.Text = neirong;
            // Entries are read two at a time, text then value, and an odd last entry is ignored.
            // With right-to-left flow the first pair ends up rightmost.
            for (int i = 0; i + 1 < anniu.Length; i += 2)
            {
                Button button = new Button();
                button.Text = anniu[i];
                button.Tag = anniu[i + 1];
                button.Size = new Size(120, 34);
                button.Click += new EventHandler(anniu_Click);
                flowLayoutPanel1.Controls.Add(button);
            }
            // The label height follows the wrapped text at 420 px, and the client area adds a
            // fixed 90 below it for the buttons.
            label1.Height = TextRenderer.MeasureText(neirong, Font, new Size(420, 0), TextFormatFlags.WordBreak).Height + 6;
            ClientSize = new Size(460, label1.Height + 90);
        }

        /// <summary>
        /// 显示输入框; mima 为 true 时按密码显示
        /// </summary>
        protected void Shuru(bool mima)
        {
            textBox1.Visible = true;
            if (mima)
            {
                textBox1.PasswordChar = '*';
            }
            ClientSize = new Size(ClientSize.Width, ClientSize.Height + 36);
            textBox1.Focus();
        }

        protected virtual void Queren(string zhi)
        {
            fanhui = zhi;
            Close();
        }

        private void anniu_Click(object sender, EventArgs e)
        {
            Queren((string)((Button)sender).Tag);
        }

        protected Label label1;
        protected TextBox textBox1;
        private FlowLayoutPanel flowLayoutPanel1;

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.SuspendLayout();
            this.label1.Location = new Point(20, 20);
            this.label1.Width = 420;
            this.textBox1.Dock = DockStyle.Bottom;
            this.textBox1.Visible = false;
            this.flowLayoutPanel1.Dock = DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Padding = new Padding(10, 4, 10, 4);
            this.flowLayoutPanel1.Size = new Size(460, 50);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new Font("宋体", 12F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
