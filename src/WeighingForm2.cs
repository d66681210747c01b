using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class WeighingForm2 : ImeForm
    {
        #region Fields

        /// <summary>
        /// LCType values for SetLocaleInfo: long date format, short date format and time separator.
        /// The time separator is written in decimal, 30 = 0x1E.
        /// </summary>
        public const int LOCALE_SLONGDATE = 0x20;
        public const int LOCALE_SSHORTDATE = 0x1f;
        public const int LOCALE_STIME = 30;

        public Jingzhong jingz;
        public pizhongjilu pizhongji;
        public maozhongjilu GrossLog;


        /// <summary>
        /// Bit in the conversion mode returned by ImmGetConversionStatus. When it is set, the IME
        /// is in full-width (full-shape) entry, so digits and Latin letters are typed as full-width
        /// characters.
        /// </summary>
        private const int IME_CMODE_FULLSHAPE = 0x8;
        /// <summary>
        /// Hotkey id for ImmSimulateHotKey that switches between full-width and half-width entry.
        /// Because it is a toggle, send it only after the FULLSHAPE bit has been read as set, or it
        /// turns a half-width IME into full width.
        /// </summary>
        private const int IME_CHOTKEY_SHAPE_TOGGLE = 0x11;



        #endregion Fields

        #region Methods

        /// <summary>
        /// Supplies the locale id that SetLocaleInfo takes as its first argument.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int GetSystemDefaultLCID();

        /// <summary>
        /// The ANSI entry point is bound, so lpLCData is marshalled as an ANSI string, and
        /// characters outside the active code page are lost. The value is written to the user's
        /// locale settings, so every program that reads the date or time format sees the change,
        /// not only this form. Returns zero on failure.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetLocaleInfoA")]
        public static extern int SetLocaleInfo(int Locale, int LCType, string lpLCData);

        /// <summary>
        /// Each StringBuilder argument is marshalled as an ANSI buffer, and a null builder passes a
        /// null pointer. A result above 32 means success; 32 or below is an error code.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern int ShellExecute(
            IntPtr hwnd, StringBuilder lpszOp, StringBuilder lpszFile, StringBuilder lpszParams, StringBuilder lpszDir,
            int FsShowCmd);

        /// <summary>
        /// Returns IntPtr.Zero when the window has no input context. ImmGetOpenStatus,
        /// ImmSetOpenStatus and ImmGetConversionStatus take this context handle, while
        /// ImmSimulateHotKey takes the window handle.
        /// </summary>
        [DllImport("imm32.dll")]
        internal static extern IntPtr ImmGetContext(IntPtr hwnd);

        [DllImport("imm32.dll")]
        internal static extern bool ImmGetOpenStatus(IntPtr himc);

        /// <summary>
        /// Passing true opens the IME for the context and false closes it, so typed keys go
        /// straight to the control without composition.
        /// </summary>
        [DllImport("imm32.dll")]
        internal static extern bool ImmSetOpenStatus(IntPtr himc, bool b);

        /// <summary>
        /// Both ref arguments must hold initialised values before the call. The first receives the
        /// conversion mode, which is tested against IME_CMODE_FULLSHAPE, and the second receives
        /// the sentence mode. Returns false when no status is available for the context.
        /// </summary>
        [DllImport("imm32.dll")]
        internal static extern bool ImmGetConversionStatus(IntPtr himc, ref int lpdw, ref int lpdw2);

        [DllImport("imm32.dll")]
        internal static extern int ImmSimulateHotKey(IntPtr hwnd, int lngHotkey);

        #endregion Methods


        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// components can be null, hence the check. base.Dispose runs whether or not disposing is
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private TextBox textBox42;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 清除内容ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem 字体颜色ToolStripMenuItem;
        private ToolStripMenuItem 关闭窗口ToolStripMenuItem;
        private TextBox textBox45;
        private Label label24;
        private TextBox textBox48;
        private TextBox textBox36;
        private Label label1;
        private TextBox textBox37;
        private Label label11;
        private TextBox textBox50;
        private Label label10;
        private TextBox textBox51;
        private Label label7;
        private TextBox textBox43;
        private TextBox textBox40;
        private Label label6;
        private TextBox textBox41;
        private TextBox textBox38;
        private Label label5;
        private TextBox textBox39;
        private TextBox textBox35;
        public ComboBox comboBox12;
        private Button button20;
        private TextBox textBox34;
        public ComboBox comboBox11;
        private Button button19;
        private Button button4;
        private TextBox textBox33;
        public ComboBox comboBox9;
        private Button button18;
        private Panel panel5;
        private Label label59;
        private Label label45;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private ColorDialog colorDialog1;
        private Label label44;
        private Button button3;
        private Button button2;
        private TextBox textBox32;
        public ComboBox comboBox8;
        private Button button1;
        private Button button17;
        private TextBox textBox31;
        public ComboBox comboBox7;
        private Button button16;
        private ComboBox comboBox1;
        private TextBox textBox30;
        private Button button9;
        private TextBox textBox29;
        private TextBox textBox28;
        private TextBox textBox27;
        private TextBox textBox26;
        protected Panel panel1;
        private TextBox textBox25;
        private TextBox textBox23;
        private TextBox textBox22;
        private TextBox textBox21;
        private TextBox textBox20;
        private TextBox textBox19;
        private TextBox textBox18;
        private TextBox textBox17;
        private TextBox textBox16;
        private TextBox textBox15;
        private TextBox textBox14;
        private TextBox textBox13;
        private TextBox textBox24;
        private Label zidingliushui;
        private TextBox textBox8;
        private Label label52;
        private TextBox textBox7;
        private Label label51;
        private TextBox textBox6;
        private Label label49;
        private TextBox textBox1;
        private Button button15;
        public ComboBox comboBox6;
        public ComboBox comboBox5;
        private Button button14;
        private Button button13;
        public ComboBox comboBox4;
        public ComboBox comboBox3;
        private Button button12;
        private Button button11;
        private Button button10;
        public ComboBox comboBox2;
        private Label label48;
        private TextBox textBox12;
        private TextBox textBox11;
        private Label label43;
        private TextBox textBox9;
        private Label label30;
        private Label label34;
        private Label label35;
        private TextBox textBox4;
        private Label label38;
        private TextBox textBox5;
        private Label label2;
        public ComboBox chehaoBox;
        private Label liushuihaol;
        private Label label28;
        private TextBox textBox3;
        private Label label23;
        private Label label22;
        private Label label21;
        private Label label20;
        private Label ril;
        private Label label18;
        private Label yuel;
        private Label label16;
        private Label nianl;
        private Label label14;
        private Label label13;
        private Label label12;
        private Button button6;
        private Button button7;
        private Button button5;
        private Label label15;
        private Label label17;
        private Button button8;
        private Label label19;
        private Panel panel2;
        private Panel panel3;
        private Label label3;
        private Label label31;
        private Label label4;
        private Label label29;
        private Label maozhongsibangl;
        private Label label32;
        private Label pizhongsibangl;
        private Label label27;
        private Label maozhongshijianl;
        private Label pizhongshijianl;
        private Label label25;
        private Label label40;
        private TextBox textBox10;
        private Label label39;
        private ComboBox comboBox10;
        private ToolTip toolTip6;
        private ToolTip toolTip5;
        private ToolTip toolTip4;
        private ToolTip toolTip3;
        private ToolTip toolTip7;
        private Label jinxiaoneil;
        private Label label50;
        private Button button21;
        private Button button22;
        private Button button23;
        private Label chazhangliushui;
        private Label label54;
        private Label label55;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem 请上磅ToolStripMenuItem;
        private ToolStripMenuItem 请下磅ToolStripMenuItem;
        private ToolStripMenuItem 响铃提醒ToolStripMenuItem;
        private ToolStripMenuItem 停车熄火ToolStripMenuItem;
        private ToolStripMenuItem 违章停车ToolStripMenuItem;
        private ToolStripMenuItem 司机下车ToolStripMenuItem;
        private ToolStripMenuItem 请来磅房ToolStripMenuItem;
        private ToolStripMenuItem 干扰过磅ToolStripMenuItem;
        private ToolStripMenuItem 自制喊话ToolStripMenuItem;
        private PictureBox pictureBox1;
        private ToolStripMenuItem 重新上磅ToolStripMenuItem;
        private Label label56;
        private Label label57;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private bool shuaguozheng;
        private bool duisheledxianshiguo;
        private Image showPicture;
        private Image bb;
        private Image image;
        private Image aa;
        private string shenfenname;
        private double chalv;
        private double yukuantixing;
        private double yuduntixing;
        private int leijichecc;
        private double fengding;
        private int cishusiji;
        private double em;
        private double dun;
        private double hetongyue;
        private double bencicunshu;
        private double leijifahuo;
        private bool yucunyichulu;
        private bool teshufenbian;
        private int leijidianji;
        private Thread thread1;
        private CheckBox checkBox3;
        private bool huancheng;
        private double tebieshu1;
        private double tebieshu2;
        private double yunfeijine;
        private bool kezhixing;
        private bool chexingxuan;
        private double dingxingjine;
        private double dingxingyufei;
        private double yukuan1;
        private double yudun1;
        private string shijiliushui;
        private double yiqiandanjia;
        private double fajian4;
        private double fajiancha;
        private int zuoce;
        private int zuocejin;
        private int zuocexiao;
        private int zuocenei;
        private int youcexiao;
        private int youcenei;
        private int youcejin;
        private int qiehuanjinchu;
        private int youce;
        private int youjin;
        private int youxiao;
        private int younei;
        private TextBox textBox2;
        private Button button24;
        private double quzhong;
        private int maoi;
        private int pii;
        private double hetongliang;
        private double bennianleiji;
        private bool shougongxiala;
        private bool tihuanguo;
        private bool zhuanhuanguo;
        private bool tongyi;
        private bool tishiyunxu;
        private bool danweiyixiala;
        private bool zhangdun;
        private double chaoxianzhong;
        private bool lishipi;
        private bool chexingjianse;
        private double chexingjine;

        private double dayincishu;
        private string bangdangeshis;
        private int xianzhishijian;
        private int qichushijian;
        private System.Drawing.Color maoc;
        private System.Drawing.Color pic;
        private string morenbangdan;
        private string beijingshezhi;
        private Label lab_kaohao;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private PictureBox pictureBox2;
        private ToolTip toolTip1;
        private Label label8;
    }
}
