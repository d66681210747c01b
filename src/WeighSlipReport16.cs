/*
 * Builds a one-section weigh slip report and adjusts each printed slip using settings read from
 * Form1denglu.main. Designer fields bind labels to record columns. The constructor fixes the paper
 * size and fills the driver and signature captions. detail_Format runs for each record and
 * rewrites the bound text before it prints. bangdaninit then sends the finished document to one or
 * two printers according to the print mode. Setting flags are compared as strings such as "1" and
 * "0".
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace JALBELIO
{
	public class WeighSlipReport16 : DataDynamics.ActiveReports.ActiveReport3
	{
        private Detail detail;
        private System.ComponentModel.Container components;
        private Label label10;
        private Label label2;
        private Line line1;
        private Line line2;
        private Line line3;
        private Line line5;
        private Line line6;
        private Line line7;
        private Line line8;
        private Line line9;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label7;
        private Label label8;
        private Label label11;
        private Label label14;
        private Label label15;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Line line4;
        private Label label6;
        private Label label20;
        private Label label1;
        private Line line10;
        private Line line11;
        private Label label13;
        private Label label17;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label9;
        private Label label12;
        private Label label18;
        private Label label19;
        private Label label39;
        private Label label40;
        private Picture picture1;
        private TextBox textBox1;
        private Barcode barcode1;
        private Label label43;

		public WeighSlipReport16()
		{
			InitializeComponent();
            // PaperSize measures in hundredths of an inch, so 815 by 367 gives a slip 8.15 in wide
            // and 3.67 in tall.
            System.Drawing.Printing.PaperSize pkCustomSize1 = new System.Drawing.Printing.PaperSize("Custom Paper Size", 815, 367);
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Custom;


            this.Document.Printer.PaperSize = pkCustomSize1;

            // When the flag is "1", label22 takes its value from fangliang instead of bei1, and
            // detail_Format later renames its caption to match.
            if (Form1denglu.main.qiyongfangliang == "1")
            {
                this.label22.DataField = "fangliang";
            }


            // These captions are set once per report, so every slip shows the same text and the
            // designer captions are replaced.
            this.label18.Text =Form1denglu.main.siji;
            this.label25.Text = Form1denglu.main.baoguan;



		}

       /// <summary>
       /// Returns the index of the first space, or -1 if there is none; a null argument throws
       /// NullReferenceException.
       /// </summary>
       public int kongge(string sss)
        {

            return sss.IndexOf(" ");
        }


        //按打印模式选择打印机打印过磅单
        #region     bangdaninit 函数

        public void bangdaninit()
        {

            // Each Print call here runs without a print dialog. This mode prints one copy on
            // dayinji1 and then one on dayinji2.
            if (Form1denglu.main.dayinmoshi == "zhidingshuangda")
            {
                this.Document.Printer.PrinterName = Form1denglu.main.dayinji1;
                this.Document.Print(false, false,false);
                this.Document.Printer.PrinterName = Form1denglu.main.dayinji2;
                this.Document.Print(false, false,false);

            }
            else if (Form1denglu.main.dayinmoshi == "shuangda")
            {
              
                // The first copy goes to whichever printer the document already targets, and the
                // second goes to dayinji2. The printer name stays changed after the method
                // returns.
                this.Document.Print(false, false,false);
                this.Document.Printer.PrinterName = Form1denglu.main.dayinji2;
                this.Document.Print(false, false,false);
            }
            else if (Form1denglu.main.dayinmoshi == "zidingdanda")
            {
                // This mode prints a single copy on dayinji1; any other mode prints once on the
                // current printer.
                this.Document.Printer.PrinterName = Form1denglu.main.dayinji1;
                this.Document.Print(false, false,false);


            }
            else
            {
                this.Document.Print(false, false,false);
            }


        }
        #endregion

        /// <summary>
        /// Runs after the data fields are bound, so each label's Text already holds the record's
        /// value. Whatever this method writes is what prints.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            #region 条码设置
            // Any exception during barcode setup is swallowed, leaving the barcode partly
            // configured.
            try
            {

                if (Form1denglu.main.qiyongtiaoma == "1")
                {
                    this.barcode1.Visible = true;
                    if (Form1denglu.main.qiyongwenzi == "1")
                    {
                        this.barcode1.CaptionPosition = BarCodeCaptionPosition.Below;
                    }
                    else
                    {
                        this.barcode1.CaptionPosition = BarCodeCaptionPosition.None;
                    }
                    this.barcode1.Style = Form1denglu.main.fanhuileixing(Form1denglu.main.tiaomageshi);
                    // The two 2D styles shrink the control to 1 by 1 inch, replacing the designer
                    // size of 1.75 by 0.4375.
                    if (Form1denglu.main.tiaomageshi == "Pdf417" || Form1denglu.main.tiaomageshi == "QRCode")
                    {
                        this.barcode1.Width = 1;
                        this.barcode1.Height = 1;
                    }

                }
                else
                {
                    this.barcode1.Visible = false;
                }
            }
            catch
            {

            }
            #endregion


            #region 格式化重量的小数位整过吨位 转换字符串

            try
            {
                // Parsing has to happen before the unit suffix is added. For example, "F" + "2"
                // turns "12.3456" into "12.35". If any weight fails to parse, the shared catch
                // skips the suffixing of all three weights.
                if (Form1denglu.main.kgdun == "吨" && this.label28.Text.Trim().Length > 0)
                {

                    this.label26.Text = double.Parse(this.label26.Text).ToString("F" + Form1denglu.main.zhongliangweishu);
                    this.label27.Text = double.Parse(this.label27.Text).ToString("F" + Form1denglu.main.zhongliangweishu);
                    this.label28.Text = double.Parse(this.label28.Text).ToString("F" + Form1denglu.main.zhongliangweishu);
                }
                // Each non-empty weight gets a space and the unit, such as "12.35 吨". Blank
                // weights stay blank.
                if (this.label26.Text.Trim().Length > 0)
                {
                    this.label26.Text = this.label26.Text + " " + Form1denglu.main.kgdun;
                }
                if (this.label27.Text.Trim().Length > 0)
                {
                    this.label27.Text = this.label27.Text + " " + Form1denglu.main.kgdun;
                }
                if (this.label28.Text.Trim().Length > 0)
                {
                    this.label28.Text = this.label28.Text + " " + Form1denglu.main.kgdun;
                }

            }
            catch
            {
            }



            #endregion

            // Adds the "No:" prefix to the serial number. Style "2" hides the serial entirely.
            label10.Text = "No:" + label10.Text;
            if (Form1denglu.main.liushuiyangshi == "2")
            {
                this.label10.Visible = false;
            }

            if (Form1denglu.main.xianshicishu == "0")
            {
                label12.Visible = false;
            }
            else {
                // A count of "3" prints as 第3次打印.
                label12.Text = "第"+label12.Text + "次打印";
            }

            label15.Text = "车号: " + label15.Text;
            // Hides the bei1 value and its caption. The two blocks below can make them visible
            // again.
            if (Form1denglu.main.qiyongbei1 == "0")
            {
                label17.Text = "备注";
                label22.Visible = false;
                label13.Visible = false;

            }
            //由启用用户自定义数据作出判断取标题名
            if (Form1denglu.main.qiyongfangliang == "1" && label22.Text.Trim().Length>0)
            {
               label17.Text = Form1denglu.main.fangliangname;
               label22.Text = label22.Text + Form1denglu.main.zhuanyongziduan;
               label22.Visible = true;

            }

            // Shows daily totals from the hidden label40 (vehicle count) and label39 (total
            // weight). For example, values "5" and "120" with the unit 吨 produce ": 5 车 合计：120 吨".
            if (Form1denglu.main.qiyongtongji == "1" && Form1denglu.main.suodingmaopi == "0")
            {
                 label13.Text = "当日累计";
                 label13.Visible = true;
                 label19.Text = ": " + label40.Text + " 车 合计："+
                     label39.Text+" "+
                 Form1denglu.main.kgdun;

            }
            // The title becomes the hidden label43 value (field bei2) followed by 单.
            if (Form1denglu.main.bei2name=="出入库" || Form1denglu.main.bei2name=="进出货")
            {
                this.label2.Text = this.label43.Text+"单";
            }




            #region 添加LOGO
            try
            {
                // Loads the logo from a fixed subfolder under bangdantujing. If the file is
                // missing or unreadable, the error is swallowed and the picture stays empty.
                if (Form1denglu.main.guigexiao == "2")
                {
 
                    this.picture1.Image = System.Drawing.Image.FromFile(Form1denglu.main.bangdantujing + "\\磅单图标\\logo.jpg");
                }
            }
            catch
            {


            }
            #endregion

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
        /// Designer layout, measured in inches, with control positions read from resources. This is
        /// also where detail.Format is wired to detail_Format.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeighSlipReport16));
            this.detail = new Detail();
            this.label10 = new Label();
            this.label2 = new Label();
            this.line1 = new Line();
            this.line2 = new Line();
            this.line3 = new Line();
            this.line5 = new Line();
            this.line6 = new Line();
            this.line7 = new Line();
            this.line8 = new Line();
            this.line9 = new Line();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label11 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label25 = new Label();
            this.label26 = new Label();
            this.label27 = new Label();
            this.label28 = new Label();
            this.line4 = new Line();
            this.label6 = new Label();
            this.label20 = new Label();
            this.label1 = new Label();
            this.line10 = new Line();
            this.line11 = new Line();
            this.label13 = new Label();
            this.label17 = new Label();
            this.label22 = new Label();
            this.label23 = new Label();
            this.label24 = new Label();
            this.label9 = new Label();
            this.label12 = new Label();
            this.label18 = new Label();
            this.label19 = new Label();
            this.label39 = new Label();
            this.label40 = new Label();
            this.picture1 = new Picture();
            this.textBox1 = new TextBox();
            this.barcode1 = new Barcode();
            this.label43 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label43)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new ARControl[] {
            this.label10,
            this.label2,
            this.line1,
            this.line2,
            this.line3,
            this.line5,
            this.line6,
            this.line7,
            this.line8,
            this.line9,
            this.label3,
            this.label4,
            this.label5,
            this.label7,
            this.label8,
            this.label11,
            this.label14,
            this.label15,
            this.label25,
            this.label26,
            this.label27,
            this.label28,
            this.line4,
            this.label6,
            this.label20,
            this.label1,
            this.line10,
            this.line11,
            this.label13,
            this.label17,
            this.label22,
            this.label23,
            this.label24,
            this.label9,
            this.label12,
            this.label18,
            this.label19,
            this.label39,
            this.label40,
            this.picture1,
            this.textBox1,
            this.barcode1,
            this.label43});
            this.detail.Height = 3.145833F;
            this.detail.Name = "detail";
            this.detail.Format += new EventHandler(this.detail_Format);
            // 
            // label10
            // 
            this.label10.Alignment = TextAlignment.Center;
            this.label10.Border.BottomStyle = BorderLineStyle.None;
            this.label10.Border.LeftStyle = BorderLineStyle.None;
            this.label10.Border.RightStyle = BorderLineStyle.None;
            this.label10.Border.TopStyle = BorderLineStyle.None;
            this.label10.DataField = "liushuihao";
            this.label10.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label10.HyperLink = null;
            this.label10.Location = ((System.Drawing.PointF)(resources.GetObject("label10.Location")));
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.SizeF(2.5F, 0.25F);
            this.label10.Text = "liushuihao";
            // 
            // label2
            // 
            this.label2.Border.BottomStyle = BorderLineStyle.None;
            this.label2.Border.LeftStyle = BorderLineStyle.None;
            this.label2.Border.RightStyle = BorderLineStyle.None;
            this.label2.Border.TopStyle = BorderLineStyle.None;
            this.label2.DataField = "dianhua";
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.HyperLink = null;
            this.label2.Location = ((System.Drawing.PointF)(resources.GetObject("label2.Location")));
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.SizeF(3.5F, 0.375F);
            this.label2.Text = "过 磅 单";
            this.label2.VerticalAlignment = VerticalTextAlignment.Middle;
            // 
            // line1
            // 
            this.line1.Border.BottomStyle = BorderLineStyle.None;
            this.line1.Border.LeftStyle = BorderLineStyle.None;
            this.line1.Border.RightStyle = BorderLineStyle.None;
            this.line1.Border.TopStyle = BorderLineStyle.None;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.X1 = 0.5625F;
            this.line1.X2 = 7.9375F;
            this.line1.Y1 = 1.1875F;
            this.line1.Y2 = 1.1875F;
            // 
            // line2
            // 
            this.line2.Border.BottomStyle = BorderLineStyle.None;
            this.line2.Border.LeftStyle = BorderLineStyle.None;
            this.line2.Border.RightStyle = BorderLineStyle.None;
            this.line2.Border.TopStyle = BorderLineStyle.None;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.X1 = 0.5625F;
            this.line2.X2 = 7.9375F;
            this.line2.Y1 = 1.625F;
            this.line2.Y2 = 1.625F;
            // 
            // line3
            // 
            this.line3.Border.BottomStyle = BorderLineStyle.None;
            this.line3.Border.LeftStyle = BorderLineStyle.None;
            this.line3.Border.RightStyle = BorderLineStyle.None;
            this.line3.Border.TopStyle = BorderLineStyle.None;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.X1 = 0.5625F;
            this.line3.X2 = 5.25F;
            this.line3.Y1 = 2.0625F;
            this.line3.Y2 = 2.0625F;
            // 
            // line5
            // 
            this.line5.Border.BottomStyle = BorderLineStyle.None;
            this.line5.Border.LeftStyle = BorderLineStyle.None;
            this.line5.Border.RightStyle = BorderLineStyle.None;
            this.line5.Border.TopStyle = BorderLineStyle.None;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.X1 = 5.25F;
            this.line5.X2 = 5.25F;
            this.line5.Y1 = 1.1875F;
            this.line5.Y2 = 2.5F;
            // 
            // line6
            // 
            this.line6.Border.BottomStyle = BorderLineStyle.None;
            this.line6.Border.LeftStyle = BorderLineStyle.None;
            this.line6.Border.RightStyle = BorderLineStyle.None;
            this.line6.Border.TopStyle = BorderLineStyle.None;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.X1 = 1.3125F;
            this.line6.X2 = 1.3125F;
            this.line6.Y1 = 1.1875F;
            this.line6.Y2 = 2.5F;
            // 
            // line7
            // 
            this.line7.Border.BottomStyle = BorderLineStyle.None;
            this.line7.Border.LeftStyle = BorderLineStyle.None;
            this.line7.Border.RightStyle = BorderLineStyle.None;
            this.line7.Border.TopStyle = BorderLineStyle.None;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.X1 = 0.5625F;
            this.line7.X2 = 0.5625F;
            this.line7.Y1 = 1.1875F;
            this.line7.Y2 = 2.5F;
            // 
            // line8
            // 
            this.line8.Border.BottomStyle = BorderLineStyle.None;
            this.line8.Border.LeftStyle = BorderLineStyle.None;
            this.line8.Border.RightStyle = BorderLineStyle.None;
            this.line8.Border.TopStyle = BorderLineStyle.None;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.X1 = 3.5625F;
            this.line8.X2 = 3.5625F;
            this.line8.Y1 = 1.1875F;
            this.line8.Y2 = 2.5F;
            // 
            // line9
            // 
            this.line9.Border.BottomStyle = BorderLineStyle.None;
            this.line9.Border.LeftStyle = BorderLineStyle.None;
            this.line9.Border.RightStyle = BorderLineStyle.None;
            this.line9.Border.TopStyle = BorderLineStyle.None;
            this.line9.LineWeight = 1F;
            this.line9.Name = "line9";
            this.line9.X1 = 4.3125F;
            this.line9.X2 = 4.3125F;
            this.line9.Y1 = 1.1875F;
            this.line9.Y2 = 2.5F;
            // 
            // label3
            // 
            this.label3.Alignment = TextAlignment.Right;
            this.label3.Border.BottomStyle = BorderLineStyle.None;
            this.label3.Border.LeftStyle = BorderLineStyle.None;
            this.label3.Border.RightStyle = BorderLineStyle.None;
            this.label3.Border.TopStyle = BorderLineStyle.None;
            this.label3.DataField = "maozhongname";
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label3.HyperLink = null;
            this.label3.Location = ((System.Drawing.PointF)(resources.GetObject("label3.Location")));
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.SizeF(0.75F, 0.4375F);
            this.label3.Text = "毛重";
            this.label3.VerticalAlignment = VerticalTextAlignment.Middle;
            // 
            // label4
            // 
            this.label4.Alignment = TextAlignment.Right;
            this.label4.Border.BottomStyle = BorderLineStyle.None;
            this.label4.Border.LeftStyle = BorderLineStyle.None;
            this.label4.Border.RightStyle = BorderLineStyle.None;
            this.label4.Border.TopStyle = BorderLineStyle.None;
            this.label4.DataField = "pizhongname";
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label4.HyperLink = null;
            this.label4.Location = ((System.Drawing.PointF)(resources.GetObject("label4.Location")));
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.SizeF(0.75F, 0.4375F);
            this.label4.Text = "皮重";
            this.label4.VerticalAlignment = VerticalTextAlignment.Middle;
            // 
            // label5
            // 
            this.label5.Alignment = TextAlignment.Right;
            this.label5.Border.BottomStyle = BorderLineStyle.None;
            this.label5.Border.LeftStyle = BorderLineStyle.None;
            this.label5.Border.RightStyle = BorderLineStyle.None;
            this.label5.Border.TopStyle = BorderLineStyle.None;
            this.label5.DataField = "jingzhongname";
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label5.HyperLink = null;
            this.label5.Location = ((System.Drawing.PointF)(resources.GetObject("label5.Location")));
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.SizeF(0.75F, 0.4375F);
            this.label5.Text = "净重";
            this.label5.VerticalAlignment = VerticalTextAlignment.Middle;
            // 
            // label7
            // 
            this.label7.Alignment = TextAlignment.Right;
            this.label7.Border.BottomStyle = BorderLineStyle.None;
            this.label7.Border.LeftStyle = BorderLineStyle.None;
            this.label7.Border.RightStyle = BorderLineStyle.None;
            this.label7.Border.TopStyle = BorderLineStyle.None;
            this.label7.DataField = "danweiname";
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label7.HyperLink = null;
            this.label7.Location = ((System.Drawing.PointF)(resources.GetObject("label7.Location")));
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.SizeF(0.75F, 0.4375F);
            this.label7.Text = "单位";
            this.label7.VerticalAlignment = VerticalTextAlignment.Middle;
            // 
            // label8
            // 
            this.label8.Alignment = TextAlignment.Right;
            this.label8.Border.BottomStyle = BorderLineStyle.None;
            this.label8.Border.LeftStyle = BorderLineStyle.None;
            this.label8.Border.RightStyle = BorderLineStyle.None;
            this.label8.Border.TopStyle = BorderLineStyle.None;
            this.label8.DataField = "danwei";
            this.label8.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label8.HyperLink = null;
            this.label8.Location = ((System.Drawing.PointF)(resources.GetObject("label8.Location")));
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.SizeF(2.25F, 0.4375F);
            this.label8.Text = "";
            this.label8.VerticalAlignment = VerticalTextAlignment.Middle;
            // 
            // label11
            // 
            this.label11.Alignment = TextAlignment.Right;
            this.label11.Border.BottomStyle = BorderLineStyle.None;
            this.label11.Border.LeftStyle = BorderLineStyle.None;
            this.label11.Border.RightStyle = BorderLineStyle.None;
            this.label11.Border.TopStyle = BorderLineStyle.None;
            this.label11.DataField = "pinmingname";
            this.label11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.HyperLink = null;
            this.label11.Location = ((System.Drawing.PointF)(resources.GetObject("label11.Location")));
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.SizeF(0.75F, 0.4375F);
            this.label11.Text = "货物类别";
            this.label11.VerticalAlignment = VerticalTextAlignment.Middle;
            // 
            // label14
            // 
            this.label14.Alignment = TextAlignment.Right;
            this.label14.Border.BottomStyle = BorderLineStyle.None;
            this.label14.Border.LeftStyle = BorderLineStyle.None;
            this.label14.Border.RightStyle = BorderLineStyle.None;
            this.label14.Border.TopStyle = BorderLineStyle.None;
            this.label14.DataField = "pinming";
            this.label14.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label14.HyperLink = null;
            this.label14.Location = ((System.Drawing.PointF)(resources.GetObject("label14.Location")));
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.SizeF(2.25F, 0.4375F);
            this.label14.Text = "";
            this.label14.VerticalAlignment = VerticalTextAlignment.Middle;
            // 
            // label15
            // 
            this.label15.Border.BottomStyle = BorderLineStyle.None;
            this.label15.Border.LeftStyle = BorderLineStyle.None;
            this.label15.Border.RightStyle = BorderLineStyle.None;
            this.label15.Border.TopStyle = BorderLineStyle.None;
            this.label15.DataField = "chehao";
            this.label15.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label15.HyperLink = null;
            this.label15.Location = ((System.Drawing.PointF)(resources.GetObject("label15.Location")));
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.SizeF(2.0625F, 0.25F);
            this.label15.Text = "chehao";
            // 
            // label25
            // 
            this.label25.Alignment = TextAlignment.Right;
            this.label25.Border.BottomStyle = BorderLineStyle.None;
            this.label25.Border.LeftStyle = BorderLineStyle.None;
            this.label25.Border.RightStyle = BorderLineStyle.None;
            this.label25.Border.TopStyle = BorderLineStyle.None;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label25.HyperLink = null;
            this.label25.Location = ((System.Drawing.PointF)(resources.GetObject("label25.Location")));
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.SizeF(1F, 0.25F);
            this.label25.Text = "司机签字:";
            // 
            // label26
            // 
            this.label26.Alignment = TextAlignment.Center;
            this.label26.Border.BottomStyle = BorderLineStyle.None;
            this.label26.Border.LeftStyle = BorderLineStyle.None;
            this.label26.Border.RightStyle = BorderLineStyle.None;
            this.label26.Border.TopStyle = BorderLineStyle.None;
            this.label26.DataField = "maozhong";
            this.label26.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label26.HyperLink = null;
            this.label26.Location = ((System.Drawing.PointF)(resources.GetObject("label26.Location")));
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.SizeF(0.9375F, 0.4375F);
            this.label26.Text = "maozhong";
            this.label26.VerticalAlignment = VerticalTextAlignment.Middle;
            // 
            // label27
            // 
            this.label27.Alignment = TextAlignment.Center;
            this.label27.Border.BottomStyle = BorderLineStyle.None;
            this.label27.Border.LeftStyle = BorderLineStyle.None;
            this.label27.Border.RightStyle = BorderLineStyle.None;
            this.label27.Border.TopStyle = BorderLineStyle.None;
            this.label27.DataField = "pizhong";
            this.label27.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label27.HyperLink = null;
            this.label27.Location = ((System.Drawing.PointF)(resources.GetObject("label27.Location")));
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.SizeF(0.9375F, 0.4375F);
            this.label27.Text = "pizhong";
            this.label27.VerticalAlignment = VerticalTextAlignment.Middle;
            // 
            // label28
            // 
            this.label28.Alignment = TextAlignment.Center;
            this.label28.Border.BottomStyle = BorderLineStyle.None;
            this.label28.Border.LeftStyle = BorderLineStyle.None;
            this.label28.Border.RightStyle = BorderLineStyle.None;
            this.label28.Border.TopStyle = BorderLineStyle.None;
            this.label28.DataField = "jingzhong";
            this.label28.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label28.HyperLink = null;
            this.label28.Location = ((System.Drawing.PointF)(resources.GetObject("label28.Location")));
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.SizeF(0.9375F, 0.4375F);
            this.label28.Text = "jingzhong";
            this.label28.VerticalAlignment = VerticalTextAlignment.Middle;
            // 
            // line4
            // 
            this.line4.Border.BottomStyle = BorderLineStyle.None;
            this.line4.Border.LeftStyle = BorderLineStyle.None;
            this.line4.Border.RightStyle = BorderLineStyle.None;
            this.line4.Border.TopStyle = BorderLineStyle.None;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.X1 = 0.5625F;
            this.line4.X2 = 7.9375F;
            this.line4.Y1 = 2.5F;
            this.line4.Y2 = 2.5F;
            // 
            // label6
            // 
            this.label6.Alignment = TextAlignment.Right;
            this.label6.Border.BottomStyle = BorderLineStyle.None;
            this.label6.Border.LeftStyle = BorderLineStyle.None;
            this.label6.Border.RightStyle = BorderLineStyle.None;
            this.label6.Border.TopStyle = BorderLineStyle.None;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label6.HyperLink = null;
            this.label6.Location = ((System.Drawing.PointF)(resources.GetObject("label6.Location")));
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.SizeF(0.75F, 0.25F);
            this.label6.Text = "司磅员:";
            // 
            // label20
            // 
            this.label20.Border.BottomStyle = BorderLineStyle.None;
            this.label20.Border.LeftStyle = BorderLineStyle.None;
            this.label20.Border.RightStyle = BorderLineStyle.None;
            this.label20.Border.TopStyle = BorderLineStyle.None;
            this.label20.DataField = "maozhongsibang";
            this.label20.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label20.HyperLink = null;
            this.label20.Location = ((System.Drawing.PointF)(resources.GetObject("label20.Location")));
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.SizeF(0.875F, 0.25F);
            this.label20.Text = "制单:";
            // 
            // label1
            // 
            this.label1.Alignment = TextAlignment.Center;
            this.label1.Border.BottomStyle = BorderLineStyle.None;
            this.label1.Border.LeftStyle = BorderLineStyle.None;
            this.label1.Border.RightStyle = BorderLineStyle.None;
            this.label1.Border.TopStyle = BorderLineStyle.None;
            this.label1.DataField = "gongsiname";
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.HyperLink = null;
            this.label1.Location = ((System.Drawing.PointF)(resources.GetObject("label1.Location")));
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.SizeF(3.875F, 0.375F);
            this.label1.Text = "***有限公司";
            this.label1.VerticalAlignment = VerticalTextAlignment.Middle;
            // 
            // line10
            // 
            this.line10.Border.BottomStyle = BorderLineStyle.None;
            this.line10.Border.LeftStyle = BorderLineStyle.None;
            this.line10.Border.RightStyle = BorderLineStyle.None;
            this.line10.Border.TopStyle = BorderLineStyle.None;
            this.line10.LineWeight = 1F;
            this.line10.Name = "line10";
            this.line10.X1 = 6F;
            this.line10.X2 = 6F;
            this.line10.Y1 = 1.1875F;
            this.line10.Y2 = 1.625F;
            // 
            // line11
            // 
            this.line11.Border.BottomStyle = BorderLineStyle.None;
            this.line11.Border.LeftStyle = BorderLineStyle.None;
            this.line11.Border.RightStyle = BorderLineStyle.None;
            this.line11.Border.TopStyle = BorderLineStyle.None;
            this.line11.LineWeight = 1F;
            this.line11.Name = "line11";
            this.line11.X1 = 7.9375F;
            this.line11.X2 = 7.9375F;
            this.line11.Y1 = 1.1875F;
            this.line11.Y2 = 2.5F;
            // 
            // label13
            // 
            this.label13.Alignment = TextAlignment.Right;
            this.label13.Border.BottomStyle = BorderLineStyle.None;
            this.label13.Border.LeftStyle = BorderLineStyle.None;
            this.label13.Border.RightStyle = BorderLineStyle.None;
            this.label13.Border.TopStyle = BorderLineStyle.None;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label13.HyperLink = null;
            this.label13.Location = ((System.Drawing.PointF)(resources.GetObject("label13.Location")));
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.SizeF(0.75F, 0.25F);
            this.label13.Text = "备注:";
            // 
            // label17
            // 
            this.label17.Alignment = TextAlignment.Right;
            this.label17.Border.BottomStyle = BorderLineStyle.None;
            this.label17.Border.LeftStyle = BorderLineStyle.None;
            this.label17.Border.RightStyle = BorderLineStyle.None;
            this.label17.Border.TopStyle = BorderLineStyle.None;
            this.label17.DataField = "bei1name";
            this.label17.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label17.HyperLink = null;
            this.label17.Location = ((System.Drawing.PointF)(resources.GetObject("label17.Location")));
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.SizeF(0.75F, 0.4375F);
            this.label17.Text = "进出货货";
            this.label17.VerticalAlignment = VerticalTextAlignment.Middle;
            // 
            // label22
            // 
            this.label22.Border.BottomStyle = BorderLineStyle.None;
            this.label22.Border.LeftStyle = BorderLineStyle.None;
            this.label22.Border.RightStyle = BorderLineStyle.None;
            this.label22.Border.TopStyle = BorderLineStyle.None;
            this.label22.DataField = "bei1";
            this.label22.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label22.HyperLink = null;
            this.label22.Location = ((System.Drawing.PointF)(resources.GetObject("label22.Location")));
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.SizeF(1.875F, 0.4375F);
            this.label22.Text = "";
            this.label22.VerticalAlignment = VerticalTextAlignment.Middle;
            // 
            // label23
            // 
            this.label23.Alignment = TextAlignment.Right;
            this.label23.Border.BottomStyle = BorderLineStyle.None;
            this.label23.Border.LeftStyle = BorderLineStyle.None;
            this.label23.Border.RightStyle = BorderLineStyle.None;
            this.label23.Border.TopStyle = BorderLineStyle.None;
            this.label23.DataField = "guigename";
            this.label23.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label23.HyperLink = null;
            this.label23.Location = ((System.Drawing.PointF)(resources.GetObject("label23.Location")));
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.SizeF(0.75F, 0.4375F);
            this.label23.Text = "规格";
            this.label23.VerticalAlignment = VerticalTextAlignment.Middle;
            // 
            // label24
            // 
            this.label24.Alignment = TextAlignment.Right;
            this.label24.Border.BottomStyle = BorderLineStyle.None;
            this.label24.Border.LeftStyle = BorderLineStyle.None;
            this.label24.Border.RightStyle = BorderLineStyle.None;
            this.label24.Border.TopStyle = BorderLineStyle.None;
            this.label24.DataField = "guige";
            this.label24.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label24.HyperLink = null;
            this.label24.Location = ((System.Drawing.PointF)(resources.GetObject("label24.Location")));
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.SizeF(2.25F, 0.4375F);
            this.label24.Text = "guige";
            this.label24.VerticalAlignment = VerticalTextAlignment.Middle;
            // 
            // label9
            // 
            this.label9.Border.BottomStyle = BorderLineStyle.None;
            this.label9.Border.LeftStyle = BorderLineStyle.None;
            this.label9.Border.RightStyle = BorderLineStyle.None;
            this.label9.Border.TopStyle = BorderLineStyle.None;
            this.label9.DataField = "dibuwenzi";
            this.label9.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label9.HyperLink = null;
            this.label9.Location = ((System.Drawing.PointF)(resources.GetObject("label9.Location")));
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.SizeF(7.3125F, 0.25F);
            this.label9.Text = "dibuwenzi";
            this.label9.VerticalAlignment = VerticalTextAlignment.Middle;
            // 
            // label12
            // 
            this.label12.Alignment = TextAlignment.Center;
            this.label12.Border.BottomStyle = BorderLineStyle.None;
            this.label12.Border.LeftStyle = BorderLineStyle.None;
            this.label12.Border.RightStyle = BorderLineStyle.None;
            this.label12.Border.TopStyle = BorderLineStyle.None;
            this.label12.DataField = "dayincishu";
            this.label12.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label12.HyperLink = null;
            this.label12.Location = ((System.Drawing.PointF)(resources.GetObject("label12.Location")));
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.SizeF(1.6875F, 0.25F);
            this.label12.Text = "dayincishu";
            // 
            // label18
            // 
            this.label18.Alignment = TextAlignment.Right;
            this.label18.Border.BottomStyle = BorderLineStyle.None;
            this.label18.Border.LeftStyle = BorderLineStyle.None;
            this.label18.Border.RightStyle = BorderLineStyle.None;
            this.label18.Border.TopStyle = BorderLineStyle.None;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label18.HyperLink = null;
            this.label18.Location = ((System.Drawing.PointF)(resources.GetObject("label18.Location")));
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.SizeF(1F, 0.25F);
            this.label18.Text = "司机签字:";
            // 
            // label19
            // 
            this.label19.Border.BottomStyle = BorderLineStyle.None;
            this.label19.Border.LeftStyle = BorderLineStyle.None;
            this.label19.Border.RightStyle = BorderLineStyle.None;
            this.label19.Border.TopStyle = BorderLineStyle.None;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label19.HyperLink = null;
            this.label19.Location = ((System.Drawing.PointF)(resources.GetObject("label19.Location")));
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.SizeF(1.9375F, 0.25F);
            this.label19.Text = "";
            this.label19.VerticalAlignment = VerticalTextAlignment.Middle;
            // 
            // label39
            // 
            this.label39.Border.BottomStyle = BorderLineStyle.None;
            this.label39.Border.LeftStyle = BorderLineStyle.None;
            this.label39.Border.RightStyle = BorderLineStyle.None;
            this.label39.Border.TopStyle = BorderLineStyle.None;
            this.label39.DataField = "leijizhong";
            this.label39.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label39.HyperLink = null;
            this.label39.Location = ((System.Drawing.PointF)(resources.GetObject("label39.Location")));
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.SizeF(0.5F, 0.25F);
            this.label39.Text = "leijizhong";
            this.label39.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label39.Visible = false;
            // 
            // label40
            // 
            this.label40.Border.BottomStyle = BorderLineStyle.None;
            this.label40.Border.LeftStyle = BorderLineStyle.None;
            this.label40.Border.RightStyle = BorderLineStyle.None;
            this.label40.Border.TopStyle = BorderLineStyle.None;
            this.label40.DataField = "leijicheci";
            this.label40.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label40.HyperLink = null;
            this.label40.Location = ((System.Drawing.PointF)(resources.GetObject("label40.Location")));
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.SizeF(0.5F, 0.25F);
            this.label40.Text = "checi";
            this.label40.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label40.Visible = false;
            // 
            // picture1
            // 
            this.picture1.Border.BottomStyle = BorderLineStyle.None;
            this.picture1.Border.LeftStyle = BorderLineStyle.None;
            this.picture1.Border.RightStyle = BorderLineStyle.None;
            this.picture1.Border.TopStyle = BorderLineStyle.None;
            this.picture1.Image = null;
            this.picture1.ImageData = null;
            this.picture1.LineWeight = 0F;
            this.picture1.Location = ((System.Drawing.PointF)(resources.GetObject("picture1.Location")));
            this.picture1.Name = "picture1";
            this.picture1.Size = new System.Drawing.SizeF(0.938F, 0.813F);
            this.picture1.SizeMode = SizeModes.Zoom;
            // 
            // textBox1
            // 
            this.textBox1.Border.BottomStyle = BorderLineStyle.None;
            this.textBox1.Border.LeftStyle = BorderLineStyle.None;
            this.textBox1.Border.RightStyle = BorderLineStyle.None;
            this.textBox1.Border.TopStyle = BorderLineStyle.None;
            this.textBox1.DataField = "riqi";
            this.textBox1.DistinctField = null;
            this.textBox1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.textBox1.Location = ((System.Drawing.PointF)(resources.GetObject("textBox1.Location")));
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = "日期:yyyy年MM月dd日 HH:mm";
            this.textBox1.Size = new System.Drawing.SizeF(3F, 0.25F);
            this.textBox1.Text = "riqi";
            this.textBox1.VerticalAlignment = VerticalTextAlignment.Middle;
            // 
            // barcode1
            // 
            this.barcode1.Border.BottomStyle = BorderLineStyle.None;
            this.barcode1.Border.LeftStyle = BorderLineStyle.None;
            this.barcode1.Border.RightStyle = BorderLineStyle.None;
            this.barcode1.Border.TopStyle = BorderLineStyle.None;
            this.barcode1.DataField = "tiaoma";
            this.barcode1.Font = new System.Drawing.Font("Courier New", 8F);
            this.barcode1.Location = ((System.Drawing.PointF)(resources.GetObject("barcode1.Location")));
            this.barcode1.Name = "barcode1";
            this.barcode1.Size = new System.Drawing.SizeF(1.75F, 0.4375F);
            // 
            // label43
            // 
            this.label43.Border.BottomStyle = BorderLineStyle.None;
            this.label43.Border.LeftStyle = BorderLineStyle.None;
            this.label43.Border.RightStyle = BorderLineStyle.None;
            this.label43.Border.TopStyle = BorderLineStyle.None;
            this.label43.DataField = "bei2";
            this.label43.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label43.HyperLink = null;
            this.label43.Location = ((System.Drawing.PointF)(resources.GetObject("label43.Location")));
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.SizeF(2.375F, 0.3125F);
            this.label43.Text = "bei2";
            this.label43.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label43.Visible = false;
            // 
            // WeighSlipReport16
            // 
            this.PageSettings.PaperHeight = 11.69F;
            this.PageSettings.PaperWidth = 8.27F;
            this.PrintWidth = 7.96875F;
            this.Script = resources.GetString("$this.Script");
            this.Sections.Add(this.detail);
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label43)).EndInit();
        }


	}
}
