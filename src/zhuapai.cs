/*
 * Viewer for the snapshot pictures of one weighing record. It holds lushu pictures per row: 4 from
 * the public constructor, or another count chosen through the protected one. Xianshi fills the
 * fixed PictureBox grid for a given liushuihao. The navigation buttons move main.liushuixxx and
 * call Xianshi again, so one open form is reused for every record.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 过磅抓图: 流水号的抓拍图片, 上排毛重 (mao1..), 下排皮重 (pi1..), 文件在
    /// tupianduanfile\zhuapai\日期\流水号mao1.JPG; 图片存在数据库 (maopiriqi "11") 而文件没有时先写回。
    /// 上一条/下一条按打开者放在 main.lst 的流水号走, main.liushuixxx 为当前位置
    /// </summary>
    public partial class zhuapai : ImeForm
    {
        private string liushuihao;
        /// <summary>
        /// Count of pictures per row. It sizes the tupian grid and the window width.
        /// </summary>
        private int lushu;

        public zhuapai(string laizi, string liushuihao)
            : this(laizi, liushuihao, 4)
        {
        }

        protected zhuapai(string laizi, string liushuihao, int lushu)
        {
            // lushu must be set before InitializeComponent, which builds the grid from it.
            this.lushu = lushu;
            InitializeComponent();
            Xianshi(liushuihao);
        }

        /// <summary>
        /// 流水号的图片文件: maopi 为 "mao" 或 "pi", lu 从 1 起
        /// </summary>
        internal static string Wenjian(string liushuihao, string maopi, int lu)
        {
            // liushuihao must contain a space, and the text before the first space becomes the
            // folder. Example: "k 12" with "pi" and 2 gives tupianduanfile\zhuapai\k\k 12pi2.JPG.
            return Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihao.Substring(0, liushuihao.IndexOf(" ")) + "\\" + liushuihao + maopi + lu + ".JPG";
        }

        internal void Xianshi(string liushuihao)
        {
            this.liushuihao = liushuihao;
            Text = "过磅抓图  流水号:" + liushuihao;
            string[] maopi = { "mao", "pi" };
            for (int h = 0; h < 2; h++)
            {
                // Only picture 1 of a row is checked. If it is missing, that whole row is
                // requested from diaoqutupian.
                if (Form1denglu.main.maopiriqi == "11" && !File.Exists(Wenjian(liushuihao, maopi[h], 1)))
                {
                    Form1denglu.main.diaoqutupian(liushuihao, maopi[h]);
                }
                for (int i = 0; i < lushu; i++)
                {
                    PictureBox p = tupian[h, i];
                    // The previous bitmap is disposed before it is replaced, so stepping through
                    // records does not build up images.
                    if (p.Image != null)
                    {
                        p.Image.Dispose();
                        p.Image = null;
                    }
                    try
                    {
                        // FileStream 走 MONO_IOMAP, 图片复制到内存后文件不再占用
                        using (FileStream fs = new FileStream(Wenjian(liushuihao, maopi[h], i + 1), FileMode.Open, FileAccess.Read))
                        using (Image img = Image.FromStream(fs))
                        {
                            // Copying into a new Bitmap lets the stream and the decoded image
                            // close at once. A missing or unreadable file leaves that box empty.
                            p.Image = new Bitmap(img);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Moves back and stops at index 0.
            if (Form1denglu.main.lst != null && Form1denglu.main.liushuixxx > 0)
            {
                Form1denglu.main.liushuixxx--;
                Xianshi(Form1denglu.main.lst[Form1denglu.main.liushuixxx]);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Moves forward while liushuixxx is below main.liushuizongshu.
            if (Form1denglu.main.lst != null && Form1denglu.main.liushuixxx < Form1denglu.main.liushuizongshu)
            {
                Form1denglu.main.liushuixxx++;
                Xianshi(Form1denglu.main.lst[Form1denglu.main.liushuixxx]);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Close();
        }

        internal PictureBox[,] tupian;
        private Button button1;
        private Button button2;
        private Button button3;

        /// <summary>
        /// Cells are 296 by 222 on a 302-pixel step, with rows 230 apart. kuan = 76 + lushu * 302
        /// places the buttons at the right edge: lushu 4 gives 1284. The window is never narrower
        /// than 420.
        /// </summary>
        private void InitializeComponent()
        {
            this.tupian = new PictureBox[2, lushu];
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.SuspendLayout();
            string[] biaoti = { Form1denglu.main.maozhongname, Form1denglu.main.pizhongname };
            for (int h = 0; h < 2; h++)
            {
                Label label = new Label();
                label.Bounds = new Rectangle(8, 12 + h * 230, 60, 24);
                label.Text = biaoti[h].Trim().Replace(":", "");
                this.Controls.Add(label);
                for (int i = 0; i < lushu; i++)
                {
                    this.tupian[h, i] = new PictureBox();
                    this.tupian[h, i].Bounds = new Rectangle(70 + i * 302, 8 + h * 230, 296, 222);
                    this.tupian[h, i].BorderStyle = BorderStyle.FixedSingle;
                    this.tupian[h, i].SizeMode = PictureBoxSizeMode.Zoom;
                    this.Controls.Add(this.tupian[h, i]);
                }
            }
            int kuan = 76 + lushu * 302;
            this.button1.Bounds = new Rectangle(kuan - 330, 470, 100, 32);
            this.button1.Text = "上一条";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Bounds = new Rectangle(kuan - 220, 470, 100, 32);
            this.button2.Text = "下一条";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button3.Bounds = new Rectangle(kuan - 110, 470, 100, 32);
            this.button3.Text = "关闭";
            this.button3.Click += new EventHandler(this.button3_Click);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.ClientSize = new Size(Math.Max(kuan, 420), 512);
            this.Font = new Font("宋体", 12F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
