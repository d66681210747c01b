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
		private Label yuel;
		private Label label16;
		private Label nianl;
		private Label label21;
		private Label label20;
		private Label ril;
		private Label label18;
		private Label label23;
		private Label label22;
		private Button button7;
		private Label maozhongsibangl;
		private Label label28;
		private Label pizhongshijianl;
		private Label maozhongshijianl;
		private Label pizhongsibangl;
		private Label liushuihaol;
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
        private Label lab_kahao;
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

		private Image aa;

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

		private double leijifahuo;

		private bool yucunyichulu;

		private int leijidianji;

		private Thread thread1;

		private bool huancheng;

		private double tebieshu1;

		private double tebieshu2;

		private bool kezhixing;

		private bool chexingxuan;

		private double yukuan1;

		private double yudun1;

		private double yiqiandanjia;

		private int zuoce;

		private int zuocejin;

		private int zuocexiao;

		private int zuocenei;

		private int youcexiao;

		private int youcenei;

		private int youcejin;

		private int qiehuanjinchu;

		private int youce;

		private int maoi;

		private int pii;

		private double quzhong;

		private double hetongliang;

		private double bennianleiji;

		private bool shougongxiala;

		private bool tihuanguo;

		private bool zhuanhuanguo;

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

		public maozhongjilu grossRecord;

		private double dayincishu;

		private string bangdangeshis;

		private int xianzhishijian;

		private int qichushijian;

		private Color maoc;

		private Color pic;

		private string beijingshezhi;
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
