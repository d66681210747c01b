/*
 * Shows one checkbox per row of shezhi, where each row names a table, a column and a label. The
 * column name is also looked up by reflection as a public field of Form2main, and its current
 * value on Form1denglu.main sets the initial tick. Saving writes the tick to both the database
 * column and that field. The protected constructor lets a subclass reuse the dialog with its own
 * rows and title.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 风格设置: 过磅窗口上各输入框的显示方式。每项是 Color 或 Gongsi 表里的一列, 也是 main 里同名的
    /// 设置, 勾选为 "1"(bei44 为 1), 不勾为 "0"; 保存后由调用者重新套用到过磅窗口。
    /// </summary>
    public partial class Fenggeshezhi : ImeForm
    {
        /// <summary>
        /// 表, 列, 说明
        /// </summary>
        private readonly string[][] shezhi =
        {
            new string[] { "Color", "qiyongshurupizhong", "显示" + Form1denglu.main.pizhongname + "输入框" },
            new string[] { "Color", "quedingtishiB", Form1denglu.main.maozhongname + "用输入框显示" },
            new string[] { "Gongsi", "bei44", "显示清除内容菜单" },
            new string[] { "Gongsi", "qiehuan", "隐藏" + Form1denglu.main.maozhongname + Form1denglu.main.pizhongname + "切换按钮" },
            new string[] { "Gongsi", "yunxujinebianji", "允许修改金额" },
            new string[] { "Gongsi", "pinmingxiala", Form1denglu.main.pinmingname + "只能下拉选择" },
            new string[] { "Gongsi", "danweixiala", Form1denglu.main.danweiname + "只能下拉选择" },
            new string[] { "Gongsi", "guigexiala", Form1denglu.main.guigename + "只能下拉选择" },
            new string[] { "Gongsi", "bei1xiala", Form1denglu.main.bei1name + "只能下拉选择" },
            new string[] { "Gongsi", "bei2xiala", Form1denglu.main.bei2name + "只能下拉选择" },
            new string[] { "Color", "bei3xiala", Form1denglu.main.bei3name + "只能下拉选择" },
            new string[] { "Color", "bei4xiala", Form1denglu.main.bei4name + "只能下拉选择" },
            new string[] { "Color", "bei5xiala", Form1denglu.main.bei5name + "只能下拉选择" },
        };

        /// <summary>
        /// Built in InitializeComponent with one box per shezhi row, so index i always matches row
        /// i.
        /// </summary>
        internal CheckBox[] xuanxiang;

        public Fenggeshezhi()
        {
            Tianchong();
        }

        /// <summary>
        /// 另一组设置 (表, 列, 说明) 用同样的勾选框
        /// </summary>
        protected Fenggeshezhi(string biaoti, string[][] shezhi)
        {
            // Must be assigned before Tianchong, because InitializeComponent sizes the checkbox
            // array from shezhi; Text is set afterwards to replace the default title "风格设置".
            this.shezhi = shezhi;
            Tianchong();
            Text = biaoti;
        }

        private void Tianchong()
        {
            InitializeComponent();
            for (int i = 0; i < shezhi.Length; i++)
            {
                // Comparing ToString() with "1" ticks both string "1" and int 1; a column with no
                // matching field makes Ziduan return null and this line throw.
                xuanxiang[i].Checked = Ziduan(i).GetValue(Form1denglu.main).ToString() == "1";
            }
        }

        private FieldInfo Ziduan(int i)
        {
            // Looked up again on every call rather than cached; only public fields are found.
            return typeof(Form2main).GetField(shezhi[i][1]);
        }

        /// <summary>
        /// 把勾选写进表和 main
        /// </summary>
        internal void Baocun()
        {
            for (int i = 0; i < shezhi.Length; i++)
            {
                object zhi = xuanxiang[i].Checked ? "1" : "0";
                // The boxed value must match the field type or SetValue throws, so int fields get
                // 1/0 instead of "1"/"0".
                if (Ziduan(i).FieldType == typeof(int))
                {
                    zhi = xuanxiang[i].Checked ? 1 : 0;
                }
                // No WHERE clause, so the column is set on every row of the table; the value goes
                // through @p0.
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "UPDATE " + shezhi[i][0] + " set " + shezhi[i][1] + "=@p0", zhi);
                // The database is written before the field; if an UPDATE throws, earlier rows stay
                // saved and this and later fields keep their old values.
                Ziduan(i).SetValue(Form1denglu.main, zhi);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                Baocun();
                // "1" tells the caller that saving succeeded; cancel closes without touching
                // fanhui.
                fanhui = "1";
                Close();
            }
            catch (Exception ex)
            {
                // The dialog stays open so the user can retry or cancel.
                MessageBox.Show(ex.Message, "保存失败!");
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private Button button1;
        private Button button2;

        /// <summary>
        /// Boxes are laid out in two columns: row i goes at x = 24 + (i % 2) * 230 and y = 16 + (i
        /// / 2) * 34. For example, i = 5 lands at (254, 84), and the 13th box (i = 12) sits at y =
        /// 220, above the buttons at 270.
        /// </summary>
        private void InitializeComponent()
        {
            this.xuanxiang = new CheckBox[shezhi.Length];
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            for (int i = 0; i < shezhi.Length; i++)
            {
                this.xuanxiang[i] = new CheckBox();
                this.xuanxiang[i].Location = new Point(24 + i % 2 * 230, 16 + i / 2 * 34);
                this.xuanxiang[i].Size = new Size(226, 28);
                this.xuanxiang[i].Text = shezhi[i][2];
                this.Controls.Add(this.xuanxiang[i]);
            }
            this.button1.Location = new Point(250, 270);
            this.button1.Size = new Size(100, 32);
            this.button1.Text = "保存";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(370, 270);
            this.button2.Size = new Size(100, 32);
            this.button2.Text = "取消";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.ClientSize = new Size(500, 320);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Font = new Font("宋体", 11F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "风格设置";
            this.ResumeLayout(false);
        }
    }
}
