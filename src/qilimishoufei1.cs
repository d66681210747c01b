/*
 * Defines an ActiveReports report with one detail section of data-bound labels and ruled lines
 * forming a table. The constructor builds the controls and sets a custom paper size. On each
 * detail pass, `detail_Format` rewrites the bound label text using settings read from
 * `Form1denglu.main`. `bangdaninit` then sends the document to one or two printers, chosen by the
 * mode string in that same shared object.
 */
namespace JALBELIO {
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using System;
    using System.ComponentModel;

    public class qilimishoufei1 : ActiveReport3 {
        private Detail detail;
        private Container components;
        private Label label21;
        private Label label22;
        private Label label26;
        private Line line2;
        private Line line1;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label8;
        private Label label10;
        private Label label11;
        private Label label14;
        private Label label15;
        private Label label27;
        private Label label28;
        private Line line4;
        private Line line5;
        private Label label36;
        private Label label9;
        private Line line3;
        private Line line6;
        private Line line9;
        private Label label1;
        private Line line7;
        private Line line8;
        private Line line11;
        private Label label7;
        private Label label12;
        private Label label18;
        private Label label25;
        private Label label33;

        /// <summary>
        /// Picks printers from `dayinmoshi`. "zhidingshuangda" prints to `dayinji1` and then
        /// `dayinji2`. "shuangda" prints to the current printer and then `dayinji2`. "zidingdanda"
        /// prints only to `dayinji1`. Any other value prints once to the current printer.
        /// </summary>
        public void bangdaninit()
        {
            if (Form1denglu.main.dayinmoshi == "zhidingshuangda")
            {
                this.Document.Printer.PrinterName = Form1denglu.main.dayinji1;
                this.Document.Print(false, false, false);
                // `PrinterName` stays set on the `Document`, so later calls on this report still
                // target `dayinji2`.
                this.Document.Printer.PrinterName = Form1denglu.main.dayinji2;
                this.Document.Print(false, false, false);
            }
            else if (Form1denglu.main.dayinmoshi == "shuangda")
            {
                this.Document.Print(false, false, false);
                this.Document.Printer.PrinterName = Form1denglu.main.dayinji2;
                this.Document.Print(false, false, false);
            }
            else if (Form1denglu.main.dayinmoshi == "zidingdanda")
            {
                this.Document.Printer.PrinterName = Form1denglu.main.dayinji1;
                this.Document.Print(false, false, false);
            }
            else
            {
                this.Document.Print(false, false, false);
            }
        }

        public qilimishoufei1()
        {
            this.InitializeComponent();
            // `PaperSize` takes hundredths of an inch, so 0x32f = 815 and 0x114 = 276 give 8.15 by
            // 2.76 inches. This is applied after `InitializeComponent` has set its own page size.
            System.Drawing.Printing.PaperSize size = new System.Drawing.Printing.PaperSize("Custom Paper Size", 0x32f, 0x114);
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.Document.Printer.PaperSize = size;
        }

        /// <summary>
        /// Returns the index of the first space, or -1 when there is none; a null argument throws.
        /// </summary>
        public int kongge(string sss)
        {
            return sss.IndexOf(" ");
        }

