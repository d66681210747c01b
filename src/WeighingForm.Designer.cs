using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
namespace JALBELIO
{
	public partial class WeighingForm : ImeForm
    {
        public const int LOCALE_SLONGDATE = 0x20; //长日期格式
        public const int LOCALE_SSHORTDATE = 0x1F; //短日期格式
        public const int LOCALE_STIME = 0x1E;   //时间格式

        [DllImport("kernel32.dll")]
        public static extern int GetSystemDefaultLCID();

        [DllImport("kernel32.dll", EntryPoint = "SetLocaleInfoA")]
        public static extern int SetLocaleInfo(int Locale, int LCType, string lpLCData);
        [DllImport("shell32.dll")]
        public static extern int ShellExecute(IntPtr hwnd, StringBuilder lpszOp, StringBuilder lpszFile, StringBuilder lpszParams, StringBuilder lpszDir, int FsShowCmd);

        [DllImport("imm32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr ImmGetContext(IntPtr hwnd);
        [DllImport("imm32.dll", CharSet = CharSet.Auto)]
        internal static extern bool ImmGetOpenStatus(IntPtr himc);
        [DllImport("imm32.dll", CharSet = CharSet.Auto)]
        internal static extern bool ImmSetOpenStatus(IntPtr himc, bool b);
        [DllImport("imm32.dll", CharSet = CharSet.Auto)]
        internal static extern bool ImmGetConversionStatus(IntPtr himc, ref int lpdw, ref int lpdw2);
        [DllImport("imm32.dll", CharSet = CharSet.Auto)]
        internal static extern int ImmSimulateHotKey(IntPtr hwnd, int lngHotkey);
        private const int IME_CMODE_FULLSHAPE = 0x0008;
        private const int IME_CHOTKEY_SHAPE_TOGGLE = 0x11;

		private IContainer components;
		private Button button4;
		private Button button6;
		private Label label2;
		protected Panel panel1;
		private Label label4;
		private Label label3;
		private Label label14;
		private Label label13;
		private Label label12;
		private Label MonthLabel;
		private Label label16;
		private Label nianl;
		private Label label21;
		private Label label20;
		private Label DayLabel;
		private Label label18;
		private Label label23;
		private Label label22;
		private Button button7;
		private Label maozhongsibangl;
		private Label label28;
		private Label pizhongshijianl;
		private Label maozhongshijianl;
		private Label pizhongsibangl;
		private Label SerialNumberLabel;
		public ComboBox chehaoBox;
        private Button button5;
		private Label label15;
		private Label label17;
		private Label label19;
		private Button button8;
		private Label label25;
		private ContextMenuStrip contextMenuStrip1;
		private Label label27;
		private Label label29;
		private Label label32;
		private Label label31;
		private Label label38;
		private Panel panel2;
		private TextBox textBox5;
		private Label label1;
		private ComboBox comboBox1;
		private TextBox textBox4;
		private ToolStripMenuItem 清除内容ToolStripMenuItem;
		private ToolStripMenuItem 关闭窗口ToolStripMenuItem;
        private Label label39;
		private Label label40;
		private TextBox textBox9;
		private Label label30;
		private TextBox textBox10;
		private Label label34;
		private Label label35;
		private Label label43;
		private Button button3;
		private Button button2;
		private Button button1;
		private Panel panel3;
		private Panel panel4;
		private Label label44;
		private CheckBox checkBox1;
		private CheckBox checkBox2;
		private Label label45;
		private ColorDialog colorDialog1;
		private ToolStripMenuItem 字体颜色ToolStripMenuItem;
        private Label label48;
        private TextBox textBox12;
        private TextBox textBox11;
        private Panel panel5;
        private Label label59;
        private ToolTip toolTip1;
        public ComboBox comboBox2;
        private Button button10;
        private Button button12;
        private Button button11;
        public ComboBox comboBox3;
        public ComboBox comboBox4;
        private Button button13;
        private Button button14;
        public ComboBox comboBox5;
        public ComboBox comboBox6;
        private ToolTip toolTip2;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolTip toolTip3;
        private ToolStripMenuItem toolStripMenuItem1;
        private Button button15;
        private ToolTip toolTip4;
        private TextBox textBox1;
        private ToolTip toolTip5;
        private Label label49;
        private TextBox textBox2;
        private ToolTip toolTip6;
        private ToolTip toolTip7;
        private Label label51;
        private TextBox textBox6;
        private Label label52;
        private TextBox textBox7;
        private TextBox textBox8;
        private Label zidingliushui;
        private TextBox textBox21;
        private TextBox textBox13;
        private TextBox textBox16;
        private TextBox textBox15;
        private TextBox textBox14;
        private TextBox textBox17;
        private TextBox textBox18;
        private TextBox textBox19;
        private TextBox textBox20;
        private TextBox textBox22;
        private TextBox textBox23;
        private TextBox textBox24;
        private TextBox textBox25;
        private TextBox textBox26;
        private TextBox textBox27;
        private TextBox textBox28;
        private TextBox textBox29;
        private TextBox textBox30;
        public ComboBox comboBox7;
        private Button button16;
        private TextBox textBox31;
        private Label jinxiaoneil;
        private Label label5;
        private Label chazhangliushui;
        private Label label7;
        private Label label6;
        private TextBox textBox3;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem 请上磅ToolStripMenuItem;
        private ToolStripMenuItem 请下磅ToolStripMenuItem;
        private ToolStripMenuItem 响铃ToolStripMenuItem;
        private ToolStripMenuItem 违章停车ToolStripMenuItem;
        private ToolStripMenuItem 司机下磅ToolStripMenuItem;
        private ToolStripMenuItem 干扰过磅ToolStripMenuItem;
        private PictureBox pictureBox1;
        private ToolStripMenuItem 请来磅房ToolStripMenuItem;
        private ToolStripMenuItem 停车熄火ToolStripMenuItem;
        private ToolStripMenuItem 自制喊话ToolStripMenuItem;
        private ToolStripMenuItem 重新上磅ToolStripMenuItem;
        private Label label8;
        private Label label9;
        private Button button22;
        private Button button21;
        private ToolStripMenuItem toolStripMenuItem3;
        private Button button9;
        private ToolStripMenuItem toolStripMenuItem4;
        private CheckBox checkBox3;
        private Button button17;
        private Label CardNumberLabel;
        private PictureBox pictureBox2;
        private ToolTip toolTip8;
        private Panel panel6;
        private Label label10;
        private ToolStripMenuItem toolStripMenuItem5;
        public ComboBox comboBox8;
        private TextBox textBox49;
        private Label label11;
        private Button button27;
        private CheckBox checkBox4;
        
		private double ankoujieguo;

		private double jiajiandaizhuang;

		private bool shuaguozheng;

		private bool duisheledxianshiguo;

		private Image showPicture;

		private Image image;

		private Image photoCache;

		private int m_iPort;

		private string shenfenname;

		private double chalv;

		private double yukuantixing;

		private double yuduntixing;

		private int leijichecc;

		private double fengding;

		private double qiuhe;

		private int cishusiji;

		private double em;

		private double dun;

		private double hetongyue;

		private double bencicunshu;

		private double cumulativeDispatch;

		private bool yucunyichulu;

		private int leijidianji;

		private Thread thread1;

		private bool huancheng;

		private double tebieshu1;

		private double tebieshu2;

		private bool kezhixing;

		private bool chexingxuan;

		private double advanceMoneyBalance;

		private double advanceTonBalance;

		private double yiqiandanjia;

		private int LeftColumnMax;

		private int zuocejin;

		private int zuocexiao;

		private int zuocenei;

		private int youcexiao;

		private int youcenei;

		private int youcejin;

		private int qiehuanjinchu;

		private int youce;

		private int grossRecordCount;

		private int tareRecordCount;

		private double quzhong;

		private double hetongliang;

		private double annualCumulative;

		private bool shougongxiala;

		private bool tihuanguo;

		private bool isSwapped;

		private bool tishiyunxu;

		private bool tongyi;

		private bool danweiyixiala;

		private bool zhangdun;

		private double chaoxianzhong;

		private bool lishipi;

		private bool chexingjianse;

		private double chexingjine;

		public Jingzhong jingz;

		public pizhongjilu pizhongji;

		public maozhongjilu maozhongji;

		private double dayincishu;

		private string bangdangeshis;

		private int xianzhishijian;

		private int qichushijian;

		private Color maoc;

		private Color SecondaryColor;

		private string beijingshezhi;
        private void InitializeComponent()
        {
            this.components = new Container();
            this.label1 = new Label();
            this.label2 = new Label();
            this.nianl = new Label();
            this.label16 = new Label();
            this.MonthLabel = new Label();
            this.label18 = new Label();
            this.DayLabel = new Label();
            this.label20 = new Label();
            this.panel4 = new Panel();
            this.textBox13 = new TextBox();
            this.chehaoBox = new ComboBox();
            this.textBox3 = new TextBox();
            this.button17 = new Button();
            this.CardNumberLabel = new Label();
            this.button15 = new Button();
            this.textBox10 = new TextBox();
            this.label11 = new Label();
            this.textBox49 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.panel1 = new Panel();
            this.label28 = new Label();
            this.SerialNumberLabel = new Label();
            this.zidingliushui = new Label();
            this.label5 = new Label();
            this.textBox14 = new TextBox();
            this.textBox8 = new TextBox();
            this.label21 = new Label();
            this.label6 = new Label();
            this.maozhongsibangl = new Label();
            this.maozhongshijianl = new Label();
            this.textBox15 = new TextBox();
            this.textBox1 = new TextBox();
            this.label22 = new Label();
            this.label7 = new Label();
            this.pizhongsibangl = new Label();
            this.pizhongshijianl = new Label();
            this.textBox16 = new TextBox();
            this.label23 = new Label();
            this.label25 = new Label();
            this.textBox17 = new TextBox();
            this.label38 = new Label();
            this.label9 = new Label();
            this.label8 = new Label();
            this.label27 = new Label();
            this.label29 = new Label();
            this.label31 = new Label();
            this.jinxiaoneil = new Label();
            this.chazhangliushui = new Label();
            this.panel6 = new Panel();
            this.pictureBox2 = new PictureBox();
            this.label10 = new Label();
            this.panel5 = new Panel();
            this.textBox18 = new TextBox();
            this.comboBox2 = new ComboBox();
            this.button10 = new Button();
            this.textBox19 = new TextBox();
            this.comboBox3 = new ComboBox();
            this.button11 = new Button();
            this.textBox20 = new TextBox();
            this.comboBox4 = new ComboBox();
            this.button12 = new Button();
            this.textBox21 = new TextBox();
            this.comboBox5 = new ComboBox();
            this.button13 = new Button();
            this.textBox23 = new TextBox();
            this.comboBox6 = new ComboBox();
            this.button14 = new Button();
            this.textBox26 = new TextBox();
            this.comboBox7 = new ComboBox();
            this.button16 = new Button();
            this.textBox27 = new TextBox();
            this.comboBox1 = new ComboBox();
            this.textBox5 = new TextBox();
            this.textBox29 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox31 = new TextBox();
            this.textBox6 = new TextBox();
            this.textBox30 = new TextBox();
            this.textBox7 = new TextBox();
            this.textBox28 = new TextBox();
            this.textBox11 = new TextBox();
            this.label30 = new Label();
            this.textBox12 = new TextBox();
            this.label34 = new Label();
            this.comboBox8 = new ComboBox();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.textBox24 = new TextBox();
            this.textBox4 = new TextBox();
            this.label35 = new Label();
            this.textBox25 = new TextBox();
            this.textBox9 = new TextBox();
            this.label43 = new Label();
            this.checkBox4 = new CheckBox();
            this.button27 = new Button();
            this.button4 = new Button();
            this.button5 = new Button();
            this.button6 = new Button();
            this.button7 = new Button();
            this.button21 = new Button();
            this.button22 = new Button();
            this.button3 = new Button();
            this.button9 = new Button();
            this.button8 = new Button();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.label39 = new Label();
            this.label40 = new Label();
            this.label44 = new Label();
            this.label45 = new Label();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripMenuItem();
            this.toolStripMenuItem5 = new ToolStripMenuItem();
            this.字体颜色ToolStripMenuItem = new ToolStripMenuItem();
            this.清除内容ToolStripMenuItem = new ToolStripMenuItem();
            this.关闭窗口ToolStripMenuItem = new ToolStripMenuItem();
            this.colorDialog1 = new ColorDialog();
            this.toolTip3 = new ToolTip(this.components);
            this.toolTip4 = new ToolTip(this.components);
            this.toolTip8 = new ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Location = new Point(12, 16);
            this.label1.Size = new Size(190, 20);
            this.label1.Text = Form1denglu.main.gongsiname;
            //
            // label2
            //
            this.label2.Location = new Point(215, 12);
            this.label2.Size = new Size(400, 38);
            this.label2.Text = "过磅单";
            this.label2.Font = new Font("宋体", 18F);
            //
            // nianl
            //
            this.nianl.Location = new Point(700, 16);
            this.nianl.Size = new Size(44, 20);
            //
            // label16
            //
            this.label16.Location = new Point(744, 16);
            this.label16.Size = new Size(20, 20);
            this.label16.Text = "年";
            //
            // MonthLabel
            //
            this.MonthLabel.Location = new Point(764, 16);
            this.MonthLabel.Size = new Size(24, 20);
            //
            // label18
            //
            this.label18.Location = new Point(788, 16);
            this.label18.Size = new Size(20, 20);
            this.label18.Text = "月";
            //
            // DayLabel
            //
            this.DayLabel.Location = new Point(808, 16);
            this.DayLabel.Size = new Size(24, 20);
            //
            // label20
            //
            this.label20.Location = new Point(832, 16);
            this.label20.Size = new Size(20, 20);
            this.label20.Text = "日";
            //
            // panel4
            //
            this.panel4.Location = new Point(8, 50);
            this.panel4.Size = new Size(884, 40);
            //
            // textBox13
            //
            this.textBox13.Location = new Point(4, 10);
            this.textBox13.Size = new Size(56, 21);
            this.textBox13.BorderStyle = BorderStyle.None;
            this.textBox13.ReadOnly = true;
            this.textBox13.TabStop = false;
            this.textBox13.Text = Form1denglu.main.chehaoname;
            this.panel4.Controls.Add(this.textBox13);
            //
            // chehaoBox
            //
            this.chehaoBox.Location = new Point(62, 6);
            this.chehaoBox.Size = new Size(50, 24);
            this.panel4.Controls.Add(this.chehaoBox);
            //
            // textBox3
            //
            this.textBox3.Location = new Point(114, 6);
            this.textBox3.Size = new Size(120, 24);
            this.textBox3.Font = new Font("宋体", 12F);
            this.textBox3.KeyDown += new KeyEventHandler(this.textBox3_KeyDown);
            this.textBox3.KeyUp += new KeyEventHandler(this.textBox3_KeyUp);
            this.panel4.Controls.Add(this.textBox3);
            //
            // button17
            //
            this.button17.Location = new Point(238, 5);
            this.button17.Size = new Size(50, 28);
            this.button17.Text = "读卡";
            this.button17.Enabled = false;
            this.button17.Click += new EventHandler(this.button17_Click);
            this.panel4.Controls.Add(this.button17);
            //
            // CardNumberLabel
            //
            this.CardNumberLabel.Location = new Point(290, 11);
            this.CardNumberLabel.Size = new Size(150, 20);
            this.panel4.Controls.Add(this.CardNumberLabel);
            //
            // button15
            //
            this.button15.Location = new Point(444, 5);
            this.button15.Size = new Size(60, 28);
            this.button15.Text = "调用";
            this.button15.Click += new EventHandler(this.button15_Click);
            this.panel4.Controls.Add(this.button15);
            //
            // textBox10
            //
            this.textBox10.Location = new Point(508, 6);
            this.textBox10.Size = new Size(60, 24);
            this.textBox10.ReadOnly = true;
            this.panel4.Controls.Add(this.textBox10);
            //
            // label11
            //
            this.label11.Location = new Point(574, 11);
            this.label11.Size = new Size(52, 20);
            this.label11.Text = "流水号:";
            this.panel4.Controls.Add(this.label11);
            //
            // textBox49
            //
            this.textBox49.Location = new Point(626, 6);
            this.textBox49.Size = new Size(80, 24);
            this.textBox49.KeyDown += new KeyEventHandler(this.textBox49_KeyDown);
            this.textBox49.KeyUp += new KeyEventHandler(this.textBox49_KeyUp);
            this.panel4.Controls.Add(this.textBox49);
            //
            // button1
            //
            this.button1.Location = new Point(712, 5);
            this.button1.Size = new Size(84, 28);
            this.button1.Text = Form1denglu.main.maozhongname + "记录";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.panel4.Controls.Add(this.button1);
            //
            // button2
            //
            this.button2.Location = new Point(798, 5);
            this.button2.Size = new Size(84, 28);
            this.button2.Text = Form1denglu.main.pizhongname + "记录";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.panel4.Controls.Add(this.button2);
            //
            // panel1
            //
            this.panel1.Location = new Point(8, 94);
            this.panel1.Size = new Size(610, 222);
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            //
            // label28
            //
            this.label28.Location = new Point(6, 8);
            this.label28.Size = new Size(60, 20);
            this.label28.Text = "流水号:";
            this.panel1.Controls.Add(this.label28);
            //
            // SerialNumberLabel
            //
            this.SerialNumberLabel.Location = new Point(66, 8);
            this.SerialNumberLabel.Size = new Size(190, 20);
            this.panel1.Controls.Add(this.SerialNumberLabel);
            //
            // zidingliushui
            //
            this.zidingliushui.Location = new Point(260, 8);
            this.zidingliushui.Size = new Size(170, 20);
            this.panel1.Controls.Add(this.zidingliushui);
            //
            // label5
            //
            this.label5.Location = new Point(434, 8);
            this.label5.Size = new Size(170, 20);
            this.panel1.Controls.Add(this.label5);
            //
            // textBox14
            //
            this.textBox14.Location = new Point(6, 40);
            this.textBox14.Size = new Size(60, 21);
            this.textBox14.BorderStyle = BorderStyle.None;
            this.textBox14.ReadOnly = true;
            this.textBox14.TabStop = false;
            this.textBox14.Text = Form1denglu.main.maozhongname;
            this.panel1.Controls.Add(this.textBox14);
            //
            // textBox8
            //
            this.textBox8.Location = new Point(68, 34);
            this.textBox8.Size = new Size(120, 30);
            this.textBox8.Font = new Font("宋体", 15F, FontStyle.Bold);
            this.textBox8.ReadOnly = true;
            this.textBox8.KeyPress += new KeyPressEventHandler(this.textBox8_KeyPress);
            this.textBox8.TextChanged += new EventHandler(this.textBox8_TextChanged);
            this.panel1.Controls.Add(this.textBox8);
            //
            // label21
            //
            this.label21.Location = new Point(192, 38);
            this.label21.Size = new Size(110, 24);
            this.label21.Font = new Font("宋体", 15F, FontStyle.Bold);
            this.panel1.Controls.Add(this.label21);
            //
            // label6
            //
            this.label6.Location = new Point(304, 40);
            this.label6.Size = new Size(24, 20);
            this.panel1.Controls.Add(this.label6);
            //
            // maozhongsibangl
            //
            this.maozhongsibangl.Location = new Point(330, 40);
            this.maozhongsibangl.Size = new Size(90, 20);
            this.panel1.Controls.Add(this.maozhongsibangl);
            //
            // maozhongshijianl
            //
            this.maozhongshijianl.Location = new Point(422, 40);
            this.maozhongshijianl.Size = new Size(180, 20);
            this.panel1.Controls.Add(this.maozhongshijianl);
            //
            // textBox15
            //
            this.textBox15.Location = new Point(6, 78);
            this.textBox15.Size = new Size(60, 21);
            this.textBox15.BorderStyle = BorderStyle.None;
            this.textBox15.ReadOnly = true;
            this.textBox15.TabStop = false;
            this.textBox15.Text = Form1denglu.main.pizhongname;
            this.panel1.Controls.Add(this.textBox15);
            //
            // textBox1
            //
            this.textBox1.Location = new Point(68, 72);
            this.textBox1.Size = new Size(120, 30);
            this.textBox1.Font = new Font("宋体", 15F, FontStyle.Bold);
            this.textBox1.ReadOnly = true;
            this.textBox1.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.textBox1.MouseClick += new MouseEventHandler(this.textBox1_MouseClick);
            this.panel1.Controls.Add(this.textBox1);
            //
            // label22
            //
            this.label22.Location = new Point(192, 76);
            this.label22.Size = new Size(110, 24);
            this.label22.Font = new Font("宋体", 15F, FontStyle.Bold);
            this.panel1.Controls.Add(this.label22);
            //
            // label7
            //
            this.label7.Location = new Point(304, 78);
            this.label7.Size = new Size(24, 20);
            this.panel1.Controls.Add(this.label7);
            //
            // pizhongsibangl
            //
            this.pizhongsibangl.Location = new Point(330, 78);
            this.pizhongsibangl.Size = new Size(90, 20);
            this.panel1.Controls.Add(this.pizhongsibangl);
            //
            // pizhongshijianl
            //
            this.pizhongshijianl.Location = new Point(422, 78);
            this.pizhongshijianl.Size = new Size(180, 20);
            this.panel1.Controls.Add(this.pizhongshijianl);
            //
            // textBox16
            //
            this.textBox16.Location = new Point(6, 116);
            this.textBox16.Size = new Size(60, 21);
            this.textBox16.BorderStyle = BorderStyle.None;
            this.textBox16.ReadOnly = true;
            this.textBox16.TabStop = false;
            this.textBox16.Text = Form1denglu.main.jingzhongname;
            this.panel1.Controls.Add(this.textBox16);
            //
            // label23
            //
            this.label23.Location = new Point(68, 112);
            this.label23.Size = new Size(120, 26);
            this.label23.Font = new Font("宋体", 15F, FontStyle.Bold);
            this.label23.ForeColor = Color.Red;
            this.label23.TextChanged += new EventHandler(this.label23_TextChanged);
            this.panel1.Controls.Add(this.label23);
            //
            // label25
            //
            this.label25.Location = new Point(192, 116);
            this.label25.Size = new Size(410, 20);
            this.panel1.Controls.Add(this.label25);
            //
            // textBox17
            //
            this.textBox17.Location = new Point(6, 150);
            this.textBox17.Size = new Size(60, 21);
            this.textBox17.BorderStyle = BorderStyle.None;
            this.textBox17.ReadOnly = true;
            this.textBox17.TabStop = false;
            this.textBox17.Text = Form1denglu.main.shizhongname;
            this.panel1.Controls.Add(this.textBox17);
            //
            // label38
            //
            this.label38.Location = new Point(68, 146);
            this.label38.Size = new Size(120, 26);
            this.label38.Font = new Font("宋体", 15F, FontStyle.Bold);
            this.panel1.Controls.Add(this.label38);
            //
            // label9
            //
            this.label9.Location = new Point(192, 150);
            this.label9.Size = new Size(200, 20);
            this.panel1.Controls.Add(this.label9);
            //
            // label8
            //
            this.label8.Location = new Point(400, 150);
            this.label8.Size = new Size(200, 20);
            this.panel1.Controls.Add(this.label8);
            //
            // label27
            //
            this.label27.Location = new Point(6, 190);
            this.label27.Size = new Size(90, 20);
            this.label27.Text = "上次" + Form1denglu.main.pizhongname + ":";
            this.panel1.Controls.Add(this.label27);
            //
            // label29
            //
            this.label29.Location = new Point(96, 190);
            this.label29.Size = new Size(90, 20);
            this.panel1.Controls.Add(this.label29);
            //
            // label31
            //
            this.label31.Location = new Point(190, 190);
            this.label31.Size = new Size(170, 20);
            this.panel1.Controls.Add(this.label31);
            //
            // jinxiaoneil
            //
            this.jinxiaoneil.Location = new Point(364, 190);
            this.jinxiaoneil.Size = new Size(120, 20);
            this.jinxiaoneil.Visible = false;
            this.panel1.Controls.Add(this.jinxiaoneil);
            //
            // chazhangliushui
            //
            this.chazhangliushui.Location = new Point(488, 190);
            this.chazhangliushui.Size = new Size(116, 20);
            this.chazhangliushui.Visible = false;
            this.panel1.Controls.Add(this.chazhangliushui);
            //
            // panel6
            //
            this.panel6.Location = new Point(624, 94);
            this.panel6.Size = new Size(268, 222);
            this.panel6.BorderStyle = BorderStyle.FixedSingle;
            this.panel6.Visible = false;
            //
            // pictureBox2
            //
            this.pictureBox2.Location = new Point(6, 6);
            this.pictureBox2.Size = new Size(120, 150);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.MouseHover += new EventHandler(this.pictureBox2_MouseHover);
            this.pictureBox2.DoubleClick += new EventHandler(this.pictureBox2_DoubleClick);
            this.panel6.Controls.Add(this.pictureBox2);
            //
            // label10
            //
            this.label10.Location = new Point(132, 6);
            this.label10.Size = new Size(130, 150);
            this.label10.Visible = false;
            this.panel6.Controls.Add(this.label10);
            //
            // panel5
            //
            this.panel5.Location = new Point(8, 320);
            this.panel5.Size = new Size(884, 136);
            this.panel5.BorderStyle = BorderStyle.FixedSingle;
            //
            // textBox18
            //
            this.textBox18.Location = new Point(6, 12);
            this.textBox18.Size = new Size(60, 21);
            this.textBox18.BorderStyle = BorderStyle.None;
            this.textBox18.ReadOnly = true;
            this.textBox18.TabStop = false;
            this.textBox18.Text = Form1denglu.main.pinmingname;
            this.panel5.Controls.Add(this.textBox18);
            //
            // comboBox2
            //
            this.comboBox2.Location = new Point(68, 8);
            this.comboBox2.Size = new Size(184, 24);
            this.comboBox2.Enabled = false;
            this.comboBox2.KeyUp += new KeyEventHandler(this.comboBox2_KeyUp);
            this.comboBox2.KeyDown += new KeyEventHandler(this.comboBox2_KeyDown);
            this.panel5.Controls.Add(this.comboBox2);
            //
            // button10
            //
            this.button10.Location = new Point(254, 7);
            this.button10.Size = new Size(32, 26);
            this.button10.Text = "…";
            this.button10.Enabled = false;
            this.button10.Click += new EventHandler(this.button10_Click);
            this.panel5.Controls.Add(this.button10);
            //
            // textBox19
            //
            this.textBox19.Location = new Point(298, 12);
            this.textBox19.Size = new Size(60, 21);
            this.textBox19.BorderStyle = BorderStyle.None;
            this.textBox19.ReadOnly = true;
            this.textBox19.TabStop = false;
            this.textBox19.Text = Form1denglu.main.danweiname;
            this.panel5.Controls.Add(this.textBox19);
            //
            // comboBox3
            //
            this.comboBox3.Location = new Point(360, 8);
            this.comboBox3.Size = new Size(184, 24);
            this.comboBox3.Enabled = false;
            this.comboBox3.MouseClick += new MouseEventHandler(this.comboBox3_MouseClick);
            this.comboBox3.KeyDown += new KeyEventHandler(this.comboBox3_KeyDown);
            this.comboBox3.TextChanged += new EventHandler(this.comboBox3_TextChanged);
            this.panel5.Controls.Add(this.comboBox3);
            //
            // button11
            //
            this.button11.Location = new Point(546, 7);
            this.button11.Size = new Size(32, 26);
            this.button11.Text = "…";
            this.button11.Enabled = false;
            this.button11.Click += new EventHandler(this.button11_Click_1);
            this.panel5.Controls.Add(this.button11);
            //
            // textBox20
            //
            this.textBox20.Location = new Point(590, 12);
            this.textBox20.Size = new Size(60, 21);
            this.textBox20.BorderStyle = BorderStyle.None;
            this.textBox20.ReadOnly = true;
            this.textBox20.TabStop = false;
            this.textBox20.Text = Form1denglu.main.guigename;
            this.panel5.Controls.Add(this.textBox20);
            //
            // comboBox4
            //
            this.comboBox4.Location = new Point(652, 8);
            this.comboBox4.Size = new Size(184, 24);
            this.comboBox4.Enabled = false;
            this.comboBox4.MouseClick += new MouseEventHandler(this.comboBox4_MouseClick);
            this.comboBox4.TextChanged += new EventHandler(this.comboBox4_TextChanged);
            this.comboBox4.KeyDown += new KeyEventHandler(this.comboBox4_KeyDown);
            this.panel5.Controls.Add(this.comboBox4);
            //
            // button12
            //
            this.button12.Location = new Point(838, 7);
            this.button12.Size = new Size(32, 26);
            this.button12.Text = "…";
            this.button12.Enabled = false;
            this.button12.Click += new EventHandler(this.button12_Click);
            this.panel5.Controls.Add(this.button12);
            //
            // textBox21
            //
            this.textBox21.Location = new Point(6, 44);
            this.textBox21.Size = new Size(60, 21);
            this.textBox21.BorderStyle = BorderStyle.None;
            this.textBox21.ReadOnly = true;
            this.textBox21.TabStop = false;
            this.textBox21.Text = Form1denglu.main.bei1name;
            this.panel5.Controls.Add(this.textBox21);
            //
            // comboBox5
            //
            this.comboBox5.Location = new Point(68, 40);
            this.comboBox5.Size = new Size(184, 24);
            this.comboBox5.Enabled = false;
            this.comboBox5.MouseClick += new MouseEventHandler(this.comboBox5_MouseClick);
            this.comboBox5.KeyDown += new KeyEventHandler(this.comboBox5_KeyDown);
            this.comboBox5.TextChanged += new EventHandler(this.comboBox5_TextChanged);
            this.panel5.Controls.Add(this.comboBox5);
            //
            // button13
            //
            this.button13.Location = new Point(254, 39);
            this.button13.Size = new Size(32, 26);
            this.button13.Text = "…";
            this.button13.Enabled = false;
            this.button13.Click += new EventHandler(this.button13_Click);
            this.panel5.Controls.Add(this.button13);
            //
            // textBox23
            //
            this.textBox23.Location = new Point(298, 44);
            this.textBox23.Size = new Size(60, 21);
            this.textBox23.BorderStyle = BorderStyle.None;
            this.textBox23.ReadOnly = true;
            this.textBox23.TabStop = false;
            this.textBox23.Text = Form1denglu.main.bei2name;
            this.panel5.Controls.Add(this.textBox23);
            //
            // comboBox6
            //
            this.comboBox6.Location = new Point(360, 40);
            this.comboBox6.Size = new Size(184, 24);
            this.comboBox6.Enabled = false;
            this.comboBox6.MouseClick += new MouseEventHandler(this.comboBox6_MouseClick);
            this.comboBox6.KeyDown += new KeyEventHandler(this.comboBox6_KeyDown);
            this.panel5.Controls.Add(this.comboBox6);
            //
            // button14
            //
            this.button14.Location = new Point(546, 39);
            this.button14.Size = new Size(32, 26);
            this.button14.Text = "…";
            this.button14.Enabled = false;
            this.button14.Click += new EventHandler(this.button14_Click);
            this.panel5.Controls.Add(this.button14);
            //
            // textBox26
            //
            this.textBox26.Location = new Point(590, 44);
            this.textBox26.Size = new Size(60, 21);
            this.textBox26.BorderStyle = BorderStyle.None;
            this.textBox26.ReadOnly = true;
            this.textBox26.TabStop = false;
            this.textBox26.Text = Form1denglu.main.bei3name;
            this.panel5.Controls.Add(this.textBox26);
            //
            // comboBox7
            //
            this.comboBox7.Location = new Point(652, 40);
            this.comboBox7.Size = new Size(184, 24);
            this.comboBox7.Enabled = false;
            this.comboBox7.KeyDown += new KeyEventHandler(this.comboBox7_KeyDown);
            this.comboBox7.MouseClick += new MouseEventHandler(this.comboBox7_MouseClick);
            this.panel5.Controls.Add(this.comboBox7);
            //
            // button16
            //
            this.button16.Location = new Point(838, 39);
            this.button16.Size = new Size(32, 26);
            this.button16.Text = "…";
            this.button16.Enabled = false;
            this.button16.Click += new EventHandler(this.button16_Click);
            this.panel5.Controls.Add(this.button16);
            //
            // textBox27
            //
            this.textBox27.Location = new Point(6, 78);
            this.textBox27.Size = new Size(60, 21);
            this.textBox27.BorderStyle = BorderStyle.None;
            this.textBox27.ReadOnly = true;
            this.textBox27.TabStop = false;
            this.textBox27.Text = Form1denglu.main.kouliangname;
            this.panel5.Controls.Add(this.textBox27);
            //
            // comboBox1
            //
            this.comboBox1.Location = new Point(68, 74);
            this.comboBox1.Size = new Size(70, 24);
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            this.panel5.Controls.Add(this.comboBox1);
            //
            // textBox5
            //
            this.textBox5.Location = new Point(144, 74);
            this.textBox5.Size = new Size(50, 24);
            this.textBox5.ReadOnly = true;
            this.textBox5.KeyUp += new KeyEventHandler(this.textBox5_KeyUp);
            this.textBox5.MouseClick += new MouseEventHandler(this.textBox5_MouseClick);
            this.textBox5.TextChanged += new EventHandler(this.textBox5_TextChanged);
            this.panel5.Controls.Add(this.textBox5);
            //
            // textBox29
            //
            this.textBox29.Location = new Point(200, 78);
            this.textBox29.Size = new Size(60, 21);
            this.textBox29.BorderStyle = BorderStyle.None;
            this.textBox29.ReadOnly = true;
            this.textBox29.TabStop = false;
            this.textBox29.Text = Form1denglu.main.lingkou2name;
            this.panel5.Controls.Add(this.textBox29);
            //
            // textBox2
            //
            this.textBox2.Location = new Point(262, 74);
            this.textBox2.Size = new Size(60, 24);
            this.textBox2.ReadOnly = true;
            this.textBox2.MouseClick += new MouseEventHandler(this.textBox2_MouseClick);
            this.textBox2.TextChanged += new EventHandler(this.textBox2_TextChanged);
            this.textBox2.KeyUp += new KeyEventHandler(this.textBox2_KeyUp);
            this.panel5.Controls.Add(this.textBox2);
            //
            // textBox31
            //
            this.textBox31.Location = new Point(328, 78);
            this.textBox31.Size = new Size(60, 21);
            this.textBox31.BorderStyle = BorderStyle.None;
            this.textBox31.ReadOnly = true;
            this.textBox31.TabStop = false;
            this.textBox31.Text = Form1denglu.main.yuanfaname;
            this.panel5.Controls.Add(this.textBox31);
            //
            // textBox6
            //
            this.textBox6.Location = new Point(390, 74);
            this.textBox6.Size = new Size(70, 24);
            this.textBox6.ReadOnly = true;
            this.textBox6.TextChanged += new EventHandler(this.textBox6_TextChanged);
            this.textBox6.MouseClick += new MouseEventHandler(this.textBox6_MouseClick);
            this.panel5.Controls.Add(this.textBox6);
            //
            // textBox30
            //
            this.textBox30.Location = new Point(466, 78);
            this.textBox30.Size = new Size(60, 21);
            this.textBox30.BorderStyle = BorderStyle.None;
            this.textBox30.ReadOnly = true;
            this.textBox30.TabStop = false;
            this.textBox30.Text = Form1denglu.main.sunhaoname;
            this.panel5.Controls.Add(this.textBox30);
            //
            // textBox7
            //
            this.textBox7.Location = new Point(528, 74);
            this.textBox7.Size = new Size(70, 24);
            this.textBox7.ReadOnly = true;
            this.textBox7.MouseClick += new MouseEventHandler(this.textBox7_MouseClick);
            this.panel5.Controls.Add(this.textBox7);
            //
            // textBox28
            //
            this.textBox28.Location = new Point(6, 110);
            this.textBox28.Size = new Size(70, 21);
            this.textBox28.BorderStyle = BorderStyle.None;
            this.textBox28.ReadOnly = true;
            this.textBox28.TabStop = false;
            this.textBox28.Text = Form1denglu.main.fangliangxishuname;
            this.textBox28.MouseHover += new EventHandler(this.label46_MouseHover);
            this.panel5.Controls.Add(this.textBox28);
            //
            // textBox11
            //
            this.textBox11.Location = new Point(78, 106);
            this.textBox11.Size = new Size(70, 24);
            this.textBox11.ReadOnly = true;
            this.textBox11.MouseClick += new MouseEventHandler(this.textBox11_MouseClick);
            this.textBox11.TextChanged += new EventHandler(this.textBox11_TextChanged);
            this.panel5.Controls.Add(this.textBox11);
            //
            // label30
            //
            this.label30.Location = new Point(154, 110);
            this.label30.Size = new Size(60, 20);
            this.label30.Text = Form1denglu.main.fangliangname;
            this.panel5.Controls.Add(this.label30);
            //
            // textBox12
            //
            this.textBox12.Location = new Point(216, 106);
            this.textBox12.Size = new Size(70, 24);
            this.textBox12.ReadOnly = true;
            this.textBox12.MouseClick += new MouseEventHandler(this.textBox12_MouseClick);
            this.textBox12.TextChanged += new EventHandler(this.textBox12_TextChanged);
            this.panel5.Controls.Add(this.textBox12);
            //
            // label34
            //
            this.label34.Location = new Point(298, 110);
            this.label34.Size = new Size(60, 20);
            this.label34.Text = "比例:";
            this.panel5.Controls.Add(this.label34);
            //
            // comboBox8
            //
            this.comboBox8.Location = new Point(360, 106);
            this.comboBox8.Size = new Size(90, 24);
            this.comboBox8.Enabled = false;
            this.comboBox8.TextChanged += new EventHandler(this.comboBox8_TextChanged);
            this.panel5.Controls.Add(this.comboBox8);
            //
            // panel2
            //
            this.panel2.Location = new Point(8, 460);
            this.panel2.Size = new Size(884, 46);
            this.panel2.BackColor = Color.FromArgb(255, 255, 225);
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            //
            // panel3
            //
            this.panel3.Location = new Point(4, 4);
            this.panel3.Size = new Size(874, 36);
            this.panel2.Controls.Add(this.panel3);
            //
            // textBox24
            //
            this.textBox24.Location = new Point(2, 8);
            this.textBox24.Size = new Size(60, 21);
            this.textBox24.BorderStyle = BorderStyle.None;
            this.textBox24.ReadOnly = true;
            this.textBox24.TabStop = false;
            this.textBox24.Text = Form1denglu.main.danjianame;
            this.textBox24.MouseHover += new EventHandler(this.label24_MouseHover);
            this.panel3.Controls.Add(this.textBox24);
            //
            // textBox4
            //
            this.textBox4.Location = new Point(64, 4);
            this.textBox4.Size = new Size(90, 24);
            this.textBox4.ReadOnly = true;
            this.textBox4.KeyUp += new KeyEventHandler(this.textBox4_KeyUp);
            this.textBox4.MouseClick += new MouseEventHandler(this.textBox4_MouseClick);
            this.textBox4.TextChanged += new EventHandler(this.textBox4_TextChanged);
            this.panel3.Controls.Add(this.textBox4);
            //
            // label35
            //
            this.label35.Location = new Point(156, 8);
            this.label35.Size = new Size(50, 20);
            this.label35.Text = Form1denglu.main.kgdun == "kg" && Form1denglu.main.kgdunshoufei == "kg" ? "元/kg" : "元/吨";
            this.panel3.Controls.Add(this.label35);
            //
            // textBox25
            //
            this.textBox25.Location = new Point(214, 8);
            this.textBox25.Size = new Size(60, 21);
            this.textBox25.BorderStyle = BorderStyle.None;
            this.textBox25.ReadOnly = true;
            this.textBox25.TabStop = false;
            this.textBox25.Text = Form1denglu.main.bangfeiname;
            this.panel3.Controls.Add(this.textBox25);
            //
            // textBox9
            //
            this.textBox9.Location = new Point(276, 4);
            this.textBox9.Size = new Size(100, 24);
            this.textBox9.ReadOnly = true;
            this.textBox9.MouseClick += new MouseEventHandler(this.textBox9_MouseClick);
            this.textBox9.TextChanged += new EventHandler(this.textBox9_TextChanged);
            this.panel3.Controls.Add(this.textBox9);
            //
            // label43
            //
            this.label43.Location = new Point(378, 8);
            this.label43.Size = new Size(24, 20);
            this.label43.Text = "元";
            this.panel3.Controls.Add(this.label43);
            //
            // checkBox4
            //
            this.checkBox4.Location = new Point(420, 6);
            this.checkBox4.Size = new Size(70, 24);
            this.checkBox4.Text = "现金";
            this.panel3.Controls.Add(this.checkBox4);
            //
            // button27
            //
            this.button27.Location = new Point(500, 3);
            this.button27.Size = new Size(80, 28);
            this.button27.Text = "袋装";
            this.button27.Visible = false;
            this.button27.Click += new EventHandler(this.button27_Click);
            this.panel3.Controls.Add(this.button27);
            //
            // button4
            //
            this.button4.Location = new Point(8, 514);
            this.button4.Size = new Size(92, 34);
            this.button4.Text = "取重";
            this.button4.KeyUp += new KeyEventHandler(this.button4_KeyUp);
            this.button4.Click += new EventHandler(this.button4_Click);
            //
            // button5
            //
            this.button5.Location = new Point(106, 514);
            this.button5.Size = new Size(92, 34);
            this.button5.Text = "保存";
            this.button5.Click += new EventHandler(this.button5_Click);
            //
            // button6
            //
            this.button6.Location = new Point(204, 514);
            this.button6.Size = new Size(92, 34);
            this.button6.Text = "打印";
            this.button6.Click += new EventHandler(this.button6_Click);
            //
            // button7
            //
            this.button7.Location = new Point(302, 514);
            this.button7.Size = new Size(92, 34);
            this.button7.Text = "下一车";
            this.button7.Click += new EventHandler(this.button7_Click);
            //
            // button21
            //
            this.button21.Location = new Point(400, 514);
            this.button21.Size = new Size(92, 34);
            this.button21.Text = "取车头重";
            this.button21.Enabled = false;
            this.button21.Click += new EventHandler(this.button21_Click);
            //
            // button22
            //
            this.button22.Location = new Point(498, 514);
            this.button22.Size = new Size(92, 34);
            this.button22.Text = "取车尾重";
            this.button22.Enabled = false;
            this.button22.Click += new EventHandler(this.button22_Click);
            //
            // button3
            //
            this.button3.Location = new Point(596, 514);
            this.button3.Size = new Size(92, 34);
            this.button3.Text = "当日记录";
            this.button3.Click += new EventHandler(this.button3_Click);
            //
            // button9
            //
            this.button9.Location = new Point(694, 514);
            this.button9.Size = new Size(92, 34);
            this.button9.Text = "预装单";
            this.button9.Click += new EventHandler(this.button9_Click);
            //
            // button8
            //
            this.button8.Location = new Point(792, 514);
            this.button8.Size = new Size(92, 34);
            this.button8.Text = "切换";
            this.button8.Visible = false;
            //
            // checkBox1
            //
            this.checkBox1.Location = new Point(8, 556);
            this.checkBox1.Size = new Size(160, 24);
            this.checkBox1.Text = "预存"+Form1denglu.main.pizhongname;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            //
            // checkBox2
            //
            this.checkBox2.Location = new Point(170, 556);
            this.checkBox2.Size = new Size(200, 24);
            this.checkBox2.Text = "作为下次"+Form1denglu.main.pizhongname;
            this.checkBox2.Enabled = false;
            this.checkBox2.MouseHover += new EventHandler(this.checkBox2_MouseHover);
            this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
            //
            // checkBox3
            //
            this.checkBox3.Location = new Point(372, 556);
            this.checkBox3.Size = new Size(200, 24);
            this.checkBox3.Text = "保留本次"+Form1denglu.main.pizhongname;
            this.checkBox3.CheckedChanged += new EventHandler(this.checkBox3_CheckedChanged);
            //
            // label39
            //
            this.label39.Location = new Point(600, 560);
            this.label39.Size = new Size(46, 20);
            this.label39.Visible = false;
            //
            // label40
            //
            this.label40.Location = new Point(650, 560);
            this.label40.Size = new Size(46, 20);
            this.label40.Visible = false;
            //
            // label44
            //
            this.label44.Location = new Point(700, 560);
            this.label44.Size = new Size(96, 20);
            this.label44.Visible = false;
            //
            // label45
            //
            this.label45.Location = new Point(800, 560);
            this.label45.Size = new Size(96, 20);
            this.label45.Visible = false;
            //
            // contextMenuStrip1
            //
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem2, this.toolStripMenuItem3, this.toolStripMenuItem4, this.toolStripMenuItem5, this.字体颜色ToolStripMenuItem, this.清除内容ToolStripMenuItem, this.关闭窗口ToolStripMenuItem });
            this.toolStripMenuItem1.Text = "计算器";
            this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click);
            this.toolStripMenuItem2.Text = "风格设置";
            this.toolStripMenuItem2.Click += new EventHandler(this.toolStripMenuItem2_Click);
            this.toolStripMenuItem3.Text = "预装单";
            this.toolStripMenuItem3.Click += new EventHandler(this.toolStripMenuItem3_Click);
            this.toolStripMenuItem4.Text = "预装车辆";
            this.toolStripMenuItem4.Click += new EventHandler(this.toolStripMenuItem4_Click);
            this.toolStripMenuItem5.Text = "转账";
            this.toolStripMenuItem5.Click += new EventHandler(this.toolStripMenuItem5_Click);
            this.字体颜色ToolStripMenuItem.Text = "字体颜色";
            this.字体颜色ToolStripMenuItem.Click += new EventHandler(this.字体颜色ToolStripMenuItem_Click);
            this.清除内容ToolStripMenuItem.Text = "清除内容";
            this.关闭窗口ToolStripMenuItem.Text = "关闭窗口";
            this.关闭窗口ToolStripMenuItem.Click += new EventHandler(this.关闭窗口ToolStripMenuItem_Click);
            this.清除内容ToolStripMenuItem.Visible = false;
            //
            // WeighingForm
            //
            this.ClientSize = new Size(900, 590);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nianl);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.MonthLabel);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.DayLabel);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button21);
            this.Controls.Add(this.button22);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.label45);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Font = new Font("宋体", 10.5F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosed += new FormClosedEventHandler(this.maopizhong_FormClosed);
            this.Activated += new EventHandler(this.maopizhong_Activated);
            this.FormClosing += new FormClosingEventHandler(this.Qiyeban_FormClosing);
            this.KeyDown += new KeyEventHandler(this.Qiyeban_KeyDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
