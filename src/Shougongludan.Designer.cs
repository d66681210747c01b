using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 手工录单: 输入车号 (或读卡) 后带出化验单、车辆登记和未完成的记录, 手工录入重量后存成一条完整记录并打印
    /// </summary>
    public partial class Shougongludan : Shougongjichu
    {
        private IContainer components = null;
        // 记录的卡号: 读到的卡号
        private string kahaoSS { get { return lab_kahao.Text.Trim(); } }
        private bool danweiyixiala;
        // 收费时按备注的当前比例
        private double dangqianbili;

        public Shougongludan()
        {
            InitializeComponent();
            qitashuzhi = new[] { textBox55, textBox57 };
            zhuangxiekuang = textBox57;
        }

        private Label label15;
        private ComboBox comboBox15;
        private TextBox textBox55;
        private CheckBox checkBox4;
        private Button button18;

        private ToolTip toolTip5;

        private void InitializeComponent()
        {
            this.Gongtongkongjian();
            this.label15 = new Label();
            this.comboBox15 = new ComboBox();
            this.textBox55 = new TextBox();
            this.checkBox4 = new CheckBox();
            this.button18 = new Button();
            this.components = new Container();
            this.toolTip5 = new ToolTip(this.components);
            this.SuspendLayout();
            this.button7.Location = new Point(260, 8);
            this.button7.Size = new Size(60, 30);
            this.button7.Text = "读卡";
            this.label15.Location = new Point(500, 14);
            this.label15.Size = new Size(330, 22);
            this.label15.Visible = false;
            this.button9.Location = new Point(243, 249);
            this.button9.Text = "…";
            this.button15.Location = new Point(243, 283);
            this.button15.Text = "…";
            this.button16.Location = new Point(243, 317);
            this.button16.Text = "…";
            this.comboBox15.Location = new Point(475, 284);
            this.comboBox15.Size = new Size(80, 26);
            this.textBox55.Location = new Point(650, 352);
            this.textBox55.Size = new Size(105, 26);
            this.textBox55.Text = "0";
            this.textBox57.Location = new Point(650, 386);
            this.textBox57.Size = new Size(105, 26);
            this.checkBox4.Location = new Point(650, 420);
            this.checkBox4.Size = new Size(105, 24);
            this.checkBox4.Text = "打印金额";
            this.checkBox4.Checked = true;
            this.button4.Location = new Point(370, 464);
            this.button5.Location = new Point(465, 464);
            this.button6.Location = new Point(560, 464);
            this.button1.Location = new Point(655, 464);
            this.button17.Location = new Point(750, 464);
            this.button17.Visible = false;
            this.button18.Location = new Point(815, 464);
            this.button18.Size = new Size(60, 30);
            this.button18.Visible = false;
            this.Activated += new EventHandler(this.Shougongludan_Activated);
            this.FormClosing += new FormClosingEventHandler(this.Shougongludan_FormClosing);
            this.Load += new EventHandler(this.Shougongludan_Load);
            this.button10.Click += new EventHandler(this.button10_Click);
            this.button11.Click += new EventHandler(this.button11_Click);
            this.button12.Click += new EventHandler(this.button12_Click);
            this.button13.Click += new EventHandler(this.button13_Click);
            this.button14.Click += new EventHandler(this.button14_Click);
            this.button15.Click += new EventHandler(this.button15_Click);
            this.button16.Click += new EventHandler(this.button16_Click);
            this.button1.Click += new EventHandler(this.button1_Click_1);
            this.button4.Click += new EventHandler(this.button4_Click);
            this.button5.Click += new EventHandler(this.button5_Click);
            this.button6.Click += new EventHandler(this.button6_Click);
            this.button7.Click += new EventHandler(this.button7_Click);
            this.button9.Click += new EventHandler(this.button9_Click);
            this.comboBox10.KeyDown += new KeyEventHandler(this.comboBox10_KeyDown);
            this.comboBox10.MouseClick += new MouseEventHandler(this.comboBox10_MouseClick);
            this.comboBox11.KeyDown += new KeyEventHandler(this.comboBox11_KeyDown);
            this.comboBox11.MouseClick += new MouseEventHandler(this.comboBox11_MouseClick);
            this.comboBox11.TextChanged += new EventHandler(this.comboBox11_TextChanged);
            this.comboBox15.TextChanged += new EventHandler(this.comboBox15_TextChanged);
            this.comboBox3.SelectedIndexChanged += new EventHandler(this.comboBox3_SelectedIndexChanged);
            this.comboBox5.SelectionChangeCommitted += new EventHandler(this.comboBox5_SelectionChangeCommitted);
            this.comboBox9.KeyDown += new KeyEventHandler(this.comboBox9_KeyDown);
            this.comboBox9.MouseClick += new MouseEventHandler(this.comboBox9_MouseClick);
            this.pictureBox1.DoubleClick += new EventHandler(this.pictureBox1_DoubleClick);
            this.pictureBox1.MouseHover += new EventHandler(this.pictureBox1_MouseHover);
            this.textBox10.MouseClick += new MouseEventHandler(this.textBox10_MouseClick);
            this.textBox13.MouseClick += new MouseEventHandler(this.textBox13_MouseClick);
            this.textBox32.KeyUp += new KeyEventHandler(this.textBox32_KeyUp);
            this.textBox32.MouseClick += new MouseEventHandler(this.textBox32_MouseClick);
            this.textBox32.TextChanged += new EventHandler(this.textBox32_TextChanged);
            this.textBox34.MouseClick += new MouseEventHandler(this.textBox34_MouseClick);
            this.textBox34.TextChanged += new EventHandler(this.textBox34_TextChanged);
            this.textBox3.KeyUp += new KeyEventHandler(this.textBox3_KeyUp);
            this.textBox46.MouseClick += new MouseEventHandler(this.textBox46_MouseClick);
            this.textBox48.MouseClick += new MouseEventHandler(this.textBox48_MouseClick);
            this.textBox49.TextChanged += new EventHandler(this.textBox49_TextChanged);
            this.textBox55.KeyPress += new KeyPressEventHandler(this.textBox55_KeyPress);
            this.textBox55.MouseClick += new MouseEventHandler(this.textBox55_MouseClick);
            this.textBox55.TextChanged += new EventHandler(this.textBox55_TextChanged);
            this.textBox57.KeyPress += new KeyPressEventHandler(this.textBox57_KeyPress);
            this.textBox57.KeyUp += new KeyEventHandler(this.textBox57_KeyUp);
            this.textBox57.MouseClick += new MouseEventHandler(this.textBox57_MouseClick);
            this.textBox5.KeyPress += new KeyPressEventHandler(this.textBox5_KeyPress);
            this.textBox5.KeyUp += new KeyEventHandler(this.textBox5_KeyUp);
            this.textBox5.MouseClick += new MouseEventHandler(this.textBox5_MouseClick);
            this.textBox5.TextChanged += new EventHandler(this.textBox5_TextChanged);
            this.textBox6.KeyPress += new KeyPressEventHandler(this.textBox6_KeyPress);
            this.textBox6.MouseClick += new MouseEventHandler(this.textBox6_MouseClick);
            this.textBox7.MouseClick += new MouseEventHandler(this.textBox7_MouseClick);
            this.textBox8.MouseClick += new MouseEventHandler(this.textBox8_MouseClick);
            this.textBox8.TextChanged += new EventHandler(this.textBox8_TextChanged);
            this.textBox9.MouseClick += new MouseEventHandler(this.textBox9_MouseClick);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.comboBox15);
            this.Controls.Add(this.textBox55);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.button18);
            this.Controls.Add(new Label { Text = "其他费用", Location = new Point(570, 356), AutoSize = true });
            this.Controls.Add(new Label { Text = "装卸费", Location = new Point(570, 390), AutoSize = true });
            this.ClientSize = new Size(1010, 509);
            this.Font = new Font("宋体", 11F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "手工录单";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
