/*
 * Declares the control fields, layout, event wiring and Win32 imports of a fixed-size window built
 * on ImeForm. InitializeComponent creates every control, places it and attaches click, key, text,
 * hover and menu events to handler methods of this class; until it runs, every control field is
 * null. KeyPreview is set, so the form's own KeyDown handler receives keys before the focused
 * control does. The imports give the class access to the system locale settings, ShellExecute and
 * a window's input method context, and the constants hold the argument values those calls take.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class AAzhongji : ImeForm
    {
        #region Fields

        /// <summary>
        /// Locale information type codes, named after the Win32 constants they match, for the
        /// LCType argument of SetLocaleInfo; a value written with them changes the Windows locale
        /// setting for the user, not just for this process.
        /// </summary>
        public const int LOCALE_SLONGDATE = 0x20;
        public const int LOCALE_SSHORTDATE = 0x1f;
        public const int LOCALE_STIME = 30;

        public Jingzhong jingz;
        public pizhongjilu pizhongji;
        public maozhongjilu GrossLog;


        /// <summary>
        /// IME_CMODE_FULLSHAPE is a bit of the conversion mode that ImmGetConversionStatus returns
        /// in its first ref argument, so (mode &amp; IME_CMODE_FULLSHAPE) != 0 means full-shape
        /// input is on; IME_CHOTKEY_SHAPE_TOGGLE is the hotkey id that ImmSimulateHotKey takes to
        /// flip that mode.
        /// </summary>
        private const int IME_CMODE_FULLSHAPE = 0x8;
        private const int IME_CHOTKEY_SHAPE_TOGGLE = 0x11;



        #endregion Fields

        #region Methods

        /// <summary>
        /// Returns the system default locale id, the value SetLocaleInfo takes as its Locale
        /// argument.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int GetSystemDefaultLCID();

        /// <summary>
        /// Bound to the ANSI entry point, which matches the default ANSI marshalling of lpLCData; a
        /// nonzero return means the setting was written.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetLocaleInfoA")]
        public static extern int SetLocaleInfo(int Locale, int LCType, string lpLCData);

        /// <summary>
        /// Every string argument is a StringBuilder, so callers build the operation, file,
        /// parameters and directory as StringBuilders; FsShowCmd is a Win32 show-window value.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern int ShellExecute(
            IntPtr hwnd, StringBuilder lpszOp, StringBuilder lpszFile, StringBuilder lpszParams, StringBuilder lpszDir,
            int FsShowCmd);

        /// <summary>
        /// Returns the input context of the given window handle; the three calls below take that
        /// context, not the window.
        /// </summary>
        [DllImport("imm32.dll")]
        internal static extern IntPtr ImmGetContext(IntPtr hwnd);

        [DllImport("imm32.dll")]
        internal static extern bool ImmGetOpenStatus(IntPtr himc);

        /// <summary>
        /// Passing true opens the input method for the context and false closes it.
        /// </summary>
        [DllImport("imm32.dll")]
        internal static extern bool ImmSetOpenStatus(IntPtr himc, bool b);

        /// <summary>
        /// Both values are written back through the ref arguments: the first receives the
        /// conversion mode, the second the sentence mode; the return value tells whether the call
        /// succeeded.
        /// </summary>
        [DllImport("imm32.dll")]
        internal static extern bool ImmGetConversionStatus(IntPtr himc, ref int lpdw, ref int lpdw2);

        /// <summary>
        /// Takes the window handle, not the input context, and acts as if the user had pressed the
        /// hotkey with the given id.
        /// </summary>
        [DllImport("imm32.dll")]
        internal static extern int ImmSimulateHotKey(IntPtr hwnd, int lngHotkey);

        #endregion Methods


        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            // The container holds only the items created with it, the two context menus and six
            // tool tips; controls added to Controls are disposed by base.Dispose. The null check
            // covers a form disposed before InitializeComponent created the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The controls of the weighing window. The fields below the plate row are placed again at
        /// load by qiyongjinchuhuo and shezhidaxiao from the settings; the places here are their
        /// plain defaults (left column: caption, box, picker; right column: caption, box, unit).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBox42 = new TextBox();
            this.textBox45 = new TextBox();
            this.label24 = new Label();
            this.textBox48 = new TextBox();
            this.textBox36 = new TextBox();
            this.label1 = new Label();
            this.textBox37 = new TextBox();
            this.textBox50 = new TextBox();
            this.label10 = new Label();
            this.textBox51 = new TextBox();
            this.label7 = new Label();
            this.textBox43 = new TextBox();
            this.textBox40 = new TextBox();
            this.label6 = new Label();
            this.textBox41 = new TextBox();
            this.textBox38 = new TextBox();
            this.label5 = new Label();
            this.textBox39 = new TextBox();
            this.textBox35 = new TextBox();
            this.comboBox12 = new ComboBox();
            this.button20 = new Button();
            this.textBox34 = new TextBox();
            this.comboBox11 = new ComboBox();
            this.button19 = new Button();
            this.button4 = new Button();
            this.textBox33 = new TextBox();
            this.comboBox9 = new ComboBox();
            this.button18 = new Button();
            this.panel5 = new Panel();
            this.label45 = new Label();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.label44 = new Label();
            this.button3 = new Button();
            this.button2 = new Button();
            this.textBox32 = new TextBox();
            this.comboBox8 = new ComboBox();
            this.button1 = new Button();
            this.button17 = new Button();
            this.textBox31 = new TextBox();
            this.comboBox7 = new ComboBox();
            this.button16 = new Button();
            this.comboBox1 = new ComboBox();
            this.textBox30 = new TextBox();
            this.button9 = new Button();
            this.textBox29 = new TextBox();
            this.textBox28 = new TextBox();
            this.textBox27 = new TextBox();
            this.textBox26 = new TextBox();
            this.panel1 = new Panel();
            this.textBox25 = new TextBox();
            this.textBox23 = new TextBox();
            this.textBox22 = new TextBox();
            this.textBox21 = new TextBox();
            this.textBox20 = new TextBox();
            this.textBox19 = new TextBox();
            this.textBox18 = new TextBox();
            this.textBox17 = new TextBox();
            this.textBox16 = new TextBox();
            this.textBox15 = new TextBox();
            this.textBox14 = new TextBox();
            this.textBox13 = new TextBox();
            this.textBox24 = new TextBox();
            this.zidingliushui = new Label();
            this.textBox8 = new TextBox();
            this.label52 = new Label();
            this.textBox7 = new TextBox();
            this.label51 = new Label();
            this.textBox6 = new TextBox();
            this.label49 = new Label();
            this.textBox1 = new TextBox();
            this.comboBox6 = new ComboBox();
            this.comboBox5 = new ComboBox();
            this.button14 = new Button();
            this.button13 = new Button();
            this.comboBox4 = new ComboBox();
            this.comboBox3 = new ComboBox();
            this.button12 = new Button();
            this.button11 = new Button();
            this.button10 = new Button();
            this.comboBox2 = new ComboBox();
            this.label48 = new Label();
            this.textBox12 = new TextBox();
            this.textBox11 = new TextBox();
            this.label43 = new Label();
            this.textBox9 = new TextBox();
            this.label30 = new Label();
            this.label34 = new Label();
            this.label35 = new Label();
            this.textBox4 = new TextBox();
            this.label38 = new Label();
            this.textBox5 = new TextBox();
            this.label2 = new Label();
            this.chehaoBox = new ComboBox();
            this.liushuihaol = new Label();
            this.label28 = new Label();
            this.textBox3 = new TextBox();
            this.label23 = new Label();
            this.label22 = new Label();
            this.label21 = new Label();
            this.label20 = new Label();
            this.ril = new Label();
            this.label18 = new Label();
            this.yuel = new Label();
            this.label16 = new Label();
            this.nianl = new Label();
            this.label14 = new Label();
            this.label13 = new Label();
            this.label12 = new Label();
            this.button6 = new Button();
            this.button7 = new Button();
            this.button5 = new Button();
            this.button8 = new Button();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.label3 = new Label();
            this.label31 = new Label();
            this.label4 = new Label();
            this.label29 = new Label();
            this.maozhongsibangl = new Label();
            this.label32 = new Label();
            this.pizhongsibangl = new Label();
            this.label27 = new Label();
            this.maozhongshijianl = new Label();
            this.pizhongshijianl = new Label();
            this.label25 = new Label();
            this.label40 = new Label();
            this.textBox10 = new TextBox();
            this.label39 = new Label();
            this.comboBox10 = new ComboBox();
            this.jinxiaoneil = new Label();
            this.button21 = new Button();
            this.button22 = new Button();
            this.button23 = new Button();
            this.chazhangliushui = new Label();
            this.label54 = new Label();
            this.label55 = new Label();
            this.pictureBox1 = new PictureBox();
            this.label56 = new Label();
            this.checkBox3 = new CheckBox();
            this.textBox2 = new TextBox();
            this.button24 = new Button();
            this.lab_kaohao = new Label();
            this.pictureBox2 = new PictureBox();
            this.label8 = new Label();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.contextMenuStrip2 = new ContextMenuStrip(this.components);
            this.清除内容ToolStripMenuItem = new ToolStripMenuItem("调用历史皮重");
            this.toolStripMenuItem3 = new ToolStripMenuItem("预装单");
            this.toolStripMenuItem4 = new ToolStripMenuItem("预装车辆");
            this.字体颜色ToolStripMenuItem = new ToolStripMenuItem("字体颜色");
            this.toolStripMenuItem2 = new ToolStripMenuItem("设置");
            this.关闭窗口ToolStripMenuItem = new ToolStripMenuItem("关闭窗口");
            this.请上磅ToolStripMenuItem = new ToolStripMenuItem("请上磅");
            this.请下磅ToolStripMenuItem = new ToolStripMenuItem("请下磅");
            this.重新上磅ToolStripMenuItem = new ToolStripMenuItem("重新上磅");
            this.响铃提醒ToolStripMenuItem = new ToolStripMenuItem("响铃提醒");
            this.停车熄火ToolStripMenuItem = new ToolStripMenuItem("停车熄火");
            this.违章停车ToolStripMenuItem = new ToolStripMenuItem("违章停车");
            this.司机下车ToolStripMenuItem = new ToolStripMenuItem("司机下车");
            this.请来磅房ToolStripMenuItem = new ToolStripMenuItem("请来磅房");
            this.干扰过磅ToolStripMenuItem = new ToolStripMenuItem("干扰过磅");
            this.自制喊话ToolStripMenuItem = new ToolStripMenuItem("自制喊话");
            this.toolTip1 = new ToolTip(this.components);
            this.toolTip3 = new ToolTip(this.components);
            this.toolTip4 = new ToolTip(this.components);
            this.toolTip5 = new ToolTip(this.components);
            this.toolTip6 = new ToolTip(this.components);
            this.toolTip7 = new ToolTip(this.components);
            this.SuspendLayout();
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.清除内容ToolStripMenuItem, this.toolStripMenuItem3, this.toolStripMenuItem4, this.字体颜色ToolStripMenuItem, this.toolStripMenuItem2, this.关闭窗口ToolStripMenuItem });
            this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] { this.请上磅ToolStripMenuItem, this.请下磅ToolStripMenuItem, this.重新上磅ToolStripMenuItem, this.响铃提醒ToolStripMenuItem, this.停车熄火ToolStripMenuItem, this.违章停车ToolStripMenuItem, this.司机下车ToolStripMenuItem, this.请来磅房ToolStripMenuItem, this.干扰过磅ToolStripMenuItem, this.自制喊话ToolStripMenuItem });
            this.toolStripMenuItem3.Visible = false;
            this.toolStripMenuItem4.Visible = false;
            this.textBox42.Name = "textBox42"; this.textBox42.Location = new Point(318, 376); this.textBox42.Size = new Size(72, 22);
            this.textBox42.ReadOnly = true; this.textBox42.BorderStyle = BorderStyle.None; this.textBox42.TabStop = false;
            this.textBox45.Name = "textBox45"; this.textBox45.Location = new Point(318, 476); this.textBox45.Size = new Size(72, 22);
            this.textBox45.ReadOnly = true; this.textBox45.BorderStyle = BorderStyle.None; this.textBox45.TabStop = false;
            this.label24.Name = "label24"; this.label24.Location = new Point(476, 478); this.label24.Size = new Size(44, 18);
            this.label24.Text = "kg";
            this.label24.TextAlign = ContentAlignment.MiddleLeft;
            this.textBox48.Name = "textBox48"; this.textBox48.Location = new Point(391, 471); this.textBox48.Size = new Size(84, 26);
            this.textBox36.Name = "textBox36"; this.textBox36.Location = new Point(318, 409); this.textBox36.Size = new Size(72, 22);
            this.textBox36.ReadOnly = true; this.textBox36.BorderStyle = BorderStyle.None; this.textBox36.TabStop = false;
            this.label1.Name = "label1"; this.label1.Location = new Point(476, 411); this.label1.Size = new Size(44, 18);
            this.label1.Text = "元";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.textBox37.Name = "textBox37"; this.textBox37.Location = new Point(391, 404); this.textBox37.Size = new Size(84, 26);
            this.textBox50.Name = "textBox50"; this.textBox50.Location = new Point(318, 342); this.textBox50.Size = new Size(72, 22);
            this.textBox50.ReadOnly = true; this.textBox50.BorderStyle = BorderStyle.None; this.textBox50.TabStop = false;
            this.label10.Name = "label10"; this.label10.Location = new Point(476, 344); this.label10.Size = new Size(44, 18);
            this.label10.Text = "元";
            this.label10.TextAlign = ContentAlignment.MiddleLeft;
            this.textBox51.Name = "textBox51"; this.textBox51.Location = new Point(391, 337); this.textBox51.Size = new Size(84, 26);
            this.label7.Name = "label7"; this.label7.Location = new Point(476, 378); this.label7.Size = new Size(44, 18);
            this.label7.Text = "元";
            this.label7.TextAlign = ContentAlignment.MiddleLeft;
            this.textBox43.Name = "textBox43"; this.textBox43.Location = new Point(391, 371); this.textBox43.Size = new Size(84, 26);
            this.textBox40.Name = "textBox40"; this.textBox40.Location = new Point(318, 510); this.textBox40.Size = new Size(72, 22);
            this.textBox40.ReadOnly = true; this.textBox40.BorderStyle = BorderStyle.None; this.textBox40.TabStop = false;
            this.label6.Name = "label6"; this.label6.Location = new Point(476, 512); this.label6.Size = new Size(44, 18);
            this.label6.Text = "元";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            this.textBox41.Name = "textBox41"; this.textBox41.Location = new Point(391, 505); this.textBox41.Size = new Size(84, 26);
            this.textBox38.Name = "textBox38"; this.textBox38.Location = new Point(318, 443); this.textBox38.Size = new Size(72, 22);
            this.textBox38.ReadOnly = true; this.textBox38.BorderStyle = BorderStyle.None; this.textBox38.TabStop = false;
            this.label5.Name = "label5"; this.label5.Location = new Point(476, 445); this.label5.Size = new Size(44, 18);
            this.label5.Text = "元";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            this.textBox39.Name = "textBox39"; this.textBox39.Location = new Point(391, 438); this.textBox39.Size = new Size(84, 26);
            this.textBox35.Name = "textBox35"; this.textBox35.Location = new Point(13, 408); this.textBox35.Size = new Size(74, 22);
            this.textBox35.ReadOnly = true; this.textBox35.BorderStyle = BorderStyle.None; this.textBox35.TabStop = false;
            this.comboBox12.Name = "comboBox12"; this.comboBox12.Location = new Point(88, 403); this.comboBox12.Size = new Size(190, 26);
            this.button20.Name = "button20"; this.button20.Location = new Point(284, 403); this.button20.Size = new Size(26, 26);
            this.button20.Text = "…";
            this.textBox34.Name = "textBox34"; this.textBox34.Location = new Point(13, 375); this.textBox34.Size = new Size(74, 22);
            this.textBox34.ReadOnly = true; this.textBox34.BorderStyle = BorderStyle.None; this.textBox34.TabStop = false;
            this.comboBox11.Name = "comboBox11"; this.comboBox11.Location = new Point(88, 370); this.comboBox11.Size = new Size(190, 26);
            this.button19.Name = "button19"; this.button19.Location = new Point(284, 370); this.button19.Size = new Size(26, 26);
            this.button19.Text = "…";
            this.button4.Name = "button4"; this.button4.Location = new Point(532, 210); this.button4.Size = new Size(54, 28);
            this.button4.Text = "确定";
            this.textBox33.Name = "textBox33"; this.textBox33.Location = new Point(13, 341); this.textBox33.Size = new Size(74, 22);
            this.textBox33.ReadOnly = true; this.textBox33.BorderStyle = BorderStyle.None; this.textBox33.TabStop = false;
            this.comboBox9.Name = "comboBox9"; this.comboBox9.Location = new Point(88, 336); this.comboBox9.Size = new Size(190, 26);
            this.button18.Name = "button18"; this.button18.Location = new Point(284, 336); this.button18.Size = new Size(26, 26);
            this.button18.Text = "…";
            this.panel5.Name = "panel5"; this.panel5.Location = new Point(6, 575); this.panel5.Size = new Size(520, 40);
            this.label45.Name = "label45"; this.label45.Location = new Point(588, 190); this.label45.Size = new Size(52, 16);
            this.label45.Text = "0";
            this.label45.TextAlign = ContentAlignment.MiddleLeft;
            this.checkBox1.Name = "checkBox1"; this.checkBox1.Location = new Point(290, 48); this.checkBox1.Size = new Size(94, 20);
            this.checkBox1.Text = "预存皮重";
            this.checkBox2.Name = "checkBox2"; this.checkBox2.Location = new Point(384, 40); this.checkBox2.Size = new Size(136, 20);
            this.checkBox2.Text = "作为下次毛重";
            this.label44.Name = "label44"; this.label44.Location = new Point(420, 140); this.label44.Size = new Size(100, 18);
            this.label44.TextAlign = ContentAlignment.MiddleLeft;
            this.button3.Name = "button3"; this.button3.Location = new Point(532, 303); this.button3.Size = new Size(54, 28);
            this.button3.Text = "当日化验";
            this.button2.Name = "button2"; this.button2.Location = new Point(588, 272); this.button2.Size = new Size(54, 28);
            this.button2.Text = "皮重记录";
            this.textBox32.Name = "textBox32"; this.textBox32.Location = new Point(13, 308); this.textBox32.Size = new Size(74, 22);
            this.textBox32.ReadOnly = true; this.textBox32.BorderStyle = BorderStyle.None; this.textBox32.TabStop = false;
            this.comboBox8.Name = "comboBox8"; this.comboBox8.Location = new Point(88, 303); this.comboBox8.Size = new Size(190, 26);
            this.button1.Name = "button1"; this.button1.Location = new Point(532, 272); this.button1.Size = new Size(54, 28);
            this.button1.Text = "毛重记录";
            this.button17.Name = "button17"; this.button17.Location = new Point(284, 303); this.button17.Size = new Size(26, 26);
            this.button17.Text = "…";
            this.textBox31.Name = "textBox31"; this.textBox31.Location = new Point(13, 274); this.textBox31.Size = new Size(74, 22);
            this.textBox31.ReadOnly = true; this.textBox31.BorderStyle = BorderStyle.None; this.textBox31.TabStop = false;
            this.comboBox7.Name = "comboBox7"; this.comboBox7.Location = new Point(88, 269); this.comboBox7.Size = new Size(190, 26);
            this.button16.Name = "button16"; this.button16.Location = new Point(284, 269); this.button16.Size = new Size(26, 26);
            this.button16.Text = "…";
            this.comboBox1.Name = "comboBox1"; this.comboBox1.Location = new Point(317, 137); this.comboBox1.Size = new Size(72, 26);
            this.textBox30.Name = "textBox30"; this.textBox30.Location = new Point(318, 175); this.textBox30.Size = new Size(72, 22);
            this.textBox30.ReadOnly = true; this.textBox30.BorderStyle = BorderStyle.None; this.textBox30.TabStop = false;
            this.button9.Name = "button9"; this.button9.Location = new Point(588, 303); this.button9.Size = new Size(54, 28);
            this.button9.Text = "预装单";
            this.textBox29.Name = "textBox29"; this.textBox29.Location = new Point(318, 577); this.textBox29.Size = new Size(72, 22);
            this.textBox29.ReadOnly = true; this.textBox29.BorderStyle = BorderStyle.None; this.textBox29.TabStop = false;
            this.textBox28.Name = "textBox28"; this.textBox28.Location = new Point(318, 543); this.textBox28.Size = new Size(72, 22);
            this.textBox28.ReadOnly = true; this.textBox28.BorderStyle = BorderStyle.None; this.textBox28.TabStop = false;
            this.textBox27.Name = "textBox27"; this.textBox27.Location = new Point(318, 208); this.textBox27.Size = new Size(72, 22);
            this.textBox27.ReadOnly = true; this.textBox27.BorderStyle = BorderStyle.None; this.textBox27.TabStop = false;
            this.textBox26.Name = "textBox26"; this.textBox26.Location = new Point(13, 475); this.textBox26.Size = new Size(74, 22);
            this.textBox26.ReadOnly = true; this.textBox26.BorderStyle = BorderStyle.None; this.textBox26.TabStop = false;
            this.panel1.Name = "panel1"; this.panel1.Location = new Point(312, 64); this.panel1.Size = new Size(212, 102);
            this.textBox25.Name = "textBox25"; this.textBox25.Location = new Point(13, 442); this.textBox25.Size = new Size(74, 22);
            this.textBox25.ReadOnly = true; this.textBox25.BorderStyle = BorderStyle.None; this.textBox25.TabStop = false;
            this.textBox23.Name = "textBox23"; this.textBox23.Location = new Point(318, 309); this.textBox23.Size = new Size(72, 22);
            this.textBox23.ReadOnly = true; this.textBox23.BorderStyle = BorderStyle.None; this.textBox23.TabStop = false;
            this.textBox22.Name = "textBox22"; this.textBox22.Location = new Point(318, 275); this.textBox22.Size = new Size(72, 22);
            this.textBox22.ReadOnly = true; this.textBox22.BorderStyle = BorderStyle.None; this.textBox22.TabStop = false;
            this.textBox21.Name = "textBox21"; this.textBox21.Location = new Point(13, 241); this.textBox21.Size = new Size(74, 22);
            this.textBox21.ReadOnly = true; this.textBox21.BorderStyle = BorderStyle.None; this.textBox21.TabStop = false;
            this.textBox20.Name = "textBox20"; this.textBox20.Location = new Point(13, 207); this.textBox20.Size = new Size(74, 22);
            this.textBox20.ReadOnly = true; this.textBox20.BorderStyle = BorderStyle.None; this.textBox20.TabStop = false;
            this.textBox19.Name = "textBox19"; this.textBox19.Location = new Point(13, 174); this.textBox19.Size = new Size(74, 22);
            this.textBox19.ReadOnly = true; this.textBox19.BorderStyle = BorderStyle.None; this.textBox19.TabStop = false;
            this.textBox18.Name = "textBox18"; this.textBox18.Location = new Point(13, 140); this.textBox18.Size = new Size(74, 22);
            this.textBox18.ReadOnly = true; this.textBox18.BorderStyle = BorderStyle.None; this.textBox18.TabStop = false;
            this.textBox17.Name = "textBox17"; this.textBox17.Location = new Point(13, 107); this.textBox17.Size = new Size(74, 22);
            this.textBox17.ReadOnly = true; this.textBox17.BorderStyle = BorderStyle.None; this.textBox17.TabStop = false;
            this.textBox16.Name = "textBox16"; this.textBox16.Location = new Point(318, 242); this.textBox16.Size = new Size(72, 22);
            this.textBox16.ReadOnly = true; this.textBox16.BorderStyle = BorderStyle.None; this.textBox16.TabStop = false;
            this.textBox15.Name = "textBox15"; this.textBox15.Location = new Point(316, 137); this.textBox15.Size = new Size(40, 22);
            this.textBox15.ReadOnly = true; this.textBox15.BorderStyle = BorderStyle.None; this.textBox15.TabStop = false;
            this.textBox14.Name = "textBox14"; this.textBox14.Location = new Point(316, 105); this.textBox14.Size = new Size(40, 22);
            this.textBox14.ReadOnly = true; this.textBox14.BorderStyle = BorderStyle.None; this.textBox14.TabStop = false;
            this.textBox13.Name = "textBox13"; this.textBox13.Location = new Point(316, 73); this.textBox13.Size = new Size(40, 22);
            this.textBox13.ReadOnly = true; this.textBox13.BorderStyle = BorderStyle.None; this.textBox13.TabStop = false;
            this.textBox24.Name = "textBox24"; this.textBox24.Location = new Point(13, 73); this.textBox24.Size = new Size(74, 22);
            this.textBox24.Text = "车号";
            this.textBox24.ReadOnly = true; this.textBox24.BorderStyle = BorderStyle.None; this.textBox24.TabStop = false;
            this.zidingliushui.Name = "zidingliushui"; this.zidingliushui.Location = new Point(146, 30); this.zidingliushui.Size = new Size(66, 18);
            this.zidingliushui.TextAlign = ContentAlignment.MiddleLeft;
            this.textBox8.Name = "textBox8"; this.textBox8.Location = new Point(356, 69); this.textBox8.Size = new Size(100, 29);
            this.label52.Name = "label52"; this.label52.Location = new Point(280, 477); this.label52.Size = new Size(30, 18);
            this.label52.Text = "kg";
            this.label52.TextAlign = ContentAlignment.MiddleLeft;
            this.textBox7.Name = "textBox7"; this.textBox7.Location = new Point(88, 470); this.textBox7.Size = new Size(190, 26);
            this.label51.Name = "label51"; this.label51.Location = new Point(280, 444); this.label51.Size = new Size(30, 18);
            this.label51.Text = "kg";
            this.label51.TextAlign = ContentAlignment.MiddleLeft;
            this.textBox6.Name = "textBox6"; this.textBox6.Location = new Point(88, 437); this.textBox6.Size = new Size(190, 26);
            this.label49.Name = "label49"; this.label49.Location = new Point(476, 210); this.label49.Size = new Size(44, 18);
            this.label49.Text = "kg";
            this.label49.TextAlign = ContentAlignment.MiddleLeft;
            this.textBox1.Name = "textBox1"; this.textBox1.Location = new Point(356, 101); this.textBox1.Size = new Size(100, 29);
            this.comboBox6.Name = "comboBox6"; this.comboBox6.Location = new Point(88, 236); this.comboBox6.Size = new Size(190, 26);
            this.comboBox5.Name = "comboBox5"; this.comboBox5.Location = new Point(88, 202); this.comboBox5.Size = new Size(190, 26);
            this.button14.Name = "button14"; this.button14.Location = new Point(284, 236); this.button14.Size = new Size(26, 26);
            this.button14.Text = "…";
            this.button13.Name = "button13"; this.button13.Location = new Point(284, 202); this.button13.Size = new Size(26, 26);
            this.button13.Text = "…";
            this.comboBox4.Name = "comboBox4"; this.comboBox4.Location = new Point(88, 169); this.comboBox4.Size = new Size(190, 26);
            this.comboBox3.Name = "comboBox3"; this.comboBox3.Location = new Point(88, 135); this.comboBox3.Size = new Size(190, 26);
            this.button12.Name = "button12"; this.button12.Location = new Point(284, 169); this.button12.Size = new Size(26, 26);
            this.button12.Text = "…";
            this.button11.Name = "button11"; this.button11.Location = new Point(284, 135); this.button11.Size = new Size(26, 26);
            this.button11.Text = "…";
            this.button10.Name = "button10"; this.button10.Location = new Point(284, 102); this.button10.Size = new Size(26, 26);
            this.button10.Text = "…";
            this.comboBox2.Name = "comboBox2"; this.comboBox2.Location = new Point(88, 102); this.comboBox2.Size = new Size(190, 26);
            this.label48.Name = "label48"; this.label48.Location = new Point(476, 579); this.label48.Size = new Size(44, 18);
            this.label48.Text = "m³";
            this.label48.TextAlign = ContentAlignment.MiddleLeft;
            this.textBox12.Name = "textBox12"; this.textBox12.Location = new Point(391, 572); this.textBox12.Size = new Size(84, 26);
            this.textBox11.Name = "textBox11"; this.textBox11.Location = new Point(391, 538); this.textBox11.Size = new Size(84, 26);
            this.label43.Name = "label43"; this.label43.Location = new Point(476, 311); this.label43.Size = new Size(44, 18);
            this.label43.Text = "元";
            this.label43.TextAlign = ContentAlignment.MiddleLeft;
            this.textBox9.Name = "textBox9"; this.textBox9.Location = new Point(391, 304); this.textBox9.Size = new Size(84, 26);
            this.label30.Name = "label30"; this.label30.Location = new Point(476, 244); this.label30.Size = new Size(44, 18);
            this.label30.Text = "kg";
            this.label30.TextAlign = ContentAlignment.MiddleLeft;
            this.label34.Name = "label34"; this.label34.Location = new Point(476, 177); this.label34.Size = new Size(44, 18);
            this.label34.Text = "kg";
            this.label34.TextAlign = ContentAlignment.MiddleLeft;
            this.label35.Name = "label35"; this.label35.Location = new Point(476, 277); this.label35.Size = new Size(44, 18);
            this.label35.Text = "元";
            this.label35.TextAlign = ContentAlignment.MiddleLeft;
            this.textBox4.Name = "textBox4"; this.textBox4.Location = new Point(391, 270); this.textBox4.Size = new Size(84, 26);
            this.label38.Name = "label38"; this.label38.Location = new Point(391, 237); this.label38.Size = new Size(84, 26);
            this.label38.TextAlign = ContentAlignment.MiddleLeft;
            this.textBox5.Name = "textBox5"; this.textBox5.Location = new Point(391, 170); this.textBox5.Size = new Size(84, 26);
            this.label2.Name = "label2"; this.label2.Location = new Point(290, 6); this.label2.Size = new Size(120, 20);
            this.label2.Text = "过磅单";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            this.chehaoBox.Name = "chehaoBox"; this.chehaoBox.Location = new Point(89, 69); this.chehaoBox.Size = new Size(44, 29);
            this.liushuihaol.Name = "liushuihaol"; this.liushuihaol.Location = new Point(62, 8); this.liushuihaol.Size = new Size(150, 20);
            this.liushuihaol.TextAlign = ContentAlignment.MiddleLeft;
            this.label28.Name = "label28"; this.label28.Location = new Point(13, 10); this.label28.Size = new Size(48, 18);
            this.label28.Text = "流水号";
            this.label28.TextAlign = ContentAlignment.MiddleLeft;
            this.textBox3.Name = "textBox3"; this.textBox3.Location = new Point(135, 69); this.textBox3.Size = new Size(118, 29);
            this.label23.Name = "label23"; this.label23.Location = new Point(356, 133); this.label23.Size = new Size(100, 29);
            this.label22.Name = "label22"; this.label22.Location = new Point(356, 101); this.label22.Size = new Size(100, 29);
            this.label21.Name = "label21"; this.label21.Location = new Point(356, 69); this.label21.Size = new Size(100, 29);
            this.label20.Name = "label20"; this.label20.Location = new Point(526, 8); this.label20.Size = new Size(16, 18);
            this.label20.Text = "日";
            this.label20.TextAlign = ContentAlignment.MiddleLeft;
            this.ril.Name = "ril"; this.ril.Location = new Point(506, 8); this.ril.Size = new Size(20, 18);
            this.ril.TextAlign = ContentAlignment.MiddleLeft;
            this.label18.Name = "label18"; this.label18.Location = new Point(490, 8); this.label18.Size = new Size(16, 18);
            this.label18.Text = "月";
            this.label18.TextAlign = ContentAlignment.MiddleLeft;
            this.yuel.Name = "yuel"; this.yuel.Location = new Point(470, 8); this.yuel.Size = new Size(20, 18);
            this.yuel.TextAlign = ContentAlignment.MiddleLeft;
            this.label16.Name = "label16"; this.label16.Location = new Point(454, 8); this.label16.Size = new Size(16, 18);
            this.label16.Text = "年";
            this.label16.TextAlign = ContentAlignment.MiddleLeft;
            this.nianl.Name = "nianl"; this.nianl.Location = new Point(418, 8); this.nianl.Size = new Size(36, 18);
            this.nianl.TextAlign = ContentAlignment.MiddleLeft;
            this.label14.Name = "label14"; this.label14.Location = new Point(478, 141); this.label14.Size = new Size(40, 18);
            this.label14.Text = "kg";
            this.label14.TextAlign = ContentAlignment.MiddleLeft;
            this.label13.Name = "label13"; this.label13.Location = new Point(478, 109); this.label13.Size = new Size(40, 18);
            this.label13.Text = "kg";
            this.label13.TextAlign = ContentAlignment.MiddleLeft;
            this.label12.Name = "label12"; this.label12.Location = new Point(478, 77); this.label12.Size = new Size(40, 18);
            this.label12.Text = "kg";
            this.label12.TextAlign = ContentAlignment.MiddleLeft;
            this.button6.Name = "button6"; this.button6.Location = new Point(532, 241); this.button6.Size = new Size(54, 28);
            this.button6.Text = "打印";
            this.button7.Name = "button7"; this.button7.Location = new Point(532, 334); this.button7.Size = new Size(54, 28);
            this.button7.Text = "放行";
            this.button5.Name = "button5"; this.button5.Location = new Point(588, 210); this.button5.Size = new Size(54, 28);
            this.button5.Text = "保存";
            this.button8.Name = "button8"; this.button8.Location = new Point(588, 241); this.button8.Size = new Size(54, 28);
            this.button8.Text = "毛皮切换";
            this.panel2.Name = "panel2"; this.panel2.Location = new Point(6, 560); this.panel2.Size = new Size(520, 49);
            this.panel3.Name = "panel3"; this.panel3.Location = new Point(5, 6); this.panel3.Size = new Size(520, 90);
            this.label3.Name = "label3"; this.label3.Location = new Point(532, 34); this.label3.Size = new Size(40, 16);
            this.label3.Text = "司磅";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            this.label31.Name = "label31"; this.label31.Location = new Point(532, 154); this.label31.Size = new Size(108, 16);
            this.label31.TextAlign = ContentAlignment.MiddleLeft;
            this.label4.Name = "label4"; this.label4.Location = new Point(532, 70); this.label4.Size = new Size(40, 16);
            this.label4.Text = "司磅";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            this.label29.Name = "label29"; this.label29.Location = new Point(532, 122); this.label29.Size = new Size(108, 16);
            this.label29.TextAlign = ContentAlignment.MiddleLeft;
            this.maozhongsibangl.Name = "maozhongsibangl"; this.maozhongsibangl.Location = new Point(572, 34); this.maozhongsibangl.Size = new Size(66, 16);
            this.maozhongsibangl.TextAlign = ContentAlignment.MiddleLeft;
            this.label32.Name = "label32"; this.label32.Location = new Point(532, 138); this.label32.Size = new Size(108, 16);
            this.label32.TextAlign = ContentAlignment.MiddleLeft;
            this.pizhongsibangl.Name = "pizhongsibangl"; this.pizhongsibangl.Location = new Point(572, 70); this.pizhongsibangl.Size = new Size(66, 16);
            this.pizhongsibangl.TextAlign = ContentAlignment.MiddleLeft;
            this.label27.Name = "label27"; this.label27.Location = new Point(532, 106); this.label27.Size = new Size(108, 16);
            this.label27.TextAlign = ContentAlignment.MiddleLeft;
            this.maozhongshijianl.Name = "maozhongshijianl"; this.maozhongshijianl.Location = new Point(532, 50); this.maozhongshijianl.Size = new Size(108, 16);
            this.maozhongshijianl.TextAlign = ContentAlignment.MiddleLeft;
            this.pizhongshijianl.Name = "pizhongshijianl"; this.pizhongshijianl.Location = new Point(532, 86); this.pizhongshijianl.Size = new Size(108, 16);
            this.pizhongshijianl.TextAlign = ContentAlignment.MiddleLeft;
            this.label25.Name = "label25"; this.label25.Location = new Point(200, 100); this.label25.Size = new Size(84, 18);
            this.label25.TextAlign = ContentAlignment.MiddleLeft;
            this.label40.Name = "label40"; this.label40.Location = new Point(532, 190); this.label40.Size = new Size(52, 16);
            this.label40.Text = "0";
            this.label40.TextAlign = ContentAlignment.MiddleLeft;
            this.textBox10.Name = "textBox10"; this.textBox10.Location = new Point(532, 6); this.textBox10.Size = new Size(76, 22);
            this.label39.Name = "label39"; this.label39.Location = new Point(391, 137); this.label39.Size = new Size(84, 20);
            this.label39.TextAlign = ContentAlignment.MiddleLeft;
            this.comboBox10.Name = "comboBox10"; this.comboBox10.Location = new Point(88, 68); this.comboBox10.Size = new Size(100, 26);
            this.jinxiaoneil.Name = "jinxiaoneil"; this.jinxiaoneil.Location = new Point(13, 30); this.jinxiaoneil.Size = new Size(130, 18);
            this.jinxiaoneil.TextAlign = ContentAlignment.MiddleLeft;
            this.button21.Name = "button21"; this.button21.Location = new Point(532, 365); this.button21.Size = new Size(54, 28);
            this.button21.Text = "补打";
            this.button22.Name = "button22"; this.button22.Location = new Point(588, 365); this.button22.Size = new Size(54, 28);
            this.button22.Text = "打印";
            this.button23.Name = "button23"; this.button23.Location = new Point(588, 334); this.button23.Size = new Size(54, 28);
            this.button23.Text = "退出";
            this.chazhangliushui.Name = "chazhangliushui"; this.chazhangliushui.Location = new Point(214, 30); this.chazhangliushui.Size = new Size(70, 18);
            this.chazhangliushui.TextAlign = ContentAlignment.MiddleLeft;
            this.label54.Name = "label54"; this.label54.Location = new Point(457, 75); this.label54.Size = new Size(18, 18);
            this.label54.TextAlign = ContentAlignment.MiddleLeft;
            this.label55.Name = "label55"; this.label55.Location = new Point(457, 107); this.label55.Size = new Size(18, 18);
            this.label55.TextAlign = ContentAlignment.MiddleLeft;
            this.pictureBox1.Name = "pictureBox1"; this.pictureBox1.Location = new Point(612, 4); this.pictureBox1.Size = new Size(26, 26);
            this.label56.Name = "label56"; this.label56.Location = new Point(532, 172); this.label56.Size = new Size(108, 16);
            this.label56.TextAlign = ContentAlignment.MiddleLeft;
            this.checkBox3.Name = "checkBox3"; this.checkBox3.Location = new Point(290, 30); this.checkBox3.Size = new Size(94, 20);
            this.checkBox3.Text = "作为下次皮重";
            this.textBox2.Name = "textBox2"; this.textBox2.Location = new Point(391, 203); this.textBox2.Size = new Size(84, 26);
            this.button24.Name = "button24"; this.button24.Location = new Point(256, 69); this.button24.Size = new Size(28, 29);
            this.button24.Text = "卡";
            this.lab_kaohao.Name = "lab_kaohao"; this.lab_kaohao.Location = new Point(200, 50); this.lab_kaohao.Size = new Size(84, 18);
            this.lab_kaohao.TextAlign = ContentAlignment.MiddleLeft;
            this.pictureBox2.Name = "pictureBox2"; this.pictureBox2.Location = new Point(532, 400); this.pictureBox2.Size = new Size(104, 112);
            this.label8.Name = "label8"; this.label8.Location = new Point(13, 50); this.label8.Size = new Size(270, 18);
            this.label8.TextAlign = ContentAlignment.MiddleLeft;
            Font zhongliangziti = new Font("宋体", 15F, FontStyle.Bold);
            this.textBox8.Font = zhongliangziti;
            this.textBox1.Font = zhongliangziti;
            this.label21.Font = zhongliangziti;
            this.label22.Font = zhongliangziti;
            this.label23.Font = zhongliangziti;
            this.textBox3.Font = zhongliangziti;
            this.chehaoBox.Font = zhongliangziti;
            this.liushuihaol.Font = new Font("宋体", 10.5F, FontStyle.Bold);
            this.label21.BorderStyle = BorderStyle.Fixed3D; this.label21.TextAlign = ContentAlignment.MiddleRight;
            this.label22.BorderStyle = BorderStyle.Fixed3D; this.label22.TextAlign = ContentAlignment.MiddleRight;
            this.label23.BorderStyle = BorderStyle.Fixed3D; this.label23.TextAlign = ContentAlignment.MiddleRight;
            this.textBox8.ReadOnly = true; this.textBox1.ReadOnly = true; this.textBox10.ReadOnly = true;
            this.label44.Visible = false;
            this.checkBox1.Visible = false;
            this.checkBox3.Visible = false;
            this.checkBox2.Visible = false;
            this.button9.Visible = false;
            this.pictureBox1.BackColor = Color.LightSkyBlue;
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.Visible = false;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.BackColor = Color.FromArgb(255, 255, 225);
            this.panel2.Visible = false;
            this.panel3.Visible = false;
            this.panel5.Visible = false;
            this.FormClosing += new FormClosingEventHandler(this.AAzhongji_FormClosing);
            this.Load += new EventHandler(this.AAzhongji_Load);
            this.KeyDown += new KeyEventHandler(this.maopizhong_KeyDown);
            this.button19.Click += new EventHandler(this.button19_Click);
            this.button20.Click += new EventHandler(this.button20_Click);
            this.comboBox11.MouseClick += new MouseEventHandler(this.comboBox11_MouseClick);
            this.comboBox12.MouseClick += new MouseEventHandler(this.comboBox12_MouseClick);
            this.comboBox11.KeyDown += new KeyEventHandler(this.comboBox11_KeyDown);
            this.comboBox12.KeyDown += new KeyEventHandler(this.comboBox12_KeyDown);
            this.textBox37.KeyUp += new KeyEventHandler(this.textBox37_KeyUp);
            this.textBox41.KeyUp += new KeyEventHandler(this.textBox41_KeyUp);
            this.textBox7.KeyUp += new KeyEventHandler(this.textBox7_KeyUp);
            this.textBox43.KeyUp += new KeyEventHandler(this.textBox43_KeyUp);
            this.textBox22.MouseHover += new EventHandler(this.textBox22_MouseHover);
            this.textBox28.MouseHover += new EventHandler(this.textBox28_MouseHover);
            this.comboBox3.TextChanged += new EventHandler(this.comboBox3_TextChanged);
            this.textBox8.KeyPress += new KeyPressEventHandler(this.textBox8_KeyPress);
            this.comboBox2.TextChanged += new EventHandler(this.comboBox2_TextChanged);
            this.textBox3.KeyDown += new KeyEventHandler(this.textBox3_KeyDown);
            this.comboBox7.KeyDown += new KeyEventHandler(this.comboBox7_KeyDown);
            this.comboBox8.KeyDown += new KeyEventHandler(this.comboBox8_KeyDown);
            this.comboBox9.KeyDown += new KeyEventHandler(this.comboBox9_KeyDown);
            this.textBox5.KeyDown += new KeyEventHandler(this.textBox5_KeyDown);
            this.textBox2.KeyDown += new KeyEventHandler(this.textBox2_KeyDown);
            this.textBox4.KeyDown += new KeyEventHandler(this.textBox4_KeyDown);
            this.textBox9.KeyDown += new KeyEventHandler(this.textBox9_KeyDown);
            this.textBox11.KeyDown += new KeyEventHandler(this.textBox11_KeyDown);
            this.textBox12.KeyDown += new KeyEventHandler(this.textBox12_KeyDown);
            this.textBox6.KeyDown += new KeyEventHandler(this.textBox6_KeyDown);
            this.textBox7.KeyDown += new KeyEventHandler(this.textBox7_KeyDown);
            this.textBox41.KeyDown += new KeyEventHandler(this.textBox41_KeyDown);
            this.textBox43.KeyDown += new KeyEventHandler(this.textBox43_KeyDown);
            this.button4.KeyDown += new KeyEventHandler(this.button4_KeyDown);
            this.button5.KeyDown += new KeyEventHandler(this.button5_KeyDown);
            this.button23.Click += new EventHandler(this.button23_Click);
            this.comboBox3.SelectionChangeCommitted += new EventHandler(this.comboBox3_SelectionChangeCommitted);
            this.comboBox4.SelectionChangeCommitted += new EventHandler(this.comboBox4_SelectionChangeCommitted);
            this.textBox39.MouseClick += new MouseEventHandler(this.textBox39_MouseClick);
            this.label54.MouseHover += new EventHandler(this.label54_MouseHover);
            this.label55.MouseHover += new EventHandler(this.label55_MouseHover);
            this.请上磅ToolStripMenuItem.Click += new EventHandler(this.请上磅ToolStripMenuItem_Click);
            this.响铃提醒ToolStripMenuItem.Click += new EventHandler(this.响铃提醒ToolStripMenuItem_Click);
            this.违章停车ToolStripMenuItem.Click += new EventHandler(this.违章停车ToolStripMenuItem_Click);
            this.请下磅ToolStripMenuItem.Click += new EventHandler(this.请下磅ToolStripMenuItem_Click);
            this.干扰过磅ToolStripMenuItem.Click += new EventHandler(this.干扰过磅ToolStripMenuItem_Click);
            this.请来磅房ToolStripMenuItem.Click += new EventHandler(this.请来磅房ToolStripMenuItem_Click);
            this.停车熄火ToolStripMenuItem.Click += new EventHandler(this.停车熄火ToolStripMenuItem_Click);
            this.自制喊话ToolStripMenuItem.Click += new EventHandler(this.自制喊话ToolStripMenuItem_Click);
            this.司机下车ToolStripMenuItem.Click += new EventHandler(this.司机下车ToolStripMenuItem_Click);
            this.pictureBox1.MouseHover += new EventHandler(this.pictureBox1_MouseHover);
            this.重新上磅ToolStripMenuItem.Click += new EventHandler(this.重新上磅ToolStripMenuItem_Click);
            this.textBox9.TextChanged += new EventHandler(this.textBox9_TextChanged);
            this.comboBox5.TextChanged += new EventHandler(this.comboBox5_TextChanged);
            this.button22.MouseClick += new MouseEventHandler(this.button22_MouseClick);
            this.button6.MouseClick += new MouseEventHandler(this.button6_MouseClick);
            this.textBox41.KeyPress += new KeyPressEventHandler(this.textBox41_KeyPress);
            this.toolStripMenuItem3.Click += new EventHandler(this.toolStripMenuItem3_Click);
            this.button9.Click += new EventHandler(this.button9_Click_2);
            this.toolStripMenuItem4.Click += new EventHandler(this.toolStripMenuItem4_Click);
            this.checkBox3.CheckedChanged += new EventHandler(this.checkBox3_CheckedChanged);
            this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
            this.pictureBox2.MouseHover += new EventHandler(this.pictureBox2_MouseHover);
            this.pictureBox2.DoubleClick += new EventHandler(this.pictureBox2_DoubleClick);
            this.button24.Click += new EventHandler(this.button24_Click);
            this.button4.Click += new EventHandler(this.button4_Click);
            this.button10.Click += new EventHandler(this.button10_Click);
            this.button11.Click += new EventHandler(this.button11_Click_1);
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.button5.Click += new EventHandler(this.button5_Click);
            this.textBox3.KeyUp += new KeyEventHandler(this.textBox3_KeyUp);
            this.button4.KeyUp += new KeyEventHandler(this.button4_KeyUp);
            this.button8.Click += new EventHandler(this.button8_Click);
            this.textBox3.MouseDoubleClick += new MouseEventHandler(this.textBox3_MouseDoubleClick);
            this.清除内容ToolStripMenuItem.Click += new EventHandler(this.清除内容ToolStripMenuItem_Click);
            this.关闭窗口ToolStripMenuItem.Click += new EventHandler(this.关闭窗口ToolStripMenuItem_Click);
            this.label23.TextChanged += new EventHandler(this.label23_TextChanged);
            this.textBox6.TextChanged += new EventHandler(this.textBox6_TextChanged);
            this.textBox6.MouseClick += new MouseEventHandler(this.textBox6_MouseClick);
            this.textBox7.MouseClick += new MouseEventHandler(this.textBox7_MouseClick);
            this.textBox1.MouseClick += new MouseEventHandler(this.textBox1_MouseClick);
            this.textBox8.TextChanged += new EventHandler(this.textBox8_TextChanged);
            this.button16.Click += new EventHandler(this.button16_Click);
            this.button17.Click += new EventHandler(this.button17_Click);
            this.button18.Click += new EventHandler(this.button18_Click);
            this.Controls.AddRange(new Control[] {
                this.textBox42, this.textBox45, this.label24, this.textBox48, this.textBox36, this.label1,
                this.textBox37, this.textBox50, this.label10, this.textBox51, this.label7, this.textBox43,
                this.textBox40, this.label6, this.textBox41, this.textBox38, this.label5, this.textBox39,
                this.textBox35, this.comboBox12, this.button20, this.textBox34, this.comboBox11, this.button19,
                this.button4, this.textBox33, this.comboBox9, this.button18, this.label45, this.checkBox1,
                this.checkBox2, this.label44, this.button3, this.button2, this.textBox32, this.comboBox8,
                this.button1, this.button17, this.textBox31, this.comboBox7, this.button16, this.comboBox1,
                this.textBox30, this.button9, this.textBox29, this.textBox28, this.textBox27, this.textBox26,
                this.textBox25, this.textBox23, this.textBox22, this.textBox21, this.textBox20, this.textBox19,
                this.textBox18, this.textBox17, this.textBox16, this.textBox15, this.textBox14, this.textBox13,
                this.textBox24, this.zidingliushui, this.textBox8, this.label52, this.textBox7, this.label51,
                this.textBox6, this.label49, this.textBox1, this.comboBox6, this.comboBox5, this.button14,
                this.button13, this.comboBox4, this.comboBox3, this.button12, this.button11, this.button10,
                this.comboBox2, this.label48, this.textBox12, this.textBox11, this.label43, this.textBox9,
                this.label30, this.label34, this.label35, this.textBox4, this.label38, this.textBox5,
                this.label2, this.chehaoBox, this.liushuihaol, this.label28, this.textBox3, this.label23,
                this.label22, this.label21, this.label20, this.ril, this.label18, this.yuel,
                this.label16, this.nianl, this.label14, this.label13, this.label12, this.button6,
                this.button7, this.button5, this.button8, this.label3, this.label31, this.label4,
                this.label29, this.maozhongsibangl, this.label32, this.pizhongsibangl, this.label27, this.maozhongshijianl,
                this.pizhongshijianl, this.label25, this.label40, this.textBox10, this.label39, this.comboBox10,
                this.jinxiaoneil, this.button21, this.button22, this.button23, this.chazhangliushui, this.label54,
                this.label55, this.pictureBox1, this.label56, this.checkBox3, this.textBox2, this.button24,
                this.lab_kaohao, this.pictureBox2, this.label8, this.panel5, this.panel1, this.panel2,
                this.panel3
            });
            this.ClientSize = new Size(644, 530);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.KeyPreview = true;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "AAzhongji";
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Borderless, read-only text boxes with TabStop off serve as captions: textBox42 at (318,
        /// 376) is the right-column caption for textBox43 at (391, 371), with label7 as its unit,
        /// and focus skips it when tabbing.
        /// </summary>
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
        /// <summary>
        /// The picker combo boxes and chehaoBox are public, so other classes can read or fill them
        /// directly; each picker except comboBox10 sits at x = 88, with a button at x = 284 on the
        /// same row.
        /// </summary>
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
        /// <summary>
        /// Protected rather than private, so a derived form can reach this bordered box at (312,
        /// 64), which lies behind the three weight rows.
        /// </summary>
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
        /// <summary>
        /// Shares the top row with textBox3, which starts at x = 135 just after this 44-pixel-wide
        /// box ends at 133; both use the bold 15-point font.
        /// </summary>
        public ComboBox chehaoBox;
        private Label liushuihaol;
        private Label label28;
        private TextBox textBox3;
        /// <summary>
        /// label21, label22 and label23 are bold, sunken, right-aligned readouts at x = 356, y =
        /// 69, 101 and 133; the first two sit exactly over the read-only textBox8 and textBox1, and
        /// only label23 has a TextChanged handler.
        /// </summary>
        private Label label23;
        private Label label22;
        private Label label21;
        private Label label20;
        /// <summary>
        /// These three labels start empty and sit at the top right in the order nianl (x 418), yuel
        /// (470), ril (506), each followed by a one-character fixed label: label16, label18 and
        /// label20.
        /// </summary>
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
        /// <summary>
        /// None of the fields from here to the end has an initializer, and InitializeComponent
        /// assigns only control fields, so each of these starts at its type's default: false, 0,
        /// 0.0 or null.
        /// </summary>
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
        /// <summary>
        /// As structs, these two colors start as the default Color value, whose IsEmpty is true,
        /// not as black.
        /// </summary>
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
