/*
 * Declares one part of the Windows Forms window class Ellanor123, which derives from ImeForm. It
 * holds fields for its buttons, labels, text boxes, combo boxes, panels, picture boxes, context
 * menus, tooltips and a colour dialog, plus numeric, boolean, string, image and colour state
 * fields and a thread field. It also declares Win32 imports: kernel32 to read the system default
 * locale and write locale date and time formats, shell32 to launch a file or command, and imm32 to
 * inspect and change the input method's open state and full-shape mode. Dispose is the only method
 * with a body, and no member shown here reads or writes the state fields.
 */
namespace JALBELIO
{
    using System;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Net.NetworkInformation;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Ellanor123 : ImeForm
    {
        /// <summary>
        /// These values match the Win32 LCTYPE constants of the same names, so they select which
        /// setting SetLocaleInfo writes: 32 is the long date pattern, 31 the short date pattern and
        /// 30 the time format.
        /// </summary>
        public const int LOCALE_SLONGDATE = 32;
        public const int LOCALE_SSHORTDATE = 31;
        public const int LOCALE_STIME = 30;
        /// <summary>
        /// Bit flag within the conversion mode returned by ImmGetConversionStatus. For example, a
        /// mode of 9 ANDed with 8 gives 8, which means full-width characters are active, while a
        /// mode of 1 ANDed with 8 gives 0, which means half-width.
        /// </summary>
        private const int IME_CMODE_FULLSHAPE = 8;
        /// <summary>
        /// Hot key identifier for ImmSimulateHotKey that flips the input method between full-shape
        /// and half-shape, so one call inverts whatever the IME_CMODE_FULLSHAPE bit currently
        /// reports.
        /// </summary>
        private const int IME_CHOTKEY_SHAPE_TOGGLE = 17;
        /// <summary>
        /// Container for non-control components, released only through Dispose below; it stays null
        /// until something assigns it, which is why Dispose tests it first.
        /// </summary>
        private IContainer components;
        private Button button4;
        private Button button6;
        private Label label2;
        /// <summary>
        /// Protected rather than private, so a class deriving from this form can reach this panel
        /// directly.
        /// </summary>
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
        private TextBox textBox3;
        private Button button7;
        private Label maozhongsibangl;
        private Label label28;
        private Label pizhongshijianl;
        private Label maozhongshijianl;
        private Label pizhongsibangl;
        private Label serialNumberLabel;
        /// <summary>
        /// Public, like the other public ComboBox fields below, so code outside the form can read
        /// or change these boxes directly and not only through the form's own handlers.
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
        private TextBox textBox42;
        private Label label7;
        private TextBox textBox43;
        private TextBox textBox40;
        private Label label6;
        private TextBox textBox41;
        private TextBox textBox38;
        private Label label5;
        private TextBox textBox39;
        private TextBox textBox36;
        private Label label1;
        private TextBox textBox37;
        private TextBox textBox50;
        private Label label10;
        private TextBox textBox51;
        private Label label11;
        private TextBox textBox45;
        private Label label24;
        private TextBox textBox48;
        private Label jinxiaoneil;
        private Label label9;
        private Panel panel4;
        private Label label26;
        private Label chazhangliushui;
        private Label label33;
        private Label label36;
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
        private Label label37;
        private Label label41;
        private Label label42;
        private ComboBox comboBox10;
        private Button button22;
        private Button button21;
        private ToolStripMenuItem toolStripMenuItem3;
        private Button button9;
        private ToolStripMenuItem toolStripMenuItem4;
        private CheckBox checkBox3;
        private Button button23;
        private Label CardNumberLabel;
        private PictureBox pictureBox2;
        private ToolTip toolTip1;
        private Label label8;
        private ToolStripMenuItem toolStripMenuItem5;
        private Button button24;
        private Label label46;
        private TextBox textBox46;
        private TextBox textBox44;
        private PictureBox pictureBox3;
        private ToolTip toolTip2;
        private Label label44;
        private TextBox textBox47;
        private TextBox textBox49;
        private TextBox textBox54;
        private Label label50;
        private TextBox textBox55;
        private TextBox textBox52;
        private Label label47;
        private TextBox textBox53;
        private TextBox textBox60;
        private TextBox textBox61;
        private TextBox textBox62;
        private Label label54;
        private TextBox textBox63;
        private TextBox textBox56;
        private TextBox textBox57;
        private TextBox textBox58;
        private Label label53;
        private TextBox textBox59;
        /// <summary>
        /// Per-form state kept as fields rather than locals so that its values survive between
        /// event handlers; doubles, bools and ints default to 0 and false until first assigned.
        /// </summary>
        private double yuanlaifeiyong;
        private double ankoujieguo;
        private double maijinpizhong;
        private double maichupizhong;
        private double teshudanjia1;
        private double teshudanjia2;
        private bool shuaguozheng;
        private bool duisheledxianshiguo;
        private Image showPicture;
        private Image image;
        private Image PhotoImage;
        private string shenfenname;
        private double yukuantixing;
        private double yuduntixing;
        private double fengding2;
        private double chalv;
        private double fengding;
        private double TotalWeight;
        private int cishusiji;
        private int leijichecc;
        private double depositRemaining;
        private double creditRemaining;
        private double hetongyue;
        private double bencicunshu;
        private double CumulativeShipment;
        private bool depositProcessed;
        private bool teshufenbian;
        private int leijidianji;
        /// <summary>
        /// Holds a reference to a background thread; any code that touches the form's controls from
        /// that thread must marshal back to the UI thread, because WinForms controls are bound to
        /// the thread that created them.
        /// </summary>
        private Thread thread1;
        private bool huancheng;
        private double tebieshu1;
        private double yunfeijine;
        private double tebieshu2;
        private double dingxingjine;
        private double dingxingyufei;
        private double PrepaidAmount;
        private double PrepaidTonnage;
        private bool kezhixing;
        private bool pinminggai;
        private bool chexingxuan;
        private double yiqiandanjia;
        private int zuoce;
        private int qiehuanjinchu;
        private int youce;
        private double quzhong;
        private int PendingGrossCount;
        private int PendingTareCount;
        private double hetongliang;
        private double YearToDateTotal;
        private bool shougongxiala;
        private bool tihuanguo;
        private bool isSwapped;
        private bool tongyi;
        private bool tishiyunxu;
        private bool danweiyixiala;
        private bool zhangdun;
        private double chaoxianzhong;
        private bool lishipi;
        private bool chexingjianse;
        private double chexingjine;
        /// <summary>
        /// Public references to instances of other form or record types, exposed so that code
        /// outside this class can reach them.
        /// </summary>
        public Jingzhong jingz;
        public pizhongjilu pizhongji;
        public maozhongjilu grossRecordForm;
        private double dayincishu;
        private string bangdangeshis;
        private int xianzhishijian;
        private int qichushijian;
        /// <summary>
        /// Colour settings held as Color values; until assigned they equal Color.Empty rather than
        /// any visible colour.
        /// </summary>
        private Color maoc;
        private Color pictureColor;
        private string beijingshezhi;

        /// <summary>
        /// Returns the system default locale identifier, which is suitable as the Locale argument
        /// of SetLocaleInfo.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int GetSystemDefaultLCID();
        /// <summary>
        /// Binds to the ANSI entry point explicitly, so the default ANSI string marshaling matches
        /// what the function expects. It changes the locale setting chosen by LCType, one of the
        /// LOCALE_ constants above, for the calling user, and it returns nonzero on success.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint="SetLocaleInfoA")]
        public static extern int SetLocaleInfo(int Locale, int LCType, string lpLCData);
        /// <summary>
        /// The export in shell32 is named ShellExecuteA or ShellExecuteW; with the default ANSI
        /// character set and no exact spelling, the runtime falls back to the A form. StringBuilder
        /// arguments are marshaled as ANSI buffers, and a return value above 32 signals success.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint="ShellExecute")]
        public static extern int ShellExecute(IntPtr hwnd, StringBuilder lpszOp, StringBuilder lpszFile, StringBuilder lpszParams, StringBuilder lpszDir, int FsShowCmd);
        /// <summary>
        /// Standard dispose pattern: disposing is true when called through Dispose() and false when
        /// called from a finalizer, and managed objects may be released only in the first case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both checks are needed: skipping the managed release on the finalizer path avoids
            // touching objects that may already be finalized, and the null test covers a form
            // whose container was never created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Always runs, whichever way the branch above went, so the base form can release its
            // window handle and child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the input context attached to a window handle, such as the form's Handle or a
        /// text box's Handle; the other imm32 calls below take this context as their first
        /// argument.
        /// </summary>
        [DllImport("imm32.dll")]
        internal static extern IntPtr ImmGetContext(IntPtr hwnd);
        /// <summary>
        /// Fills lpdw with the conversion mode, whose IME_CMODE_FULLSHAPE bit tells full-width from
        /// half-width, and lpdw2 with the sentence mode; it returns false if the context is
        /// invalid.
        /// </summary>
        [DllImport("imm32.dll")]
        internal static extern bool ImmGetConversionStatus(IntPtr himc, ref int lpdw, ref int lpdw2);
        /// <summary>
        /// Reports whether the input method is currently open, meaning it is composing characters
        /// rather than passing keys straight through.
        /// </summary>
        [DllImport("imm32.dll")]
        internal static extern bool ImmGetOpenStatus(IntPtr himc);
        /// <summary>
        /// Acts as if the user had pressed the given IME hot key on the window; passing
        /// IME_CHOTKEY_SHAPE_TOGGLE switches between full-shape and half-shape without the user
        /// pressing anything.
        /// </summary>
        [DllImport("imm32.dll")]
        internal static extern int ImmSimulateHotKey(IntPtr hwnd, int lngHotkey);
        /// <summary>
        /// Opens the input method when b is true and closes it when false, which lets a caller
        /// force plain direct entry into a field.
        /// </summary>
        [DllImport("imm32.dll")]
        internal static extern bool ImmSetOpenStatus(IntPtr himc, bool b);
    }
}
