/*
 * Lays out and prints a weighing slip with ActiveReports on a custom-sized page. The constructor
 * builds the fixed grid of labels and lines, then rebinds some labels according to settings read
 * from the shared static Form1denglu.main. Each time the detail section formats, detail_Format
 * rewrites the bound text: it adds prefixes and units, converts weights to the configured decimal
 * places, and shows or hides the barcode, logo, stall and deduction fields. bangdaninit then sends
 * the document to one or two printers, depending on the print mode. Because settings are read both
 * when the report is built and while it formats, they must be set before the report is created and
 * run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace JALBELIO
{
    /// <summary>
    /// Report class with a single detail section; each record becomes one slip.
    /// </summary>
    public class Shoufeiheng34 : DataDynamics.ActiveReports.ActiveReport3
    {
        /// <summary>
        /// The only section added to Sections, so every control below is drawn once per record.
        /// </summary>
        private DataDynamics.ActiveReports.Detail detail;
        private System.ComponentModel.Container components;
        private DataDynamics.ActiveReports.Label label24;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Line line6;
        private DataDynamics.ActiveReports.Line line8;
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.Label label4;
        private DataDynamics.ActiveReports.Label label5;
        private DataDynamics.ActiveReports.Label label7;
        private DataDynamics.ActiveReports.Label label8;
        private DataDynamics.ActiveReports.Label label10;
        private DataDynamics.ActiveReports.Label label11;
        private DataDynamics.ActiveReports.Label label12;
        private DataDynamics.ActiveReports.Label label14;
        private DataDynamics.ActiveReports.Label label15;
        private DataDynamics.ActiveReports.Label label26;
        private DataDynamics.ActiveReports.Label label27;
        private DataDynamics.ActiveReports.Label label28;
        private DataDynamics.ActiveReports.Line line4;
        private DataDynamics.ActiveReports.Line line5;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.Line line9;
        private DataDynamics.ActiveReports.Line line10;
        private DataDynamics.ActiveReports.Label label30;
        private DataDynamics.ActiveReports.Label label32;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Label label23;
        private DataDynamics.ActiveReports.Label label33;
        private DataDynamics.ActiveReports.Line line11;
        private DataDynamics.ActiveReports.Label label35;
        private DataDynamics.ActiveReports.Label label36;
        private DataDynamics.ActiveReports.Label label25;
        private DataDynamics.ActiveReports.Label label40;
        private DataDynamics.ActiveReports.Label label37;
        private DataDynamics.ActiveReports.Label label2;
        /// <summary>
        /// Stays empty unless detail_Format loads a logo file.
        /// </summary>
        private DataDynamics.ActiveReports.Picture picture1;
        private DataDynamics.ActiveReports.TextBox textBox1;
        /// <summary>
        /// Hidden by default; detail_Format shows it only when barcodes are enabled.
        /// </summary>
        private DataDynamics.ActiveReports.Barcode barcode1;
        private DataDynamics.ActiveReports.Label label6;
        private DataDynamics.ActiveReports.Label label31;
        private DataDynamics.ActiveReports.Label label38;
        private DataDynamics.ActiveReports.Line line12;
        private DataDynamics.ActiveReports.Label label9;
        private DataDynamics.ActiveReports.Label label13;
        private DataDynamics.ActiveReports.Label label16;
        private DataDynamics.ActiveReports.Label label34;
        private DataDynamics.ActiveReports.Label label39;
        private DataDynamics.ActiveReports.Label label41;
        private DataDynamics.ActiveReports.Label label42;
        private DataDynamics.ActiveReports.Label label17;
        private DataDynamics.ActiveReports.Label label18;
        private DataDynamics.ActiveReports.Label label19;
        private DataDynamics.ActiveReports.Label label20;
        private DataDynamics.ActiveReports.Label label21;
        private DataDynamics.ActiveReports.Label label22;

        public Shoufeiheng34()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // PaperSize works in hundredths of an inch, so 815×367 is about 8.15 by 3.67 inches,
            // which leaves room for the 3.27-inch detail section. It runs after
            // InitializeComponent, so it replaces the A4 size set there.
            System.Drawing.Printing.PaperSize kk = new System.Drawing.Printing.PaperSize("Custom Paper Size", 815, 367);//创建一个纸张对象
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Custom;//设置纸张为自定义类型
            this.Document.Printer.PaperSize = kk;

            // In this mode label7 and label2 bind to bei1name/bei1 instead of the spec fields, and
            // detail_Format later reuses several labels as copy captions.
            if (Form1denglu.main.guigename == "出入库")
            {
                label7.DataField = "bei1name";
                label2.DataField = "bei1";
 
            }
         
            // Freight name and amount take over the label30/label32 pair. The volume block in
            // detail_Format can still overwrite them.
            if (Form1denglu.main.qiyongyunfei == "1")
            {
                label30.DataField = "yunfeiname";
                label32.DataField = "yunfeijine";
                   
            }
            if (Form1denglu.main.beiyongX3 == "1")
            {
                // Clearing DataField leaves label9 showing its fixed caption. In this mode
                // detail_Format finally sets that caption to "现金结帐".
                label9.DataField = "";
                label13.DataField = "leixing";
                label13.Font = new System.Drawing.Font("黑体", 20F);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each call returns a new Font, so no two controls share one Font object.
        /// </summary>
        private static System.Drawing.Font SongFont()
        {
            return new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        }

        private static System.Drawing.Font YaHeiBoldFont()
        {
            return new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
        }

        /// <summary>
        /// A null dataField leaves DataField untouched, which keeps the label a static caption. The
        /// location is read from resources under name + ".Location", so a missing key makes the
        /// PointF cast throw.
        /// </summary>
        private static void InitLabel(DataDynamics.ActiveReports.Label label, string name, string dataField, System.Drawing.Font font, System.Drawing.SizeF size, string text, System.ComponentModel.ComponentResourceManager resources)
        {
            if (dataField != null)
            {
                label.DataField = dataField;
            }
            label.Font = font;
            label.HyperLink = null;
            label.Location = ((System.Drawing.PointF)(resources.GetObject(name + ".Location")));
            label.Name = name;
            label.Size = size;
            label.Text = text;
        }

        /// <summary>
        /// The parameter order is x1, x2, y1, y2, not point by point. An equal pair of y values
        /// gives a horizontal rule; an equal pair of x values gives a vertical one.
        /// </summary>
        private static void InitLine(DataDynamics.ActiveReports.Line line, string name, float x1, float x2, float y1, float y2)
        {
            line.LineWeight = 1F;
            line.Name = name;
            line.X1 = x1;
            line.X2 = x2;
            line.Y1 = y1;
            line.Y2 = y2;
        }

        /// <summary>
        /// Builds the grid. Horizontal rules run every 0.375 inch from 0.9375 to 2.8125, and
        /// vertical rules fall at x = 0.1875, 1, 3.3125, 4.1875, 5.75 and 7. Every label, the
        /// picture and the text box are wrapped in BeginInit/EndInit around their property setup,
        /// and all borders are cleared.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Shoufeiheng34));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.label24 = new DataDynamics.ActiveReports.Label();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.line8 = new DataDynamics.ActiveReports.Line();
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
            this.label26 = new DataDynamics.ActiveReports.Label();
            this.label27 = new DataDynamics.ActiveReports.Label();
            this.label28 = new DataDynamics.ActiveReports.Label();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.line9 = new DataDynamics.ActiveReports.Line();
            this.line10 = new DataDynamics.ActiveReports.Line();
            this.label30 = new DataDynamics.ActiveReports.Label();
            this.label32 = new DataDynamics.ActiveReports.Label();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.label23 = new DataDynamics.ActiveReports.Label();
            this.label33 = new DataDynamics.ActiveReports.Label();
            this.line11 = new DataDynamics.ActiveReports.Line();
            this.label35 = new DataDynamics.ActiveReports.Label();
            this.label36 = new DataDynamics.ActiveReports.Label();
            this.label25 = new DataDynamics.ActiveReports.Label();
            this.label40 = new DataDynamics.ActiveReports.Label();
            this.label37 = new DataDynamics.ActiveReports.Label();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.picture1 = new DataDynamics.ActiveReports.Picture();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.barcode1 = new DataDynamics.ActiveReports.Barcode();
            this.label6 = new DataDynamics.ActiveReports.Label();
            this.label31 = new DataDynamics.ActiveReports.Label();
            this.label38 = new DataDynamics.ActiveReports.Label();
            this.line12 = new DataDynamics.ActiveReports.Line();
            this.label9 = new DataDynamics.ActiveReports.Label();
            this.label13 = new DataDynamics.ActiveReports.Label();
            this.label16 = new DataDynamics.ActiveReports.Label();
            this.label34 = new DataDynamics.ActiveReports.Label();
            this.label39 = new DataDynamics.ActiveReports.Label();
            this.label41 = new DataDynamics.ActiveReports.Label();
            this.label42 = new DataDynamics.ActiveReports.Label();
            this.label17 = new DataDynamics.ActiveReports.Label();
            this.label18 = new DataDynamics.ActiveReports.Label();
            this.label19 = new DataDynamics.ActiveReports.Label();
            this.label20 = new DataDynamics.ActiveReports.Label();
            this.label21 = new DataDynamics.ActiveReports.Label();
            this.label22 = new DataDynamics.ActiveReports.Label();

            System.ComponentModel.ISupportInitialize[] initControls = new System.ComponentModel.ISupportInitialize[] {
                this.label24, this.label3, this.label4, this.label5, this.label7, this.label8, this.label10, this.label11,
                this.label12, this.label14, this.label15, this.label26, this.label27, this.label28, this.label30, this.label32,
                this.label1, this.label23, this.label33, this.label35, this.label36, this.label25, this.label40, this.label37,
                this.label2, this.picture1, this.textBox1, this.label6, this.label31, this.label38, this.label9, this.label13,
                this.label16, this.label34, this.label39, this.label41, this.label42, this.label17, this.label18, this.label19,
                this.label20, this.label21, this.label22};
            foreach (System.ComponentModel.ISupportInitialize control in initControls)
            {
                control.BeginInit();
            }
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                this.label24, this.line1, this.line2, this.line3, this.line6, this.line8, this.label3, this.label4,
                this.label5, this.label7, this.label8, this.label10, this.label11, this.label12, this.label14, this.label15,
                this.label26, this.label27, this.label28, this.line4, this.line5, this.line7, this.line9, this.line10,
                this.label30, this.label32, this.label1, this.label23, this.label33, this.line11, this.label35, this.label36,
                this.label25, this.label40, this.label37, this.label2, this.picture1, this.textBox1, this.barcode1, this.label6,
                this.label31, this.label38, this.line12, this.label9, this.label13, this.label16, this.label34, this.label39,
                this.label41, this.label42, this.label17, this.label18, this.label19, this.label20, this.label21, this.label22});
            this.detail.Height = 3.270833F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            foreach (DataDynamics.ActiveReports.ARControl control in this.detail.Controls)
            {
                control.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
                control.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
                control.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
                control.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            }
            // 
            // label24
            // 
            this.label24.Alignment = DataDynamics.ActiveReports.TextAlignment.Right;
            InitLabel(this.label24, "label24", "hetongyue", new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold), new System.Drawing.SizeF(1.0625F, 0.25F), "hetongyue", resources);
            this.label24.Visible = false;
            // 
            // lines
            // 
            InitLine(this.line1, "line1", 0.1875F, 7F, 0.9375F, 0.9375F);
            InitLine(this.line2, "line2", 0.1875F, 5.75F, 1.3125F, 1.3125F);
            InitLine(this.line3, "line3", 0.1875F, 7F, 1.6875F, 1.6875F);
            InitLine(this.line6, "line6", 1F, 1F, 0.9375F, 2.8125F);
            InitLine(this.line8, "line8", 3.3125F, 3.3125F, 0.9375F, 2.4375F);
            // 
            // label3
            // 
            this.label3.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
            InitLabel(this.label3, "label3", "maozhongname", SongFont(), new System.Drawing.SizeF(0.875F, 0.375F), "毛重", resources);
            this.label3.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            // 
            // label4
            // 
            this.label4.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
            InitLabel(this.label4, "label4", "pizhongname", SongFont(), new System.Drawing.SizeF(0.875F, 0.375F), "皮重", resources);
            this.label4.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            // 
            // label5
            // 
            this.label5.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
            InitLabel(this.label5, "label5", "jingzhongname", SongFont(), new System.Drawing.SizeF(0.875F, 0.375F), "净重", resources);
            this.label5.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            // 
            // label7
            // 
            this.label7.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
            InitLabel(this.label7, "label7", "guigename", SongFont(), new System.Drawing.SizeF(0.8125F, 0.375F), "规格", resources);
            this.label7.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            // 
            // label8
            // 
            InitLabel(this.label8, "label8", "danwei", new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold), new System.Drawing.SizeF(3.375F, 0.3125F), "", resources);
            this.label8.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            // 
            // label10
            // 
            this.label10.Alignment = DataDynamics.ActiveReports.TextAlignment.Right;
            InitLabel(this.label10, "label10", "liushuihao", SongFont(), new System.Drawing.SizeF(2.5F, 0.3125F), "liushuihao", resources);
            // 
            // label11
            // 
            this.label11.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
            InitLabel(this.label11, "label11", "pinmingname", SongFont(), new System.Drawing.SizeF(0.8125F, 0.375F), "品名", resources);
            this.label11.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            // 
            // label12
            // 
            this.label12.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
            InitLabel(this.label12, "label12", "chehaoname", SongFont(), new System.Drawing.SizeF(0.8125F, 0.375F), "车号", resources);
            this.label12.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            // 
            // label14
            // 
            InitLabel(this.label14, "label14", "pinming", new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))), new System.Drawing.SizeF(2.25F, 0.375F), "", resources);
            this.label14.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            // 
            // label15
            // 
            InitLabel(this.label15, "label15", "chehao", YaHeiBoldFont(), new System.Drawing.SizeF(2.25F, 0.375F), "chehao", resources);
            this.label15.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            // 
            // label26
            // 
            this.label26.Alignment = DataDynamics.ActiveReports.TextAlignment.Right;
            InitLabel(this.label26, "label26", "maozhong", YaHeiBoldFont(), new System.Drawing.SizeF(0.9375F, 0.375F), "maozhong", resources);
            this.label26.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            // 
            // label27
            // 
            this.label27.Alignment = DataDynamics.ActiveReports.TextAlignment.Right;
            InitLabel(this.label27, "label27", "pizhong", YaHeiBoldFont(), new System.Drawing.SizeF(0.9375F, 0.375F), "", resources);
            this.label27.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            // 
            // label28
            // 
            this.label28.Alignment = DataDynamics.ActiveReports.TextAlignment.Right;
            InitLabel(this.label28, "label28", "jingzhong", YaHeiBoldFont(), new System.Drawing.SizeF(0.9375F, 0.375F), "", resources);
            this.label28.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            // 
            // lines
            // 
            InitLine(this.line4, "line4", 0.1875F, 5.75F, 2.0625F, 2.0625F);
            InitLine(this.line5, "line5", 7F, 7F, 0.9375F, 2.8125F);
            InitLine(this.line7, "line7", 0.1875F, 7F, 2.4375F, 2.4375F);
            InitLine(this.line9, "line9", 4.1875F, 4.1875F, 0.9375F, 2.4375F);
            InitLine(this.line10, "line10", 0.1875F, 0.1875F, 0.9375F, 2.8125F);
            // 
            // label30
            // 
            this.label30.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
            InitLabel(this.label30, "label30", "danjianame", SongFont(), new System.Drawing.SizeF(0.8125F, 0.375F), "自定义1", resources);
            this.label30.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            // 
            // label32
            // 
            InitLabel(this.label32, "label32", "danjia", YaHeiBoldFont(), new System.Drawing.SizeF(2.25F, 0.375F), "", resources);
            this.label32.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            // 
            // label1
            // 
            this.label1.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
            InitLabel(this.label1, "label1", "bangfeiname", SongFont(), new System.Drawing.SizeF(0.875F, 0.375F), "磅费", resources);
            this.label1.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            // 
            // label23
            // 
            this.label23.Alignment = DataDynamics.ActiveReports.TextAlignment.Right;
            InitLabel(this.label23, "label23", "feiyong", YaHeiBoldFont(), new System.Drawing.SizeF(0.9375F, 0.375F), "", resources);
            this.label23.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            // 
            // label33
            // 
            InitLabel(this.label33, "label33", "dibuwenzi", new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))), new System.Drawing.SizeF(6.8125F, 0.25F), "dibuwenzi", resources);
            this.label33.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            // 
            // line11
            // 
            InitLine(this.line11, "line11", 5.75F, 5.75F, 0.9375F, 2.4375F);
            // 
            // label35
            // 
            this.label35.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
            InitLabel(this.label35, "label35", null, SongFont(), new System.Drawing.SizeF(0.9375F, 0.1875F), "司机签名:", resources);
            // 
            // label36
            // 
            this.label36.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
            InitLabel(this.label36, "label36", null, SongFont(), new System.Drawing.SizeF(0.9375F, 0.1875F), "发货签章:", resources);
            // 
            // label25
            // 
            this.label25.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
            InitLabel(this.label25, "label25", "gongsiname", new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134))), new System.Drawing.SizeF(6.875F, 0.5625F), "***有限公司", resources);
            this.label25.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            // 
            // label40
            // 
            this.label40.Alignment = DataDynamics.ActiveReports.TextAlignment.Right;
            InitLabel(this.label40, "label40", "dayincishu", SongFont(), new System.Drawing.SizeF(1.6875F, 0.25F), "dayincishu", resources);
            this.label40.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            // 
            // label37
            // 
            this.label37.Alignment = DataDynamics.ActiveReports.TextAlignment.Right;
            InitLabel(this.label37, "label37", "fangliang", SongFont(), new System.Drawing.SizeF(0.9375F, 0.25F), "fangliang", resources);
            this.label37.Visible = false;
            // 
            // label2
            // 
            InitLabel(this.label2, "label2", "guige", YaHeiBoldFont(), new System.Drawing.SizeF(2.25F, 0.375F), "guige", resources);
            this.label2.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            // 
            // picture1
            // 
            this.picture1.Image = null;
            this.picture1.ImageData = null;
            this.picture1.LineWeight = 0F;
            this.picture1.Location = ((System.Drawing.PointF)(resources.GetObject("picture1.Location")));
            this.picture1.Name = "picture1";
            this.picture1.Size = new System.Drawing.SizeF(0.875F, 0.75F);
            this.picture1.SizeMode = DataDynamics.ActiveReports.SizeModes.Zoom;
            // 
            // textBox1
            // 
            this.textBox1.DataField = "riqi";
            this.textBox1.DistinctField = null;
            this.textBox1.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox1.Location = ((System.Drawing.PointF)(resources.GetObject("textBox1.Location")));
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = "日期:yyyy年MM月dd日 HH:mm";
            this.textBox1.Size = new System.Drawing.SizeF(3.3125F, 0.3125F);
            this.textBox1.Text = "riqi";
            this.textBox1.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            // 
            // barcode1
            // 
            this.barcode1.DataField = "tiaoma";
            this.barcode1.Font = new System.Drawing.Font("Courier New", 8F);
            this.barcode1.Location = ((System.Drawing.PointF)(resources.GetObject("barcode1.Location")));
            this.barcode1.Name = "barcode1";
            this.barcode1.Size = new System.Drawing.SizeF(1.75F, 0.4375F);
            this.barcode1.Visible = false;
            // 
            // label6
            // 
            InitLabel(this.label6, "label6", "guige", SongFont(), new System.Drawing.SizeF(2.375F, 0.375F), "guige", resources);
            this.label6.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            this.label6.Visible = false;
            // 
            // label31
            // 
            InitLabel(this.label31, "label31", "kouhuokuan", YaHeiBoldFont(), new System.Drawing.SizeF(1.375F, 0.375F), "kouhuokuan", resources);
            this.label31.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            this.label31.Visible = false;
            // 
            // label38
            // 
            this.label38.Alignment = DataDynamics.ActiveReports.TextAlignment.Right;
            InitLabel(this.label38, "label38", "bei1", YaHeiBoldFont(), new System.Drawing.SizeF(1.5F, 0.375F), "bei1", resources);
            this.label38.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            this.label38.Visible = false;
            // 
            // line12
            // 
            InitLine(this.line12, "line12", 0.1875F, 7F, 2.8125F, 2.8125F);
            // 
            // label9
            // 
            this.label9.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
            InitLabel(this.label9, "label9", null, SongFont(), new System.Drawing.SizeF(0.8125F, 0.375F), "金额大写", resources);
            this.label9.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            // 
            // label13
            // 
            InitLabel(this.label13, "label13", "jinedaxie", YaHeiBoldFont(), new System.Drawing.SizeF(3.25F, 0.375F), "jinedaxie", resources);
            this.label13.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
            // 
            // copy labels
            // 
            InitLabel(this.label16, "label16", "yilian", SongFont(), new System.Drawing.SizeF(0.9375F, 0.1875F), "司机签名:", resources);
            InitLabel(this.label34, "label34", "erlian", SongFont(), new System.Drawing.SizeF(0.9375F, 0.1875F), "司机签名:", resources);
            InitLabel(this.label39, "label39", "sanlian", SongFont(), new System.Drawing.SizeF(0.9375F, 0.1875F), "司机签名:", resources);
            InitLabel(this.label41, "label41", "silian", SongFont(), new System.Drawing.SizeF(0.9375F, 0.1875F), "司机签名:", resources);
            InitLabel(this.label42, "label42", "wulian", SongFont(), new System.Drawing.SizeF(0.9375F, 0.1875F), "司机签名:", resources);
            // 
            // label17
            // 
            this.label17.Alignment = DataDynamics.ActiveReports.TextAlignment.Right;
            InitLabel(this.label17, "label17", null, SongFont(), new System.Drawing.SizeF(0.8125F, 0.1875F), "毛重司磅:", resources);
            // 
            // label18
            // 
            this.label18.Alignment = DataDynamics.ActiveReports.TextAlignment.Right;
            InitLabel(this.label18, "label18", null, SongFont(), new System.Drawing.SizeF(0.8125F, 0.1875F), "皮重司磅:", resources);
            // 
            // label19 - label22
            // 
            InitLabel(this.label19, "label19", "maozhongsibang", SongFont(), new System.Drawing.SizeF(0.875F, 0.1875F), "maozhongsibang", resources);
            InitLabel(this.label20, "label20", "pizhongsibang", SongFont(), new System.Drawing.SizeF(0.9375F, 0.1875F), "pizhongsibang", resources);
            InitLabel(this.label21, "label21", "maozhongshijian", SongFont(), new System.Drawing.SizeF(2.125F, 0.1875F), "maozhongshijian", resources);
            this.label22.Alignment = DataDynamics.ActiveReports.TextAlignment.Right;
            InitLabel(this.label22, "label22", "pizhongshijian", SongFont(), new System.Drawing.SizeF(2.0625F, 0.1875F), "pizhongshijian", resources);
            // 
            // Shoufeiheng34
            // 
            this.PageSettings.PaperHeight = 11.69F;
            this.PageSettings.PaperWidth = 8.27F;
            this.PrintWidth = 8.083333F;
            this.Script = resources.GetString("$this.Script");
            this.Sections.Add(this.detail);
            foreach (System.ComponentModel.ISupportInitialize control in initControls)
            {
                control.EndInit();
            }
        }

        /// <summary>
        /// Call after the report has run so the document has pages. zhidingshuangda prints to
        /// printer 1, then printer 2. shuangda prints to the current printer, then printer 2, and
        /// leaves PrinterName set to printer 2. zidingdanda prints once to printer 1. Any other
        /// mode prints once to the current printer. The false flags suppress the print dialog.
        /// </summary>
        public void bangdaninit()
        {
            if (Form1denglu.main.dayinmoshi == "zhidingshuangda")
            {
                this.Document.Printer.PrinterName = Form1denglu.main.dayinji1;
                this.Document.Print(false, false, false);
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
        /// <summary>
        /// Returns the index of the first space, or -1 if there is none. A null argument throws.
        /// </summary>
        public int kongge(string sss)
        {
            return sss.IndexOf(" ");
        }
        /// <summary>
        /// Runs for each record after binding, so each label's Text already holds the field value
        /// that these steps prefix or replace.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            #region//条形码
            // Any barcode error is swallowed so the slip still renders.
            try
            {
                if (Form1denglu.main.qiyongtiaoma == "1")
                {
                    barcode1.Visible = true;
                    if (Form1denglu.main.qiyongwenzi == "1")
                    {
                        barcode1.CaptionPosition = DataDynamics.ActiveReports.BarCodeCaptionPosition.Below;
                    }
                    else
                    {
                        barcode1.CaptionPosition = DataDynamics.ActiveReports.BarCodeCaptionPosition.None;
                    }
                    barcode1.Style = Form1denglu.main.fanhuileixing(Form1denglu.main.tiaomageshi);


                    try
                    {
                        // Two-dimensional codes get a square size. QR codes also move to a fixed
                        // top-right spot. Every other format keeps the designer size of
                        // 1.75×0.4375.
                        if (Form1denglu.main.tiaomageshi == "Pdf417")
                        {
                            barcode1.Width = 1.0f;
                            barcode1.Height = 1.0f;
                        }
                        else if (Form1denglu.main.tiaomageshi == "QRCode")
                        {
                            barcode1.Width = 0.8f;
                            barcode1.Height = 0.8f;
                            barcode1.Location = new PointF(5.35f, 0.033f);

                        }
                    }
                    catch { }
                    

                }
                else
                {
                    barcode1.Visible = false;
                }
            }
            catch
            {
            }


            #endregion
            // "0" hides the count. Otherwise a count of "3" becomes "第3次打印".
            if (Form1denglu.main.xianshicishu == "0")
            {
                label40.Visible = false;
            }
            else
            {
                label40.Text = "第" + label40.Text + "次打印";
            }

            label10.Text = "No:" + label10.Text;

   
            if (Form1denglu.main.liushuiyangshi == "2")
            {
                this.label10.Visible = false;
            }
            #region//后区分档位
            // The stall prefix is added only when bei1 is non-blank. Otherwise label38 stays
            // hidden.
            if (Form1denglu.main.bei6jin == "11")
            {
                if (label38.Text.Trim().Length > 0)
                {
                    label38.Text = "摊位:" + label38.Text;
                    label38.Visible = true;
                }
            }
            #endregion
            #region//千克吨
            try
            {
                // With zhongliangweishu "2", "12.3456" becomes "12.35". Text that fails to parse
                // is kept. label26 and label27 share one try, so a failure on label26 also skips
                // label27.
                if (Form1denglu.main.kgdun == "吨")
                {
                    if (label28.Text.Trim().Length > 0)
                    {
                        try
                        {
                            label28.Text = double.Parse(label28.Text).ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                        catch { }
                        try
                        {
                            label26.Text = double.Parse(label26.Text).ToString("F" + Form1denglu.main.zhongliangweishu);
                            label27.Text = double.Parse(label27.Text).ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                        catch { }
                    }
                    
                }
            
            // Appends the unit for any unit setting, so the example above gives "12.35 吨". Blank
            // weights stay blank.
            if (label28.Text.Trim().Length > 0)
            {
                label28.Text = label28.Text + " " + Form1denglu.main.kgdun;
            }
            if (label26.Text.Trim().Length > 0)
            {
                label26.Text = label26.Text + " " + Form1denglu.main.kgdun;

            }
            if (label27.Text.Trim().Length > 0)
            {
                label27.Text = label27.Text + " " + Form1denglu.main.kgdun;

            }

        }
        catch { }
            #endregion
            #region//费用单位
            // Adds the currency suffix only to a non-blank fee.
            if (label23.Text.Trim().Length > 0)
            {
                label23.Text = label23.Text + " 元";
            }
            #endregion

            #region//显示司磅
            // Length is checked without Trim, so a whitespace-only operator name still counts as
            // present.
            if (label19.Text.Length == 0)//司磅为空则隐藏称重时间
            {
                label21.Visible = false;
            }
            if (label20.Text.Length == 0)//司磅为空则隐藏称重时间
            {
                label22.Visible = false;
            }
            // The title becomes the hidden label6 (guige) value plus "单". label34, label9, label13
            // and label16 are overwritten with copy captions, which replaces their bound values.
            if (Form1denglu.main.guigename == "出入库")
            {
                label25.Text = label6.Text + "单";
                label34.Text = "第一联财务记账";
                label9.Text = "第二联仓库记账";
                label13.Text = "第三联随货同行";
                label16.Text = "第四联出门凭证";
                label16.Visible = true;
            }
            else

            {
                // Appends the phone number directly to the company name, with no separator.
                label25.Text = label25.Text + Form1denglu.main.dianhua;
            }
            #endregion
            #region//单位
            label8.Text = Form1denglu.main.danweiname + ":" + label8.Text;
            #endregion
            #region//图标
            try
            {


                // Loads logo.jpg from a fixed subfolder under bangdantujing. A missing or
                // unreadable file is ignored, and the picture stays empty.
                if (Form1denglu.main.guigexiao == "2")
                {
                    System.Drawing.Image returnImage = System.Drawing.Image.FromFile(Form1denglu.main.bangdantujing + "\\磅单图标\\logo.jpg");
                    picture1.Image = returnImage;
                }
            }
            catch { }

            #endregion

            #region//磅费
            // label2 holds guige, or bei1 in 出入库 mode. A match clears whatever amount label32
            // holds.
            if (label2.Text == "代磅收费")
            {
                label32.Text = "";
            }
            #endregion

            #region//扣货款
            // Any value other than "0" turns on the deduction line, e.g. "扣款:50".
            if (Form1denglu.main.qiyongkouhuokuan != "0")
            {
                label31.Visible = true;
                label31.Text = Form1denglu.main.koukuanname + ":" + label31.Text;
            }

            #endregion

            #region//方量
            // When fangliang is non-blank, the volume replaces label30/label32, whatever freight
            // or unit-price binding they had.
            if (Form1denglu.main.qiyongfangliang == "1")
            {
                if (label37.Text.Trim().Length > 0)
                {
                    label30.Visible = true;
                    label32.Visible = true;
                    label30.Text = Form1denglu.main.fangliangname;
                    label32.Text = label37.Text + " 方";
                }
            }
            #endregion
            // Runs last, so in this mode label9 reads "现金结帐" even after the 出入库 captions.
            if (Form1denglu.main.beiyongX3== "1")
            {
                label9.Text = "现金结帐";




            }
        }
    }
}
