/*
 * Lays out and prints a one-section report. Its detail band binds labels to named data fields and
 * draws a ruled table. The constructor builds the controls, overrides the paper size and fills two
 * unbound labels from the shared Form1denglu.main settings object. For each record, detail_Format
 * rewrites the bound text (prefixes, date format, which operator label shows) before it is
 * rendered. bangdaninit then sends the document to one or two printers chosen from the same
 * settings object.
 */
namespace JALBELIO
{
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Runtime.CompilerServices;
    using System.Text;

    public class qilimilingkou5 : ActiveReport3
    {
        private Detail detail;
        private Container components = null;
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
        private Line line13;
        private Line line6;
        private Line line9;
        private Line line7;
        private Label label2;
        private Label label6;
        private Line line8;
        private Line line11;
        private Label label7;
        private Label label12;
        private Label label18;
        private Label label20;
        private Label label21;
        private Label label1;
        private Label label24;
        private Label label23;
        private Picture picture1;

        public qilimilingkou5()
        {
            // InitializeComponent must run first because label1 and label24 are created there; the
            // paper settings below then replace the 8.27 by 11.69 page it sets.
            this.InitializeComponent();
            // PaperSize takes hundredths of an inch, so 0x32f by 0x114 is 815 by 276, an 8.15 by
            // 2.76 inch sheet.
            PaperSize obj2 = new PaperSize("Custom Paper Size", 0x32f, 0x114);
            base.PageSettings.PaperKind = PaperKind.Custom;
            base.Document.Printer.PaperSize = (PaperSize) obj2;
            this.label1.Text = Form1denglu.main.jianbang;
            this.label24.Text = Form1denglu.main.baoguan;
        }

        /// <summary>
        /// The mode is matched on the exact dayinmoshi string, and any unmatched value prints once
        /// to the current printer. PrinterName is never restored, so after the first two modes
        /// later prints go to dayinji2.
        /// </summary>
        public void bangdaninit()
        {
            if (Form1denglu.main.dayinmoshi == "zhidingshuangda")
            {
                base.Document.Printer.PrinterName = Form1denglu.main.dayinji1;
                base.Document.Print(false, false, false);
                base.Document.Printer.PrinterName = Form1denglu.main.dayinji2;
                base.Document.Print(false, false, false);
            }
            else if (Form1denglu.main.dayinmoshi == "shuangda")
            {
                base.Document.Print(false, false, false);
                base.Document.Printer.PrinterName = Form1denglu.main.dayinji2;
                base.Document.Print(false, false, false);
            }
            else if (Form1denglu.main.dayinmoshi == "zidingdanda")
            {
                base.Document.Printer.PrinterName = Form1denglu.main.dayinji1;
                base.Document.Print(false, false, false);
            }
            else
            {
                base.Document.Print(false, false, false);
            }
        }

        /// <summary>
        /// Returns the index of the first space, or -1 when there is none.
        /// </summary>
        public int kongge(string sss)
        {
            return sss.IndexOf(" ");
        }