        /// <summary>
        /// Runs each time the detail section is formatted, after bound `DataField`s have filled the
        /// labels. For example, `liushuihao` "123" becomes "No:123". `DateTime.Parse` throws if the
        /// `riqi` text is not a date. Only one of `label21` and `label22` is shown: `label21` when
        /// its trimmed text is non-empty, otherwise `label22`.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            this.label8.Text = Form1denglu.main.danweiname + ":" + this.label8.Text;
            this.label10.Text = "No:" + this.label10.Text;
            if (Form1denglu.main.liushuiyangshi == "2")
            {
                this.label10.Visible = false;
            }
            this.label18.Text = DateTime.Parse(this.label18.Text).ToString("yyyy年MM月dd日 HH:mm:ss");
            if (Form1denglu.main.xianshicishu == "0")
            {
                this.label25.Visible = false;
            }
            else
            {
                this.label25.Text = "第" + this.label25.Text + "次打印";
            }
            if (this.label21.Text.Trim().Length == 0)
            {
                this.label22.Visible = true;
                this.label22.Text = "司磅: " + this.label22.Text;
                this.label21.Visible = false;
            }
            else
            {
                this.label21.Visible = true;
                this.label21.Text = "司磅: " + this.label21.Text;
                this.label22.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control positions are loaded from resources, and the `Format` handler is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(qilimishoufei1));
            this.detail = new Detail();
            this.label21 = new Label();
            this.label22 = new Label();
            this.label26 = new Label();
            this.line2 = new Line();
            this.line1 = new Line();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label8 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label27 = new Label();
            this.label28 = new Label();
            this.line4 = new Line();
            this.line5 = new Line();
            this.label36 = new Label();
            this.label9 = new Label();
            this.line3 = new Line();
            this.line6 = new Line();
            this.line9 = new Line();
            this.label1 = new Label();
            this.line7 = new Line();
            this.line8 = new Line();
            this.line11 = new Line();
            this.label7 = new Label();
            this.label12 = new Label();
            this.label18 = new Label();
            this.label25 = new Label();
            this.label33 = new Label();
            ((ISupportInitialize) this.label21).BeginInit();
            ((ISupportInitialize) this.label22).BeginInit();
            ((ISupportInitialize) this.label26).BeginInit();
            ((ISupportInitialize) this.label3).BeginInit();
            ((ISupportInitialize) this.label4).BeginInit();
            ((ISupportInitialize) this.label5).BeginInit();
            ((ISupportInitialize) this.label8).BeginInit();
            ((ISupportInitialize) this.label10).BeginInit();
            ((ISupportInitialize) this.label11).BeginInit();
            ((ISupportInitialize) this.label14).BeginInit();
            ((ISupportInitialize) this.label15).BeginInit();
            ((ISupportInitialize) this.label27).BeginInit();
            ((ISupportInitialize) this.label28).BeginInit();
            ((ISupportInitialize) this.label36).BeginInit();
            ((ISupportInitialize) this.label9).BeginInit();
            ((ISupportInitialize) this.label1).BeginInit();
            ((ISupportInitialize) this.label7).BeginInit();
            ((ISupportInitialize) this.label12).BeginInit();
            ((ISupportInitialize) this.label18).BeginInit();
            ((ISupportInitialize) this.label25).BeginInit();
            ((ISupportInitialize) this.label33).BeginInit();
            this.detail.ColumnSpacing = 0f;
            this.detail.Controls.AddRange(new ARControl[] { this.label21, this.label22, this.label26, this.line2, this.line1, this.label3, this.label4, this.label5, this.label8, this.label10, this.label11, this.label14, this.label15, this.label27, this.label28, this.line4, this.line5, this.label36, this.label9, this.line3, this.line6, this.line9, this.label1, this.line7, this.line8, this.line11, this.label7, this.label12, this.label18, this.label25, this.label33 });
            this.detail.Height = 2.114583f;
            this.detail.Name = "detail";
            this.detail.Format += new EventHandler(this.detail_Format);
            this.label21.Alignment = TextAlignment.Right;
            this.label21.Border.BottomStyle = BorderLineStyle.None;
            this.label21.Border.LeftStyle = BorderLineStyle.None;
            this.label21.Border.RightStyle = BorderLineStyle.None;
            this.label21.Border.TopStyle = BorderLineStyle.None;
            this.label21.DataField = "maozhongsibang";
            this.label21.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label21.HyperLink = null;
            this.label21.Location = (System.Drawing.PointF) resources.GetObject("label21.Location");
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.SizeF(1.9375f, 0.25f);
            this.label21.Text = "司磅:";
            this.label22.Alignment = TextAlignment.Right;
            this.label22.Border.BottomStyle = BorderLineStyle.None;
            this.label22.Border.LeftStyle = BorderLineStyle.None;
            this.label22.Border.RightStyle = BorderLineStyle.None;
            this.label22.Border.TopStyle = BorderLineStyle.None;
            this.label22.DataField = "pizhongsibang";
            this.label22.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label22.HyperLink = null;
            this.label22.Location = (System.Drawing.PointF) resources.GetObject("label22.Location");
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.SizeF(1.9375f, 0.25f);
            this.label22.Text = "司磅:";
            this.label26.Alignment = TextAlignment.Center;
            this.label26.Border.BottomStyle = BorderLineStyle.None;
            this.label26.Border.LeftStyle = BorderLineStyle.None;
            this.label26.Border.RightStyle = BorderLineStyle.None;
            this.label26.Border.TopStyle = BorderLineStyle.None;
            this.label26.DataField = "maozhong";
            this.label26.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label26.HyperLink = null;
            this.label26.Location = (System.Drawing.PointF) resources.GetObject("label26.Location");
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.SizeF(1.125f, 0.375f);
            this.label26.Text = "maozhong";
            this.label26.VerticalAlignment = VerticalTextAlignment.Middle;
            this.line2.Border.BottomStyle = BorderLineStyle.None;
            this.line2.Border.LeftStyle = BorderLineStyle.None;
            this.line2.Border.RightStyle = BorderLineStyle.None;
            this.line2.Border.TopStyle = BorderLineStyle.None;
            this.line2.LineWeight = 1f;
            this.line2.Name = "line2";
            this.line2.X1 = 0.4375f;
            this.line2.X2 = 7.9375f;
            this.line2.Y1 = 1.3125f;
            this.line2.Y2 = 1.3125f;
            this.line1.Border.BottomStyle = BorderLineStyle.None;
            this.line1.Border.LeftStyle = BorderLineStyle.None;
            this.line1.Border.RightStyle = BorderLineStyle.None;
            this.line1.Border.TopStyle = BorderLineStyle.None;
            this.line1.LineWeight = 1f;
            this.line1.Name = "line1";
            this.line1.X1 = 0.4375f;
            this.line1.X2 = 7.9375f;
            this.line1.Y1 = 0.9375f;
            this.line1.Y2 = 0.9375f;
            this.label3.Alignment = TextAlignment.Center;
            this.label3.Border.BottomStyle = BorderLineStyle.None;
            this.label3.Border.LeftStyle = BorderLineStyle.None;
            this.label3.Border.RightStyle = BorderLineStyle.None;
            this.label3.Border.TopStyle = BorderLineStyle.None;
            this.label3.DataField = "maozhongname";
            this.label3.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label3.HyperLink = null;
            this.label3.Location = (System.Drawing.PointF) resources.GetObject("label3.Location");
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.SizeF(1.125f, 0.25f);
            this.label3.Text = "毛重";
            this.label3.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label4.Alignment = TextAlignment.Center;
            this.label4.Border.BottomStyle = BorderLineStyle.None;
            this.label4.Border.LeftStyle = BorderLineStyle.None;
            this.label4.Border.RightStyle = BorderLineStyle.None;
            this.label4.Border.TopStyle = BorderLineStyle.None;
            this.label4.DataField = "pizhongname";
            this.label4.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label4.HyperLink = null;
            this.label4.Location = (System.Drawing.PointF) resources.GetObject("label4.Location");
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.SizeF(1.125f, 0.25f);
            this.label4.Text = "皮重";
            this.label4.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label5.Alignment = TextAlignment.Center;
            this.label5.Border.BottomStyle = BorderLineStyle.None;
            this.label5.Border.LeftStyle = BorderLineStyle.None;
            this.label5.Border.RightStyle = BorderLineStyle.None;
            this.label5.Border.TopStyle = BorderLineStyle.None;
            this.label5.DataField = "jingzhongname";
            this.label5.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label5.HyperLink = null;
            this.label5.Location = (System.Drawing.PointF) resources.GetObject("label5.Location");
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.SizeF(1.125f, 0.25f);
            this.label5.Text = "净重";
            this.label5.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label8.Border.BottomStyle = BorderLineStyle.None;
            this.label8.Border.LeftStyle = BorderLineStyle.None;
            this.label8.Border.RightStyle = BorderLineStyle.None;
            this.label8.Border.TopStyle = BorderLineStyle.None;
            this.label8.DataField = "danwei";
            this.label8.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label8.HyperLink = null;
            this.label8.Location = (System.Drawing.PointF) resources.GetObject("label8.Location");
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.SizeF(3.8125f, 0.25f);
            this.label8.Text = "danwei";
            this.label8.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label10.Alignment = TextAlignment.Right;
            this.label10.Border.BottomStyle = BorderLineStyle.None;
            this.label10.Border.LeftStyle = BorderLineStyle.None;
            this.label10.Border.RightStyle = BorderLineStyle.None;
            this.label10.Border.TopStyle = BorderLineStyle.None;
            this.label10.DataField = "liushuihao";
            this.label10.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label10.HyperLink = null;
            this.label10.Location = (System.Drawing.PointF) resources.GetObject("label10.Location");
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.SizeF(2.0625f, 0.25f);
            this.label10.Text = "liushuihao";
            this.label10.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label11.Alignment = TextAlignment.Center;
            this.label11.Border.BottomStyle = BorderLineStyle.None;
            this.label11.Border.LeftStyle = BorderLineStyle.None;
            this.label11.Border.RightStyle = BorderLineStyle.None;
            this.label11.Border.TopStyle = BorderLineStyle.None;
            this.label11.DataField = "pinmingname";
            this.label11.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label11.HyperLink = null;
            this.label11.Location = (System.Drawing.PointF) resources.GetObject("label11.Location");
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.SizeF(2f, 0.25f);
            this.label11.Text = "品名";
            this.label11.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label14.Alignment = TextAlignment.Center;
            this.label14.Border.BottomStyle = BorderLineStyle.None;
            this.label14.Border.LeftStyle = BorderLineStyle.None;
            this.label14.Border.RightStyle = BorderLineStyle.None;
            this.label14.Border.TopStyle = BorderLineStyle.None;
            this.label14.DataField = "pinming";
            this.label14.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label14.HyperLink = null;
            this.label14.Location = (System.Drawing.PointF) resources.GetObject("label14.Location");
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.SizeF(2f, 0.375f);
            this.label14.Text = "品名品名品名品名品品名";
            this.label14.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label15.Alignment = TextAlignment.Center;
            this.label15.Border.BottomStyle = BorderLineStyle.None;
            this.label15.Border.LeftStyle = BorderLineStyle.None;
            this.label15.Border.RightStyle = BorderLineStyle.None;
            this.label15.Border.TopStyle = BorderLineStyle.None;
            this.label15.DataField = "chehao";
            this.label15.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label15.HyperLink = null;
            this.label15.Location = (System.Drawing.PointF) resources.GetObject("label15.Location");
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.SizeF(1.0625f, 0.375f);
            this.label15.Text = "chehao";
            this.label15.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label27.Alignment = TextAlignment.Center;
            this.label27.Border.BottomStyle = BorderLineStyle.None;
            this.label27.Border.LeftStyle = BorderLineStyle.None;
            this.label27.Border.RightStyle = BorderLineStyle.None;
            this.label27.Border.TopStyle = BorderLineStyle.None;
            this.label27.DataField = "pizhong";
            this.label27.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label27.HyperLink = null;
            this.label27.Location = (System.Drawing.PointF) resources.GetObject("label27.Location");
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.SizeF(1.125f, 0.375f);
            this.label27.Text = "pizhong";
            this.label27.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label28.Alignment = TextAlignment.Center;
            this.label28.Border.BottomStyle = BorderLineStyle.None;
            this.label28.Border.LeftStyle = BorderLineStyle.None;
            this.label28.Border.RightStyle = BorderLineStyle.None;
            this.label28.Border.TopStyle = BorderLineStyle.None;
            this.label28.DataField = "jingzhong";
            this.label28.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label28.HyperLink = null;
            this.label28.Location = (System.Drawing.PointF) resources.GetObject("label28.Location");
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.SizeF(1.125f, 0.375f);
            this.label28.Text = "jingzhong";
            this.label28.VerticalAlignment = VerticalTextAlignment.Middle;
            this.line4.Border.BottomStyle = BorderLineStyle.None;
            this.line4.Border.LeftStyle = BorderLineStyle.None;
            this.line4.Border.RightStyle = BorderLineStyle.None;
            this.line4.Border.TopStyle = BorderLineStyle.None;
            this.line4.LineWeight = 1f;
            this.line4.Name = "line4";
            this.line4.X1 = 0.4375f;
            this.line4.X2 = 7.9375f;
            this.line4.Y1 = 1.6875f;
            this.line4.Y2 = 1.6875f;
            this.line5.Border.BottomStyle = BorderLineStyle.None;
            this.line5.Border.LeftStyle = BorderLineStyle.None;
            this.line5.Border.RightStyle = BorderLineStyle.None;
            this.line5.Border.TopStyle = BorderLineStyle.None;
            this.line5.LineWeight = 1f;
            this.line5.Name = "line5";
            this.line5.X1 = 0.4375f;
            this.line5.X2 = 0.4375f;
            this.line5.Y1 = 0.9375f;
            this.line5.Y2 = 1.6875f;
            this.label36.Alignment = TextAlignment.Center;
            this.label36.Border.BottomStyle = BorderLineStyle.None;
            this.label36.Border.LeftStyle = BorderLineStyle.None;
            this.label36.Border.RightStyle = BorderLineStyle.None;
            this.label36.Border.TopStyle = BorderLineStyle.None;
            this.label36.DataField = "gongsiname";
            this.label36.Font = new System.Drawing.Font("宋体", 15f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label36.HyperLink = null;
            this.label36.Location = (System.Drawing.PointF) resources.GetObject("label36.Location");
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.SizeF(7.5f, 0.3125f);
            this.label36.Text = "***有限公司";
            this.label36.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label9.Alignment = TextAlignment.Center;
            this.label9.Border.BottomStyle = BorderLineStyle.None;
            this.label9.Border.LeftStyle = BorderLineStyle.None;
            this.label9.Border.RightStyle = BorderLineStyle.None;
            this.label9.Border.TopStyle = BorderLineStyle.None;
            this.label9.DataField = "chehaoname";
            this.label9.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label9.HyperLink = null;
            this.label9.Location = (System.Drawing.PointF) resources.GetObject("label9.Location");
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.SizeF(1.0625f, 0.25f);
            this.label9.Text = "车号";
            this.label9.VerticalAlignment = VerticalTextAlignment.Middle;
            this.line3.Border.BottomStyle = BorderLineStyle.None;
            this.line3.Border.LeftStyle = BorderLineStyle.None;
            this.line3.Border.RightStyle = BorderLineStyle.None;
            this.line3.Border.TopStyle = BorderLineStyle.None;
            this.line3.LineWeight = 1f;
            this.line3.Name = "line3";
            this.line3.X1 = 4.625f;
            this.line3.X2 = 4.625f;
            this.line3.Y1 = 0.9375f;
            this.line3.Y2 = 1.6875f;
            this.line6.Border.BottomStyle = BorderLineStyle.None;
            this.line6.Border.LeftStyle = BorderLineStyle.None;
            this.line6.Border.RightStyle = BorderLineStyle.None;
            this.line6.Border.TopStyle = BorderLineStyle.None;
            this.line6.LineWeight = 1f;
            this.line6.Name = "line6";
            this.line6.X1 = 1.5f;
            this.line6.X2 = 1.5f;
            this.line6.Y1 = 0.9375f;
            this.line6.Y2 = 1.6875f;
            this.line9.Border.BottomStyle = BorderLineStyle.None;
            this.line9.Border.LeftStyle = BorderLineStyle.None;
            this.line9.Border.RightStyle = BorderLineStyle.None;
            this.line9.Border.TopStyle = BorderLineStyle.None;
            this.line9.LineWeight = 1f;
            this.line9.Name = "line9";
            this.line9.X1 = 3.5f;
            this.line9.X2 = 3.5f;
            this.line9.Y1 = 0.9375f;
            this.line9.Y2 = 1.6875f;
            this.label1.Border.BottomStyle = BorderLineStyle.None;
            this.label1.Border.LeftStyle = BorderLineStyle.None;
            this.label1.Border.RightStyle = BorderLineStyle.None;
            this.label1.Border.TopStyle = BorderLineStyle.None;
            this.label1.DataField = "dibuwenzi";
            this.label1.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label1.HyperLink = null;
            this.label1.Location = (System.Drawing.PointF) resources.GetObject("label1.Location");
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.SizeF(6.3125f, 0.25f);
            this.label1.Text = "dibuwenzi";
            this.label1.VerticalAlignment = VerticalTextAlignment.Middle;
            this.line7.Border.BottomStyle = BorderLineStyle.None;
            this.line7.Border.LeftStyle = BorderLineStyle.None;
            this.line7.Border.RightStyle = BorderLineStyle.None;
            this.line7.Border.TopStyle = BorderLineStyle.None;
            this.line7.LineWeight = 1f;
            this.line7.Name = "line7";
            this.line7.X1 = 5.75f;
            this.line7.X2 = 5.75f;
            this.line7.Y1 = 0.9375f;
            this.line7.Y2 = 1.6875f;
            this.line8.Border.BottomStyle = BorderLineStyle.None;
            this.line8.Border.LeftStyle = BorderLineStyle.None;
            this.line8.Border.RightStyle = BorderLineStyle.None;
            this.line8.Border.TopStyle = BorderLineStyle.None;
            this.line8.LineWeight = 1f;
            this.line8.Name = "line8";
            this.line8.X1 = 6.875f;
            this.line8.X2 = 6.875f;
            this.line8.Y1 = 0.9375f;
            this.line8.Y2 = 1.6875f;
            this.line11.Border.BottomStyle = BorderLineStyle.None;
            this.line11.Border.LeftStyle = BorderLineStyle.None;
            this.line11.Border.RightStyle = BorderLineStyle.None;
            this.line11.Border.TopStyle = BorderLineStyle.None;
            this.line11.LineWeight = 1f;
            this.line11.Name = "line11";
            this.line11.X1 = 7.9375f;
            this.line11.X2 = 7.9375f;
            this.line11.Y1 = 0.9375f;
            this.line11.Y2 = 1.6875f;
            this.label7.Alignment = TextAlignment.Center;
            this.label7.Border.BottomStyle = BorderLineStyle.None;
            this.label7.Border.LeftStyle = BorderLineStyle.None;
            this.label7.Border.RightStyle = BorderLineStyle.None;
            this.label7.Border.TopStyle = BorderLineStyle.None;
            this.label7.DataField = "bangfeiname";
            this.label7.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label7.HyperLink = null;
            this.label7.Location = (System.Drawing.PointF) resources.GetObject("label7.Location");
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.SizeF(1.0625f, 0.25f);
            this.label7.Text = "金额";
            this.label7.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label12.Alignment = TextAlignment.Center;
            this.label12.Border.BottomStyle = BorderLineStyle.None;
            this.label12.Border.LeftStyle = BorderLineStyle.None;
            this.label12.Border.RightStyle = BorderLineStyle.None;
            this.label12.Border.TopStyle = BorderLineStyle.None;
            this.label12.DataField = "feiyong";
            this.label12.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label12.HyperLink = null;
            this.label12.Location = (System.Drawing.PointF) resources.GetObject("label12.Location");
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.SizeF(1.0625f, 0.375f);
            this.label12.Text = "feiyong";
            this.label12.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label18.Border.BottomStyle = BorderLineStyle.None;
            this.label18.Border.LeftStyle = BorderLineStyle.None;
            this.label18.Border.RightStyle = BorderLineStyle.None;
            this.label18.Border.TopStyle = BorderLineStyle.None;
            this.label18.DataField = "riqi";
            this.label18.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label18.HyperLink = null;
            this.label18.Location = (System.Drawing.PointF) resources.GetObject("label18.Location");
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.SizeF(3f, 0.25f);
            this.label18.Text = "riqi";
            this.label25.Alignment = TextAlignment.Right;
            this.label25.Border.BottomStyle = BorderLineStyle.None;
            this.label25.Border.LeftStyle = BorderLineStyle.None;
            this.label25.Border.RightStyle = BorderLineStyle.None;
            this.label25.Border.TopStyle = BorderLineStyle.None;
            this.label25.DataField = "dayincishu";
            this.label25.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label25.HyperLink = null;
            this.label25.Location = (System.Drawing.PointF) resources.GetObject("label25.Location");
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.SizeF(1.6875f, 0.25f);
            this.label25.Text = "dayincishu";
            this.label33.Border.BottomStyle = BorderLineStyle.None;
            this.label33.Border.LeftStyle = BorderLineStyle.None;
            this.label33.Border.RightStyle = BorderLineStyle.None;
            this.label33.Border.TopStyle = BorderLineStyle.None;
            this.label33.DataField = "feiyong2";
            this.label33.Font = new System.Drawing.Font("宋体", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.label33.HyperLink = null;
            this.label33.Location = (System.Drawing.PointF) resources.GetObject("label33.Location");
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.SizeF(0.9375f, 0.3125f);
            this.label33.Text = "feiyong2";
            this.label33.VerticalAlignment = VerticalTextAlignment.Bottom;
            this.label33.Visible = false;
            base.PageSettings.PaperHeight = 11.69f;
            base.PageSettings.PaperWidth = 8.27f;
            base.PrintWidth = 7.989583f;
            base.Script = resources.GetString("$this.Script");
            base.Sections.Add(this.detail);
            ((ISupportInitialize) this.label21).EndInit();
            ((ISupportInitialize) this.label22).EndInit();
            ((ISupportInitialize) this.label26).EndInit();
            ((ISupportInitialize) this.label3).EndInit();
            ((ISupportInitialize) this.label4).EndInit();
            ((ISupportInitialize) this.label5).EndInit();
            ((ISupportInitialize) this.label8).EndInit();
            ((ISupportInitialize) this.label10).EndInit();
            ((ISupportInitialize) this.label11).EndInit();
            ((ISupportInitialize) this.label14).EndInit();
            ((ISupportInitialize) this.label15).EndInit();
            ((ISupportInitialize) this.label27).EndInit();
            ((ISupportInitialize) this.label28).EndInit();
            ((ISupportInitialize) this.label36).EndInit();
            ((ISupportInitialize) this.label9).EndInit();
            ((ISupportInitialize) this.label1).EndInit();
            ((ISupportInitialize) this.label7).EndInit();
            ((ISupportInitialize) this.label12).EndInit();
            ((ISupportInitialize) this.label18).EndInit();
            ((ISupportInitialize) this.label25).EndInit();
            ((ISupportInitialize) this.label33).EndInit();
        }
    }
}
