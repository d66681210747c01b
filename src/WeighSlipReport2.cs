/*
 * Lays out and prints one weigh slip per data row with ActiveReports. InitializeComponent places
 * every control in a single detail section and binds most labels to data fields. The constructor
 * then sets a custom paper size and copies fixed text from the settings object Form1denglu.main.
 * detail_Format runs for each row, adding prefixes, decimal formatting, a barcode and a logo
 * according to the same settings. bangdaninit sends Document to one or two printers depending on
 * the print mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using AR = DataDynamics.ActiveReports;

namespace JALBELIO {
    public class WeighSlipReport2 : DataDynamics.ActiveReports.ActiveReport3
    {
        private AR.Detail detail;
        private Container components;
        private AR.Label label26;
        private AR.Line line2;
        private AR.Line line1;
        private AR.Label label3;
        private AR.Label label4;
        private AR.Label label5;
        private AR.Label label8;
        private AR.Label label11;
        private AR.Label label14;
        private AR.Label label15;
        private AR.Label label17;
        private AR.Label label27;
        private AR.Label label28;
        private AR.Line line4;
        private AR.Line line7;
        private AR.Line line5;
        private AR.Line line10;
        private AR.Label label36;
        private AR.Label label9;
        private AR.Line line3;
        private AR.Line line13;
        private AR.Line line9;
        private AR.Label label13;
        private AR.Label label19;
        private AR.Label label1;
        private AR.Label label20;
        private AR.Label label21;
        private AR.Label label10;
        private AR.Label label23;
        private AR.Label label2;
        private AR.Label label12;
        private AR.Label label7;
        private AR.Label label24;
        private AR.Label label25;
        private AR.Line line6;
        private AR.Line line8;
        private AR.Label label18;
        private AR.Label label22;
        private AR.Picture picture2;
        private AR.TextBox textBox1;
        private AR.Barcode barcode1;
        private AR.Label label16;
        private AR.Label label29;

        public WeighSlipReport2()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // PaperSize takes hundredths of an inch, so 815 x 367 is 8.15 in by 3.67 in. It is set
            // after InitializeComponent, which had set an 8.27 x 11.69 page.
            PaperSize minWidthPaperSize = new PaperSize("Custom Paper Size", 815, 367);
            this.PageSettings.PaperKind = PaperKind.Custom;
            this.Document.Printer.PaperSize = minWidthPaperSize;

            // With this setting on, label13 and label19 are bound to the fangliang fields instead
            // of the static "大写" text and the "daxie" field. detail_Format can still overwrite
            // both when totals are enabled.
            if (Form1denglu.main.qiyongfangliang == "1") {
                label13.DataField = "fangliangname";
                label19.DataField = "fangliang"; //放量字段被转大写
            }
            // These labels get their text once per report instance, not once per row.
            label20.Text = Form1denglu.main.jianbang;
            label21.Text = Form1denglu.main.siji;
            label7.Text = Form1denglu.main.yilian;
            label24.Text = Form1denglu.main.erlian;
            label25.Text = Form1denglu.main.sanlian;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WeighSlipReport2));
            this.detail = new AR.Detail();
            this.label26 = new AR.Label();
            this.line2 = new AR.Line();
            this.line1 = new AR.Line();
            this.label3 = new AR.Label();
            this.label4 = new AR.Label();
            this.label5 = new AR.Label();
            this.label8 = new AR.Label();
            this.label10 = new AR.Label();
            this.label11 = new AR.Label();
            this.label14 = new AR.Label();
            this.label15 = new AR.Label();
            this.label17 = new AR.Label();
            this.label27 = new AR.Label();
            this.label28 = new AR.Label();
            this.line4 = new AR.Line();
            this.line7 = new AR.Line();
            this.line5 = new AR.Line();
            this.line10 = new AR.Line();
            this.label36 = new AR.Label();
            this.label9 = new AR.Label();
            this.line3 = new AR.Line();
            this.line13 = new AR.Line();
            this.line9 = new AR.Line();
            this.label13 = new AR.Label();
            this.label19 = new AR.Label();
            this.label1 = new AR.Label();
            this.label20 = new AR.Label();
            this.label21 = new AR.Label();
            this.label23 = new AR.Label();
            this.label2 = new AR.Label();
            this.label12 = new AR.Label();
            this.label7 = new AR.Label();
            this.label24 = new AR.Label();
            this.label25 = new AR.Label();
            this.line6 = new AR.Line();
            this.line8 = new AR.Line();
            this.label18 = new AR.Label();
            this.label22 = new AR.Label();
            this.picture2 = new AR.Picture();
            this.textBox1 = new AR.TextBox();
            this.barcode1 = new AR.Barcode();
            this.label16 = new AR.Label();
            this.label29 = new AR.Label();
            ((ISupportInitialize)(this.label26)).BeginInit();
            ((ISupportInitialize)(this.label3)).BeginInit();
            ((ISupportInitialize)(this.label4)).BeginInit();
            ((ISupportInitialize)(this.label5)).BeginInit();
            ((ISupportInitialize)(this.label8)).BeginInit();
            ((ISupportInitialize)(this.label10)).BeginInit();
            ((ISupportInitialize)(this.label11)).BeginInit();
            ((ISupportInitialize)(this.label14)).BeginInit();
            ((ISupportInitialize)(this.label15)).BeginInit();
            ((ISupportInitialize)(this.label17)).BeginInit();
            ((ISupportInitialize)(this.label27)).BeginInit();
            ((ISupportInitialize)(this.label28)).BeginInit();
            ((ISupportInitialize)(this.label36)).BeginInit();
            ((ISupportInitialize)(this.label9)).BeginInit();
            ((ISupportInitialize)(this.label13)).BeginInit();
            ((ISupportInitialize)(this.label19)).BeginInit();
            ((ISupportInitialize)(this.label1)).BeginInit();
            ((ISupportInitialize)(this.label20)).BeginInit();
            ((ISupportInitialize)(this.label21)).BeginInit();
            ((ISupportInitialize)(this.label23)).BeginInit();
            ((ISupportInitialize)(this.label2)).BeginInit();
            ((ISupportInitialize)(this.label12)).BeginInit();
            ((ISupportInitialize)(this.label7)).BeginInit();
            ((ISupportInitialize)(this.label24)).BeginInit();
            ((ISupportInitialize)(this.label25)).BeginInit();
            ((ISupportInitialize)(this.label18)).BeginInit();
            ((ISupportInitialize)(this.label22)).BeginInit();
            ((ISupportInitialize)(this.picture2)).BeginInit();
            ((ISupportInitialize)(this.textBox1)).BeginInit();
            ((ISupportInitialize)(this.label16)).BeginInit();
            ((ISupportInitialize)(this.label29)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new AR.ARControl[] {
            this.label26,
            this.line2,
            this.line1,
            this.label3,
            this.label4,
            this.label5,
            this.label8,
            this.label10,
            this.label11,
            this.label14,
            this.label15,
            this.label17,
            this.label27,
            this.label28,
            this.line4,
            this.line7,
            this.line5,
            this.line10,
            this.label36,
            this.label9,
            this.line3,
            this.line13,
            this.line9,
            this.label13,
            this.label19,
            this.label1,
            this.label20,
            this.label21,
            this.label23,
            this.label2,
            this.label12,
            this.label7,
            this.label24,
            this.label25,
            this.line6,
            this.line8,
            this.label18,
            this.label22,
            this.picture2,
            this.textBox1,
            this.barcode1,
            this.label16,
            this.label29});
            this.detail.Height = 3.21875F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // label26
            // 
            this.label26.Alignment = AR.TextAlignment.Center;
            this.label26.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label26.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label26.Border.RightStyle = AR.BorderLineStyle.None;
            this.label26.Border.TopStyle = AR.BorderLineStyle.None;
            this.label26.DataField = "maozhong";
            this.label26.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label26.HyperLink = null;
            this.label26.Location = ((PointF)(resources.GetObject("label26.Location")));
            this.label26.Name = "label26";
            this.label26.Size = new SizeF(1.125F, 0.5625F);
            this.label26.Text = "maozhong";
            this.label26.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // line2
            // 
            this.line2.Border.BottomStyle = AR.BorderLineStyle.None;
            this.line2.Border.LeftStyle = AR.BorderLineStyle.None;
            this.line2.Border.RightStyle = AR.BorderLineStyle.None;
            this.line2.Border.TopStyle = AR.BorderLineStyle.None;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.X1 = 0.625F;
            this.line2.X2 = 6.9375F;
            this.line2.Y1 = 1.6875F;
            this.line2.Y2 = 1.6875F;
            // 
            // line1
            // 
            this.line1.Border.BottomStyle = AR.BorderLineStyle.None;
            this.line1.Border.LeftStyle = AR.BorderLineStyle.None;
            this.line1.Border.RightStyle = AR.BorderLineStyle.None;
            this.line1.Border.TopStyle = AR.BorderLineStyle.None;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.X1 = 0.625F;
            this.line1.X2 = 6.9375F;
            this.line1.Y1 = 1.3125F;
            this.line1.Y2 = 1.3125F;
            // 
            // label3
            // 
            this.label3.Alignment = AR.TextAlignment.Center;
            this.label3.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label3.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label3.Border.RightStyle = AR.BorderLineStyle.None;
            this.label3.Border.TopStyle = AR.BorderLineStyle.None;
            this.label3.DataField = "maozhongname";
            this.label3.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.HyperLink = null;
            this.label3.Location = ((PointF)(resources.GetObject("label3.Location")));
            this.label3.Name = "label3";
            this.label3.Size = new SizeF(1.125F, 0.25F);
            this.label3.Text = "毛重";
            this.label3.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // label4
            // 
            this.label4.Alignment = AR.TextAlignment.Center;
            this.label4.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label4.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label4.Border.RightStyle = AR.BorderLineStyle.None;
            this.label4.Border.TopStyle = AR.BorderLineStyle.None;
            this.label4.DataField = "pizhongname";
            this.label4.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.HyperLink = null;
            this.label4.Location = ((PointF)(resources.GetObject("label4.Location")));
            this.label4.Name = "label4";
            this.label4.Size = new SizeF(1.125F, 0.25F);
            this.label4.Text = "皮重";
            this.label4.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // label5
            // 
            this.label5.Alignment = AR.TextAlignment.Center;
            this.label5.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label5.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label5.Border.RightStyle = AR.BorderLineStyle.None;
            this.label5.Border.TopStyle = AR.BorderLineStyle.None;
            this.label5.DataField = "jingzhongname";
            this.label5.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label5.HyperLink = null;
            this.label5.Location = ((PointF)(resources.GetObject("label5.Location")));
            this.label5.Name = "label5";
            this.label5.Size = new SizeF(1.1875F, 0.25F);
            this.label5.Text = "净重";
            this.label5.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // label8
            // 
            this.label8.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label8.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label8.Border.RightStyle = AR.BorderLineStyle.None;
            this.label8.Border.TopStyle = AR.BorderLineStyle.None;
            this.label8.DataField = "danwei";
            this.label8.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label8.HyperLink = null;
            this.label8.Location = ((PointF)(resources.GetObject("label8.Location")));
            this.label8.Name = "label8";
            this.label8.Size = new SizeF(5.5625F, 0.3125F);
            this.label8.Text = "danwei";
            this.label8.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // label10
            // 
            this.label10.Alignment = AR.TextAlignment.Right;
            this.label10.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label10.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label10.Border.RightStyle = AR.BorderLineStyle.None;
            this.label10.Border.TopStyle = AR.BorderLineStyle.None;
            this.label10.DataField = "liushuihao";
            this.label10.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label10.HyperLink = null;
            this.label10.Location = ((PointF)(resources.GetObject("label10.Location")));
            this.label10.Name = "label10";
            this.label10.Size = new SizeF(3.3125F, 0.3125F);
            this.label10.Text = "liushuihao";
            this.label10.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // label11
            // 
            this.label11.Alignment = AR.TextAlignment.Center;
            this.label11.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label11.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label11.Border.RightStyle = AR.BorderLineStyle.None;
            this.label11.Border.TopStyle = AR.BorderLineStyle.None;
            this.label11.DataField = "pinmingname";
            this.label11.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label11.HyperLink = null;
            this.label11.Location = ((PointF)(resources.GetObject("label11.Location")));
            this.label11.Name = "label11";
            this.label11.Size = new SizeF(1.25F, 0.25F);
            this.label11.Text = "品名";
            this.label11.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // label14
            // 
            this.label14.Alignment = AR.TextAlignment.Center;
            this.label14.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label14.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label14.Border.RightStyle = AR.BorderLineStyle.None;
            this.label14.Border.TopStyle = AR.BorderLineStyle.None;
            this.label14.DataField = "pinming";
            this.label14.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label14.HyperLink = null;
            this.label14.Location = ((PointF)(resources.GetObject("label14.Location")));
            this.label14.Name = "label14";
            this.label14.Size = new SizeF(1.25F, 0.5625F);
            this.label14.Text = "pinming";
            this.label14.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // label15
            // 
            this.label15.Alignment = AR.TextAlignment.Center;
            this.label15.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label15.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label15.Border.RightStyle = AR.BorderLineStyle.None;
            this.label15.Border.TopStyle = AR.BorderLineStyle.None;
            this.label15.DataField = "chehao";
            this.label15.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label15.HyperLink = null;
            this.label15.Location = ((PointF)(resources.GetObject("label15.Location")));
            this.label15.Name = "label15";
            this.label15.Size = new SizeF(1.0625F, 0.5625F);
            this.label15.Text = "chehao";
            this.label15.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // label17
            // 
            this.label17.Alignment = AR.TextAlignment.Center;
            this.label17.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label17.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label17.Border.RightStyle = AR.BorderLineStyle.None;
            this.label17.Border.TopStyle = AR.BorderLineStyle.None;
            this.label17.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label17.HyperLink = null;
            this.label17.Location = ((PointF)(resources.GetObject("label17.Location")));
            this.label17.Name = "label17";
            this.label17.Size = new SizeF(0.75F, 0.25F);
            this.label17.Text = "司磅员:";
            this.label17.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // label27
            // 
            this.label27.Alignment = AR.TextAlignment.Center;
            this.label27.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label27.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label27.Border.RightStyle = AR.BorderLineStyle.None;
            this.label27.Border.TopStyle = AR.BorderLineStyle.None;
            this.label27.DataField = "pizhong";
            this.label27.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label27.HyperLink = null;
            this.label27.Location = ((PointF)(resources.GetObject("label27.Location")));
            this.label27.Name = "label27";
            this.label27.Size = new SizeF(1.125F, 0.5625F);
            this.label27.Text = "pizhong";
            this.label27.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // label28
            // 
            this.label28.Alignment = AR.TextAlignment.Center;
            this.label28.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label28.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label28.Border.RightStyle = AR.BorderLineStyle.None;
            this.label28.Border.TopStyle = AR.BorderLineStyle.None;
            this.label28.DataField = "jingzhong";
            this.label28.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label28.HyperLink = null;
            this.label28.Location = ((PointF)(resources.GetObject("label28.Location")));
            this.label28.Name = "label28";
            this.label28.Size = new SizeF(1.1875F, 0.5625F);
            this.label28.Text = "jingzhong";
            this.label28.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // line4
            // 
            this.line4.Border.BottomStyle = AR.BorderLineStyle.None;
            this.line4.Border.LeftStyle = AR.BorderLineStyle.None;
            this.line4.Border.RightStyle = AR.BorderLineStyle.None;
            this.line4.Border.TopStyle = AR.BorderLineStyle.None;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.X1 = 0.625F;
            this.line4.X2 = 6.9375F;
            this.line4.Y1 = 2.25F;
            this.line4.Y2 = 2.25F;
            // 
            // line7
            // 
            this.line7.Border.BottomStyle = AR.BorderLineStyle.None;
            this.line7.Border.LeftStyle = AR.BorderLineStyle.None;
            this.line7.Border.RightStyle = AR.BorderLineStyle.None;
            this.line7.Border.TopStyle = AR.BorderLineStyle.None;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.X1 = 0.625F;
            this.line7.X2 = 6.9375F;
            this.line7.Y1 = 2.625F;
            this.line7.Y2 = 2.625F;
            // 
            // line5
            // 
            this.line5.Border.BottomStyle = AR.BorderLineStyle.None;
            this.line5.Border.LeftStyle = AR.BorderLineStyle.None;
            this.line5.Border.RightStyle = AR.BorderLineStyle.None;
            this.line5.Border.TopStyle = AR.BorderLineStyle.None;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.X1 = 0.625F;
            this.line5.X2 = 0.625F;
            this.line5.Y1 = 1.3125F;
            this.line5.Y2 = 2.625F;
            // 
            // line10
            // 
            this.line10.Border.BottomStyle = AR.BorderLineStyle.None;
            this.line10.Border.LeftStyle = AR.BorderLineStyle.None;
            this.line10.Border.RightStyle = AR.BorderLineStyle.None;
            this.line10.Border.TopStyle = AR.BorderLineStyle.None;
            this.line10.LineWeight = 1F;
            this.line10.Name = "line10";
            this.line10.X1 = 6.9375F;
            this.line10.X2 = 6.9375F;
            this.line10.Y1 = 1.3125F;
            this.line10.Y2 = 2.625F;
            // 
            // label36
            // 
            this.label36.Alignment = AR.TextAlignment.Center;
            this.label36.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label36.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label36.Border.RightStyle = AR.BorderLineStyle.None;
            this.label36.Border.TopStyle = AR.BorderLineStyle.None;
            this.label36.DataField = "gongsiname";
            this.label36.Font = new Font("微软雅黑", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label36.HyperLink = null;
            this.label36.Location = ((PointF)(resources.GetObject("label36.Location")));
            this.label36.Name = "label36";
            this.label36.Size = new SizeF(6.5F, 0.4375F);
            this.label36.Text = "***有限公司";
            this.label36.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // label9
            // 
            this.label9.Alignment = AR.TextAlignment.Center;
            this.label9.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label9.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label9.Border.RightStyle = AR.BorderLineStyle.None;
            this.label9.Border.TopStyle = AR.BorderLineStyle.None;
            this.label9.DataField = "chehaoname";
            this.label9.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label9.HyperLink = null;
            this.label9.Location = ((PointF)(resources.GetObject("label9.Location")));
            this.label9.Name = "label9";
            this.label9.Size = new SizeF(1.0625F, 0.25F);
            this.label9.Text = "车号";
            this.label9.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // line3
            // 
            this.line3.Border.BottomStyle = AR.BorderLineStyle.None;
            this.line3.Border.LeftStyle = AR.BorderLineStyle.None;
            this.line3.Border.RightStyle = AR.BorderLineStyle.None;
            this.line3.Border.TopStyle = AR.BorderLineStyle.None;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.X1 = 4.625F;
            this.line3.X2 = 4.625F;
            this.line3.Y1 = 1.3125F;
            this.line3.Y2 = 2.25F;
            // 
            // line13
            // 
            this.line13.Border.BottomStyle = AR.BorderLineStyle.None;
            this.line13.Border.LeftStyle = AR.BorderLineStyle.None;
            this.line13.Border.RightStyle = AR.BorderLineStyle.None;
            this.line13.Border.TopStyle = AR.BorderLineStyle.None;
            this.line13.LineWeight = 1F;
            this.line13.Name = "line13";
            this.line13.X1 = 5.75F;
            this.line13.X2 = 5.75F;
            this.line13.Y1 = 1.3125F;
            this.line13.Y2 = 2.25F;
            // 
            // line9
            // 
            this.line9.Border.BottomStyle = AR.BorderLineStyle.None;
            this.line9.Border.LeftStyle = AR.BorderLineStyle.None;
            this.line9.Border.RightStyle = AR.BorderLineStyle.None;
            this.line9.Border.TopStyle = AR.BorderLineStyle.None;
            this.line9.LineWeight = 1F;
            this.line9.Name = "line9";
            this.line9.X1 = 2.9375F;
            this.line9.X2 = 2.9375F;
            this.line9.Y1 = 1.3125F;
            this.line9.Y2 = 2.25F;
            // 
            // label13
            // 
            this.label13.Alignment = AR.TextAlignment.Center;
            this.label13.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label13.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label13.Border.RightStyle = AR.BorderLineStyle.None;
            this.label13.Border.TopStyle = AR.BorderLineStyle.None;
            this.label13.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label13.HyperLink = null;
            this.label13.Location = ((PointF)(resources.GetObject("label13.Location")));
            this.label13.Name = "label13";
            this.label13.Size = new SizeF(1.25F, 0.375F);
            this.label13.Text = "大写";
            this.label13.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // label19
            // 
            this.label19.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label19.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label19.Border.RightStyle = AR.BorderLineStyle.None;
            this.label19.Border.TopStyle = AR.BorderLineStyle.None;
            this.label19.DataField = "daxie";
            this.label19.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label19.HyperLink = null;
            this.label19.Location = ((PointF)(resources.GetObject("label19.Location")));
            this.label19.Name = "label19";
            this.label19.Size = new SizeF(5F, 0.375F);
            this.label19.Text = "daxie";
            this.label19.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // label1
            // 
            this.label1.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label1.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label1.Border.RightStyle = AR.BorderLineStyle.None;
            this.label1.Border.TopStyle = AR.BorderLineStyle.None;
            this.label1.DataField = "dibuwenzi";
            this.label1.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.HyperLink = null;
            this.label1.Location = ((PointF)(resources.GetObject("label1.Location")));
            this.label1.Name = "label1";
            this.label1.Size = new SizeF(6.3125F, 0.25F);
            this.label1.Text = "dibuwenzi";
            // 
            // label20
            // 
            this.label20.Alignment = AR.TextAlignment.Center;
            this.label20.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label20.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label20.Border.RightStyle = AR.BorderLineStyle.None;
            this.label20.Border.TopStyle = AR.BorderLineStyle.None;
            this.label20.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label20.HyperLink = null;
            this.label20.Location = ((PointF)(resources.GetObject("label20.Location")));
            this.label20.Name = "label20";
            this.label20.Size = new SizeF(1.03F, 0.25F);
            this.label20.Text = "司磅员司磅员";
            this.label20.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // label21
            // 
            this.label21.Alignment = AR.TextAlignment.Center;
            this.label21.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label21.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label21.Border.RightStyle = AR.BorderLineStyle.None;
            this.label21.Border.TopStyle = AR.BorderLineStyle.None;
            this.label21.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label21.HyperLink = null;
            this.label21.Location = ((PointF)(resources.GetObject("label21.Location")));
            this.label21.Name = "label21";
            this.label21.Size = new SizeF(1.03F, 0.25F);
            this.label21.Text = "司磅员司磅员";
            this.label21.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // label23
            // 
            this.label23.Alignment = AR.TextAlignment.Right;
            this.label23.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label23.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label23.Border.RightStyle = AR.BorderLineStyle.None;
            this.label23.Border.TopStyle = AR.BorderLineStyle.None;
            this.label23.DataField = "dayincishu";
            this.label23.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label23.HyperLink = null;
            this.label23.Location = ((PointF)(resources.GetObject("label23.Location")));
            this.label23.Name = "label23";
            this.label23.Size = new SizeF(1.6875F, 0.25F);
            this.label23.Text = "dayincishu";
            // 
            // label2
            // 
            this.label2.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label2.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label2.Border.RightStyle = AR.BorderLineStyle.None;
            this.label2.Border.TopStyle = AR.BorderLineStyle.None;
            this.label2.DataField = "leijicheci";
            this.label2.Font = new Font("宋体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.HyperLink = null;
            this.label2.Location = ((PointF)(resources.GetObject("label2.Location")));
            this.label2.Name = "label2";
            this.label2.Size = new SizeF(0.5F, 0.25F);
            this.label2.Text = "checi";
            this.label2.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            this.label2.Visible = false;
            // 
            // label12
            // 
            this.label12.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label12.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label12.Border.RightStyle = AR.BorderLineStyle.None;
            this.label12.Border.TopStyle = AR.BorderLineStyle.None;
            this.label12.DataField = "leijizhong";
            this.label12.Font = new Font("宋体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label12.HyperLink = null;
            this.label12.Location = ((PointF)(resources.GetObject("label12.Location")));
            this.label12.Name = "label12";
            this.label12.Size = new SizeF(0.5F, 0.25F);
            this.label12.Text = "leijizhong";
            this.label12.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            this.label12.Visible = false;
            // 
            // label7
            // 
            this.label7.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label7.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label7.Border.RightStyle = AR.BorderLineStyle.None;
            this.label7.Border.TopStyle = AR.BorderLineStyle.None;
            this.label7.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label7.HyperLink = null;
            this.label7.Location = ((PointF)(resources.GetObject("label7.Location")));
            this.label7.Name = "label7";
            this.label7.Size = new SizeF(0.9375F, 0.1875F);
            this.label7.Text = "存根联(白)";
            // 
            // label24
            // 
            this.label24.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label24.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label24.Border.RightStyle = AR.BorderLineStyle.None;
            this.label24.Border.TopStyle = AR.BorderLineStyle.None;
            this.label24.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label24.HyperLink = null;
            this.label24.Location = ((PointF)(resources.GetObject("label24.Location")));
            this.label24.Name = "label24";
            this.label24.Size = new SizeF(0.9375F, 0.1875F);
            this.label24.Text = "运输联(粉)";
            // 
            // label25
            // 
            this.label25.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label25.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label25.Border.RightStyle = AR.BorderLineStyle.None;
            this.label25.Border.TopStyle = AR.BorderLineStyle.None;
            this.label25.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label25.HyperLink = null;
            this.label25.Location = ((PointF)(resources.GetObject("label25.Location")));
            this.label25.Name = "label25";
            this.label25.Size = new SizeF(0.9375F, 0.1875F);
            this.label25.Text = "财务联(黄)";
            // 
            // line6
            // 
            this.line6.Border.BottomStyle = AR.BorderLineStyle.None;
            this.line6.Border.LeftStyle = AR.BorderLineStyle.None;
            this.line6.Border.RightStyle = AR.BorderLineStyle.None;
            this.line6.Border.TopStyle = AR.BorderLineStyle.None;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.X1 = 1.875F;
            this.line6.X2 = 1.875F;
            this.line6.Y1 = 1.3125F;
            this.line6.Y2 = 2.625F;
            // 
            // line8
            // 
            this.line8.Border.BottomStyle = AR.BorderLineStyle.None;
            this.line8.Border.LeftStyle = AR.BorderLineStyle.None;
            this.line8.Border.RightStyle = AR.BorderLineStyle.None;
            this.line8.Border.TopStyle = AR.BorderLineStyle.None;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.X1 = 3.5F;
            this.line8.X2 = 3.5F;
            this.line8.Y1 = 1.3125F;
            this.line8.Y2 = 2.25F;
            // 
            // label18
            // 
            this.label18.Alignment = AR.TextAlignment.Center;
            this.label18.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label18.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label18.Border.RightStyle = AR.BorderLineStyle.None;
            this.label18.Border.TopStyle = AR.BorderLineStyle.None;
            this.label18.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label18.HyperLink = null;
            this.label18.Location = ((PointF)(resources.GetObject("label18.Location")));
            this.label18.Name = "label18";
            this.label18.Size = new SizeF(0.5625F, 0.25F);
            this.label18.Text = "单位";
            this.label18.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // label22
            // 
            this.label22.Alignment = AR.TextAlignment.Center;
            this.label22.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label22.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label22.Border.RightStyle = AR.BorderLineStyle.None;
            this.label22.Border.TopStyle = AR.BorderLineStyle.None;
            this.label22.DataField = "kgdun";
            this.label22.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label22.HyperLink = null;
            this.label22.Location = ((PointF)(resources.GetObject("label22.Location")));
            this.label22.Name = "label22";
            this.label22.Size = new SizeF(0.5625F, 0.5625F);
            this.label22.Text = "kg";
            this.label22.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // picture2
            // 
            this.picture2.Border.BottomStyle = AR.BorderLineStyle.None;
            this.picture2.Border.LeftStyle = AR.BorderLineStyle.None;
            this.picture2.Border.RightStyle = AR.BorderLineStyle.None;
            this.picture2.Border.TopStyle = AR.BorderLineStyle.None;
            this.picture2.Image = null;
            this.picture2.ImageData = null;
            this.picture2.LineColor = Color.FromArgb(255, 255, 255);
            this.picture2.LineWeight = 0F;
            this.picture2.Location = ((PointF)(resources.GetObject("picture2.Location")));
            this.picture2.Name = "picture2";
            this.picture2.Size = new SizeF(0.9375F, 0.8125F);
            this.picture2.SizeMode = AR.SizeModes.Zoom;
            // 
            // textBox1
            // 
            this.textBox1.Border.BottomStyle = AR.BorderLineStyle.None;
            this.textBox1.Border.LeftStyle = AR.BorderLineStyle.None;
            this.textBox1.Border.RightStyle = AR.BorderLineStyle.None;
            this.textBox1.Border.TopStyle = AR.BorderLineStyle.None;
            this.textBox1.DataField = "riqi";
            this.textBox1.DistinctField = null;
            this.textBox1.Font = new Font("宋体", 12F);
            this.textBox1.Location = ((PointF)(resources.GetObject("textBox1.Location")));
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = "yyyy年MM月dd日 HH:mm";
            this.textBox1.Size = new SizeF(3.25F, 0.3125F);
            this.textBox1.Text = "riqi";
            this.textBox1.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // barcode1
            // 
            this.barcode1.Border.BottomStyle = AR.BorderLineStyle.None;
            this.barcode1.Border.LeftStyle = AR.BorderLineStyle.None;
            this.barcode1.Border.RightStyle = AR.BorderLineStyle.None;
            this.barcode1.Border.TopStyle = AR.BorderLineStyle.None;
            this.barcode1.DataField = "tiaoma";
            this.barcode1.Font = new Font("Courier New", 8F);
            this.barcode1.Location = ((PointF)(resources.GetObject("barcode1.Location")));
            this.barcode1.Name = "barcode1";
            this.barcode1.Size = new SizeF(1.75F, 0.4375F);
            // 
            // label16
            // 
            this.label16.Alignment = AR.TextAlignment.Center;
            this.label16.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label16.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label16.Border.RightStyle = AR.BorderLineStyle.None;
            this.label16.Border.TopStyle = AR.BorderLineStyle.None;
            this.label16.DataField = "guige";
            this.label16.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label16.HyperLink = null;
            this.label16.Location = ((PointF)(resources.GetObject("label16.Location")));
            this.label16.Name = "label16";
            this.label16.Size = new SizeF(1F, 0.5F);
            this.label16.Text = "";
            this.label16.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            this.label16.Visible = false;
            // 
            // label29
            // 
            this.label29.Border.BottomStyle = AR.BorderLineStyle.None;
            this.label29.Border.LeftStyle = AR.BorderLineStyle.None;
            this.label29.Border.RightStyle = AR.BorderLineStyle.None;
            this.label29.Border.TopStyle = AR.BorderLineStyle.None;
            this.label29.DataField = "bei1";
            this.label29.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label29.HyperLink = null;
            this.label29.Location = ((PointF)(resources.GetObject("label29.Location")));
            this.label29.Name = "label29";
            this.label29.Size = new SizeF(3.9375F, 0.25F);
            this.label29.Text = "bei1";
            this.label29.VerticalAlignment = AR.VerticalTextAlignment.Middle;
            // 
            // WeighSlipReport2
            // 
            this.PageSettings.PaperHeight = 11.69F;
            this.PageSettings.PaperWidth = 8.27F;
            this.PrintWidth = 7.958333F;
            this.Script = resources.GetString("$this.Script");
            this.Sections.Add(this.detail);
            ((ISupportInitialize)(this.label26)).EndInit();
            ((ISupportInitialize)(this.label3)).EndInit();
            ((ISupportInitialize)(this.label4)).EndInit();
            ((ISupportInitialize)(this.label5)).EndInit();
            ((ISupportInitialize)(this.label8)).EndInit();
            ((ISupportInitialize)(this.label10)).EndInit();
            ((ISupportInitialize)(this.label11)).EndInit();
            ((ISupportInitialize)(this.label14)).EndInit();
            ((ISupportInitialize)(this.label15)).EndInit();
            ((ISupportInitialize)(this.label17)).EndInit();
            ((ISupportInitialize)(this.label27)).EndInit();
            ((ISupportInitialize)(this.label28)).EndInit();
            ((ISupportInitialize)(this.label36)).EndInit();
            ((ISupportInitialize)(this.label9)).EndInit();
            ((ISupportInitialize)(this.label13)).EndInit();
            ((ISupportInitialize)(this.label19)).EndInit();
            ((ISupportInitialize)(this.label1)).EndInit();
            ((ISupportInitialize)(this.label20)).EndInit();
            ((ISupportInitialize)(this.label21)).EndInit();
            ((ISupportInitialize)(this.label23)).EndInit();
            ((ISupportInitialize)(this.label2)).EndInit();
            ((ISupportInitialize)(this.label12)).EndInit();
            ((ISupportInitialize)(this.label7)).EndInit();
            ((ISupportInitialize)(this.label24)).EndInit();
            ((ISupportInitialize)(this.label25)).EndInit();
            ((ISupportInitialize)(this.label18)).EndInit();
            ((ISupportInitialize)(this.label22)).EndInit();
            ((ISupportInitialize)(this.picture2)).EndInit();
            ((ISupportInitialize)(this.textBox1)).EndInit();
            ((ISupportInitialize)(this.label16)).EndInit();
            ((ISupportInitialize)(this.label29)).EndInit();
        }

        //直接打印2012.3.23
        public void bangdaninit() {
            // In "zhidingshuangda" mode the slip prints on printer 1 and then on printer 2. In
            // "shuangda" mode it prints on the current printer and then on printer 2, and
            // PrinterName stays set to printer 2 afterwards. "zidingdanda" prints once on printer
            // 1. Any other value prints once on the current printer.
            if (Form1denglu.main.dayinmoshi == "zhidingshuangda")/*是-指定*/ {
                this.Document.Printer.PrinterName = Form1denglu.main.dayinji1;
                Document.Print(false, false, false); //PDF错误1  添加  false, false, false
                this.Document.Printer.PrinterName = Form1denglu.main.dayinji2;
                Document.Print(false, false, false);
            }
            else if (Form1denglu.main.dayinmoshi == "shuangda")/*否-双打*/ {
                Document.Print(false, false, false);
                this.Document.Printer.PrinterName = Form1denglu.main.dayinji2;
                Document.Print(false, false, false);//PDF错误2
            } else if (Form1denglu.main.dayinmoshi == "zidingdanda") {
                this.Document.Printer.PrinterName = Form1denglu.main.dayinji1;
                Document.Print(false, false, false);
            } else {
                Document.Print(false, false, false);
            }
        }

        /// <summary>
        /// Returns the index of the first space, or -1 when there is none.
        /// </summary>
        public int kongge(string sss) {
            return sss.IndexOf(" ");
        }

        /// <summary>
        /// Runs per detail row after the row's fields are bound, so each label's Text already holds
        /// that row's value and the code below edits it in place.
        /// </summary>
        private void detail_Format(object sender, EventArgs e) {
            #region 
            // Any exception here is swallowed, which leaves the barcode as it was configured.
            try {
                if (Form1denglu.main.qiyongtiaoma == "1") {
                    barcode1.Visible = true;
                    if (Form1denglu.main.qiyongwenzi == "1") {
                        barcode1.CaptionPosition = DataDynamics.ActiveReports.BarCodeCaptionPosition.Below;
                    } else {
                        barcode1.CaptionPosition = DataDynamics.ActiveReports.BarCodeCaptionPosition.None;
                    }
                    barcode1.Style = Form1denglu.main.fanhuileixing(Form1denglu.main.tiaomageshi);
                    // The two 2D formats are forced into a 1 x 1 inch square.
                    if (Form1denglu.main.tiaomageshi == "Pdf417" || Form1denglu.main.tiaomageshi == "QRCode") {
                        barcode1.Width = 1;
                        barcode1.Height = 1;
                    }
                } else {
                    barcode1.Visible = false;
                }
            } catch {
            }
            #endregion
            // When shown, a bound count of 3 becomes "第3次打印".
            if (Form1denglu.main.xianshicishu == "0") {
                label23.Visible = false;
            } else {
                label23.Text = "第" + label23.Text + "次打印";
            }
            label8.Text = Form1denglu.main.danweiname + ": " + label8.Text;
            try {
                //吨位添加小数
                if (Form1denglu.main.kgdun == "吨" && label28.Text.Trim().Length > 0) {
                    label26.Text = double.Parse(label26.Text).ToString("F" + Form1denglu.main.zhongliangweishu);
                    label27.Text = double.Parse(label27.Text).ToString("F" + Form1denglu.main.zhongliangweishu);
                    label28.Text = double.Parse(label28.Text).ToString("F" + Form1denglu.main.zhongliangweishu);
                }
            } catch {
            }
            // The prefix is added before the style check, so style "2" hides the label completely.
            label10.Text = "No:" + label10.Text;
            if (Form1denglu.main.liushuiyangshi == "2") { //"流水号样式"说名是 "No:"
                this.label10.Visible = false;
            }
            try {
                if (Form1denglu.main.guigexiao == "2") {
                    // The logo is loaded from a fixed subfolder of the slip path. If the file is
                    // missing, the error is swallowed and the picture stays empty.
                    picture2.Image = System.Drawing.Image.FromFile(Form1denglu.main.bangdantujing + @"\磅单图标\logo.jpg");
                }
            } catch {
            }
            // Replaces the weight-in-words row with daily totals, built from the hidden label2
            // (trip count) and label12 (total weight) values.
            if (Form1denglu.main.qiyongtongji == "1" && Form1denglu.main.suodingmaopi == "0") {
                label13.Text = "当日累计";
                label19.Text = "   " +
                    label2.Text + " 车　　　" +
                    "  合计：" +
                    label12.Text + " " + Form1denglu.main.kgdun;
            }
            // label16 is never shown, but its bound guige value becomes part of the title for
            // these two settings.
            if (Form1denglu.main.guigename == "进出货" || Form1denglu.main.guigename == "出入库") {
                label36.Text = Form1denglu.main.gongsiname + label16.Text + "单";
            } else {
                label36.Text = Form1denglu.main.gongsiname;
            }
            // Enabling this remark also makes label20 visible.
            if (Form1denglu.main.qiyongbei1 == "1") {
                label20.Visible = true;
                label29.Text = Form1denglu.main.bei1name + ":" + label29.Text;
                label29.Visible = true;
            }
        }
    }
}
