/*
 * Read-only dialog that shows the fields read from a card as one multi-line label, with the photo
 * beside it. It closes from its single button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 显示身份证: 读卡后双击照片时列出身份证上的内容和照片
    /// </summary>
    public partial class xianshishenfenzheng : ImeForm
    {
        public xianshishenfenzheng(string xingming, string xingbie, string minzu, string chusheng, string zhuzhi, string haoma, string jiguan, string zhaopian)
        {
            InitializeComponent();
            // Blank lines between the fields spread the text down the 360 by 260 label.
            label1.Text = "姓名: " + xingming + "\r\n\r\n性别: " + xingbie + "    民族: " + minzu + "\r\n\r\n出生: " + chusheng + "\r\n\r\n住址: " + zhuzhi + "\r\n\r\n公民身份号码: " + haoma + "\r\n\r\n签发机关: " + jiguan;
            // The photo loads only when the path names an existing file; otherwise the box stays
            // empty.
            if (System.IO.File.Exists(zhaopian))
            {
                pictureBox1.ImageLocation = zhaopian;
            }
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private Label label1;
        private PictureBox pictureBox1;
        private Button button1;

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.button1 = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(20, 20);
            this.label1.Size = new Size(360, 260);
            this.pictureBox1.Location = new Point(390, 20);
            this.pictureBox1.Size = new Size(102, 126);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.button1.Location = new Point(392, 250);
            this.button1.Size = new Size(100, 32);
            this.button1.Text = "关闭";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.ClientSize = new Size(512, 300);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button1);
            this.Font = new Font("宋体", 11F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "身份证信息";
            this.ResumeLayout(false);
        }
    }
}
