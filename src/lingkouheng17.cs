/*
 * Builds and prints a ruled weighing slip for one record per detail pass. The constructor calls
 * InitializeComponent to create the grid of lines and labels, then rebinds the price, freight,
 * remarks and guige cells and fills the copy captions from flags and texts read from
 * Form1denglu.main. As each record is formatted, detail_Format rewrites the bound text: it rounds
 * weights, appends units and "元", reformats the date and writes the print count and daily totals.
 * bangdaninit then sends Document to one or two printers according to the dayinmoshi setting. The
 * settings object is the only state the methods share, and each method reads it again on every
 * call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Drawing;
using System.Drawing.Printing;
namespace JALBELIO {
    /// <summary>
    /// Weighing slip report laid out as one detail section of ruled table cells. The constructor
    /// picks data fields from the settings on Form1denglu.main, and detail_Format rewrites the
    /// bound text on every record before it is drawn.
    /// </summary>
    public class Lingkouheng17 : DataDynamics.ActiveReports.ActiveReport3 {
        /// <summary>
        /// The single section that holds every line, label, picture and barcode. Its Format event
        /// is wired to detail_Format.
        /// </summary>
        private DataDynamics.ActiveReports.Detail detail;
        private System.ComponentModel.Container components;
        /// <summary>
        /// The table rules: horizontal lines split the rows and vertical lines split the columns,
        /// all placed in InitializeComponent.
        /// </summary>
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Line line5;
        /// <summary>
        /// Caption cells on the left of each row, bound to the matching "…name" fields so the data
        /// supplies the caption text.
        /// </summary>
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.Label label4;
        private DataDynamics.ActiveReports.Label label5;
        private DataDynamics.ActiveReports.Label label7;
        private DataDynamics.ActiveReports.Label label8;
        /// <summary>
        /// Serial number cell. detail_Format prefixes it and may hide it.
        /// </summary>
        private DataDynamics.ActiveReports.Label label10;
        private DataDynamics.ActiveReports.Label label11;
        private DataDynamics.ActiveReports.Label label12;
        private DataDynamics.ActiveReports.Label label14;
        private DataDynamics.ActiveReports.Label label15;
        private DataDynamics.ActiveReports.Label label17;
        private DataDynamics.ActiveReports.Label label19;
        private DataDynamics.ActiveReports.Label label20;
        /// <summary>
        /// Gross, tare and deduction value cells (label26, label27, label28). detail_Format rounds
        /// them in ton mode and appends the unit.
        /// </summary>
        private DataDynamics.ActiveReports.Label label26;
        private DataDynamics.ActiveReports.Label label27;
        private DataDynamics.ActiveReports.Label label28;
        private DataDynamics.ActiveReports.Line line4;
        /// <summary>
        /// Date cell, rewritten into a fixed Chinese date pattern on every record.
        /// </summary>
        private DataDynamics.ActiveReports.Label label34;
        private DataDynamics.ActiveReports.Line line9;
        private DataDynamics.ActiveReports.Label label6;
        private DataDynamics.ActiveReports.Label label23;
        private DataDynamics.ActiveReports.Line line10;
        private DataDynamics.ActiveReports.Label label29;
        private DataDynamics.ActiveReports.Label label30;
        private DataDynamics.ActiveReports.Label label31;
        private DataDynamics.ActiveReports.Label label32;
        private DataDynamics.ActiveReports.Label label1;
        /// <summary>
        /// Title cell bound to "dianhua". The constructor and detail_Format overwrite it in "进出货"
        /// mode.
        /// </summary>
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.Line line12;
        private DataDynamics.ActiveReports.Line line6;
        private DataDynamics.ActiveReports.Line line11;
        private DataDynamics.ActiveReports.Line line14;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.Line line8;
        private DataDynamics.ActiveReports.Label label18;
        /// <summary>
        /// Copy captions (with label22, label25, label33, label35), filled from yilian … wulian in
        /// the constructor.
        /// </summary>
        private DataDynamics.ActiveReports.Label label21;
        private DataDynamics.ActiveReports.Label label22;
        private DataDynamics.ActiveReports.Label label25;
        /// <summary>
        /// Remarks-row value, hidden by design. It becomes visible when price, volume or daily
        /// totals take over the row.
        /// </summary>
        private DataDynamics.ActiveReports.Label label9;
        private DataDynamics.ActiveReports.Label label40;
        /// <summary>
        /// Hidden cells bound to volume and cumulative trip count, weight and volume. They are read
        /// only to compose label9's totals text.
        /// </summary>
        private DataDynamics.ActiveReports.Label label52;
        private DataDynamics.ActiveReports.Label label51;
        private DataDynamics.ActiveReports.Label label53;
        private DataDynamics.ActiveReports.Label label54;
        private DataDynamics.ActiveReports.Label label13;
        private DataDynamics.ActiveReports.Label label41;
        private DataDynamics.ActiveReports.Label label42;
        private DataDynamics.ActiveReports.Label label43;
        private DataDynamics.ActiveReports.Label label44;
        private DataDynamics.ActiveReports.Picture picture1;
        /// <summary>
        /// Bound to "tiaoma". Visibility, caption and style come from the settings in
        /// detail_Format.
        /// </summary>
        private DataDynamics.ActiveReports.Barcode barcode1;
        /// <summary>
        /// Hidden, bound to "guige". Its text is used only to build label2's title.
        /// </summary>
        private DataDynamics.ActiveReports.Label label16;
        private DataDynamics.ActiveReports.Label label24;
        private DataDynamics.ActiveReports.Label label33;
        private DataDynamics.ActiveReports.Label label35;

        public Lingkouheng17() {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // PaperSize is measured in hundredths of an inch, so this is 8.15 x 3.67 inches. The
            // 3.32-inch detail section fits within that height. This runs after
            // InitializeComponent, so it replaces the A4 size set there.
            PaperSize myPagerSize=new PaperSize("Custom Paper Size",815,367);
            //定义纸张类型为用户自定义 
            PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Custom; 
            // The custom size is assigned to the document's printer, which bangdaninit later
            // prints through.
            Document.Printer.PaperSize = myPagerSize; 
            // These assignments replace the design-time captions such as "客户(白)" with the
            // configured texts.
            label21.Text = Form1denglu.main.yilian;
            label22.Text = Form1denglu.main.erlian;
            label25.Text = Form1denglu.main.sanlian;
            label33.Text = Form1denglu.main.silian;
            label35.Text = Form1denglu.main.wulian;
            // The operator row's caption and value cells take plain text from the settings rather
            // than data.
            label42.Text = Form1denglu.main.jianbang;
            label43.Text = Form1denglu.main.siji;
            // Unless deductions are shown as a percentage, the deduction cell is bound to the
            // actual deducted weight instead of "lingkou".
            if (Form1denglu.main.gongshikouzhong != "%") {
                label28.DataField = "shijikouliang";
            }
            // With unit price enabled, label13/label19 show the price name and value,
            // label17/label20 show the weighing-fee name and amount, and the remarks row shows the
            // amount in words.
            if (Form1denglu.main.qiyongdanjia=="1")
            {
                this.label13.DataField = "danjianame";
                this.label19.DataField = "danjia";
                label17.DataField = "bangfeiname";
                label20.DataField = "feiyong";
                // When price and freight are both enabled, freight replaces the first pair of
                // fields, while the second pair keeps the weighing fee.
                if (Form1denglu.main.qiyongyunfei=="1")
                {
                    this.label13.DataField = "yunfeiname";
                    this.label19.DataField = "yunfeijine";
                }
                label18.Text = "金额大写";
                label9.DataField = "jinedaxie";
                label9.Visible = true;
            }
            else if (Form1denglu.main.qiyongyunfei == "1")
            {
                // Freight alone uses the freight unit-price pair in the first slot and the freight
                // amount pair in the second.
                label13.DataField = "yundanjianame";
                label19.DataField = "yunfeidanjia";
                label17.DataField = "yunfeiname";
                label20.DataField = "yunfeijine";
            }
            // In "进出货" mode the two lower rows move from guige/bei1 to bei1/bei2. label16 still
            // holds its design text "guige" here, so the title is "guige单" until detail_Format
            // runs.
            if (Form1denglu.main.guigename=="进出货") {
                label29.DataField = "bei1name";
                label30.DataField = "bei1";
                label31.DataField = "bei2name";
                label32.DataField = "bei2";
                label2.Text = label16.Text + "单";
            }
            // This comes after the price block, so volume takes the remarks row over from the
            // amount in words.
            if (Form1denglu.main.qiyongfangliang != "0")
            {
                label18.Text = Form1denglu.main.fangliangname;
                label9.DataField = "fangliang";
                label9.Visible = true;
            }
        }
        protected override void Dispose(bool disposing) {
            // The components container is released only on explicit disposal. Base cleanup runs in
            // both cases.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Prints the rendered document once per target printer. The printer name stays set on the
        /// document between calls, so each print goes to the name assigned last.
        /// </summary>
        public void bangdaninit() {
            // "zhidingshuangda" prints two copies, first to dayinji1 and then to dayinji2. The
            // three false arguments request no print dialog, no status dialog and no separate
            // printing thread.
            if (Form1denglu.main.dayinmoshi=="zhidingshuangda") {
                this.Document.Printer.PrinterName = Form1denglu.main.dayinji1;
                this.Document.Print(false, false, false);
                this.Document.Printer.PrinterName = Form1denglu.main.dayinji2;
                this.Document.Print(false, false, false);
            } else if (Form1denglu.main.dayinmoshi == "shuangda") {
           
                    // The first copy goes to whatever printer is already set on the document. Only
                    // the second copy is redirected to dayinji2.
                    this.Document.Print(false, false, false);
                this.Document.Printer.PrinterName = Form1denglu.main.dayinji2;
                this.Document.Print(false, false, false);
            } else if (Form1denglu.main.dayinmoshi == "zidingdanda") {
                // "zidingdanda" prints a single copy to dayinji1.
                this.Document.Printer.PrinterName = Form1denglu.main.dayinji1;
                this.Document.Print(false, false, false);
            } else {
                // Any other value, including null, prints one copy to the printer name currently
                // set on the document.
                this.Document.Print(false, false, false);
            }
        }
        /// <summary>
        /// Returns -1 when the text has no space, and throws on null.
        /// </summary>
        public int kongge(string sss) {
            // For example, "AB 12" returns 2.
            return sss.IndexOf(" ");
        }
        /// <summary>
        /// Runs for each record after the fields are bound. The order matters: numbers are
        /// reformatted first, and units are appended only afterwards, because text such as "12.500
        /// 吨" no longer parses.
        /// </summary>
        private void detail_Format(object sender, System.EventArgs eArgs) {
            try {
                // The barcode is shown only when qiyongtiaoma is "1". Its human-readable caption
                // sits below the bars only when qiyongwenzi is also "1".
                if (Form1denglu.main.qiyongtiaoma == "1") {
                    barcode1.Visible = true;
                    if (Form1denglu.main.qiyongwenzi == "1") {
                        barcode1.CaptionPosition = DataDynamics.ActiveReports.BarCodeCaptionPosition.Below;
                    } else {
                        barcode1.CaptionPosition = DataDynamics.ActiveReports.BarCodeCaptionPosition.None;
                    }
                    // Any failure in the barcode setup is swallowed, and the barcode keeps its
                    // earlier state.
                    barcode1.Style = Form1denglu.main.fanhuileixing(Form1denglu.main.tiaomageshi);
                    // Both 2D styles get a 0.8-inch square. Any other style keeps the control's
                    // current size, which is 1.75 x 0.4375 inches from the designer unless an
                    // earlier pass changed it.
                    if (Form1denglu.main.tiaomageshi == "Pdf417") {
                        barcode1.Width = 0.8F;
                        barcode1.Height = 0.8F;
                    } else if (Form1denglu.main.tiaomageshi == "QRCode") {
                        barcode1.Width = 0.8F;
                        barcode1.Height = 0.8F;
                    }
                } else {
                    barcode1.Visible = false;
                }
            } catch {
            }
            try {
                // The logo path is bangdantujing plus a fixed subfolder and file name, and the
                // file is read again on every record.
                if (Form1denglu.main.guigexiao == "2") {
                    // If the logo file is missing or unreadable, the exception is swallowed and
                    // the picture stays empty.
                    picture1.Image = Image.FromFile(Form1denglu.main.bangdantujing + "\\磅单图标\\logo.jpg");
                }
            } catch {
            }
            try {
                // Weights are rounded to zhongliangweishu decimals. For example, "12.5" with "3"
                // gives "12.500". If a parse fails, the rest of this block is skipped, but the
                // units below are still appended.
                if (Form1denglu.main.kgdun == "吨" && label23.Text.Trim().Length > 0) {
                    label26.Text = double.Parse(label26.Text).ToString("F" + Form1denglu.main.zhongliangweishu);
                    label27.Text = double.Parse(label27.Text).ToString("F" + Form1denglu.main.zhongliangweishu);
                    try {
                        if (Form1denglu.main.gongshikouzhong != "%") {
                            // An empty deduction throws here. The inner catch takes it, so nothing
                            // is appended and the net weight is still formatted.
                            label28.Text = double.Parse(label28.Text).ToString("F" + Form1denglu.main.zhongliangweishu);
                            if (label28.Text.Trim().Length > 0) {
                                label28.Text = label28.Text + " " + Form1denglu.main.kgdun;
                            }
                        } else if (label28.Text.Trim().Length > 0) {
                            // In percent mode the deduction is not rounded. For example, "5"
                            // becomes "5 %".
                            label28.Text = label28.Text + " %";
                        }
                    } catch {
                    }
                    label23.Text = double.Parse(label23.Text).ToString("F" + Form1denglu.main.zhongliangweishu);
                } else if (Form1denglu.main.kgdun == "kg") {
                    if (Form1denglu.main.gongshikouzhong != "%") {
                        if (label28.Text.Trim().Length > 0) {
                            label28.Text = label28.Text + " " + Form1denglu.main.kgdun;
                        }
                    } else if (label28.Text.Trim().Length > 0) {
                        label28.Text = label28.Text + " %";
                    }
                }
            } catch {
            }
            // Units are appended only to non-empty cells, so a blank weight stays blank.
            if (label26.Text.Trim().Length > 0) {
                label26.Text = label26.Text + " " + Form1denglu.main.kgdun;
            }
            if (label27.Text.Trim().Length > 0) {
                label27.Text = label27.Text + " " + Form1denglu.main.kgdun;
            }
            if (label23.Text.Trim().Length > 0) {
                label23.Text = label23.Text + " " + Form1denglu.main.kgdun;
            }
            // The prefix is added even to an empty number. For example, "00012" becomes
            // "编号:00012".
            label10.Text = "编号:" + label10.Text;
            if (Form1denglu.main.liushuiyangshi == "2") {
                label10.Visible = false;
            }
            // An empty or invalid date is not caught here and leaves this handler with an
            // exception.
            label34.Text = System.DateTime.Parse(label34.Text).ToString("日期:yyyy年MM月dd日 HH:mm:ss");
            if (Form1denglu.main.xianshicishu == "0") {
                label40.Visible = false;
            } else {
                // For example, "3" becomes "第3次打印".
                label40.Text = "第" + label40.Text + "次打印";
            }
            // label9 is bound to "fangliang" by the constructor in this mode. zhuanyongziduan is
            // appended directly, with no space.
            if (Form1denglu.main.qiyongfangliang != "0" && label9.Text.Trim().Length >0) {
                label18.Text = Form1denglu.main.fangliangname;
                if (label9.Text.Trim().Length > 0) {
                    label9.Text = label9.Text + Form1denglu.main.zhuanyongziduan;
                }
            }
            // Either price or freight mode gets the currency suffix on both money cells. For
            // example, "35.5" becomes "35.5 元", and empty cells stay empty.
            if (Form1denglu.main.qiyongdanjia=="1" || Form1denglu.main.qiyongyunfei=="1")
            {
                if (label19.Text.Trim().Length > 0){
                label19.Text = label19.Text + " 元";
                }
                if (label20.Text.Trim().Length > 0)
                {
                    label20.Text = label20.Text + " 元";
                }
            }
            // The daily totals replace anything placed in the remarks row earlier, whether the
            // amount in words or the volume. For example, 5 trips with a total of 60 give "5 车
            // 合计：60 吨". The total is not re-rounded.
            if (Form1denglu.main.qiyongtongji == "1") {
                // Volume totals are used only when qiyongfangliang is exactly "1", and label9 is
                // already visible from the constructor. For example, label52 "8", label51 "5" and
                // label54 "40" give "8方 当日:5 车 共:40方". Any other value falls to the weight totals.
                if (Form1denglu.main.qiyongfangliang=="1") {
                    label18.Text = Form1denglu.main.fangliangname;
                    // beiyong1 only chooses whether the volume is written as "m³" or "方".
                    if (Form1denglu.main.beiyong1 == "1")
                    { label9.Text = label52.Text.Trim() + "m³ 当日:" + label51.Text + " 车 共:" + label54.Text + "m³";}
                    else
                        label9.Text = label52.Text.Trim() + "方 当日:" + label51.Text + " 车 共:" + label54.Text + "方";
                }else{
                // The weight-totals case makes label9 visible itself, because no constructor
                // branch may have done so.
                label18.Text = "当日累计";
                label9.Visible = true;
                label9.Text = label51.Text + " 车    合计：" + label53.Text + " " + Form1denglu.main.kgdun;
                }
            }
            if (Form1denglu.main.guigename == "进出货")
            {
                // This overwrites the title set in the constructor, now using the bound guige
                // value.
                this.label2.Text = label16.Text + Form1denglu.main.dianhua;
            }
        }

        #region ActiveReports 设计器生成的代码
        /// <summary>
        /// Character set 134 is the GDI GB2312 charset, which is needed to render the Chinese text.
        /// </summary>
        private static Font SongTi(float size) {
            // Each call creates a new Font, so every label gets its own instance.
            return new Font("宋体", size, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        }

        /// <summary>
        /// Bold 14.25-point face used only for the company name and the title.
        /// </summary>
        private static Font YaHeiBold() {
            return new Font("微软雅黑", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        }

        /// <summary>
        /// Clearing every border side leaves the separate Line controls as the only grid, so no
        /// cell draws a border of its own.
        /// </summary>
        private static void SetupBorder(DataDynamics.ActiveReports.ARControl control) {
            control.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            control.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            control.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            control.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
        }

        /// <summary>
        /// Coordinates are inches within the detail section. Equal Y values give a horizontal rule
        /// and equal X values a vertical one. For example, line8 at x = 1.5 runs from y 0.6875 to
        /// 2.9375 and separates the caption column from the values.
        /// </summary>
        private static void SetupLine(DataDynamics.ActiveReports.Line line, string name, float x1, float x2, float y1, float y2) {
            SetupBorder(line);
            line.LineWeight = 1F;
            line.Name = name;
            line.X1 = x1;
            line.X2 = x2;
            line.Y1 = y1;
            line.Y2 = y2;
        }

        /// <summary>
        /// A null alignment or null dataField leaves the control's default in place. The resource
        /// key name + ".Location" must exist, because unboxing a missing entry into PointF throws.
        /// </summary>
        private static void SetupLabel(ComponentResourceManager resources, DataDynamics.ActiveReports.Label label, string name, string dataField, Font font, float width, float height, string text, DataDynamics.ActiveReports.TextAlignment? alignment, DataDynamics.ActiveReports.VerticalTextAlignment? verticalAlignment) {
            if (alignment.HasValue) {
                label.Alignment = alignment.Value;
            }
            SetupBorder(label);
            if (dataField != null) {
                label.DataField = dataField;
            }
            label.Font = font;
            // Clears any link, so a click on the rendered cell does nothing.
            label.HyperLink = null;
            label.Location = (PointF)resources.GetObject(name + ".Location");
            label.Name = name;
            // Sizes are in inches. A 0.375 row height matches the spacing between rules such as
            // 0.6875 and 1.0625, so each cell fills one table row.
            label.Size = new SizeF(width, height);
            label.Text = text;
            if (verticalAlignment.HasValue) {
                label.VerticalAlignment = verticalAlignment.Value;
            }
        }

        /// <summary>
        /// Every control is placed between BeginInit and EndInit. Bound labels keep their field
        /// name as design text until data replaces it.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Lingkouheng17));
            DataDynamics.ActiveReports.TextAlignment right = DataDynamics.ActiveReports.TextAlignment.Right;
            DataDynamics.ActiveReports.TextAlignment center = DataDynamics.ActiveReports.TextAlignment.Center;
            DataDynamics.ActiveReports.VerticalTextAlignment middle = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            DataDynamics.ActiveReports.VerticalTextAlignment bottom = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;

            this.detail = new DataDynamics.ActiveReports.Detail();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.label3 = new DataDynamics.ActiveReports.Label();
            this.label4 = new DataDynamics.ActiveReports.Label();
            this.label5 = new DataDynamics.ActiveReports.Label();
            this.label7 = new DataDynamics.ActiveReports.Label();
            this.label8 = new DataDynamics.ActiveReports.Label();
            this.label10 = new DataDynamics.ActiveReports.Label();
            this.label11 = new DataDynamics.ActiveReports.Label();
            this.label12 = new DataDynamics.ActiveReports.Label();
            this.label14 = new DataDynamics.ActiveReports.Label();
            this.label15 = new DataDynamics.ActiveReports.Label();
            this.label17 = new DataDynamics.ActiveReports.Label();
            this.label19 = new DataDynamics.ActiveReports.Label();
            this.label20 = new DataDynamics.ActiveReports.Label();
            this.label26 = new DataDynamics.ActiveReports.Label();
            this.label27 = new DataDynamics.ActiveReports.Label();
            this.label28 = new DataDynamics.ActiveReports.Label();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.label34 = new DataDynamics.ActiveReports.Label();
            this.line9 = new DataDynamics.ActiveReports.Line();
            this.label6 = new DataDynamics.ActiveReports.Label();
            this.label23 = new DataDynamics.ActiveReports.Label();
            this.line10 = new DataDynamics.ActiveReports.Line();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.line11 = new DataDynamics.ActiveReports.Line();
            this.label29 = new DataDynamics.ActiveReports.Label();
            this.label30 = new DataDynamics.ActiveReports.Label();
            this.label31 = new DataDynamics.ActiveReports.Label();
            this.label32 = new DataDynamics.ActiveReports.Label();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.line12 = new DataDynamics.ActiveReports.Line();
            this.line14 = new DataDynamics.ActiveReports.Line();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.line8 = new DataDynamics.ActiveReports.Line();
            this.label18 = new DataDynamics.ActiveReports.Label();
            this.label21 = new DataDynamics.ActiveReports.Label();
            this.label22 = new DataDynamics.ActiveReports.Label();
            this.label25 = new DataDynamics.ActiveReports.Label();
            this.label9 = new DataDynamics.ActiveReports.Label();
            this.label40 = new DataDynamics.ActiveReports.Label();
            this.label52 = new DataDynamics.ActiveReports.Label();
            this.label51 = new DataDynamics.ActiveReports.Label();
            this.label53 = new DataDynamics.ActiveReports.Label();
            this.label54 = new DataDynamics.ActiveReports.Label();
            this.label13 = new DataDynamics.ActiveReports.Label();
            this.label41 = new DataDynamics.ActiveReports.Label();
            this.label42 = new DataDynamics.ActiveReports.Label();
            this.label43 = new DataDynamics.ActiveReports.Label();
            this.label44 = new DataDynamics.ActiveReports.Label();
            this.picture1 = new DataDynamics.ActiveReports.Picture();
            this.barcode1 = new DataDynamics.ActiveReports.Barcode();
            this.label16 = new DataDynamics.ActiveReports.Label();
            this.label24 = new DataDynamics.ActiveReports.Label();
            this.label33 = new DataDynamics.ActiveReports.Label();
            this.label35 = new DataDynamics.ActiveReports.Label();

            ISupportInitialize[] initializables = new ISupportInitialize[] {
                label3, label4, label5, label7, label8, label10, label11, label12, label14, label15,
                label17, label19, label20, label26, label27, label28, label34, label6, label23, label29,
                label30, label31, label32, label1, label2, label18, label21, label22, label25, label9,
                label40, label52, label51, label53, label54, label13, label41, label42, label43, label44,
                picture1, label16, label24, label33, label35
            };
            foreach (ISupportInitialize item in initializables) {
                item.BeginInit();
            }

            // detail
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                line1, line2, line3, line5, label3, label4, label5, label7, label8, label10,
                label11, label12, label14, label15, label17, label19, label20, label26, label27, label28,
                line4, label34, line9, label6, label23, line10, line6, line11, label29, label30,
                label31, label32, label1, label2, line12, line14, line7, line8, label18, label21,
                label22, label25, label9, label40, label52, label51, label53, label54, label13, label41,
                label42, label43, label44, picture1, barcode1, label16, label24, label33, label35
            });
            this.detail.Height = 3.322917F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);

            // table lines
            SetupLine(line1, "line1", 0.6875F, 6.5625F, 0.6875F, 0.6875F);
            SetupLine(line2, "line2", 0.6875F, 6.5625F, 1.0625F, 1.0625F);
            SetupLine(line3, "line3", 0.6875F, 6.5625F, 1.4375F, 1.4375F);
            SetupLine(line5, "line5", 6.5625F, 6.5625F, 0.6875F, 2.9375F);
            SetupLine(line4, "line4", 0.6875F, 6.5625F, 1.8125F, 1.8125F);
            SetupLine(line9, "line9", 4.4375F, 6.5625F, 2.1875F, 2.1875F);
            SetupLine(line10, "line10", 0.6875F, 6.5625F, 2.5625F, 2.5625F);
            SetupLine(line6, "line6", 5.25F, 5.25F, 0.6875F, 2.9375F);
            SetupLine(line11, "line11", 4.4375F, 4.4375F, 0.6875F, 2.9375F);
            SetupLine(line12, "line12", 0.6875F, 4.4375F, 2.1875F, 2.1875F);
            SetupLine(line14, "line14", 0.6875F, 6.5625F, 2.9375F, 2.9375F);
            SetupLine(line7, "line7", 0.6875F, 0.6875F, 0.6875F, 2.9375F);
            SetupLine(line8, "line8", 1.5F, 1.5F, 0.6875F, 2.9375F);

            // labels
            SetupLabel(resources, label3, "label3", "maozhongname", SongTi(12F), 0.8125F, 0.375F, "毛重", right, middle);
            SetupLabel(resources, label4, "label4", "pizhongname", SongTi(12F), 0.8125F, 0.375F, "皮重", right, middle);
            SetupLabel(resources, label5, "label5", "kouliangname", SongTi(12F), 0.8125F, 0.375F, "扣重", right, middle);
            SetupLabel(resources, label7, "label7", "danweiname", SongTi(12F), 0.8125F, 0.375F, "单位", right, middle);
            SetupLabel(resources, label8, "label8", "danwei", SongTi(12F), 2.875F, 0.375F, "danwei", null, middle);
            SetupLabel(resources, label10, "label10", "liushuihao", SongTi(12F), 2.3125F, 0.25F, "liushuihao", center, bottom);
            SetupLabel(resources, label11, "label11", "pinmingname", SongTi(12F), 0.8125F, 0.375F, "材料材料", right, middle);
            SetupLabel(resources, label12, "label12", "chehaoname", SongTi(12F), 0.8125F, 0.375F, "车 号", right, middle);
            SetupLabel(resources, label14, "label14", "pinming", SongTi(12F), 2.875F, 0.375F, "pinming", null, middle);
            SetupLabel(resources, label15, "label15", "chehao", SongTi(12F), 2.875F, 0.375F, "chehao", null, middle);
            SetupLabel(resources, label17, "label17", null, SongTi(12F), 0.8125F, 0.375F, "皮重司磅", right, middle);
            SetupLabel(resources, label19, "label19", "maozhongsibang", SongTi(12F), 0.938F, 0.375F, "maozhongsibang", center, middle);
            SetupLabel(resources, label20, "label20", "pizhongsibang", SongTi(12F), 0.938F, 0.375F, "pizhongsibang", center, middle);
            SetupLabel(resources, label26, "label26", "maozhong", SongTi(12F), 0.938F, 0.375F, "maozhong", center, middle);
            SetupLabel(resources, label27, "label27", "pizhong", SongTi(12F), 0.938F, 0.375F, "pizhong", center, middle);
            SetupLabel(resources, label28, "label28", "lingkou", SongTi(12F), 0.938F, 0.375F, "lingkou", center, middle);
            SetupLabel(resources, label34, "label34", "riqi", SongTi(12F), 3.625F, 0.25F, "日期:", null, bottom);
            SetupLabel(resources, label6, "label6", null, SongTi(12F), 0.8125F, 0.375F, "净重", right, middle);
            SetupLabel(resources, label23, "label23", "shizhong", SongTi(12F), 0.938F, 0.375F, "shizhong", center, middle);
            SetupLabel(resources, label29, "label29", "guigename", SongTi(12F), 0.8125F, 0.375F, "规格", right, middle);
            SetupLabel(resources, label30, "label30", "guige", SongTi(12F), 2.875F, 0.375F, "guige", null, middle);
            SetupLabel(resources, label31, "label31", "bei1name", SongTi(12F), 0.8125F, 0.375F, "备用2", right, middle);
            SetupLabel(resources, label32, "label32", "bei1", SongTi(12F), 2.875F, 0.375F, "bei1", null, middle);
            SetupLabel(resources, label1, "label1", "gongsiname", YaHeiBold(), 3.625F, 0.3125F, "***有限公司", center, middle);
            SetupLabel(resources, label2, "label2", "dianhua", YaHeiBold(), 2.4375F, 0.3125F, "磅码单", null, middle);
            SetupLabel(resources, label18, "label18", null, SongTi(12F), 0.8125F, 0.375F, "备注", right, middle);
            SetupLabel(resources, label21, "label21", null, SongTi(10.5F), 1.0625F, 0.25F, "客户(白)", null, null);
            SetupLabel(resources, label22, "label22", null, SongTi(10.5F), 1.0625F, 0.25F, "运输(粉)", null, null);
            SetupLabel(resources, label25, "label25", null, SongTi(10.5F), 1.0625F, 0.25F, "财务(黄)", null, null);
            SetupLabel(resources, label9, "label9", "bei2", SongTi(12F), 2.875F, 0.375F, "bei2", null, middle);
            this.label9.Visible = false;
            SetupLabel(resources, label40, "label40", "dayincishu", SongTi(12F), 1.6875F, 0.25F, "dayincishu", center, null);
            SetupLabel(resources, label52, "label52", "fangliang", SongTi(14.25F), 0.75F, 0.25F, "fangliang", null, middle);
            this.label52.Visible = false;
            SetupLabel(resources, label51, "label51", "leijicheci", SongTi(14.25F), 0.75F, 0.25F, "checi", null, middle);
            this.label51.Visible = false;
            SetupLabel(resources, label53, "label53", "leijizhong", SongTi(14.25F), 0.8125F, 0.25F, "leijizhong", null, middle);
            this.label53.Visible = false;
            SetupLabel(resources, label54, "label54", "leijifang", SongTi(14.25F), 0.5F, 0.25F, "leijifang", null, middle);
            this.label54.Visible = false;
            SetupLabel(resources, label13, "label13", null, SongTi(12F), 0.8125F, 0.375F, "毛重司磅", right, middle);
            SetupLabel(resources, label41, "label41", null, SongTi(12F), 0.6875F, 0.25F, "司磅员:", right, middle);
            SetupLabel(resources, label42, "label42", null, SongTi(12F), 1.0625F, 0.25F, "备用2", right, middle);
            SetupLabel(resources, label43, "label43", null, SongTi(12F), 1.0625F, 0.25F, "备用2", null, middle);
            SetupLabel(resources, label44, "label44", "maozhongsibang", SongTi(12F), 1.1875F, 0.25F, "", null, middle);

            // picture1
            SetupBorder(picture1);
            this.picture1.Image = null;
            this.picture1.ImageData = null;
            this.picture1.LineWeight = 0F;
            this.picture1.Location = (PointF)resources.GetObject("picture1.Location");
            this.picture1.Name = "picture1";
            this.picture1.Size = new SizeF(1F, 0.5625F);
            this.picture1.SizeMode = DataDynamics.ActiveReports.SizeModes.Zoom;

            // barcode1
            SetupBorder(barcode1);
            this.barcode1.DataField = "tiaoma";
            this.barcode1.Font = new Font("Courier New", 8F);
            this.barcode1.Location = (PointF)resources.GetObject("barcode1.Location");
            this.barcode1.Name = "barcode1";
            this.barcode1.Size = new SizeF(1.75F, 0.4375F);

            SetupLabel(resources, label16, "label16", "guige", SongTi(12F), 2.875F, 0.375F, "guige", null, middle);
            this.label16.Visible = false;
            SetupLabel(resources, label24, "label24", "bei2", SongTi(12F), 2.875F, 0.375F, "bei2", null, middle);
            this.label24.Visible = false;
            SetupLabel(resources, label33, "label33", null, SongTi(10.5F), 1.0625F, 0.25F, "", null, null);
            SetupLabel(resources, label35, "label35", "wulian", SongTi(10.5F), 1.0625F, 0.25F, "", null, null);

            // report
            this.PageSettings.PaperHeight = 11.69F;
            this.PageSettings.PaperWidth = 8.27F;
            this.PrintWidth = 7.78125F;
            this.Script = resources.GetString("$this.Script");
            this.Sections.Add(this.detail);

            foreach (ISupportInitialize item in initializables) {
                item.EndInit();
            }
        }
        #endregion
    }
}