        private void detail_Format(object sender, EventArgs e)
        {
            try
            {
                // Any failure loading the logo, such as a missing file, is swallowed and leaves
                // picture1 empty.
                if (Form1denglu.main.guigexiao == "2")
                {
                    this.picture1.Image = Image.FromFile(Form1denglu.main.bangdantujing + @"\磅单图标\logo.jpg");
                }
            }
            catch
            {
            }
            // The label already holds its bound field value here, so the prefix goes in front of
            // that value.
            this.label8.Text = Form1denglu.main.danweiname + ":" + this.label8.Text;
            this.label10.Text = "No:" + this.label10.Text;
            if (Form1denglu.main.liushuiyangshi == "2")
            {
                this.label10.Visible = false;
            }
            if (Form1denglu.main.xianshicishu == "0")
            {
                this.label23.Visible = false;
            }
            else
            {
                this.label23.Text = "第" + this.label23.Text + "次打印";
            }
            // A riqi value that DateTime.Parse cannot read throws here, outside the try block.
            this.label18.Text = DateTime.Parse(this.label18.Text).ToString("yyyy年MM月dd日 HH:mm:ss");
            // Exactly one operator label is shown: if maozhongsibang is blank or only whitespace,
            // e.g. "  ", pizhongsibang is shown with the prefix instead.
            if (this.label20.Text.Trim().Length == 0)
            {
                this.label21.Visible = true;
                this.label21.Text = "司磅: " + this.label21.Text;
                this.label20.Visible = false;
            }
            else
            {
                this.label20.Visible = true;
                this.label20.Text = "司磅: " + this.label20.Text;
                this.label21.Visible = false;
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
        /// Control positions come from the resource file. The lines form a grid from x 0.3125 to
        /// 7.8125 inches, with rows at 1.0625, 1.4375 and 1.8125 and dividers at 1.375 and every
        /// inch from 2.8125 to 6.8125.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(qilimilingkou5));
            this.detail = new Detail();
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
            this.line13 = new Line();
            this.line6 = new Line();
            this.line9 = new Line();
            this.line7 = new Line();
            this.label2 = new Label();
            this.label6 = new Label();
            this.line8 = new Line();
            this.line11 = new Line();
            this.label7 = new Label();
            this.label12 = new Label();
            this.label18 = new Label();
            this.label20 = new Label();
            this.label21 = new Label();
            this.label1 = new Label();
            this.label24 = new Label();
            this.label23 = new Label();
            this.picture1 = new Picture();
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
            ((ISupportInitialize) this.label2).BeginInit();
            ((ISupportInitialize) this.label6).BeginInit();
            ((ISupportInitialize) this.label7).BeginInit();
            ((ISupportInitialize) this.label12).BeginInit();
            ((ISupportInitialize) this.label18).BeginInit();
            ((ISupportInitialize) this.label20).BeginInit();
            ((ISupportInitialize) this.label21).BeginInit();
            ((ISupportInitialize) this.label1).BeginInit();
            ((ISupportInitialize) this.label24).BeginInit();
            ((ISupportInitialize) this.label23).BeginInit();
            ((ISupportInitialize) this.picture1).BeginInit();
            this.detail.ColumnSpacing = 0f;
            this.detail.Controls.AddRange(new ARControl[] { this.label26, this.line2, this.line1, this.label3, this.label4, this.label5, this.label8, this.label10, this.label11, this.label14, this.label15, this.label27, this.label28, this.line4, this.line5, this.label36, this.label9, this.line3, this.line13, this.line6, this.line9, this.line7, this.label2, this.label6, this.line8, this.line11, this.label7, this.label12, this.label18, this.label20, this.label21, this.label1, this.label24, this.label23, this.picture1 });
            this.detail.Height = 2.104167f;
            this.detail.Name = "detail";
            this.detail.Format += new EventHandler(this.detail_Format);
            this.label26.Alignment = TextAlignment.Center;
            this.label26.Border.BottomStyle = BorderLineStyle.None;
            this.label26.Border.LeftStyle = BorderLineStyle.None;
            this.label26.Border.RightStyle = BorderLineStyle.None;
            this.label26.Border.TopStyle = BorderLineStyle.None;
            this.label26.DataField = "maozhong";
            this.label26.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label26.HyperLink = null;
            this.label26.Location = (PointF) manager.GetObject("label26.Location");
            this.label26.Name = "label26";
            this.label26.Size = new SizeF(1f, 0.375f);
            this.label26.Text = "maozhong";
            this.label26.VerticalAlignment = VerticalTextAlignment.Center;
            this.line2.Border.BottomStyle = BorderLineStyle.None;
            this.line2.Border.LeftStyle = BorderLineStyle.None;
            this.line2.Border.RightStyle = BorderLineStyle.None;
            this.line2.Border.TopStyle = BorderLineStyle.None;
            this.line2.LineWeight = 1f;
            this.line2.Name = "line2";
            this.line2.X1 = 0.3125f;
            this.line2.X2 = 7.8125f;
            this.line2.Y1 = 1.4375f;
            this.line2.Y2 = 1.4375f;
            this.line1.Border.BottomStyle = BorderLineStyle.None;
            this.line1.Border.LeftStyle = BorderLineStyle.None;
            this.line1.Border.RightStyle = BorderLineStyle.None;
            this.line1.Border.TopStyle = BorderLineStyle.None;
            this.line1.LineWeight = 1f;
            this.line1.Name = "line1";
            this.line1.X1 = 0.3125f;
            this.line1.X2 = 7.8125f;
            this.line1.Y1 = 1.0625f;
            this.line1.Y2 = 1.0625f;
            this.label3.Alignment = TextAlignment.Center;
            this.label3.Border.BottomStyle = BorderLineStyle.None;
            this.label3.Border.LeftStyle = BorderLineStyle.None;
            this.label3.Border.RightStyle = BorderLineStyle.None;
            this.label3.Border.TopStyle = BorderLineStyle.None;
            this.label3.DataField = "maozhongname";
            this.label3.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label3.HyperLink = null;
            this.label3.Location = (PointF) manager.GetObject("label3.Location");
            this.label3.Name = "label3";
            this.label3.Size = new SizeF(1f, 0.25f);
            this.label3.Text = "毛重";
            this.label3.VerticalAlignment = VerticalTextAlignment.Center;
            this.label4.Alignment = TextAlignment.Center;
            this.label4.Border.BottomStyle = BorderLineStyle.None;
            this.label4.Border.LeftStyle = BorderLineStyle.None;
            this.label4.Border.RightStyle = BorderLineStyle.None;
            this.label4.Border.TopStyle = BorderLineStyle.None;
            this.label4.DataField = "pizhongname";
            this.label4.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label4.HyperLink = null;
            this.label4.Location = (PointF) manager.GetObject("label4.Location");
            this.label4.Name = "label4";
            this.label4.Size = new SizeF(1f, 0.25f);
            this.label4.Text = "皮重";
            this.label4.VerticalAlignment = VerticalTextAlignment.Center;
            this.label5.Alignment = TextAlignment.Center;
            this.label5.Border.BottomStyle = BorderLineStyle.None;
            this.label5.Border.LeftStyle = BorderLineStyle.None;
            this.label5.Border.RightStyle = BorderLineStyle.None;
            this.label5.Border.TopStyle = BorderLineStyle.None;
            this.label5.DataField = "jingzhongname";
            this.label5.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label5.HyperLink = null;
            this.label5.Location = (PointF) manager.GetObject("label5.Location");
            this.label5.Name = "label5";
            this.label5.Size = new SizeF(1f, 0.25f);
            this.label5.Text = "净重";
            this.label5.VerticalAlignment = VerticalTextAlignment.Center;
            this.label8.Border.BottomStyle = BorderLineStyle.None;
            this.label8.Border.LeftStyle = BorderLineStyle.None;
            this.label8.Border.RightStyle = BorderLineStyle.None;
            this.label8.Border.TopStyle = BorderLineStyle.None;
            this.label8.DataField = "danwei";
            this.label8.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label8.HyperLink = null;
            this.label8.Location = (PointF) manager.GetObject("label8.Location");
            this.label8.Name = "label8";
            this.label8.Size = new SizeF(5.0625f, 0.25f);
            this.label8.Text = "danwei";
            this.label8.VerticalAlignment = VerticalTextAlignment.Center;
            this.label10.Alignment = TextAlignment.Right;
            this.label10.Border.BottomStyle = BorderLineStyle.None;
            this.label10.Border.LeftStyle = BorderLineStyle.None;
            this.label10.Border.RightStyle = BorderLineStyle.None;
            this.label10.Border.TopStyle = BorderLineStyle.None;
            this.label10.DataField = "liushuihao";
            this.label10.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label10.HyperLink = null;
            this.label10.Location = (PointF) manager.GetObject("label10.Location");
            this.label10.Name = "label10";
            this.label10.Size = new SizeF(2.3125f, 0.25f);
            this.label10.Text = "liushuihao";
            this.label10.VerticalAlignment = VerticalTextAlignment.Center;
            this.label11.Alignment = TextAlignment.Center;
            this.label11.Border.BottomStyle = BorderLineStyle.None;
            this.label11.Border.LeftStyle = BorderLineStyle.None;
            this.label11.Border.RightStyle = BorderLineStyle.None;
            this.label11.Border.TopStyle = BorderLineStyle.None;
            this.label11.DataField = "pinmingname";
            this.label11.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label11.HyperLink = null;
            this.label11.Location = (PointF) manager.GetObject("label11.Location");
            this.label11.Name = "label11";
            this.label11.Size = new SizeF(1.4375f, 0.25f);
            this.label11.Text = "品名";
            this.label11.VerticalAlignment = VerticalTextAlignment.Center;
            this.label14.Alignment = TextAlignment.Center;
            this.label14.Border.BottomStyle = BorderLineStyle.None;
            this.label14.Border.LeftStyle = BorderLineStyle.None;
            this.label14.Border.RightStyle = BorderLineStyle.None;
            this.label14.Border.TopStyle = BorderLineStyle.None;
            this.label14.DataField = "pinming";
            this.label14.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label14.HyperLink = null;
            this.label14.Location = (PointF) manager.GetObject("label14.Location");
            this.label14.Name = "label14";
            this.label14.Size = new SizeF(1.4375f, 0.375f);
            this.label14.Text = "品名品名品名品名";
            this.label14.VerticalAlignment = VerticalTextAlignment.Center;
            this.label15.Alignment = TextAlignment.Center;
            this.label15.Border.BottomStyle = BorderLineStyle.None;
            this.label15.Border.LeftStyle = BorderLineStyle.None;
            this.label15.Border.RightStyle = BorderLineStyle.None;
            this.label15.Border.TopStyle = BorderLineStyle.None;
            this.label15.DataField = "chehao";
            this.label15.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label15.HyperLink = null;
            this.label15.Location = (PointF) manager.GetObject("label15.Location");
            this.label15.Name = "label15";
            this.label15.Size = new SizeF(1.0625f, 0.375f);
            this.label15.Text = "chehao";
            this.label15.VerticalAlignment = VerticalTextAlignment.Center;
            this.label27.Alignment = TextAlignment.Center;
            this.label27.Border.BottomStyle = BorderLineStyle.None;
            this.label27.Border.LeftStyle = BorderLineStyle.None;
            this.label27.Border.RightStyle = BorderLineStyle.None;
            this.label27.Border.TopStyle = BorderLineStyle.None;
            this.label27.DataField = "pizhong";
            this.label27.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label27.HyperLink = null;
            this.label27.Location = (PointF) manager.GetObject("label27.Location");
            this.label27.Name = "label27";
            this.label27.Size = new SizeF(1f, 0.375f);
            this.label27.Text = "pizhong";
            this.label27.VerticalAlignment = VerticalTextAlignment.Center;
            this.label28.Alignment = TextAlignment.Center;
            this.label28.Border.BottomStyle = BorderLineStyle.None;
            this.label28.Border.LeftStyle = BorderLineStyle.None;
            this.label28.Border.RightStyle = BorderLineStyle.None;
            this.label28.Border.TopStyle = BorderLineStyle.None;
            this.label28.DataField = "jingzhong";
            this.label28.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label28.HyperLink = null;
            this.label28.Location = (PointF) manager.GetObject("label28.Location");
            this.label28.Name = "label28";
            this.label28.Size = new SizeF(1f, 0.375f);
            this.label28.Text = "jingzhong";
            this.label28.VerticalAlignment = VerticalTextAlignment.Center;
            this.line4.Border.BottomStyle = BorderLineStyle.None;
            this.line4.Border.LeftStyle = BorderLineStyle.None;
            this.line4.Border.RightStyle = BorderLineStyle.None;
            this.line4.Border.TopStyle = BorderLineStyle.None;
            this.line4.LineWeight = 1f;
            this.line4.Name = "line4";
            this.line4.X1 = 0.3125f;
            this.line4.X2 = 7.8125f;
            this.line4.Y1 = 1.8125f;
            this.line4.Y2 = 1.8125f;
            this.line5.Border.BottomStyle = BorderLineStyle.None;
            this.line5.Border.LeftStyle = BorderLineStyle.None;
            this.line5.Border.RightStyle = BorderLineStyle.None;
            this.line5.Border.TopStyle = BorderLineStyle.None;
            this.line5.LineWeight = 1f;
            this.line5.Name = "line5";
            this.line5.X1 = 0.3125f;
            this.line5.X2 = 0.3125f;
            this.line5.Y1 = 1.0625f;
            this.line5.Y2 = 1.8125f;
            this.label36.Alignment = TextAlignment.Center;
            this.label36.Border.BottomStyle = BorderLineStyle.None;
            this.label36.Border.LeftStyle = BorderLineStyle.None;
            this.label36.Border.RightStyle = BorderLineStyle.None;
            this.label36.Border.TopStyle = BorderLineStyle.None;
            this.label36.DataField = "gongsiname";
            this.label36.Font = new Font("宋体", 15f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label36.HyperLink = null;
            this.label36.Location = (PointF) manager.GetObject("label36.Location");
            this.label36.Name = "label36";
            this.label36.Size = new SizeF(7.5f, 0.4375f);
            this.label36.Text = "***有限公司";
            this.label36.VerticalAlignment = VerticalTextAlignment.Center;
            this.label9.Alignment = TextAlignment.Center;
            this.label9.Border.BottomStyle = BorderLineStyle.None;
            this.label9.Border.LeftStyle = BorderLineStyle.None;
            this.label9.Border.RightStyle = BorderLineStyle.None;
            this.label9.Border.TopStyle = BorderLineStyle.None;
            this.label9.DataField = "chehaoname";
            this.label9.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label9.HyperLink = null;
            this.label9.Location = (PointF) manager.GetObject("label9.Location");
            this.label9.Name = "label9";
            this.label9.Size = new SizeF(1.0625f, 0.25f);
            this.label9.Text = "车号";
            this.label9.VerticalAlignment = VerticalTextAlignment.Center;
            this.line3.Border.BottomStyle = BorderLineStyle.None;
            this.line3.Border.LeftStyle = BorderLineStyle.None;
            this.line3.Border.RightStyle = BorderLineStyle.None;
            this.line3.Border.TopStyle = BorderLineStyle.None;
            this.line3.LineWeight = 1f;
            this.line3.Name = "line3";
            this.line3.X1 = 3.8125f;
            this.line3.X2 = 3.8125f;
            this.line3.Y1 = 1.0625f;
            this.line3.Y2 = 1.8125f;
            this.line13.Border.BottomStyle = BorderLineStyle.None;
            this.line13.Border.LeftStyle = BorderLineStyle.None;
            this.line13.Border.RightStyle = BorderLineStyle.None;
            this.line13.Border.TopStyle = BorderLineStyle.None;
            this.line13.LineWeight = 1f;
            this.line13.Name = "line13";
            this.line13.X1 = 5.8125f;
            this.line13.X2 = 5.8125f;
            this.line13.Y1 = 1.0625f;
            this.line13.Y2 = 1.8125f;
            this.line6.Border.BottomStyle = BorderLineStyle.None;
            this.line6.Border.LeftStyle = BorderLineStyle.None;
            this.line6.Border.RightStyle = BorderLineStyle.None;
            this.line6.Border.TopStyle = BorderLineStyle.None;
            this.line6.LineWeight = 1f;
            this.line6.Name = "line6";
            this.line6.X1 = 1.375f;
            this.line6.X2 = 1.375f;
            this.line6.Y1 = 1.0625f;
            this.line6.Y2 = 1.8125f;
            this.line9.Border.BottomStyle = BorderLineStyle.None;
            this.line9.Border.LeftStyle = BorderLineStyle.None;
            this.line9.Border.RightStyle = BorderLineStyle.None;
            this.line9.Border.TopStyle = BorderLineStyle.None;
            this.line9.LineWeight = 1f;
            this.line9.Name = "line9";
            this.line9.X1 = 2.8125f;
            this.line9.X2 = 2.8125f;
            this.line9.Y1 = 1.0625f;
            this.line9.Y2 = 1.8125f;
            this.line7.Border.BottomStyle = BorderLineStyle.None;
            this.line7.Border.LeftStyle = BorderLineStyle.None;
            this.line7.Border.RightStyle = BorderLineStyle.None;
            this.line7.Border.TopStyle = BorderLineStyle.None;
            this.line7.LineWeight = 1f;
            this.line7.Name = "line7";
            this.line7.X1 = 4.8125f;
            this.line7.X2 = 4.8125f;
            this.line7.Y1 = 1.0625f;
            this.line7.Y2 = 1.8125f;
            this.label2.Alignment = TextAlignment.Center;
            this.label2.Border.BottomStyle = BorderLineStyle.None;
            this.label2.Border.LeftStyle = BorderLineStyle.None;
            this.label2.Border.RightStyle = BorderLineStyle.None;
            this.label2.Border.TopStyle = BorderLineStyle.None;
            this.label2.DataField = "shizhongname";
            this.label2.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label2.HyperLink = null;
            this.label2.Location = (PointF) manager.GetObject("label2.Location");
            this.label2.Name = "label2";
            this.label2.Size = new SizeF(1f, 0.25f);
            this.label2.Text = "实重";
            this.label2.VerticalAlignment = VerticalTextAlignment.Center;
            this.label6.Alignment = TextAlignment.Center;
            this.label6.Border.BottomStyle = BorderLineStyle.None;
            this.label6.Border.LeftStyle = BorderLineStyle.None;
            this.label6.Border.RightStyle = BorderLineStyle.None;
            this.label6.Border.TopStyle = BorderLineStyle.None;
            this.label6.DataField = "shizhong";
            this.label6.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label6.HyperLink = null;
            this.label6.Location = (PointF) manager.GetObject("label6.Location");
            this.label6.Name = "label6";
            this.label6.Size = new SizeF(1f, 0.375f);
            this.label6.Text = "shizhong";
            this.label6.VerticalAlignment = VerticalTextAlignment.Center;
            this.line8.Border.BottomStyle = BorderLineStyle.None;
            this.line8.Border.LeftStyle = BorderLineStyle.None;
            this.line8.Border.RightStyle = BorderLineStyle.None;
            this.line8.Border.TopStyle = BorderLineStyle.None;
            this.line8.LineWeight = 1f;
            this.line8.Name = "line8";
            this.line8.X1 = 6.8125f;
            this.line8.X2 = 6.8125f;
            this.line8.Y1 = 1.0625f;
            this.line8.Y2 = 1.8125f;
            this.line11.Border.BottomStyle = BorderLineStyle.None;
            this.line11.Border.LeftStyle = BorderLineStyle.None;
            this.line11.Border.RightStyle = BorderLineStyle.None;
            this.line11.Border.TopStyle = BorderLineStyle.None;
            this.line11.LineWeight = 1f;
            this.line11.Name = "line11";
            this.line11.X1 = 7.8125f;
            this.line11.X2 = 7.8125f;
            this.line11.Y1 = 1.0625f;
            this.line11.Y2 = 1.8125f;
            this.label7.Alignment = TextAlignment.Center;
            this.label7.Border.BottomStyle = BorderLineStyle.None;
            this.label7.Border.LeftStyle = BorderLineStyle.None;
            this.label7.Border.RightStyle = BorderLineStyle.None;
            this.label7.Border.TopStyle = BorderLineStyle.None;
            this.label7.DataField = "bangfeiname";
            this.label7.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label7.HyperLink = null;
            this.label7.Location = (PointF) manager.GetObject("label7.Location");
            this.label7.Name = "label7";
            this.label7.Size = new SizeF(1f, 0.25f);
            this.label7.Text = "金额";
            this.label7.VerticalAlignment = VerticalTextAlignment.Center;
            this.label12.Alignment = TextAlignment.Center;
            this.label12.Border.BottomStyle = BorderLineStyle.None;
            this.label12.Border.LeftStyle = BorderLineStyle.None;
            this.label12.Border.RightStyle = BorderLineStyle.None;
            this.label12.Border.TopStyle = BorderLineStyle.None;
            this.label12.DataField = "feiyong";
            this.label12.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label12.HyperLink = null;
            this.label12.Location = (PointF) manager.GetObject("label12.Location");
            this.label12.Name = "label12";
            this.label12.Size = new SizeF(1f, 0.375f);
            this.label12.Text = "feiyong";
            this.label12.VerticalAlignment = VerticalTextAlignment.Center;
            this.label18.Alignment = TextAlignment.Right;
            this.label18.Border.BottomStyle = BorderLineStyle.None;
            this.label18.Border.LeftStyle = BorderLineStyle.None;
            this.label18.Border.RightStyle = BorderLineStyle.None;
            this.label18.Border.TopStyle = BorderLineStyle.None;
            this.label18.DataField = "riqi";
            this.label18.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label18.HyperLink = null;
            this.label18.Location = (PointF) manager.GetObject("label18.Location");
            this.label18.Name = "label18";
            this.label18.Size = new SizeF(2.875f, 0.25f);
            this.label18.Text = "riqi";
            this.label20.Alignment = TextAlignment.Right;
            this.label20.Border.BottomStyle = BorderLineStyle.None;
            this.label20.Border.LeftStyle = BorderLineStyle.None;
            this.label20.Border.RightStyle = BorderLineStyle.None;
            this.label20.Border.TopStyle = BorderLineStyle.None;
            this.label20.DataField = "maozhongsibang";
            this.label20.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label20.HyperLink = null;
            this.label20.Location = (PointF) manager.GetObject("label20.Location");
            this.label20.Name = "label20";
            this.label20.Size = new SizeF(1.5625f, 0.25f);
            this.label20.Text = "司磅:";
            this.label21.Alignment = TextAlignment.Right;
            this.label21.Border.BottomStyle = BorderLineStyle.None;
            this.label21.Border.LeftStyle = BorderLineStyle.None;
            this.label21.Border.RightStyle = BorderLineStyle.None;
            this.label21.Border.TopStyle = BorderLineStyle.None;
            this.label21.DataField = "pizhongsibang";
            this.label21.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label21.HyperLink = null;
            this.label21.Location = (PointF) manager.GetObject("label21.Location");
            this.label21.Name = "label21";
            this.label21.Size = new SizeF(1.5625f, 0.25f);
            this.label21.Text = "司磅:";
            this.label1.Border.BottomStyle = BorderLineStyle.None;
            this.label1.Border.LeftStyle = BorderLineStyle.None;
            this.label1.Border.RightStyle = BorderLineStyle.None;
            this.label1.Border.TopStyle = BorderLineStyle.None;
            this.label1.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label1.HyperLink = null;
            this.label1.Location = (PointF) manager.GetObject("label1.Location");
            this.label1.Name = "label1";
            this.label1.Size = new SizeF(1.0625f, 0.25f);
            this.label1.Text = "";
            this.label24.Border.BottomStyle = BorderLineStyle.None;
            this.label24.Border.LeftStyle = BorderLineStyle.None;
            this.label24.Border.RightStyle = BorderLineStyle.None;
            this.label24.Border.TopStyle = BorderLineStyle.None;
            this.label24.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label24.HyperLink = null;
            this.label24.Location = (PointF) manager.GetObject("label24.Location");
            this.label24.Name = "label24";
            this.label24.Size = new SizeF(1.0625f, 0.25f);
            this.label24.Text = "";
            this.label23.Alignment = TextAlignment.Right;
            this.label23.Border.BottomStyle = BorderLineStyle.None;
            this.label23.Border.LeftStyle = BorderLineStyle.None;
            this.label23.Border.RightStyle = BorderLineStyle.None;
            this.label23.Border.TopStyle = BorderLineStyle.None;
            this.label23.DataField = "dayincishu";
            this.label23.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label23.HyperLink = null;
            this.label23.Location = (PointF) manager.GetObject("label23.Location");
            this.label23.Name = "label23";
            this.label23.Size = new SizeF(1.6875f, 0.25f);
            this.label23.Text = "dayincishu";
            this.picture1.Border.BottomStyle = BorderLineStyle.None;
            this.picture1.Border.LeftStyle = BorderLineStyle.None;
            this.picture1.Border.RightStyle = BorderLineStyle.None;
            this.picture1.Border.TopStyle = BorderLineStyle.None;
            this.picture1.Image = null;
            this.picture1.ImageData = null;
            this.picture1.LineWeight = 0f;
            this.picture1.Location = (PointF) manager.GetObject("picture1.Location");
            this.picture1.Name = "picture1";
            this.picture1.Size = new SizeF(0.875f, 0.688f);
            this.picture1.SizeMode = SizeModes.Zoom;
            base.PageSettings.PaperHeight = 11.69f;
            base.PageSettings.PaperWidth = 8.27f;
            base.PrintWidth = 7.84375f;
            base.Script = manager.GetString("$this.Script");
            base.Sections.Add(this.detail);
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
            ((ISupportInitialize) this.label2).EndInit();
            ((ISupportInitialize) this.label6).EndInit();
            ((ISupportInitialize) this.label7).EndInit();
            ((ISupportInitialize) this.label12).EndInit();
            ((ISupportInitialize) this.label18).EndInit();
            ((ISupportInitialize) this.label20).EndInit();
            ((ISupportInitialize) this.label21).EndInit();
            ((ISupportInitialize) this.label1).EndInit();
            ((ISupportInitialize) this.label24).EndInit();
            ((ISupportInitialize) this.label23).EndInit();
            ((ISupportInitialize) this.picture1).EndInit();
        }
    }
}
