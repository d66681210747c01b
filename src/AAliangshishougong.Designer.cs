using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 粮食手工录单: 手工录单带附件、流量秤重和杂质; 读身份证时把持证人和照片登记到车辆 (chechehao)
    /// </summary>
    public partial class AAliangshishougong : Shougongjichu
    {
        private IContainer components = null;
        // 记录的卡号: 读到的卡号
        private string kaohaoSS { get { return lab_kahao.Text.Trim(); } }
        private bool huayanbiaoji;

        public AAliangshishougong()
        {
            InitializeComponent();
            qitashuzhi = new[] { textBox56, textBox57, textBox58, textBox64, textBox66, textBox67, textBox69, textBox75, textBox76 };
        }

        private Label label36;
        private TextBox textBox67;
        private TextBox textBox69;
        private TextBox textBox56;
        private TextBox textBox66;
        private TextBox textBox58;
        private TextBox textBox76;
        private TextBox textBox64;
        private TextBox textBox75;
        private ComboBox comboBox12;
        private Button button8;
        private TextBox textBox61;
        private TextBox textBox63;

        private ToolTip toolTip5;

        private void InitializeComponent()
        {
            this.Gongtongkongjian();
            this.label36 = new Label();
            this.textBox67 = new TextBox();
            this.textBox69 = new TextBox();
            this.textBox56 = new TextBox();
            this.textBox66 = new TextBox();
            this.textBox58 = new TextBox();
            this.textBox76 = new TextBox();
            this.textBox64 = new TextBox();
            this.textBox75 = new TextBox();
            this.comboBox12 = new ComboBox();
            this.button8 = new Button();
            this.textBox61 = new TextBox();
            this.textBox63 = new TextBox();
            this.components = new Container();
            this.toolTip5 = new ToolTip(this.components);
            this.SuspendLayout();
            this.button17.Location = new Point(260, 8);
            this.button17.Text = "读卡";
            this.label36.Location = new Point(500, 14);
            this.label36.Size = new Size(330, 22);
            this.label36.Visible = false;
            this.textBox67.Location = new Point(650, 352);
            this.textBox67.Size = new Size(105, 26);
            this.textBox67.Text = "0";
            this.textBox69.Location = new Point(650, 386);
            this.textBox69.Size = new Size(105, 26);
            this.textBox69.Text = "0";
            this.textBox56.Location = new Point(650, 420);
            this.textBox56.Size = new Size(105, 26);
            this.textBox56.Text = "0";
            this.textBox66.Location = new Point(65, 462);
            this.textBox66.Size = new Size(100, 26);
            this.textBox66.Text = "0";
            this.textBox58.Location = new Point(230, 462);
            this.textBox58.Size = new Size(100, 26);
            this.textBox58.Text = "0";
            this.textBox76.Location = new Point(395, 462);
            this.textBox76.Size = new Size(100, 26);
            this.textBox76.Text = "0";
            this.textBox64.Location = new Point(560, 462);
            this.textBox64.Size = new Size(100, 26);
            this.textBox64.Text = "0";
            this.textBox57.Location = new Point(725, 462);
            this.textBox57.Size = new Size(100, 26);
            this.textBox75.Location = new Point(890, 462);
            this.textBox75.Size = new Size(100, 26);
            this.textBox75.Text = "0";
            this.comboBox12.Location = new Point(935, 392);
            this.comboBox12.Size = new Size(65, 26);
            this.button7.Location = new Point(0, 0);
            this.button7.Size = new Size(30, 30);
            this.button7.Visible = false;
            this.button8.Location = new Point(0, 0);
            this.button8.Size = new Size(30, 30);
            this.button8.Visible = false;
            this.button9.Location = new Point(0, 0);
            this.button9.Visible = false;
            this.button15.Location = new Point(0, 0);
            this.button15.Visible = false;
            this.button16.Location = new Point(0, 0);
            this.button16.Visible = false;
            this.textBox61.Location = new Point(0, 0);
            this.textBox61.Size = new Size(30, 26);
            this.textBox61.Text = "0";
            this.textBox61.Visible = false;
            this.textBox63.Location = new Point(0, 0);
            this.textBox63.Size = new Size(30, 26);
            this.textBox63.Text = "0";
            this.textBox63.Visible = false;
            this.button4.Location = new Point(370, 498);
            this.button5.Location = new Point(465, 498);
            this.button6.Location = new Point(560, 498);
            this.button1.Location = new Point(655, 498);
            this.FormClosing += new FormClosingEventHandler(this.AAliangshishougong_FormClosing);
            this.Load += new EventHandler(this.AAliangshishougong_Load);
            this.Activated += new EventHandler(this.Shougongludan_Activated);
            this.button10.Click += new EventHandler(this.button10_Click);
            this.button11.Click += new EventHandler(this.button11_Click);
            this.button12.Click += new EventHandler(this.button12_Click);
            this.button13.Click += new EventHandler(this.button13_Click);
            this.button14.Click += new EventHandler(this.button14_Click);
            this.button17.Click += new EventHandler(this.button17_Click);
            this.button1.Click += new EventHandler(this.button1_Click_1);
            this.button4.Click += new EventHandler(this.button4_Click);
            this.button5.Click += new EventHandler(this.button5_Click);
            this.button6.Click += new EventHandler(this.button6_Click);
            this.comboBox3.SelectedIndexChanged += new EventHandler(this.comboBox3_SelectedIndexChanged);
            this.comboBox4.MouseClick += new MouseEventHandler(this.comboBox4_MouseClick);
            this.comboBox5.MouseClick += new MouseEventHandler(this.comboBox5_MouseClick);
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
            this.textBox5.KeyUp += new KeyEventHandler(this.textBox5_KeyUp);
            this.textBox5.MouseClick += new MouseEventHandler(this.textBox5_MouseClick);
            this.textBox5.TextChanged += new EventHandler(this.textBox5_TextChanged);
            this.textBox6.KeyPress += new KeyPressEventHandler(this.textBox6_KeyPress);
            this.textBox6.MouseClick += new MouseEventHandler(this.textBox6_MouseClick);
            this.textBox7.MouseClick += new MouseEventHandler(this.textBox7_MouseClick);
            this.textBox8.MouseClick += new MouseEventHandler(this.textBox8_MouseClick);
            this.textBox8.TextChanged += new EventHandler(this.textBox8_TextChanged);
            this.textBox9.MouseClick += new MouseEventHandler(this.textBox9_MouseClick);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.textBox67);
            this.Controls.Add(this.textBox69);
            this.Controls.Add(this.textBox56);
            this.Controls.Add(this.textBox66);
            this.Controls.Add(this.textBox58);
            this.Controls.Add(this.textBox76);
            this.Controls.Add(this.textBox64);
            this.Controls.Add(this.textBox75);
            this.Controls.Add(this.comboBox12);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.textBox61);
            this.Controls.Add(this.textBox63);
            this.Controls.Add(new Label { Text = "流量秤重", Location = new Point(570, 356), AutoSize = true });
            this.Controls.Add(new Label { Text = "杂质", Location = new Point(570, 390), AutoSize = true });
            this.Controls.Add(new Label { Text = "结算重量", Location = new Point(570, 424), AutoSize = true });
            this.Controls.Add(new Label { Text = "附件1", Location = new Point(10, 466), AutoSize = true });
            this.Controls.Add(new Label { Text = "附件2", Location = new Point(175, 466), AutoSize = true });
            this.Controls.Add(new Label { Text = "附件3", Location = new Point(340, 466), AutoSize = true });
            this.Controls.Add(new Label { Text = "附件4", Location = new Point(505, 466), AutoSize = true });
            this.Controls.Add(new Label { Text = "附件5", Location = new Point(670, 466), AutoSize = true });
            this.Controls.Add(new Label { Text = "附件6", Location = new Point(835, 466), AutoSize = true });
            this.Controls.Add(new Label { Text = "类型", Location = new Point(860, 396), AutoSize = true });
            this.ClientSize = new Size(1010, 543);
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
