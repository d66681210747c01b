/*
 * Builds and prints a weigh slip as an ActiveReports report with one detail section of data-bound
 * labels, grid lines, a logo picture and a barcode. The constructor calls InitializeComponent to
 * build that layout, sets a custom paper size and fills fixed captions from settings held on
 * Form1denglu.main. For each record, detail_Format then reformats the bound date, serial number
 * and unit text, and shows or hides optional parts. bangdaninit sends the rendered document to one
 * or two printers, chosen by the print-mode setting.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;


namespace JALBELIO
{
	public class WeighSlipReport6 : ActiveReport3
	{	
		/// <summary>
		/// The only section of the report. Every control is added to it, and its Format event
		/// drives the per-record changes in detail_Format.
		/// </summary>
		private DataDynamics.ActiveReports.Detail detail;
		private System.ComponentModel.Container components = null;
		private DataDynamics.ActiveReports.Label label41;
		private DataDynamics.ActiveReports.Label label42;
		private DataDynamics.ActiveReports.Label label44;
		private DataDynamics.ActiveReports.Label label26;
		private DataDynamics.ActiveReports.Line line2;
		private DataDynamics.ActiveReports.Line line1;
		private DataDynamics.ActiveReports.Label label3;
		private DataDynamics.ActiveReports.Label label4;
		private DataDynamics.ActiveReports.Label label5;
		private DataDynamics.ActiveReports.Label label8;
		private DataDynamics.ActiveReports.Label label10;
		private DataDynamics.ActiveReports.Label label11;
		private DataDynamics.ActiveReports.Label label14;
		private DataDynamics.ActiveReports.Label label15;
		private DataDynamics.ActiveReports.Label label16;
		private DataDynamics.ActiveReports.Label label18;
		private DataDynamics.ActiveReports.Label label27;
		private DataDynamics.ActiveReports.Line line4;
		private DataDynamics.ActiveReports.Line line5;
		private DataDynamics.ActiveReports.Line line10;
		private DataDynamics.ActiveReports.Label label25;
		private DataDynamics.ActiveReports.Label label30;
		private DataDynamics.ActiveReports.Label label23;
		private DataDynamics.ActiveReports.Label label24;
		private DataDynamics.ActiveReports.Label label36;
		private DataDynamics.ActiveReports.Label label9;
		private DataDynamics.ActiveReports.Line line3;
		private DataDynamics.ActiveReports.Line line6;
		private DataDynamics.ActiveReports.Line line9;
		private DataDynamics.ActiveReports.Line line15;
		private DataDynamics.ActiveReports.Label label19;
		private DataDynamics.ActiveReports.Label label20;
		private DataDynamics.ActiveReports.Label label21;
		private DataDynamics.ActiveReports.Label label22;
		private DataDynamics.ActiveReports.Label label29;
		private DataDynamics.ActiveReports.Label label32;
		private DataDynamics.ActiveReports.Label label6;
		private DataDynamics.ActiveReports.Line line8;
		private DataDynamics.ActiveReports.Label label35;
		private DataDynamics.ActiveReports.Line line11;
		private DataDynamics.ActiveReports.Label label2;
		private DataDynamics.ActiveReports.Line line18;
		private DataDynamics.ActiveReports.Line line19;
		private DataDynamics.ActiveReports.Label label12;
		private DataDynamics.ActiveReports.Label label31;
		private DataDynamics.ActiveReports.Label label33;
		private DataDynamics.ActiveReports.Label label39;
		private DataDynamics.ActiveReports.Label label40;
		private DataDynamics.ActiveReports.Line line20;
		private DataDynamics.ActiveReports.Line line21;
		private DataDynamics.ActiveReports.Label label34;
		private DataDynamics.ActiveReports.Label label43;
		private DataDynamics.ActiveReports.Label label45;
		private DataDynamics.ActiveReports.Label label1;
		private DataDynamics.ActiveReports.Label label7;
		private DataDynamics.ActiveReports.Label label13;
		private DataDynamics.ActiveReports.Label label17;
		private DataDynamics.ActiveReports.Picture picture2;
		/// <summary>
		/// Bound to the tiaoma field. Its visibility, caption, style and size are reset in
		/// detail_Format from settings.
		/// </summary>
		private DataDynamics.ActiveReports.Barcode barcode1;

		public WeighSlipReport6()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            //动态设计纸张大小
            System.Drawing.Printing.PaperSize newPaperSize = new System.Drawing.Printing.PaperSize("Custom Paper Size", 815,367);
            // PaperSize measures in hundredths of an inch, so 815 by 367 gives a 8.15 by 3.67 inch
            // slip. This replaces the 8.27 by 11.69 page set in InitializeComponent.
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.Document.Printer.PaperSize  = newPaperSize;

            // These settings overwrite the designer captions of the signature labels, so the
            // printed captions come only from configuration.
            this.label22.Text=Form1denglu.main.jianbang;
            this.label29.Text=Form1denglu.main.siji;
            this.label1.Text=Form1denglu.main.yilian;
            this.label7.Text=Form1denglu.main.erlian;
            this.label13.Text=Form1denglu.main.sanlian;
            this.label17.Text=Form1denglu.main.silian;
            // When qiyongbei5 is "0", label44 is rebound from bei5 to daxie. detail_Format pairs
            // this by setting the caption in label43 to "大写".
            if(Form1denglu.main.qiyongbei5=="0")
            {
                this.label44.DataField = "daxie";
            }
        }

        public void bangdaninit()
        {
            // Modes are matched as exact strings. Any other value, including null, falls through
            // to a single print on the current printer.
            if (Form1denglu.main.dayinmoshi == "zhidingshuangda")
            {
                // PrinterName stays set on Document.Printer, so later prints from this report go
                // to the last printer named here.
                base.Document.Printer.PrinterName = Form1denglu.main.dayinji1;//动态设置打印机的名字
                base.Document.Print(false, false, false);

                base.Document.Printer.PrinterName = Form1denglu.main.dayinji2;//动态设置打印机的名字
                base.Document.Print(false, false, false);
            }
            else if (Form1denglu.main.dayinmoshi == "shuangda")
            {
                //默认打印机双打
                base.Document.Print(false, false, false);
                // In this mode the first print goes to whatever printer is current before it, and
                // only the second is sent to dayinji2.
                base.Document.Printer.PrinterName = Form1denglu.main.dayinji2;//动态设置打印机的名字
                base.Document.Print(false, false, false);
            }

            else if (Form1denglu.main.dayinmoshi == "zidingdanda")
            {
                base.Document.Printer.PrinterName = Form1denglu.main.dayinji1;//动态设置打印机的名字
                base.Document.Print(false, false, false);
            }
            else
            {
                base.Document.Print(false, false, false);
            }
        }
	/// <summary>
		/// 查找第一个空格的位置
		/// </summary>
			
	public int kongge(string sss)
	{
		// Returns -1 when the string has no space, and throws NullReferenceException when sss is
		// null.
		return sss.IndexOf(" ");
	}

        /// <summary>
        /// Runs for each detail record after its fields are bound, so the Text values read here are
        /// that record's data.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            #region 打印任意格式二维码的方法;
            // Any exception while setting up the barcode is swallowed. The barcode then keeps
            // whatever settings it had, and the slip still renders.
            try
            {
                if (Form1denglu.main.qiyongtiaoma == "1")
                {

                    this.barcode1.Visible = true;
                    if (Form1denglu.main.qiyongwenzi == "1")
                    {
                        barcode1.CaptionPosition = BarCodeCaptionPosition.Below;
                    }
                    else
                    {
                         barcode1.CaptionPosition = BarCodeCaptionPosition.None;
                    }

                    barcode1.Style = Form1denglu.main.fanhuileixing(Form1denglu.main.tiaomageshi);
                    if (Form1denglu.main.tiaomageshi == "Pdf417")
                    {

                        // Sizes are in inches, as in the layout. Pdf417 keeps its designer
                        // location, while QRCode is also moved.
                        this.barcode1.Width = 1f;
                        this.barcode1.Height = 1f;
                    }
                    else if (Form1denglu.main.tiaomageshi == "QRCode")
                    {
                        this.barcode1.Location = new PointF((float)5.010, (float)0.063);
                        this.barcode1.Width = 0.85f;
                        this.barcode1.Height = 0.85f;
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

            // Parsing uses the current culture and is outside any try, so a riqi value that won't
            // parse stops formatting. The output has a two-digit year with Chinese date and time
            // suffixes, and no seconds.
            this.label16.Text = DateTime.Parse(this.label16.Text).ToString("yy年MM月dd日 HH时mm");

            // Prefixes the bound serial, so "000123" prints as "No:000123". The label is still
            // filled when liushuiyangshi hides it.
            this.label10.Text = "No:" + this.label10.Text;
            if (Form1denglu.main.liushuiyangshi == "2")
            {
                this.label10.Visible = false;
            }
            // Puts the configured name before the bound unit value as "name:value".
            this.label8.Text = Form1denglu.main.danweiname + ":" + this.label8.Text;
            if (Form1denglu.main.qiyongbei5 == "0")
            {
                label43.Text = "大写";
            }

            try
            {
                if (Form1denglu.main.guigexiao == "2")
                {
                    // The logo path is the configured folder plus a fixed subfolder and file name.
                    // A missing or unreadable file is ignored, and the picture stays empty.
                    picture2.Image = Image.FromFile(Form1denglu.main.bangdantujing + "\\磅单图标\\logo.jpg");
                }
            }
            catch
            { }

            //是否显示磅单次数
            if (Form1denglu.main.xianshicishu=="0")
            {
                // Hides both the print-count value and its caption together.
                this.label45.Visible= false;
                this.label6.Visible = false;
            }
            //如果为空的话
            if (label20.Text.Trim().Length == 0)
            {
                // Exactly one of the two weighing-clerk fields shows. The gross one shows only
                // when the tare one is empty or whitespace.
                label19.Visible = true;
                label20.Visible = false;
            }
            else
            {
                label20.Visible = true;
                label19.Visible = false;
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
		/// Sets all four border sides to none. InitializeComponent calls it for every control.
		/// </summary>
		private static void ClearBorder(ARControl control)
		{
			control.Border.BottomStyle = BorderLineStyle.None;
			control.Border.LeftStyle = BorderLineStyle.None;
			control.Border.RightStyle = BorderLineStyle.None;
			control.Border.TopStyle = BorderLineStyle.None;
		}

		/// <summary>
		/// Every label font except the barcode's comes from here, with a fixed face and a size in
		/// points.
		/// </summary>
		private static Font CreateFont(float size, FontStyle style)
		{
			return new Font("宋体", size, style, GraphicsUnit.Point, ((byte)(134)));
		}

		#region ActiveReport Designer generated code
		/// <summary>
		/// Builds the controls and adds them to the detail section. Label locations and the report
		/// script are read from the embedded resources, and the controls are bracketed by BeginInit
		/// and EndInit while their properties are set.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeighSlipReport6));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.label41 = new DataDynamics.ActiveReports.Label();
			this.label42 = new DataDynamics.ActiveReports.Label();
			this.label44 = new DataDynamics.ActiveReports.Label();
			this.label26 = new DataDynamics.ActiveReports.Label();
			this.line2 = new DataDynamics.ActiveReports.Line();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.label3 = new DataDynamics.ActiveReports.Label();
			this.label4 = new DataDynamics.ActiveReports.Label();
			this.label5 = new DataDynamics.ActiveReports.Label();
			this.label8 = new DataDynamics.ActiveReports.Label();
			this.label10 = new DataDynamics.ActiveReports.Label();
			this.label11 = new DataDynamics.ActiveReports.Label();
			this.label14 = new DataDynamics.ActiveReports.Label();
			this.label15 = new DataDynamics.ActiveReports.Label();
			this.label16 = new DataDynamics.ActiveReports.Label();
			this.label18 = new DataDynamics.ActiveReports.Label();
			this.label27 = new DataDynamics.ActiveReports.Label();
			this.line4 = new DataDynamics.ActiveReports.Line();
			this.line5 = new DataDynamics.ActiveReports.Line();
			this.line10 = new DataDynamics.ActiveReports.Line();
			this.label25 = new DataDynamics.ActiveReports.Label();
			this.label30 = new DataDynamics.ActiveReports.Label();
			this.label23 = new DataDynamics.ActiveReports.Label();
			this.label24 = new DataDynamics.ActiveReports.Label();
			this.label36 = new DataDynamics.ActiveReports.Label();
			this.label9 = new DataDynamics.ActiveReports.Label();
			this.line3 = new DataDynamics.ActiveReports.Line();
			this.line6 = new DataDynamics.ActiveReports.Line();
			this.line9 = new DataDynamics.ActiveReports.Line();
			this.line15 = new DataDynamics.ActiveReports.Line();
			this.label19 = new DataDynamics.ActiveReports.Label();
			this.label20 = new DataDynamics.ActiveReports.Label();
			this.label21 = new DataDynamics.ActiveReports.Label();
			this.label22 = new DataDynamics.ActiveReports.Label();
			this.label29 = new DataDynamics.ActiveReports.Label();
			this.label32 = new DataDynamics.ActiveReports.Label();
			this.label6 = new DataDynamics.ActiveReports.Label();
			this.line8 = new DataDynamics.ActiveReports.Line();
			this.label35 = new DataDynamics.ActiveReports.Label();
			this.line11 = new DataDynamics.ActiveReports.Line();
			this.label2 = new DataDynamics.ActiveReports.Label();
			this.line18 = new DataDynamics.ActiveReports.Line();
			this.line19 = new DataDynamics.ActiveReports.Line();
			this.label12 = new DataDynamics.ActiveReports.Label();
			this.label31 = new DataDynamics.ActiveReports.Label();
			this.label33 = new DataDynamics.ActiveReports.Label();
			this.label39 = new DataDynamics.ActiveReports.Label();
			this.label40 = new DataDynamics.ActiveReports.Label();
			this.line20 = new DataDynamics.ActiveReports.Line();
			this.line21 = new DataDynamics.ActiveReports.Line();
			this.label34 = new DataDynamics.ActiveReports.Label();
			this.label43 = new DataDynamics.ActiveReports.Label();
			this.label45 = new DataDynamics.ActiveReports.Label();
			this.label1 = new DataDynamics.ActiveReports.Label();
			this.label7 = new DataDynamics.ActiveReports.Label();
			this.label13 = new DataDynamics.ActiveReports.Label();
			this.label17 = new DataDynamics.ActiveReports.Label();
			this.picture2 = new DataDynamics.ActiveReports.Picture();
			this.barcode1 = new DataDynamics.ActiveReports.Barcode();
			((System.ComponentModel.ISupportInitialize)(this.label41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label44)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label36)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label35)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label43)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label45)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picture2)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.label41, this.label42, this.label44, this.label26, this.line2, this.line1,
				this.label3, this.label4, this.label5, this.label8, this.label10, this.label11,
				this.label14, this.label15, this.label16, this.label18, this.label27, this.line4,
				this.line5, this.line10, this.label25, this.label30, this.label23, this.label24,
				this.label36, this.label9, this.line3, this.line6, this.line9, this.line15,
				this.label19, this.label20, this.label21, this.label22, this.label29, this.label32,
				this.label6, this.line8, this.label35, this.line11, this.label2, this.line18,
				this.line19, this.label12, this.label31, this.label33, this.label39, this.label40,
				this.line20, this.line21, this.label34, this.label43, this.label45, this.label1,
				this.label7, this.label13, this.label17, this.picture2, this.barcode1});
			this.detail.Height = 3.291667F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// label41
			// 
			ClearBorder(this.label41);
			this.label41.DataField = "bei3";
			this.label41.Font = CreateFont(12F, FontStyle.Regular);
			this.label41.HyperLink = null;
			this.label41.Location = ((System.Drawing.PointF)(resources.GetObject("label41.Location")));
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.SizeF(1.9375F, 0.3125F);
			this.label41.Text = "";
			this.label41.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label42
			// 
			ClearBorder(this.label42);
			this.label42.DataField = "bei4";
			this.label42.Font = CreateFont(12F, FontStyle.Regular);
			this.label42.HyperLink = null;
			this.label42.Location = ((System.Drawing.PointF)(resources.GetObject("label42.Location")));
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.SizeF(1.9375F, 0.3125F);
			this.label42.Text = "";
			this.label42.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label44
			// 
			ClearBorder(this.label44);
			this.label44.DataField = "bei5";
			this.label44.Font = CreateFont(12F, FontStyle.Regular);
			this.label44.HyperLink = null;
			this.label44.Location = ((System.Drawing.PointF)(resources.GetObject("label44.Location")));
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.SizeF(1.9375F, 0.3125F);
			this.label44.Text = "";
			this.label44.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label26
			// 
			this.label26.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label26);
			this.label26.DataField = "maozhong";
			this.label26.Font = CreateFont(12F, FontStyle.Regular);
			this.label26.HyperLink = null;
			this.label26.Location = ((System.Drawing.PointF)(resources.GetObject("label26.Location")));
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.SizeF(0.875F, 0.375F);
			this.label26.Text = "maozhong";
			this.label26.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// line2
			// 
			ClearBorder(this.line2);
			this.line2.LineWeight = 1F;
			this.line2.Name = "line2";
			this.line2.X1 = 0.375F;
			this.line2.X2 = 6.8125F;
			this.line2.Y1 = 1.625F;
			this.line2.Y2 = 1.625F;
			// 
			// line1
			// 
			ClearBorder(this.line1);
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.X1 = 0.375F;
			this.line1.X2 = 6.8125F;
			this.line1.Y1 = 1.25F;
			this.line1.Y2 = 1.25F;
			// 
			// label3
			// 
			this.label3.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label3);
			this.label3.DataField = "maozhongname";
			this.label3.Font = CreateFont(12F, FontStyle.Regular);
			this.label3.HyperLink = null;
			this.label3.Location = ((System.Drawing.PointF)(resources.GetObject("label3.Location")));
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.SizeF(0.875F, 0.3125F);
			this.label3.Text = "毛重";
			this.label3.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label4
			// 
			this.label4.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label4);
			this.label4.DataField = "pizhongname";
			this.label4.Font = CreateFont(12F, FontStyle.Regular);
			this.label4.HyperLink = null;
			this.label4.Location = ((System.Drawing.PointF)(resources.GetObject("label4.Location")));
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.SizeF(0.875F, 0.3125F);
			this.label4.Text = "皮重";
			this.label4.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label5
			// 
			this.label5.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label5);
			this.label5.Font = CreateFont(12F, FontStyle.Regular);
			this.label5.HyperLink = null;
			this.label5.Location = ((System.Drawing.PointF)(resources.GetObject("label5.Location")));
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.SizeF(0.875F, 0.3125F);
			this.label5.Text = "净重";
			this.label5.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label8
			// 
			ClearBorder(this.label8);
			this.label8.DataField = "danwei";
			this.label8.Font = CreateFont(12F, FontStyle.Regular);
			this.label8.HyperLink = null;
			this.label8.Location = ((System.Drawing.PointF)(resources.GetObject("label8.Location")));
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.SizeF(5.5625F, 0.3125F);
			this.label8.Text = "danwei";
			this.label8.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label10
			// 
			this.label10.Alignment = DataDynamics.ActiveReports.TextAlignment.Right;
			ClearBorder(this.label10);
			this.label10.DataField = "liushuihao";
			this.label10.Font = CreateFont(12F, FontStyle.Regular);
			this.label10.HyperLink = null;
			this.label10.Location = ((System.Drawing.PointF)(resources.GetObject("label10.Location")));
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.SizeF(2.5625F, 0.3125F);
			this.label10.Text = "liushuihao";
			this.label10.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label11
			// 
			this.label11.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label11);
			this.label11.DataField = "pinmingname";
			this.label11.Font = CreateFont(12F, FontStyle.Regular);
			this.label11.HyperLink = null;
			this.label11.Location = ((System.Drawing.PointF)(resources.GetObject("label11.Location")));
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.SizeF(1.25F, 0.3125F);
			this.label11.Text = "品名";
			this.label11.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label14
			// 
			this.label14.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label14);
			this.label14.DataField = "pinming";
			this.label14.Font = CreateFont(12F, FontStyle.Regular);
			this.label14.HyperLink = null;
			this.label14.Location = ((System.Drawing.PointF)(resources.GetObject("label14.Location")));
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.SizeF(1.25F, 0.375F);
			this.label14.Text = "pinming";
			this.label14.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label15
			// 
			this.label15.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label15);
			this.label15.DataField = "chehao";
			this.label15.Font = CreateFont(12F, FontStyle.Regular);
			this.label15.HyperLink = null;
			this.label15.Location = ((System.Drawing.PointF)(resources.GetObject("label15.Location")));
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.SizeF(0.875F, 0.375F);
			this.label15.Text = "chehao";
			this.label15.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label16
			// 
			ClearBorder(this.label16);
			this.label16.DataField = "riqi";
			this.label16.Font = CreateFont(12F, FontStyle.Regular);
			this.label16.HyperLink = null;
			this.label16.Location = ((System.Drawing.PointF)(resources.GetObject("label16.Location")));
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.SizeF(1.8125F, 0.3125F);
			this.label16.Text = "riqi";
			this.label16.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label18
			// 
			ClearBorder(this.label18);
			this.label18.Font = CreateFont(12F, FontStyle.Regular);
			this.label18.HyperLink = null;
			this.label18.Location = ((System.Drawing.PointF)(resources.GetObject("label18.Location")));
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.SizeF(0.75F, 0.1875F);
			this.label18.Text = "过磅员:";
			// 
			// label27
			// 
			this.label27.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label27);
			this.label27.DataField = "pizhong";
			this.label27.Font = CreateFont(12F, FontStyle.Regular);
			this.label27.HyperLink = null;
			this.label27.Location = ((System.Drawing.PointF)(resources.GetObject("label27.Location")));
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.SizeF(0.875F, 0.375F);
			this.label27.Text = "";
			this.label27.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// line4
			// 
			ClearBorder(this.line4);
			this.line4.LineWeight = 1F;
			this.line4.Name = "line4";
			this.line4.X1 = 0.375F;
			this.line4.X2 = 6.8125F;
			this.line4.Y1 = 2F;
			this.line4.Y2 = 2F;
			// 
			// line5
			// 
			ClearBorder(this.line5);
			this.line5.LineWeight = 1F;
			this.line5.Name = "line5";
			this.line5.X1 = 0.375F;
			this.line5.X2 = 0.375F;
			this.line5.Y1 = 1.25F;
			this.line5.Y2 = 2.9375F;
			// 
			// line10
			// 
			ClearBorder(this.line10);
			this.line10.LineWeight = 1F;
			this.line10.Name = "line10";
			this.line10.X1 = 6.8125F;
			this.line10.X2 = 6.8125F;
			this.line10.Y1 = 1.25F;
			this.line10.Y2 = 2.9375F;
			// 
			// label25
			// 
			this.label25.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label25);
			this.label25.DataField = "sunhaoname";
			this.label25.Font = CreateFont(12F, FontStyle.Regular);
			this.label25.HyperLink = null;
			this.label25.Location = ((System.Drawing.PointF)(resources.GetObject("label25.Location")));
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.SizeF(0.75F, 0.3125F);
			this.label25.Text = "sunhao";
			this.label25.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label30
			// 
			this.label30.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label30);
			this.label30.DataField = "sunhao";
			this.label30.Font = CreateFont(12F, FontStyle.Regular);
			this.label30.HyperLink = null;
			this.label30.Location = ((System.Drawing.PointF)(resources.GetObject("label30.Location")));
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.SizeF(0.75F, 0.375F);
			this.label30.Text = "sunhao";
			this.label30.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label23
			// 
			this.label23.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label23);
			this.label23.DataField = "yuanfaname";
			this.label23.Font = CreateFont(12F, FontStyle.Regular);
			this.label23.HyperLink = null;
			this.label23.Location = ((System.Drawing.PointF)(resources.GetObject("label23.Location")));
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.SizeF(0.9375F, 0.3125F);
			this.label23.Text = "yuan";
			this.label23.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label24
			// 
			this.label24.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label24);
			this.label24.DataField = "yuanfa";
			this.label24.Font = CreateFont(12F, FontStyle.Regular);
			this.label24.HyperLink = null;
			this.label24.Location = ((System.Drawing.PointF)(resources.GetObject("label24.Location")));
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.SizeF(0.9375F, 0.375F);
			this.label24.Text = "yuanfa";
			this.label24.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label36
			// 
			this.label36.Alignment = DataDynamics.ActiveReports.TextAlignment.Right;
			ClearBorder(this.label36);
			this.label36.DataField = "gongsiname";
			this.label36.Font = CreateFont(14.25F, FontStyle.Bold);
			this.label36.HyperLink = null;
			this.label36.Location = ((System.Drawing.PointF)(resources.GetObject("label36.Location")));
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.SizeF(3.6875F, 0.375F);
			this.label36.Text = "***有限公司";
			this.label36.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label9
			// 
			this.label9.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label9);
			this.label9.DataField = "chehaoname";
			this.label9.Font = CreateFont(12F, FontStyle.Regular);
			this.label9.HyperLink = null;
			this.label9.Location = ((System.Drawing.PointF)(resources.GetObject("label9.Location")));
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.SizeF(0.875F, 0.3125F);
			this.label9.Text = "车号";
			this.label9.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// line3
			// 
			ClearBorder(this.line3);
			this.line3.LineWeight = 1F;
			this.line3.Name = "line3";
			this.line3.X1 = 5.5625F;
			this.line3.X2 = 5.5625F;
			this.line3.Y1 = 1.25F;
			this.line3.Y2 = 2F;
			// 
			// line6
			// 
			ClearBorder(this.line6);
			this.line6.LineWeight = 1F;
			this.line6.Name = "line6";
			this.line6.X1 = 1.25F;
			this.line6.X2 = 1.25F;
			this.line6.Y1 = 1.25F;
			this.line6.Y2 = 2.9375F;
			// 
			// line9
			// 
			ClearBorder(this.line9);
			this.line9.LineWeight = 1F;
			this.line9.Name = "line9";
			this.line9.X1 = 3F;
			this.line9.X2 = 3F;
			this.line9.Y1 = 1.25F;
			this.line9.Y2 = 2F;
			// 
			// line15
			// 
			ClearBorder(this.line15);
			this.line15.LineWeight = 1F;
			this.line15.Name = "line15";
			this.line15.X1 = 4.8125F;
			this.line15.X2 = 4.8125F;
			this.line15.Y1 = 1.25F;
			this.line15.Y2 = 2F;
			// 
			// label19
			// 
			ClearBorder(this.label19);
			this.label19.DataField = "maozhongsibang";
			this.label19.Font = CreateFont(12F, FontStyle.Regular);
			this.label19.HyperLink = null;
			this.label19.Location = ((System.Drawing.PointF)(resources.GetObject("label19.Location")));
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.SizeF(0.75F, 0.1875F);
			this.label19.Text = "maozhongsibang";
			this.label19.Visible = false;
			// 
			// label20
			// 
			ClearBorder(this.label20);
			this.label20.DataField = "pizhongsibang";
			this.label20.Font = CreateFont(12F, FontStyle.Regular);
			this.label20.HyperLink = null;
			this.label20.Location = ((System.Drawing.PointF)(resources.GetObject("label20.Location")));
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.SizeF(0.75F, 0.1875F);
			this.label20.Text = "pizhongsibang";
			this.label20.Visible = false;
			// 
			// label21
			// 
			this.label21.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label21);
			this.label21.DataField = "guigename";
			this.label21.Font = CreateFont(12F, FontStyle.Regular);
			this.label21.HyperLink = null;
			this.label21.Location = ((System.Drawing.PointF)(resources.GetObject("label21.Location")));
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.SizeF(0.875F, 0.3125F);
			this.label21.Text = "过磅员";
			this.label21.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label22
			// 
			ClearBorder(this.label22);
			this.label22.Font = CreateFont(12F, FontStyle.Regular);
			this.label22.HyperLink = null;
			this.label22.Location = ((System.Drawing.PointF)(resources.GetObject("label22.Location")));
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.SizeF(1F, 0.1875F);
			this.label22.Text = "验质员:";
			// 
			// label29
			// 
			this.label29.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label29);
			this.label29.Font = CreateFont(12F, FontStyle.Regular);
			this.label29.HyperLink = null;
			this.label29.Location = ((System.Drawing.PointF)(resources.GetObject("label29.Location")));
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.SizeF(1.0625F, 0.1875F);
			this.label29.Text = "入库员:";
			// 
			// label32
			// 
			ClearBorder(this.label32);
			this.label32.DataField = "guige";
			this.label32.Font = CreateFont(12F, FontStyle.Regular);
			this.label32.HyperLink = null;
			this.label32.Location = ((System.Drawing.PointF)(resources.GetObject("label32.Location")));
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.SizeF(2.5625F, 0.3125F);
			this.label32.Text = "guige";
			this.label32.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label6
			// 
			this.label6.Alignment = DataDynamics.ActiveReports.TextAlignment.Right;
			ClearBorder(this.label6);
			this.label6.Font = CreateFont(12F, FontStyle.Regular);
			this.label6.HyperLink = null;
			this.label6.Location = ((System.Drawing.PointF)(resources.GetObject("label6.Location")));
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.SizeF(1.5F, 0.25F);
			this.label6.Text = "第   次打印";
			this.label6.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// line8
			// 
			ClearBorder(this.line8);
			this.line8.LineWeight = 1F;
			this.line8.Name = "line8";
			this.line8.X1 = 3.875F;
			this.line8.X2 = 3.875F;
			this.line8.Y1 = 1.25F;
			this.line8.Y2 = 2.9375F;
			// 
			// label35
			// 
			this.label35.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label35);
			this.label35.DataField = "shizhong";
			this.label35.Font = CreateFont(12F, FontStyle.Regular);
			this.label35.HyperLink = null;
			this.label35.Location = ((System.Drawing.PointF)(resources.GetObject("label35.Location")));
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.SizeF(0.875F, 0.375F);
			this.label35.Text = "";
			this.label35.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// line11
			// 
			ClearBorder(this.line11);
			this.line11.LineWeight = 1F;
			this.line11.Name = "line11";
			this.line11.X1 = 2.125F;
			this.line11.X2 = 2.125F;
			this.line11.Y1 = 1.25F;
			this.line11.Y2 = 2F;
			// 
			// label2
			// 
			ClearBorder(this.label2);
			this.label2.DataField = "dianhua";
			this.label2.Font = CreateFont(14.25F, FontStyle.Bold);
			this.label2.HyperLink = null;
			this.label2.Location = ((System.Drawing.PointF)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.SizeF(2.6875F, 0.375F);
			this.label2.Text = "过磅单";
			this.label2.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// line18
			// 
			ClearBorder(this.line18);
			this.line18.LineWeight = 1F;
			this.line18.Name = "line18";
			this.line18.X1 = 0.375F;
			this.line18.X2 = 6.8125F;
			this.line18.Y1 = 2.3125F;
			this.line18.Y2 = 2.3125F;
			// 
			// line19
			// 
			ClearBorder(this.line19);
			this.line19.LineWeight = 1F;
			this.line19.Name = "line19";
			this.line19.X1 = 0.375F;
			this.line19.X2 = 6.8125F;
			this.line19.Y1 = 2.625F;
			this.line19.Y2 = 2.625F;
			// 
			// label12
			// 
			ClearBorder(this.label12);
			this.label12.DataField = "bei1";
			this.label12.Font = CreateFont(12F, FontStyle.Regular);
			this.label12.HyperLink = null;
			this.label12.Location = ((System.Drawing.PointF)(resources.GetObject("label12.Location")));
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.SizeF(2.5625F, 0.3125F);
			this.label12.Text = "";
			this.label12.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label31
			// 
			this.label31.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label31);
			this.label31.DataField = "bei1name";
			this.label31.Font = CreateFont(12F, FontStyle.Regular);
			this.label31.HyperLink = null;
			this.label31.Location = ((System.Drawing.PointF)(resources.GetObject("label31.Location")));
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.SizeF(0.875F, 0.3125F);
			this.label31.Text = "备一";
			this.label31.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label33
			// 
			this.label33.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label33);
			this.label33.DataField = "bei2name";
			this.label33.Font = CreateFont(12F, FontStyle.Regular);
			this.label33.HyperLink = null;
			this.label33.Location = ((System.Drawing.PointF)(resources.GetObject("label33.Location")));
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.SizeF(0.875F, 0.3125F);
			this.label33.Text = "备二";
			this.label33.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label39
			// 
			ClearBorder(this.label39);
			this.label39.DataField = "bei2";
			this.label39.Font = CreateFont(12F, FontStyle.Regular);
			this.label39.HyperLink = null;
			this.label39.Location = ((System.Drawing.PointF)(resources.GetObject("label39.Location")));
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.SizeF(2.5625F, 0.3125F);
			this.label39.Text = "";
			this.label39.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label40
			// 
			this.label40.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label40);
			this.label40.DataField = "bei3name";
			this.label40.Font = CreateFont(12F, FontStyle.Regular);
			this.label40.HyperLink = null;
			this.label40.Location = ((System.Drawing.PointF)(resources.GetObject("label40.Location")));
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.SizeF(0.9375F, 0.3125F);
			this.label40.Text = "备3";
			this.label40.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// line20
			// 
			ClearBorder(this.line20);
			this.line20.LineWeight = 1F;
			this.line20.Name = "line20";
			this.line20.X1 = 4.8125F;
			this.line20.X2 = 4.8125F;
			this.line20.Y1 = 2F;
			this.line20.Y2 = 2.9375F;
			// 
			// line21
			// 
			ClearBorder(this.line21);
			this.line21.LineWeight = 1F;
			this.line21.Name = "line21";
			this.line21.X1 = 0.375F;
			this.line21.X2 = 6.8125F;
			this.line21.Y1 = 2.9375F;
			this.line21.Y2 = 2.9375F;
			// 
			// label34
			// 
			this.label34.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label34);
			this.label34.DataField = "bei4name";
			this.label34.Font = CreateFont(12F, FontStyle.Regular);
			this.label34.HyperLink = null;
			this.label34.Location = ((System.Drawing.PointF)(resources.GetObject("label34.Location")));
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.SizeF(0.9375F, 0.3125F);
			this.label34.Text = "备一";
			this.label34.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label43
			// 
			this.label43.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			ClearBorder(this.label43);
			this.label43.DataField = "bei5name";
			this.label43.Font = CreateFont(12F, FontStyle.Regular);
			this.label43.HyperLink = null;
			this.label43.Location = ((System.Drawing.PointF)(resources.GetObject("label43.Location")));
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.SizeF(0.9375F, 0.3125F);
			this.label43.Text = "备5";
			this.label43.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label45
			// 
			this.label45.Alignment = DataDynamics.ActiveReports.TextAlignment.Right;
			ClearBorder(this.label45);
			this.label45.DataField = "dayincishu";
			this.label45.Font = CreateFont(12F, FontStyle.Regular);
			this.label45.HyperLink = null;
			this.label45.Location = ((System.Drawing.PointF)(resources.GetObject("label45.Location")));
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.SizeF(0.1875F, 0.25F);
			this.label45.Text = "";
			this.label45.VerticalAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
			// 
			// label1
			// 
			ClearBorder(this.label1);
			this.label1.Font = CreateFont(12F, FontStyle.Regular);
			this.label1.HyperLink = null;
			this.label1.Location = ((System.Drawing.PointF)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.SizeF(1F, 0.1875F);
			this.label1.Text = "验质员:";
			// 
			// label7
			// 
			ClearBorder(this.label7);
			this.label7.Font = CreateFont(12F, FontStyle.Regular);
			this.label7.HyperLink = null;
			this.label7.Location = ((System.Drawing.PointF)(resources.GetObject("label7.Location")));
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.SizeF(1F, 0.1875F);
			this.label7.Text = "验质员:";
			// 
			// label13
			// 
			ClearBorder(this.label13);
			this.label13.Font = CreateFont(12F, FontStyle.Regular);
			this.label13.HyperLink = null;
			this.label13.Location = ((System.Drawing.PointF)(resources.GetObject("label13.Location")));
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.SizeF(1F, 0.1875F);
			this.label13.Text = "验质员:";
			// 
			// label17
			// 
			ClearBorder(this.label17);
			this.label17.Font = CreateFont(12F, FontStyle.Regular);
			this.label17.HyperLink = null;
			this.label17.Location = ((System.Drawing.PointF)(resources.GetObject("label17.Location")));
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.SizeF(1F, 0.1875F);
			this.label17.Text = "验质员:";
			// 
			// picture2
			// 
			ClearBorder(this.picture2);
			this.picture2.Image = null;
			this.picture2.ImageData = null;
			this.picture2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.picture2.LineWeight = 0F;
			this.picture2.Location = ((System.Drawing.PointF)(resources.GetObject("picture2.Location")));
			this.picture2.Name = "picture2";
			this.picture2.Size = new System.Drawing.SizeF(0.875F, 0.6875F);
			this.picture2.SizeMode = DataDynamics.ActiveReports.SizeModes.Zoom;
			// 
			// barcode1
			// 
			ClearBorder(this.barcode1);
			this.barcode1.DataField = "tiaoma";
			this.barcode1.Font = new System.Drawing.Font("Courier New", 8F);
			this.barcode1.Location = ((System.Drawing.PointF)(resources.GetObject("barcode1.Location")));
			this.barcode1.Name = "barcode1";
			this.barcode1.Size = new System.Drawing.SizeF(1.75F, 0.4375F);
			// 
			// WeighSlipReport6
			// 
			this.PageSettings.PaperHeight = 11.69F;
			this.PageSettings.PaperWidth = 8.27F;
			this.PrintWidth = 7.927083F;
			this.Script = resources.GetString("$this.Script");
			this.Sections.Add(this.detail);
			((System.ComponentModel.ISupportInitialize)(this.label41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label36)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label35)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label45)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture2)).EndInit();
		}
		#endregion
        }
}
