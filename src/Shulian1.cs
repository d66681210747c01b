/*
 * Builds an ActiveReports ticket with a single detail section that draws a ruled grid and binds
 * its labels to the data fields of each record. The constructor reads settings from the static
 * Form1denglu.main object. It uses them to set the paper size, fill two fixed labels and,
 * optionally, rebind two labels to other fields. As each record is formatted, detail_Format
 * adjusts its text and visibility using the same settings. bangdaninit sends the document to one
 * or two printers, chosen by a print-mode string from that object.
 */
namespace JALBELIO
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using DataDynamics.ActiveReports;

    public class Shulian1 : ActiveReport3
    {
        private Container components;
        /// <summary>
        /// detail is the only section added to the report, and every label and line belongs to it.
        /// </summary>
        private Detail detail;
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label2;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label3;
        private Label label32;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Line line1;
        private Line line10;
        private Line line11;
        private Line line12;
        private Line line13;
        private Line line14;
        private Line line2;
        private Line line3;
        private Line line4;
        private Line line5;
        private Line line6;
        private Line line7;
        private Line line8;
        private Line line9;

        public Shulian1()
        {
            this.InitializeComponent();
            // PaperSize takes hundredths of an inch, so 0x1db by 0x227 is 4.75 by 5.51 inches.
            // Because it is set after InitializeComponent, it replaces the 8.27 by 11.69 page set
            // there.
            PaperSize size = new PaperSize("Custom Paper Size", 0x1db, 0x227);
            base.PageSettings.PaperKind = PaperKind.Custom;
            base.Document.Printer.PaperSize = size;
            label9.Text = Form1denglu.main.baoguan;
            label14.Text = Form1denglu.main.siji;
            // Only the exact string "1" rebinds label2 and label17 from the bei1 fields to the
            // fangliang fields and shows label27.
            if (Form1denglu.main.qiyongfangliang == "1")
            {
                this.label2.DataField = "fangliangname";
                this.label17.DataField = "fangliang";
                this.label27.Visible = true;
            }
        }
        public void bangdaninit()
        {
            // PrinterName stays at the last printer set, so in "shuangda" mode a later call prints
            // both copies on dayinji2.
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
                base.Document.Print(false, false, false);
        }

        public int kongge(string sss)
        {
            // Returns -1 when the text has no space.
            return sss.IndexOf(" ");
        }

        private void detail_Format(object sender, EventArgs e)
        {
           // Nothing in this method makes these labels visible again, so a label hidden for one
           // record stays hidden for later records.
           if (this.label26.Text.Trim().Length == 0)
           {
               this.label20.Visible = false;
           }
            if (this.label4.Text.Trim().Length == 0)
           {
               this.label24.Visible = false;
           }
            if (this.label5.Text.Trim().Length == 0)
           {
               this.label25.Visible = false;
           }
           // DateTime.Parse throws if the bound text is not a date.
           label16.Text = DateTime.Parse(label16.Text).ToString("yy年MM月dd日HH:mm");
           // Keeps the text from the first space onward, space included: "A 12" becomes "No: 12".
           // With no space, kongge returns -1 and Substring throws.
           label10.Text = "No:" + label10.Text.Substring(kongge(label10.Text));
            if (Form1denglu.main.liushuiyangshi == "2")
            {
                this.label10.Visible = false;
            }
            if ((Form1denglu.main.qiyongfangliang == "1") && (label17.Text.Trim().Length == 0))
           {
               this.label27.Visible = false;
           }
            // Exactly one of label32 and label12 is shown: label32 when it has text, otherwise
            // label12.
            if (this.label32.Text.Trim().Length == 0)
           {
               this.label32.Visible = false;
               this.label12.Visible = true;
           }
           else
           {
               this.label12.Visible = false;
               this.label32.Visible = true;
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
        /// Each label is wrapped in BeginInit and EndInit, and its position comes from the resource
        /// file. label12 and label27 start hidden, and detail_Format is attached to the detail
        /// section's Format event.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Shulian1));
            this.detail = new Detail();
            this.line1 = new Line();
            this.label8 = new Label();
            this.label10 = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label26 = new Label();
            this.line2 = new Line();
            this.line3 = new Line();
            this.line4 = new Line();
            this.line5 = new Line();
            this.line7 = new Line();
            this.line8 = new Line();
            this.line9 = new Line();
            this.line10 = new Line();
            this.label32 = new Label();
            this.line14 = new Line();
            this.label21 = new Label();
            this.label1 = new Label();
            this.line13 = new Line();
            this.label7 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label19 = new Label();
            this.label6 = new Label();
            this.label11 = new Label();
            this.line11 = new Line();
            this.line12 = new Line();
            this.label22 = new Label();
            this.label23 = new Label();
            this.label13 = new Label();
            this.label12 = new Label();
            this.label2 = new Label();
            this.label9 = new Label();
            this.label14 = new Label();
            this.label17 = new Label();
            this.line6 = new Line();
            this.label18 = new Label();
            this.label20 = new Label();
            this.label24 = new Label();
            this.label25 = new Label();
            this.label27 = new Label();
            this.label8.BeginInit();
            this.label10.BeginInit();
            this.label15.BeginInit();
            this.label16.BeginInit();
            this.label26.BeginInit();
            this.label32.BeginInit();
            this.label21.BeginInit();
            this.label1.BeginInit();
            this.label7.BeginInit();
            this.label3.BeginInit();
            this.label4.BeginInit();
            this.label5.BeginInit();
            this.label19.BeginInit();
            this.label6.BeginInit();
            this.label11.BeginInit();
            this.label22.BeginInit();
            this.label23.BeginInit();
            this.label13.BeginInit();
            this.label12.BeginInit();
            this.label2.BeginInit();
            this.label9.BeginInit();
            this.label14.BeginInit();
            this.label17.BeginInit();
            this.label18.BeginInit();
            this.label20.BeginInit();
            this.label24.BeginInit();
            this.label25.BeginInit();
            this.label27.BeginInit();
            this.detail.ColumnSpacing = 0f;
            this.detail.Controls.AddRange(new ARControl[] { 
                this.line1, this.label8, this.label10, this.label15, this.label16, this.label26, this.line2, this.line3, this.line4, this.line5, this.line7, this.line8, this.line9, this.line10, this.label32, this.line14, 
                this.label21, this.label1, this.line13, this.label7, this.label3, this.label4, this.label5, this.label19, this.label6, this.label11, this.line11, this.line12, this.label22, this.label23, this.label13, this.label12, 
                this.label2, this.label9, this.label14, this.label17, this.line6, this.label18, this.label20, this.label24, this.label25, this.label27
             });
            this.detail.Height = 4.6255f;
            this.detail.Name = "detail";
            this.detail.Format += new EventHandler(this.detail_Format);
            this.line1.Border.BottomStyle = BorderLineStyle.None;
            this.line1.Border.LeftStyle = BorderLineStyle.None;
            this.line1.Border.RightStyle = BorderLineStyle.None;
            this.line1.Border.TopStyle = BorderLineStyle.None;
            this.line1.LineWeight = 1f;
            this.line1.Name = "line1";
            this.line1.X1 = 0.4375f;
            this.line1.X2 = 3.6875f;
            this.line1.Y1 = 1.1875f;
            this.line1.Y2 = 1.1875f;
            this.label8.Border.BottomStyle = BorderLineStyle.None;
            this.label8.Border.LeftStyle = BorderLineStyle.None;
            this.label8.Border.RightStyle = BorderLineStyle.None;
            this.label8.Border.TopStyle = BorderLineStyle.None;
            this.label8.DataField = "danwei";
            this.label8.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label8.HyperLink = null;
            this.label8.Location = (PointF)resources.GetObject("label8.Location");
            this.label8.Name = "label8";
            this.label8.Size = new SizeF(2.1875f, 0.3125f);
            this.label8.Text = "danwei";
            this.label8.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label10.Alignment = TextAlignment.Right;
            this.label10.Border.BottomStyle = BorderLineStyle.None;
            this.label10.Border.LeftStyle = BorderLineStyle.None;
            this.label10.Border.RightStyle = BorderLineStyle.None;
            this.label10.Border.TopStyle = BorderLineStyle.None;
            this.label10.DataField = "liushuihao";
            this.label10.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label10.HyperLink = null;
            this.label10.Location = (PointF)resources.GetObject("label10.Location");
            this.label10.Name = "label10";
            this.label10.Size = new SizeF(2f, 0.25f);
            this.label10.Text = "liushuihao";
            this.label10.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label15.Border.BottomStyle = BorderLineStyle.None;
            this.label15.Border.LeftStyle = BorderLineStyle.None;
            this.label15.Border.RightStyle = BorderLineStyle.None;
            this.label15.Border.TopStyle = BorderLineStyle.None;
            this.label15.DataField = "chehao";
            this.label15.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label15.HyperLink = null;
            this.label15.Location = (PointF)resources.GetObject("label15.Location");
            this.label15.Name = "label15";
            this.label15.Size = new SizeF(1.125f, 0.3125f);
            this.label15.Text = "chehao";
            this.label15.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label16.Border.BottomStyle = BorderLineStyle.None;
            this.label16.Border.LeftStyle = BorderLineStyle.None;
            this.label16.Border.RightStyle = BorderLineStyle.None;
            this.label16.Border.TopStyle = BorderLineStyle.None;
            this.label16.DataField = "riqi";
            this.label16.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label16.HyperLink = null;
            this.label16.Location = (PointF)resources.GetObject("label16.Location");
            this.label16.Name = "label16";
            this.label16.Size = new SizeF(2.0625f, 0.3125f);
            this.label16.Text = "riqi";
            this.label16.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label26.Border.BottomStyle = BorderLineStyle.None;
            this.label26.Border.LeftStyle = BorderLineStyle.None;
            this.label26.Border.RightStyle = BorderLineStyle.None;
            this.label26.Border.TopStyle = BorderLineStyle.None;
            this.label26.DataField = "maozhong";
            this.label26.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label26.HyperLink = null;
            this.label26.Location = (PointF)resources.GetObject("label26.Location");
            this.label26.Name = "label26";
            this.label26.Size = new SizeF(0.75f, 0.3125f);
            this.label26.Text = "maozhong";
            this.label26.VerticalAlignment = VerticalTextAlignment.Middle;
            this.line2.Border.BottomStyle = BorderLineStyle.None;
            this.line2.Border.LeftStyle = BorderLineStyle.None;
            this.line2.Border.RightStyle = BorderLineStyle.None;
            this.line2.Border.TopStyle = BorderLineStyle.None;
            this.line2.LineWeight = 1f;
            this.line2.Name = "line2";
            this.line2.X1 = 0.4375f;
            this.line2.X2 = 3.6875f;
            this.line2.Y1 = 1.5625f;
            this.line2.Y2 = 1.5625f;
            this.line3.Border.BottomStyle = BorderLineStyle.None;
            this.line3.Border.LeftStyle = BorderLineStyle.None;
            this.line3.Border.RightStyle = BorderLineStyle.None;
            this.line3.Border.TopStyle = BorderLineStyle.None;
            this.line3.LineWeight = 1f;
            this.line3.Name = "line3";
            this.line3.X1 = 0.4375f;
            this.line3.X2 = 3.6875f;
            this.line3.Y1 = 1.9375f;
            this.line3.Y2 = 1.9375f;
            this.line4.Border.BottomStyle = BorderLineStyle.None;
            this.line4.Border.LeftStyle = BorderLineStyle.None;
            this.line4.Border.RightStyle = BorderLineStyle.None;
            this.line4.Border.TopStyle = BorderLineStyle.None;
            this.line4.LineWeight = 1f;
            this.line4.Name = "line4";
            this.line4.X1 = 0.4375f;
            this.line4.X2 = 0.4375f;
            this.line4.Y1 = 0.1875f;
            this.line4.Y2 = 4.1875f;
            this.line5.Border.BottomStyle = BorderLineStyle.None;
            this.line5.Border.LeftStyle = BorderLineStyle.None;
            this.line5.Border.RightStyle = BorderLineStyle.None;
            this.line5.Border.TopStyle = BorderLineStyle.None;
            this.line5.LineWeight = 1f;
            this.line5.Name = "line5";
            this.line5.X1 = 0.4375f;
            this.line5.X2 = 3.6875f;
            this.line5.Y1 = 2.3125f;
            this.line5.Y2 = 2.3125f;
            this.line7.Border.BottomStyle = BorderLineStyle.None;
            this.line7.Border.LeftStyle = BorderLineStyle.None;
            this.line7.Border.RightStyle = BorderLineStyle.None;
            this.line7.Border.TopStyle = BorderLineStyle.None;
            this.line7.LineWeight = 1f;
            this.line7.Name = "line7";
            this.line7.X1 = 0.4375f;
            this.line7.X2 = 3.6875f;
            this.line7.Y1 = 2.6875f;
            this.line7.Y2 = 2.6875f;
            this.line8.Border.BottomStyle = BorderLineStyle.None;
            this.line8.Border.LeftStyle = BorderLineStyle.None;
            this.line8.Border.RightStyle = BorderLineStyle.None;
            this.line8.Border.TopStyle = BorderLineStyle.None;
            this.line8.LineWeight = 1f;
            this.line8.Name = "line8";
            this.line8.X1 = 0.4375f;
            this.line8.X2 = 3.6875f;
            this.line8.Y1 = 3.0625f;
            this.line8.Y2 = 3.0625f;
            this.line9.Border.BottomStyle = BorderLineStyle.None;
            this.line9.Border.LeftStyle = BorderLineStyle.None;
            this.line9.Border.RightStyle = BorderLineStyle.None;
            this.line9.Border.TopStyle = BorderLineStyle.None;
            this.line9.LineWeight = 1f;
            this.line9.Name = "line9";
            this.line9.X1 = 0.4375f;
            this.line9.X2 = 3.6875f;
            this.line9.Y1 = 3.4375f;
            this.line9.Y2 = 3.4375f;
            this.line10.Border.BottomStyle = BorderLineStyle.None;
            this.line10.Border.LeftStyle = BorderLineStyle.None;
            this.line10.Border.RightStyle = BorderLineStyle.None;
            this.line10.Border.TopStyle = BorderLineStyle.None;
            this.line10.LineWeight = 1f;
            this.line10.Name = "line10";
            this.line10.X1 = 0.4375f;
            this.line10.X2 = 3.6875f;
            this.line10.Y1 = 4.1875f;
            this.line10.Y2 = 4.1875f;
            this.label32.Border.BottomStyle = BorderLineStyle.None;
            this.label32.Border.LeftStyle = BorderLineStyle.None;
            this.label32.Border.RightStyle = BorderLineStyle.None;
            this.label32.Border.TopStyle = BorderLineStyle.None;
            this.label32.DataField = "maozhongsibang";
            this.label32.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label32.HyperLink = null;
            this.label32.Location = (PointF)resources.GetObject("label32.Location");
            this.label32.Name = "label32";
            this.label32.Size = new SizeF(1f, 0.3125f);
            this.label32.Text = "maozhongsibang";
            this.label32.VerticalAlignment = VerticalTextAlignment.Middle;
            this.line14.Border.BottomStyle = BorderLineStyle.None;
            this.line14.Border.LeftStyle = BorderLineStyle.None;
            this.line14.Border.RightStyle = BorderLineStyle.None;
            this.line14.Border.TopStyle = BorderLineStyle.None;
            this.line14.LineWeight = 1f;
            this.line14.Name = "line14";
            this.line14.X1 = 3.6875f;
            this.line14.X2 = 3.6875f;
            this.line14.Y1 = 0.1875f;
            this.line14.Y2 = 4.1875f;
            this.label21.Alignment = TextAlignment.Center;
            this.label21.Border.BottomStyle = BorderLineStyle.None;
            this.label21.Border.LeftStyle = BorderLineStyle.None;
            this.label21.Border.RightStyle = BorderLineStyle.None;
            this.label21.Border.TopStyle = BorderLineStyle.None;
            this.label21.DataField = "dianhua";
            this.label21.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label21.HyperLink = null;
            this.label21.Location = (PointF)resources.GetObject("label21.Location");
            this.label21.Name = "label21";
            this.label21.Size = new SizeF(3.125f, 0.25f);
            this.label21.Text = "";
            this.label21.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label1.Alignment = TextAlignment.Center;
            this.label1.Border.BottomStyle = BorderLineStyle.None;
            this.label1.Border.LeftStyle = BorderLineStyle.None;
            this.label1.Border.RightStyle = BorderLineStyle.None;
            this.label1.Border.TopStyle = BorderLineStyle.None;
            this.label1.DataField = "gongsiname";
            this.label1.Font = new Font("宋体", 15f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label1.HyperLink = null;
            this.label1.Location = (PointF)resources.GetObject("label1.Location");
            this.label1.Name = "label1";
            this.label1.Size = new SizeF(3.125f, 0.3125f);
            this.label1.Text = "***有限公司";
            this.label1.VerticalAlignment = VerticalTextAlignment.Middle;
            this.line13.Border.BottomStyle = BorderLineStyle.None;
            this.line13.Border.LeftStyle = BorderLineStyle.None;
            this.line13.Border.RightStyle = BorderLineStyle.None;
            this.line13.Border.TopStyle = BorderLineStyle.None;
            this.line13.LineWeight = 1f;
            this.line13.Name = "line13";
            this.line13.X1 = 0.4375f;
            this.line13.X2 = 3.6875f;
            this.line13.Y1 = 0.1875f;
            this.line13.Y2 = 0.1875f;
            this.label7.Alignment = TextAlignment.Center;
            this.label7.Border.BottomStyle = BorderLineStyle.None;
            this.label7.Border.LeftStyle = BorderLineStyle.None;
            this.label7.Border.RightStyle = BorderLineStyle.None;
            this.label7.Border.TopStyle = BorderLineStyle.None;
            this.label7.DataField = "chehaoname";
            this.label7.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label7.HyperLink = null;
            this.label7.Location = (PointF)resources.GetObject("label7.Location");
            this.label7.Name = "label7";
            this.label7.Size = new SizeF(1f, 0.313f);
            this.label7.Text = "车号";
            this.label7.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label3.Alignment = TextAlignment.Center;
            this.label3.Border.BottomStyle = BorderLineStyle.None;
            this.label3.Border.LeftStyle = BorderLineStyle.None;
            this.label3.Border.RightStyle = BorderLineStyle.None;
            this.label3.Border.TopStyle = BorderLineStyle.None;
            this.label3.DataField = "maozhongname";
            this.label3.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label3.HyperLink = null;
            this.label3.Location = (PointF)resources.GetObject("label3.Location");
            this.label3.Name = "label3";
            this.label3.Size = new SizeF(1f, 0.313f);
            this.label3.Text = "总重";
            this.label3.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label4.Border.BottomStyle = BorderLineStyle.None;
            this.label4.Border.LeftStyle = BorderLineStyle.None;
            this.label4.Border.RightStyle = BorderLineStyle.None;
            this.label4.Border.TopStyle = BorderLineStyle.None;
            this.label4.DataField = "pizhong";
            this.label4.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label4.HyperLink = null;
            this.label4.Location = (PointF)resources.GetObject("label4.Location");
            this.label4.Name = "label4";
            this.label4.Size = new SizeF(0.75f, 0.3125f);
            this.label4.Text = "pizhong";
            this.label4.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label5.Border.BottomStyle = BorderLineStyle.None;
            this.label5.Border.LeftStyle = BorderLineStyle.None;
            this.label5.Border.RightStyle = BorderLineStyle.None;
            this.label5.Border.TopStyle = BorderLineStyle.None;
            this.label5.DataField = "jingzhong";
            this.label5.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label5.HyperLink = null;
            this.label5.Location = (PointF)resources.GetObject("label5.Location");
            this.label5.Name = "label5";
            this.label5.Size = new SizeF(0.75f, 0.3125f);
            this.label5.Text = "jingzhong";
            this.label5.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label19.Alignment = TextAlignment.Center;
            this.label19.Border.BottomStyle = BorderLineStyle.None;
            this.label19.Border.LeftStyle = BorderLineStyle.None;
            this.label19.Border.RightStyle = BorderLineStyle.None;
            this.label19.Border.TopStyle = BorderLineStyle.None;
            this.label19.DataField = "jingzhongname";
            this.label19.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label19.HyperLink = null;
            this.label19.Location = (PointF)resources.GetObject("label19.Location");
            this.label19.Name = "label19";
            this.label19.Size = new SizeF(1f, 0.313f);
            this.label19.Text = "净重";
            this.label19.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label6.Alignment = TextAlignment.Center;
            this.label6.Border.BottomStyle = BorderLineStyle.None;
            this.label6.Border.LeftStyle = BorderLineStyle.None;
            this.label6.Border.RightStyle = BorderLineStyle.None;
            this.label6.Border.TopStyle = BorderLineStyle.None;
            this.label6.DataField = "danweiname";
            this.label6.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label6.HyperLink = null;
            this.label6.Location = (PointF)resources.GetObject("label6.Location");
            this.label6.Name = "label6";
            this.label6.Size = new SizeF(1f, 0.313f);
            this.label6.Text = "收货单位";
            this.label6.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label11.Alignment = TextAlignment.Center;
            this.label11.Border.BottomStyle = BorderLineStyle.None;
            this.label11.Border.LeftStyle = BorderLineStyle.None;
            this.label11.Border.RightStyle = BorderLineStyle.None;
            this.label11.Border.TopStyle = BorderLineStyle.None;
            this.label11.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label11.HyperLink = null;
            this.label11.Location = (PointF)resources.GetObject("label11.Location");
            this.label11.Name = "label11";
            this.label11.Size = new SizeF(1f, 0.313f);
            this.label11.Text = "司磅员";
            this.label11.VerticalAlignment = VerticalTextAlignment.Middle;
            this.line11.Border.BottomStyle = BorderLineStyle.None;
            this.line11.Border.LeftStyle = BorderLineStyle.None;
            this.line11.Border.RightStyle = BorderLineStyle.None;
            this.line11.Border.TopStyle = BorderLineStyle.None;
            this.line11.LineWeight = 1f;
            this.line11.Name = "line11";
            this.line11.X1 = 1.4375f;
            this.line11.X2 = 1.4375f;
            this.line11.Y1 = 0.8125f;
            this.line11.Y2 = 4.1875f;
            this.line12.Border.BottomStyle = BorderLineStyle.None;
            this.line12.Border.LeftStyle = BorderLineStyle.None;
            this.line12.Border.RightStyle = BorderLineStyle.None;
            this.line12.Border.TopStyle = BorderLineStyle.None;
            this.line12.LineWeight = 1f;
            this.line12.Name = "line12";
            this.line12.X1 = 0.4375f;
            this.line12.X2 = 3.6875f;
            this.line12.Y1 = 3.8125f;
            this.line12.Y2 = 3.8125f;
            this.label22.Alignment = TextAlignment.Center;
            this.label22.Border.BottomStyle = BorderLineStyle.None;
            this.label22.Border.LeftStyle = BorderLineStyle.None;
            this.label22.Border.RightStyle = BorderLineStyle.None;
            this.label22.Border.TopStyle = BorderLineStyle.None;
            this.label22.DataField = "pinmingname";
            this.label22.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label22.HyperLink = null;
            this.label22.Location = (PointF)resources.GetObject("label22.Location");
            this.label22.Name = "label22";
            this.label22.Size = new SizeF(1f, 0.313f);
            this.label22.Text = "品名";
            this.label22.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label23.Border.BottomStyle = BorderLineStyle.None;
            this.label23.Border.LeftStyle = BorderLineStyle.None;
            this.label23.Border.RightStyle = BorderLineStyle.None;
            this.label23.Border.TopStyle = BorderLineStyle.None;
            this.label23.DataField = "pinming";
            this.label23.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label23.HyperLink = null;
            this.label23.Location = (PointF)resources.GetObject("label23.Location");
            this.label23.Name = "label23";
            this.label23.Size = new SizeF(2.125f, 0.3125f);
            this.label23.Text = "pinming";
            this.label23.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label13.Alignment = TextAlignment.Center;
            this.label13.Border.BottomStyle = BorderLineStyle.None;
            this.label13.Border.LeftStyle = BorderLineStyle.None;
            this.label13.Border.RightStyle = BorderLineStyle.None;
            this.label13.Border.TopStyle = BorderLineStyle.None;
            this.label13.DataField = "pizhongname";
            this.label13.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label13.HyperLink = null;
            this.label13.Location = (PointF)resources.GetObject("label13.Location");
            this.label13.Name = "label13";
            this.label13.Size = new SizeF(1f, 0.313f);
            this.label13.Text = "皮重";
            this.label13.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label12.Border.BottomStyle = BorderLineStyle.None;
            this.label12.Border.LeftStyle = BorderLineStyle.None;
            this.label12.Border.RightStyle = BorderLineStyle.None;
            this.label12.Border.TopStyle = BorderLineStyle.None;
            this.label12.DataField = "pizhongsibang";
            this.label12.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label12.HyperLink = null;
            this.label12.Location = (PointF)resources.GetObject("label12.Location");
            this.label12.Name = "label12";
            this.label12.Size = new SizeF(1f, 0.3125f);
            this.label12.Text = "pizhongsibang";
            this.label12.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label12.Visible = false;
            this.label2.Alignment = TextAlignment.Center;
            this.label2.Border.BottomStyle = BorderLineStyle.None;
            this.label2.Border.LeftStyle = BorderLineStyle.None;
            this.label2.Border.RightStyle = BorderLineStyle.None;
            this.label2.Border.TopStyle = BorderLineStyle.None;
            this.label2.DataField = "bei1name";
            this.label2.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label2.HyperLink = null;
            this.label2.Location = (PointF)resources.GetObject("label2.Location");
            this.label2.Name = "label2";
            this.label2.Size = new SizeF(1f, 0.313f);
            this.label2.Text = "备注";
            this.label2.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label9.Border.BottomStyle = BorderLineStyle.None;
            this.label9.Border.LeftStyle = BorderLineStyle.None;
            this.label9.Border.RightStyle = BorderLineStyle.None;
            this.label9.Border.TopStyle = BorderLineStyle.None;
            this.label9.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label9.HyperLink = null;
            this.label9.Location = (PointF)resources.GetObject("label9.Location");
            this.label9.Name = "label9";
            this.label9.Size = new SizeF(1.125f, 0.313f);
            this.label9.Text = "备注";
            this.label9.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label14.Alignment = TextAlignment.Center;
            this.label14.Border.BottomStyle = BorderLineStyle.None;
            this.label14.Border.LeftStyle = BorderLineStyle.None;
            this.label14.Border.RightStyle = BorderLineStyle.None;
            this.label14.Border.TopStyle = BorderLineStyle.None;
            this.label14.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label14.HyperLink = null;
            this.label14.Location = (PointF)resources.GetObject("label14.Location");
            this.label14.Name = "label14";
            this.label14.Size = new SizeF(1f, 0.3125f);
            this.label14.Text = "备注";
            this.label14.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label17.Border.BottomStyle = BorderLineStyle.None;
            this.label17.Border.LeftStyle = BorderLineStyle.None;
            this.label17.Border.RightStyle = BorderLineStyle.None;
            this.label17.Border.TopStyle = BorderLineStyle.None;
            this.label17.DataField = "bei1";
            this.label17.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label17.HyperLink = null;
            this.label17.Location = (PointF)resources.GetObject("label17.Location");
            this.label17.Name = "label17";
            this.label17.Size = new SizeF(2.1875f, 0.3125f);
            this.label17.Text = "bei1";
            this.label17.VerticalAlignment = VerticalTextAlignment.Middle;
            this.line6.Border.BottomStyle = BorderLineStyle.None;
            this.line6.Border.LeftStyle = BorderLineStyle.None;
            this.line6.Border.RightStyle = BorderLineStyle.None;
            this.line6.Border.TopStyle = BorderLineStyle.None;
            this.line6.LineWeight = 1f;
            this.line6.Name = "line6";
            this.line6.X1 = 0.4375f;
            this.line6.X2 = 3.6875f;
            this.line6.Y1 = 0.8125f;
            this.line6.Y2 = 0.8125f;
            this.label18.Alignment = TextAlignment.Center;
            this.label18.Border.BottomStyle = BorderLineStyle.None;
            this.label18.Border.LeftStyle = BorderLineStyle.None;
            this.label18.Border.RightStyle = BorderLineStyle.None;
            this.label18.Border.TopStyle = BorderLineStyle.None;
            this.label18.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label18.HyperLink = null;
            this.label18.Location = (PointF)resources.GetObject("label18.Location");
            this.label18.Name = "label18";
            this.label18.Size = new SizeF(1f, 0.313f);
            this.label18.Text = "日期";
            this.label18.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label20.Alignment = TextAlignment.Center;
            this.label20.Border.BottomStyle = BorderLineStyle.None;
            this.label20.Border.LeftStyle = BorderLineStyle.None;
            this.label20.Border.RightStyle = BorderLineStyle.None;
            this.label20.Border.TopStyle = BorderLineStyle.None;
            this.label20.DataField = "kgdun";
            this.label20.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label20.HyperLink = null;
            this.label20.Location = (PointF)resources.GetObject("label20.Location");
            this.label20.Name = "label20";
            this.label20.Size = new SizeF(0.25f, 0.3125f);
            this.label20.Text = "kg";
            this.label20.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label24.Alignment = TextAlignment.Center;
            this.label24.Border.BottomStyle = BorderLineStyle.None;
            this.label24.Border.LeftStyle = BorderLineStyle.None;
            this.label24.Border.RightStyle = BorderLineStyle.None;
            this.label24.Border.TopStyle = BorderLineStyle.None;
            this.label24.DataField = "kgdun";
            this.label24.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label24.HyperLink = null;
            this.label24.Location = (PointF)resources.GetObject("label24.Location");
            this.label24.Name = "label24";
            this.label24.Size = new SizeF(0.25f, 0.3125f);
            this.label24.Text = "kg";
            this.label24.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label25.Alignment = TextAlignment.Center;
            this.label25.Border.BottomStyle = BorderLineStyle.None;
            this.label25.Border.LeftStyle = BorderLineStyle.None;
            this.label25.Border.RightStyle = BorderLineStyle.None;
            this.label25.Border.TopStyle = BorderLineStyle.None;
            this.label25.DataField = "kgdun";
            this.label25.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label25.HyperLink = null;
            this.label25.Location = (PointF)resources.GetObject("label25.Location");
            this.label25.Name = "label25";
            this.label25.Size = new SizeF(0.25f, 0.3125f);
            this.label25.Text = "kg";
            this.label25.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label27.Alignment = TextAlignment.Center;
            this.label27.Border.BottomStyle = BorderLineStyle.None;
            this.label27.Border.LeftStyle = BorderLineStyle.None;
            this.label27.Border.RightStyle = BorderLineStyle.None;
            this.label27.Border.TopStyle = BorderLineStyle.None;
            this.label27.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label27.HyperLink = null;
            this.label27.Location = (PointF)resources.GetObject("label27.Location");
            this.label27.Name = "label27";
            this.label27.Size = new SizeF(0.25f, 0.3125f);
            this.label27.Text = "方";
            this.label27.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label27.Visible = false;
            base.PageSettings.PaperHeight = 11.69f;
            base.PageSettings.PaperWidth = 8.27f;
            base.PrintWidth = 3.729167f;
            base.Script = resources.GetString("$this.Script");
            base.Sections.Add(this.detail);
            this.label8.EndInit();
            this.label10.EndInit();
            this.label15.EndInit();
            this.label16.EndInit();
            this.label26.EndInit();
            this.label32.EndInit();
            this.label21.EndInit();
            this.label1.EndInit();
            this.label7.EndInit();
            this.label3.EndInit();
            this.label4.EndInit();
            this.label5.EndInit();
            this.label19.EndInit();
            this.label6.EndInit();
            this.label11.EndInit();
            this.label22.EndInit();
            this.label23.EndInit();
            this.label13.EndInit();
            this.label12.EndInit();
            this.label2.EndInit();
            this.label9.EndInit();
            this.label14.EndInit();
            this.label17.EndInit();
            this.label18.EndInit();
            this.label20.EndInit();
            this.label24.EndInit();
            this.label25.EndInit();
            this.label27.EndInit();
        }
    }
}
