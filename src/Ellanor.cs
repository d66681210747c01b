/*
 * Declares the state of Ellanor, a Windows Forms window derived from ImeForm. It holds the form's
 * controls, Win32 imports for locale, shell and input-method calls, and a large set of private
 * working fields. The constructor copies its ten arguments into fields and builds the controls
 * through InitializeComponent. It then disables three buttons, writes today's year, month and day
 * into three labels, and calls maopipanduan. Other classes can reach the form through its public
 * combo boxes and the public jingz, pizhongji and maozhongji fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Ellanor : ImeForm
    {
        /// <summary>
        /// Holds components that are disposed with the form; nothing shown here assigns it, so it
        /// stays null unless InitializeComponent sets it.
        /// </summary>
        private IContainer components;

        private Button button4;

        private Button button6;

        private Label label2;

        /// <summary>
        /// Protected rather than private, so classes deriving from Ellanor can reach this panel
        /// directly.
        /// </summary>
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

        private TextBox textBox3;

        private Button button7;

        private Label maozhongsibangl;

        private Label label28;

        private Label pizhongshijianl;

        private Label maozhongshijianl;

        private Label pizhongsibangl;

        private Label liushuihaol;

        /// <summary>
        /// Public, like the other ComboBox fields declared public below, so code outside the form
        /// can read or change its items and text without going through the form.
        /// </summary>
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

        private TextBox textBox24;

        private TextBox textBox13;

        private TextBox textBox14;

        private TextBox textBox15;

        private TextBox textBox16;

        private TextBox textBox17;

        private TextBox textBox18;

        private TextBox textBox19;

        private TextBox textBox20;

        private TextBox textBox21;

        private TextBox textBox22;

        private TextBox textBox23;

        private TextBox textBox25;

        private TextBox textBox26;

        private TextBox textBox27;

        private TextBox textBox28;

        private TextBox textBox29;

        private TextBox textBox30;

        private TextBox textBox33;

        public ComboBox comboBox9;

        private Button button18;

        private TextBox textBox32;

        public ComboBox comboBox8;

        private Button button17;

        private TextBox textBox31;

        public ComboBox comboBox7;

        private Button button16;

        private TextBox textBox34;

        public ComboBox comboBox11;

        private Button button19;

        private TextBox textBox35;

        public ComboBox comboBox12;

        private Button button20;

        private Label label36;

        private Panel panel4;

        private Label label26;

        private Label chazhangliushui;

        private PictureBox pictureBox1;

        private ContextMenuStrip contextMenuStrip2;

        private ToolStripMenuItem 请上磅ToolStripMenuItem;

        private ToolStripMenuItem 请下磅ToolStripMenuItem;

        private ToolStripMenuItem 响铃提醒ToolStripMenuItem;

        private ToolStripMenuItem 违章停车ToolStripMenuItem;

        private ToolStripMenuItem 司机下车ToolStripMenuItem;

        private ToolStripMenuItem 干扰过磅ToolStripMenuItem;

        private ToolStripMenuItem 停车熄火ToolStripMenuItem;

        private ToolStripMenuItem 请到磅房ToolStripMenuItem;

        private ToolStripMenuItem 自制喊话ToolStripMenuItem;

        private ToolStripMenuItem 重新上磅ToolStripMenuItem;

        private Label label7;

        private TextBox textBox42;

        private Label label6;

        private TextBox textBox43;

        private Label label5;

        private TextBox textBox40;

        private Label label1;

        private TextBox textBox41;

        private Label label11;

        private TextBox textBox38;

        private Label label10;

        private TextBox textBox39;

        private TextBox textBox50;

        private TextBox textBox51;

        private Label label9;

        private TextBox textBox36;

        private Label label8;

        private TextBox textBox37;

        private Label label24;

        private TextBox textBox45;

        private Label jinxiaoneil;

        private TextBox textBox48;

        private Label label33;

        private Label label37;

        private Label label42;

        private Label label41;

        /// <summary>
        /// Locale-information type codes with the values Windows uses for LOCALE_SLONGDATE (0x20),
        /// LOCALE_SSHORTDATE (0x1F) and LOCALE_STIME (0x1E). They fit the LCType argument of
        /// SetLocaleInfo, and being public, other classes can pass them too.
        /// </summary>
        public const int LOCALE_SLONGDATE = 32;

        public const int LOCALE_SSHORTDATE = 31;

        public const int LOCALE_STIME = 30;

        /// <summary>
        /// Bit 8 of an IME conversion mode as filled in by ImmGetConversionStatus; testing (mode
        /// &amp; 8) != 0 tells whether full-width input is on. For example, mode 9 has the bit set
        /// and mode 1 does not.
        /// </summary>
        private const int IME_CMODE_FULLSHAPE = 8;

        /// <summary>
        /// Hotkey identifier 0x11, the IME hotkey that toggles between half and full shape. Passing
        /// it to ImmSimulateHotKey flips the current shape instead of setting one, so the state has
        /// to be read first to end in a known one.
        /// </summary>
        private const int IME_CHOTKEY_SHAPE_TOGGLE = 17;

        private Button button22;

        private Button button21;

        private ToolStripMenuItem toolStripMenuItem3;

        private Button button9;

        private ToolStripMenuItem toolStripMenuItem4;

        private CheckBox checkBox3;

        private Button button23;

        private Label lab_kahao;

        private PictureBox pictureBox2;

        private ToolTip toolTip1;

        private ToolStripMenuItem toolStripMenuItem5;

        private DataGridView dgvInfo;

        private Button button24;

        private Button button25;

        private Button button26;

        private Label label46;

        private TextBox textBox46;

        private TextBox textBox44;

        private PictureBox pictureBox3;

        private ToolTip toolTip2;

        private Label label44;

        private TextBox textBox47;

        private TextBox textBox49;

        private Button button27;

        private CheckBox checkBox4;

        private Label label47;

        private TextBox textBox53;

        private TextBox textBox52;
        
        /// <summary>
        /// Returns the system default locale identifier, the kind of value that fits the Locale
        /// argument of SetLocaleInfo.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern int GetSystemDefaultLCID();

        /// <summary>
        /// Bound to the ANSI entry point SetLocaleInfoA, so lpLCData is marshalled as an ANSI
        /// string. The call writes one locale setting for the given identifier and returns nonzero
        /// on success, zero on failure.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetLocaleInfoA")]
        public static extern int SetLocaleInfo(int Locale, int LCType, string lpLCData);

        /// <summary>
        /// No A or W suffix is given and CharSet defaults to Ansi, so the marshaller resolves
        /// ShellExecuteA and passes the StringBuilder arguments as ANSI text. A result of 32 or
        /// less signals failure.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "ShellExecute")]
        public static extern int ShellExecute(IntPtr hwnd, StringBuilder lpszOp, StringBuilder lpszFile, StringBuilder lpszParams, StringBuilder lpszDir, int FsShowCmd);

        /// <summary>
        /// Gets the input-method context of a window handle; the handle it returns is the himc that
        /// ImmGetOpenStatus, ImmSetOpenStatus and ImmGetConversionStatus take.
        /// </summary>
        [DllImport("imm32.dll", EntryPoint = "ImmGetContext")]
        internal static extern IntPtr ImmGetContext(IntPtr hwnd);

        [DllImport("imm32.dll", EntryPoint = "ImmGetOpenStatus")]
        internal static extern bool ImmGetOpenStatus(IntPtr himc);

        /// <summary>
        /// Opens or closes the input method for the given context; the bool is marshalled as a
        /// four-byte Win32 BOOL by default.
        /// </summary>
        [DllImport("imm32.dll", EntryPoint = "ImmSetOpenStatus")]
        internal static extern bool ImmSetOpenStatus(IntPtr himc, bool b);

        /// <summary>
        /// Fills lpdw with the conversion mode and lpdw2 with the sentence mode through ref
        /// parameters, so both ints must be initialised before the call; it returns false when the
        /// context cannot be read.
        /// </summary>
        [DllImport("imm32.dll", EntryPoint = "ImmGetConversionStatus")]
        internal static extern bool ImmGetConversionStatus(IntPtr himc, ref int lpdw, ref int lpdw2);

        /// <summary>
        /// Takes the window handle, not the input context, together with a hotkey id such as
        /// IME_CHOTKEY_SHAPE_TOGGLE.
        /// </summary>
        [DllImport("imm32.dll", EntryPoint = "ImmSimulateHotKey")]
        internal static extern int ImmSimulateHotKey(IntPtr hwnd, int lngHotkey);

        /// <summary>
        /// Starts as a single space rather than an empty string, so string.IsNullOrEmpty is false
        /// for it until it is reassigned; ycxinxi below starts the same way.
        /// </summary>
        private string xianjinleixing = " ";

        private string linshiyucunliushui = "";

        /// <summary>
        /// Each form instance creates its own empty DataTable, so the field is never null at
        /// construction and holds no columns until code adds them.
        /// </summary>
        private DataTable dtInfo = new DataTable();

        private string chengzhongzhuangtai = "正常";

        /// <summary>
        /// Initialised to the moment the form object is created, before the constructor body runs,
        /// so any interval measured from it starts at construction.
        /// </summary>
        private DateTime lastDownTime = DateTime.Now;

        private string shangciriqi = "";

        private string pizhongshijias = "";

        private string maozhongshijias = "";

        private string xiaofeiedu = "";

        private string IDNumber = "";

        private string photoAddress = "";

        private string Address = "";

        private string birthDay = "";

        private string minzu = "";

        private string gender = "";

        private string qianfajiguan = "";

        /// <summary>
        /// This field and yuanlaiyunfei, lingdaoyijian, pzyichang, yucunliushui, zhongliang and
        /// shijikouliang hold the text "0" rather than a number, so any arithmetic on them needs a
        /// parse first.
        /// </summary>
        private string tiaomacode = "0";

        private string yuyinbobao = "[s4]";

        private string huayanlishui = "";

        private double ccd = 0.044;

        private double yudundun = 0.044;

        /// <summary>
        /// Field initialisers run before the constructor body, so this reads
        /// Form1denglu.main.tupianduanfile once, when the form is created; a later change there
        /// does not reach this field. For example, a value of D:\img gives D:\img\zhuapai\ with a
        /// trailing backslash, so a file name can be appended directly.
        /// </summary>
        private string zhaopianlujing = $"{Form1denglu.main.tupianduanfile}\\zhuapai\\";

        private double kouzuangxie;

        private double jiajiandaizhuang;

        private double ankoujieguo;

        private double yuanlaifeiyong;

        private double maijinpizhong;

        private double maichupizhong;

        private double teshudanjia1;

        private double teshudanjia2;

        private bool shuaguozheng;

        private bool duisheledxianshiguo;

        private Image showPicture;

        private Image image;

        private Image aa;

        private string shenfenname;

        private double yukuantixing;

        private double yuduntixing;

        private double fengding2;

        private double chalv;

        private double fengding;

        private double qiuhe;

        private int cishusiji;

        private int leijichecc;

        private double em;

        private double dun;

        private double hetongyue;

        /// <summary>
        /// Only two bool fields start true: this one and Running11. Every other bool field here
        /// starts false by default.
        /// </summary>
        private bool shoufeijisuan = true;

        private double bencicunshu;

        private double leijifahuo;

        private bool yucunyichulu;

        private bool teshufenbian;

        private int leijidianji;

        /// <summary>
        /// Starts null; the constructor neither creates nor starts this thread.
        /// </summary>
        private Thread thread1;

        private string yuanlaiyunfei = "0";

        private string yuanlaiyunfeidaxie = "";

        private bool huancheng;

        private double tebieshu1;

        private double yunfeijine;

        private double tebieshu2;

        private double dingxingjine;

        private double dingxingyufei;

        private double yukuan1;

        private double yudun1;

        private bool kezhixing;

        private bool pinminggai;

        private bool chexingxuan;

        private double yiqiandanjia;

        private int zuoce;

        private int qiehuanjinchu;

        private int youce;

        private double quzhong;

        private int maoi;

        private int pii;

        private bool Running11 = true;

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

        private string lingdaoyijian = "0";

        private bool lishipi;

        private string yiqianpinming = "";

        private bool chexingjianse;

        private string yiqiandanwei = "";

        private double chexingjine;

        /// <summary>
        /// Public and not assigned in the constructor, so it is null after construction until other
        /// code sets it; the same holds for pizhongji and maozhongji.
        /// </summary>
        public Jingzhong jingz;

        public pizhongjilu pizhongji;

        public maozhongjilu maozhongji;

        private double dayincishu;

        private string yucunliushui = "0";

        /// <summary>
        /// Created together with the form, so it is non-null from construction on.
        /// </summary>
        private ReportInfo rt2 = new ReportInfo();

        private string xianzhixinxi = "";

        private string bangdangeshis;

        private int xianzhishijian;

        private string pzyichang = "0";

        private string ycxinxi = " ";

        private int qichushijian;

        private string shangcipiliu = "";

        private string shangcizidingliu = "";

        private Color maoc;

        private Color pic;

        /// <summary>
        /// Separate from the inherited Name property because C# is case-sensitive; writing
        /// this.name does not rename the control.
        /// </summary>
        private string name = "";

        private string maopi = "";

        private string beijingshezhi;

        private string zhongliang = "0";

        private string shijikouliang = "0";

        private string zidongbaocun = "";

        private string cheche = "";

        /// <summary>
        /// Takes the two colours and the display, timing and save settings from the caller. Nothing
        /// here checks them, so null strings or any int values are stored as given.
        /// </summary>
        public Ellanor(string name, string maopi, Color maoc, Color pic, string bangdangeshi, int xianzhishijian, int qichushijian, string zidongbaocun, string beijingshezhi, string cheche)
        {
            this.name = name;
            this.maopi = maopi;
            this.maoc = maoc;
            this.pic = pic;
            // The only argument whose field has a different name: bangdangeshi is kept in
            // bangdangeshis.
            bangdangeshis = bangdangeshi;
            this.xianzhishijian = xianzhishijian;
            this.qichushijian = qichushijian;
            this.zidongbaocun = zidongbaocun;
            this.beijingshezhi = beijingshezhi;
            this.cheche = cheche;
            // Every control field above is declared without an initialiser, and nothing shown
            // assigns them before this call. The lines that touch button4 and the labels must
            // therefore stay after it.
            InitializeComponent();
            // Runs after InitializeComponent, so these three buttons start disabled whatever that
            // call set for them.
            button4.Enabled = false;
            button5.Enabled = false;
            button6.Enabled = false;
            // Written as plain integers without padding: on the fifth day of the third month the
            // labels get 3 and 5, not 03 and 05.
            nianl.Text = DateTime.Now.Year.ToString();
            yuel.Text = DateTime.Now.Month.ToString();
            ril.Text = DateTime.Now.Day.ToString();
            // Called last, after all ten arguments are stored and the controls exist, so it sees
            // both.
            maopipanduan();
        }
    }
}
