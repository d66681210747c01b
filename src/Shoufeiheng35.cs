/*
 * Lays out and prints a single-section ActiveReports slip whose labels are bound to record fields,
 * with captions and options read from the shared settings object Form1denglu.main. The constructor
 * builds the controls, then applies the custom paper size and the settings-driven captions and
 * bindings. The detail_Format handler runs each time the detail section is formatted and adjusts
 * the barcode, the logo, text prefixes and which of two labels is visible. bangdaninit sends the
 * finished document to one or two printers according to the print mode, so the report must be run
 * before it is called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using DataDynamics.ActiveReports;

namespace JALBELIO
{
	public class Shoufeiheng35 : ActiveReport3
	{
		private DataDynamics.ActiveReports.Detail detail;

		private System.ComponentModel.Container components;

		private Label label41;

		private Label label14;

		private Label label30;

		private Label label42;

		private Label label44;

		private Label label26;

		private Line line2;

		private Line line1;

		private Label label3;

		private Label label4;

		private Label label5;

		private Label label8;

		private Label label10;

		private Label label11;

		private Label label15;

		private Label label18;

		private Label label27;

		private Line line4;

		private Line line5;

		private Line line10;

		private Label label25;

		private Label label23;

		private Label label24;

		private Label label36;

		private Label label9;

		private Line line3;

		private Line line13;

		private Line line6;

		private Line line9;

		private Line line15;

		private Label label19;

		private Label label20;

		private Label label21;

		private Label label22;

		private Label label29;

		private Label label32;

		private Label label6;

		private Line line8;

		private Label label35;

		private Line line11;

		private Line line18;

		private Line line19;

		private Label label12;

		private Label label31;

		private Label label33;

		private Label label39;

		private Label label40;

		private Line line20;

		private Line line21;

		private Label label34;

		private Label label43;

		private Label label45;

		private Label label1;

		private Label label7;

		private Label label13;

		private Label label17;

		private Label label28;

		private Label label2;

		private Label label37;

		private Label label38;

		private Label label46;

		private Picture picture1;

		private TextBox textBox1;

		private Barcode barcode1;

		/// <summary>
		/// Controls must exist before they are configured, so InitializeComponent runs first and
		/// its A4 page settings are then replaced.
		/// </summary>
		public Shoufeiheng35()
		{
			InitializeComponent();
			// PaperSize takes hundredths of an inch, so this is 8.15 by 3.67 inches.
			PaperSize paperSize = new PaperSize("Custom Paper Size", 815, 367);
			this.PageSettings.PaperKind = PaperKind.Custom;
			this.Document.Printer.PaperSize = paperSize;
			label22.Text = Form1denglu.main.jianbang;
			label29.Text = Form1denglu.main.siji;
			label1.Text = Form1denglu.main.yilian;
			label7.Text = Form1denglu.main.erlian;
			label13.Text = Form1denglu.main.sanlian;
			label17.Text = Form1denglu.main.silian;
			label28.Text = Form1denglu.main.wulian;
			if (Form1denglu.main.qiyongyuanfa != "0")
			{
				label33.DataField = "yuanfaname";
				label40.DataField = "yuanfa";
				label39.DataField = "sunhaoname";
				label41.DataField = "sunhao";
			}
			// label12 is unbound here, but if beiyongX3 is also "1" the next block rebinds it to
			// "leixing", so that setting wins.
			if (Form1denglu.main.qiyongbei1 == "0")
			{
				label31.DataField = "";
				label31.Text = "备注";
				label12.DataField = "";
			}
			if (Form1denglu.main.beiyongX3 == "1")
			{
				label31.DataField = "";
				label12.DataField = "leixing";
				label12.Font = new System.Drawing.Font("黑体", 20f);
			}
		}

		/// <summary>
		/// A printer name set here stays on the document, so later calls keep printing to the last
		/// printer chosen.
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
		/// Returns the zero-based index of the first space, or -1 if there is none. For example,
		/// "ab c" gives 2. A null argument throws.
		/// </summary>
		public int kongge(string sss)
		{
			return sss.IndexOf(" ");
		}

		/// <summary>
		/// Both try blocks swallow every exception, so a bad barcode style or a missing logo file
		/// leaves that control as it was instead of stopping the report.
		/// </summary>
		private void detail_Format(object sender, EventArgs e)
		{
			try
			{
				if (Form1denglu.main.qiyongtiaoma == "1")
				{
					barcode1.Visible = true;
					if (Form1denglu.main.qiyongwenzi == "1")
					{
						barcode1.CaptionPosition = BarCodeCaptionPosition.Below;
					}
					else
					{
						barcode1.CaptionPosition = BarCodeCaptionPosition.None;
					}
					barcode1.Style = Form1denglu.main.fanhuileixing(Form1denglu.main.tiaomageshi);
					// Pdf417 and QRCode get fixed sizes of 1 and 0.8 inches. Any other format
					// keeps the 1.75 by 0.4375 size from the designer.
					if (Form1denglu.main.tiaomageshi == "Pdf417")
					{
						barcode1.Width = 1f;
						barcode1.Height = 1f;
					}
					else if (Form1denglu.main.tiaomageshi == "QRCode")
					{
						barcode1.Width = 0.8f;
						barcode1.Height = 0.8f;
					}
				}
				else
				{
					barcode1.Visible = false;
				}
			}
			catch
			{
			}
			try
			{
				if (Form1denglu.main.guigexiao == "2")
				{
					// The image is read from disk again on every format pass.
					picture1.Image = Image.FromFile(Form1denglu.main.bangdantujing + "\\磅单图标\\logo.jpg");
				}
			}
			catch
			{
			}
			// The prefix is added to whatever text the label holds when the event runs.
			label10.Text = "编号:" + label10.Text;
			if (Form1denglu.main.liushuiyangshi == "2")
			{
				label10.Visible = false;
			}
			label8.Text = Form1denglu.main.danweiname + ":" + label8.Text;
			label36.Text = label36.Text + Form1denglu.main.dianhua;
			// Whitespace-only text counts as empty. For example, "  " trims to length 0, so
			// label19 is shown instead of label20.
			if (label20.Text.Trim().Length == 0)
			{
				label19.Visible = true;
				label20.Visible = false;
			}
			else
			{
				label20.Visible = true;
				label19.Visible = false;
			}
			// This overrides the caption the constructor may have set to "备注".
			if (Form1denglu.main.beiyongX3 == "1")
			{
				label31.Text = "现金结帐";
			}
		}

		/// <summary>
		/// The container is disposed only when it was created and disposal was explicit, and the
		/// base report is always disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Control positions and the report script are loaded from the class resources rather than
		/// set in code. The detail Format event is wired here to detail_Format.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Shoufeiheng35));
			detail = new DataDynamics.ActiveReports.Detail();
			label41 = new Label();
			label14 = new Label();
			label30 = new Label();
			label42 = new Label();
			label44 = new Label();
			label26 = new Label();
			line2 = new Line();
			line1 = new Line();
			label3 = new Label();
			label4 = new Label();
			label5 = new Label();
			label8 = new Label();
			label10 = new Label();
			label11 = new Label();
			label15 = new Label();
			label18 = new Label();
			label27 = new Label();
			line4 = new Line();
			line5 = new Line();
			line10 = new Line();
			label25 = new Label();
			label23 = new Label();
			label24 = new Label();
			label36 = new Label();
			label9 = new Label();
			line3 = new Line();
			line13 = new Line();
			line6 = new Line();
			line9 = new Line();
			line15 = new Line();
			label19 = new Label();
			label20 = new Label();
			label21 = new Label();
			label22 = new Label();
			label29 = new Label();
			label32 = new Label();
			label6 = new Label();
			line8 = new Line();
			label35 = new Label();
			line11 = new Line();
			line18 = new Line();
			line19 = new Line();
			label12 = new Label();
			label31 = new Label();
			label33 = new Label();
			label39 = new Label();
			label40 = new Label();
			line20 = new Line();
			line21 = new Line();
			label34 = new Label();
			label43 = new Label();
			label45 = new Label();
			label1 = new Label();
			label7 = new Label();
			label13 = new Label();
			label17 = new Label();
			label28 = new Label();
			label2 = new Label();
			label37 = new Label();
			label38 = new Label();
			label46 = new Label();
			picture1 = new Picture();
			textBox1 = new TextBox();
			barcode1 = new Barcode();
			((ISupportInitialize)label41).BeginInit();
			((ISupportInitialize)label14).BeginInit();
			((ISupportInitialize)label30).BeginInit();
			((ISupportInitialize)label42).BeginInit();
			((ISupportInitialize)label44).BeginInit();
			((ISupportInitialize)label26).BeginInit();
			((ISupportInitialize)label3).BeginInit();
			((ISupportInitialize)label4).BeginInit();
			((ISupportInitialize)label5).BeginInit();
			((ISupportInitialize)label8).BeginInit();
			((ISupportInitialize)label10).BeginInit();
			((ISupportInitialize)label11).BeginInit();
			((ISupportInitialize)label15).BeginInit();
			((ISupportInitialize)label18).BeginInit();
			((ISupportInitialize)label27).BeginInit();
			((ISupportInitialize)label25).BeginInit();
			((ISupportInitialize)label23).BeginInit();
			((ISupportInitialize)label24).BeginInit();
			((ISupportInitialize)label36).BeginInit();
			((ISupportInitialize)label9).BeginInit();
			((ISupportInitialize)label19).BeginInit();
			((ISupportInitialize)label20).BeginInit();
			((ISupportInitialize)label21).BeginInit();
			((ISupportInitialize)label22).BeginInit();
			((ISupportInitialize)label29).BeginInit();
			((ISupportInitialize)label32).BeginInit();
			((ISupportInitialize)label6).BeginInit();
			((ISupportInitialize)label35).BeginInit();
			((ISupportInitialize)label12).BeginInit();
			((ISupportInitialize)label31).BeginInit();
			((ISupportInitialize)label33).BeginInit();
			((ISupportInitialize)label39).BeginInit();
			((ISupportInitialize)label40).BeginInit();
			((ISupportInitialize)label34).BeginInit();
			((ISupportInitialize)label43).BeginInit();
			((ISupportInitialize)label45).BeginInit();
			((ISupportInitialize)label1).BeginInit();
			((ISupportInitialize)label7).BeginInit();
			((ISupportInitialize)label13).BeginInit();
			((ISupportInitialize)label17).BeginInit();
			((ISupportInitialize)label28).BeginInit();
			((ISupportInitialize)label2).BeginInit();
			((ISupportInitialize)label37).BeginInit();
			((ISupportInitialize)label38).BeginInit();
			((ISupportInitialize)label46).BeginInit();
			((ISupportInitialize)picture1).BeginInit();
			((ISupportInitialize)textBox1).BeginInit();
			detail.ColumnSpacing = 0f;
			DataDynamics.ActiveReports.Section section = detail;
			ARControl[] items = new ARControl[]
			{
				label41, label14, label30, label42, label44, label26, line2, line1, label3, label4,
				label5, label8, label10, label11, label15, label18, label27, line4, line5, line10,
				label25, label23, label24, label36, label9, line3, line13, line6, line9, line15,
				label19, label20, label21, label22, label29, label32, label6, line8, label35, line11,
				line18, line19, label12, label31, label33, label39, label40, line20, line21, label34,
				label43, label45, label1, label7, label13, label17, label28, label2, label37, label38,
				label46, picture1, textBox1, barcode1
			};
			section.Controls.AddRange(items);
			detail.Height = 3.239583f;
			detail.Name = "detail";
			detail.Format += new System.EventHandler(detail_Format);
			label41.Alignment = TextAlignment.Center;
			label41.Border.BottomStyle = BorderLineStyle.None;
			label41.Border.LeftStyle = BorderLineStyle.None;
			label41.Border.RightStyle = BorderLineStyle.None;
			label41.Border.TopStyle = BorderLineStyle.None;
			label41.DataField = "yingjieyunfei";
			label41.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label41.HyperLink = null;
			label41.Location = (System.Drawing.PointF)resources.GetObject("label41.Location");
			label41.Name = "label41";
			label41.Size = new System.Drawing.SizeF(0.875f, 0.3125f);
			label41.Text = "yingjieyunfei";
			label41.VerticalAlignment = VerticalTextAlignment.Middle;
			label14.Alignment = TextAlignment.Center;
			label14.Border.BottomStyle = BorderLineStyle.None;
			label14.Border.LeftStyle = BorderLineStyle.None;
			label14.Border.RightStyle = BorderLineStyle.None;
			label14.Border.TopStyle = BorderLineStyle.None;
			label14.DataField = "pinming";
			label14.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label14.HyperLink = null;
			label14.Location = (System.Drawing.PointF)resources.GetObject("label14.Location");
			label14.Name = "label14";
			label14.Size = new System.Drawing.SizeF(1.125f, 0.375f);
			label14.Text = "pinming";
			label14.VerticalAlignment = VerticalTextAlignment.Middle;
			label30.Alignment = TextAlignment.Center;
			label30.Border.BottomStyle = BorderLineStyle.None;
			label30.Border.LeftStyle = BorderLineStyle.None;
			label30.Border.RightStyle = BorderLineStyle.None;
			label30.Border.TopStyle = BorderLineStyle.None;
			label30.DataField = "feiyong";
			label30.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label30.HyperLink = null;
			label30.Location = (System.Drawing.PointF)resources.GetObject("label30.Location");
			label30.Name = "label30";
			label30.Size = new System.Drawing.SizeF(0.9375f, 0.375f);
			label30.Text = "feiyong";
			label30.VerticalAlignment = VerticalTextAlignment.Middle;
			label42.Border.BottomStyle = BorderLineStyle.None;
			label42.Border.LeftStyle = BorderLineStyle.None;
			label42.Border.RightStyle = BorderLineStyle.None;
			label42.Border.TopStyle = BorderLineStyle.None;
			label42.DataField = "ruchangshijian";
			label42.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label42.HyperLink = null;
			label42.Location = (System.Drawing.PointF)resources.GetObject("label42.Location");
			label42.Name = "label42";
			label42.Size = new System.Drawing.SizeF(2f, 0.3125f);
			label42.Text = "ruchangshijian";
			label42.VerticalAlignment = VerticalTextAlignment.Middle;
			label44.Border.BottomStyle = BorderLineStyle.None;
			label44.Border.LeftStyle = BorderLineStyle.None;
			label44.Border.RightStyle = BorderLineStyle.None;
			label44.Border.TopStyle = BorderLineStyle.None;
			label44.DataField = "chuchangshijian";
			label44.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label44.HyperLink = null;
			label44.Location = (System.Drawing.PointF)resources.GetObject("label44.Location");
			label44.Name = "label44";
			label44.Size = new System.Drawing.SizeF(2.5625f, 0.3125f);
			label44.Text = "chuchangshijian";
			label44.VerticalAlignment = VerticalTextAlignment.Middle;
			label26.Alignment = TextAlignment.Center;
			label26.Border.BottomStyle = BorderLineStyle.None;
			label26.Border.LeftStyle = BorderLineStyle.None;
			label26.Border.RightStyle = BorderLineStyle.None;
			label26.Border.TopStyle = BorderLineStyle.None;
			label26.DataField = "maozhong";
			label26.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label26.HyperLink = null;
			label26.Location = (System.Drawing.PointF)resources.GetObject("label26.Location");
			label26.Name = "label26";
			label26.Size = new System.Drawing.SizeF(0.9375f, 0.375f);
			label26.Text = "maozhong";
			label26.VerticalAlignment = VerticalTextAlignment.Middle;
			line2.Border.BottomStyle = BorderLineStyle.None;
			line2.Border.LeftStyle = BorderLineStyle.None;
			line2.Border.RightStyle = BorderLineStyle.None;
			line2.Border.TopStyle = BorderLineStyle.None;
			line2.LineWeight = 1f;
			line2.Name = "line2";
			line2.X1 = 0.375f;
			line2.X2 = 6.9375f;
			line2.Y1 = 1.5625f;
			line2.Y2 = 1.5625f;
			line1.Border.BottomStyle = BorderLineStyle.None;
			line1.Border.LeftStyle = BorderLineStyle.None;
			line1.Border.RightStyle = BorderLineStyle.None;
			line1.Border.TopStyle = BorderLineStyle.None;
			line1.LineWeight = 1f;
			line1.Name = "line1";
			line1.X1 = 0.375f;
			line1.X2 = 6.9375f;
			line1.Y1 = 1.1875f;
			line1.Y2 = 1.1875f;
			label3.Alignment = TextAlignment.Center;
			label3.Border.BottomStyle = BorderLineStyle.None;
			label3.Border.LeftStyle = BorderLineStyle.None;
			label3.Border.RightStyle = BorderLineStyle.None;
			label3.Border.TopStyle = BorderLineStyle.None;
			label3.DataField = "maozhongname";
			label3.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label3.HyperLink = null;
			label3.Location = (System.Drawing.PointF)resources.GetObject("label3.Location");
			label3.Name = "label3";
			label3.Size = new System.Drawing.SizeF(0.9375f, 0.3125f);
			label3.Text = "毛重";
			label3.VerticalAlignment = VerticalTextAlignment.Middle;
			label4.Alignment = TextAlignment.Center;
			label4.Border.BottomStyle = BorderLineStyle.None;
			label4.Border.LeftStyle = BorderLineStyle.None;
			label4.Border.RightStyle = BorderLineStyle.None;
			label4.Border.TopStyle = BorderLineStyle.None;
			label4.DataField = "pizhongname";
			label4.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label4.HyperLink = null;
			label4.Location = (System.Drawing.PointF)resources.GetObject("label4.Location");
			label4.Name = "label4";
			label4.Size = new System.Drawing.SizeF(0.9375f, 0.3125f);
			label4.Text = "皮重";
			label4.VerticalAlignment = VerticalTextAlignment.Middle;
			label5.Alignment = TextAlignment.Center;
			label5.Border.BottomStyle = BorderLineStyle.None;
			label5.Border.LeftStyle = BorderLineStyle.None;
			label5.Border.RightStyle = BorderLineStyle.None;
			label5.Border.TopStyle = BorderLineStyle.None;
			label5.DataField = "jingzhongname";
			label5.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label5.HyperLink = null;
			label5.Location = (System.Drawing.PointF)resources.GetObject("label5.Location");
			label5.Name = "label5";
			label5.Size = new System.Drawing.SizeF(0.875f, 0.3125f);
			label5.Text = "净重";
			label5.VerticalAlignment = VerticalTextAlignment.Middle;
			label8.Border.BottomStyle = BorderLineStyle.None;
			label8.Border.LeftStyle = BorderLineStyle.None;
			label8.Border.RightStyle = BorderLineStyle.None;
			label8.Border.TopStyle = BorderLineStyle.None;
			label8.DataField = "danwei";
			label8.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label8.HyperLink = null;
			label8.Location = (System.Drawing.PointF)resources.GetObject("label8.Location");
			label8.Name = "label8";
			label8.Size = new System.Drawing.SizeF(6.5f, 0.25f);
			label8.Text = "danwei";
			label8.VerticalAlignment = VerticalTextAlignment.Middle;
			label10.Alignment = TextAlignment.Right;
			label10.Border.BottomStyle = BorderLineStyle.None;
			label10.Border.LeftStyle = BorderLineStyle.None;
			label10.Border.RightStyle = BorderLineStyle.None;
			label10.Border.TopStyle = BorderLineStyle.None;
			label10.DataField = "liushuihao";
			label10.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label10.HyperLink = null;
			label10.Location = (System.Drawing.PointF)resources.GetObject("label10.Location");
			label10.Name = "label10";
			label10.Size = new System.Drawing.SizeF(2.5625f, 0.25f);
			label10.Text = "liushuihao";
			label10.VerticalAlignment = VerticalTextAlignment.Middle;
			label11.Alignment = TextAlignment.Center;
			label11.Border.BottomStyle = BorderLineStyle.None;
			label11.Border.LeftStyle = BorderLineStyle.None;
			label11.Border.RightStyle = BorderLineStyle.None;
			label11.Border.TopStyle = BorderLineStyle.None;
			label11.DataField = "pinmingname";
			label11.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label11.HyperLink = null;
			label11.Location = (System.Drawing.PointF)resources.GetObject("label11.Location");
			label11.Name = "label11";
			label11.Size = new System.Drawing.SizeF(1.125f, 0.3125f);
			label11.Text = "品名";
			label11.VerticalAlignment = VerticalTextAlignment.Middle;
			label15.Alignment = TextAlignment.Center;
			label15.Border.BottomStyle = BorderLineStyle.None;
			label15.Border.LeftStyle = BorderLineStyle.None;
			label15.Border.RightStyle = BorderLineStyle.None;
			label15.Border.TopStyle = BorderLineStyle.None;
			label15.DataField = "chehao";
			label15.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label15.HyperLink = null;
			label15.Location = (System.Drawing.PointF)resources.GetObject("label15.Location");
			label15.Name = "label15";
			label15.Size = new System.Drawing.SizeF(0.9375f, 0.375f);
			label15.Text = "chehao";
			label15.VerticalAlignment = VerticalTextAlignment.Middle;
			label18.Border.BottomStyle = BorderLineStyle.None;
			label18.Border.LeftStyle = BorderLineStyle.None;
			label18.Border.RightStyle = BorderLineStyle.None;
			label18.Border.TopStyle = BorderLineStyle.None;
			label18.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label18.HyperLink = null;
			label18.Location = (System.Drawing.PointF)resources.GetObject("label18.Location");
			label18.Name = "label18";
			label18.Size = new System.Drawing.SizeF(0.75f, 0.1875f);
			label18.Text = "过磅员:";
			label27.Alignment = TextAlignment.Center;
			label27.Border.BottomStyle = BorderLineStyle.None;
			label27.Border.LeftStyle = BorderLineStyle.None;
			label27.Border.RightStyle = BorderLineStyle.None;
			label27.Border.TopStyle = BorderLineStyle.None;
			label27.DataField = "pizhong";
			label27.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label27.HyperLink = null;
			label27.Location = (System.Drawing.PointF)resources.GetObject("label27.Location");
			label27.Name = "label27";
			label27.Size = new System.Drawing.SizeF(0.9375f, 0.375f);
			label27.Text = "";
			label27.VerticalAlignment = VerticalTextAlignment.Middle;
			line4.Border.BottomStyle = BorderLineStyle.None;
			line4.Border.LeftStyle = BorderLineStyle.None;
			line4.Border.RightStyle = BorderLineStyle.None;
			line4.Border.TopStyle = BorderLineStyle.None;
			line4.LineWeight = 1f;
			line4.Name = "line4";
			line4.X1 = 0.375f;
			line4.X2 = 6.9375f;
			line4.Y1 = 1.9375f;
			line4.Y2 = 1.9375f;
			line5.Border.BottomStyle = BorderLineStyle.None;
			line5.Border.LeftStyle = BorderLineStyle.None;
			line5.Border.RightStyle = BorderLineStyle.None;
			line5.Border.TopStyle = BorderLineStyle.None;
			line5.LineWeight = 1f;
			line5.Name = "line5";
			line5.X1 = 0.375f;
			line5.X2 = 0.375f;
			line5.Y1 = 1.1875f;
			line5.Y2 = 2.875f;
			line10.Border.BottomStyle = BorderLineStyle.None;
			line10.Border.LeftStyle = BorderLineStyle.None;
			line10.Border.RightStyle = BorderLineStyle.None;
			line10.Border.TopStyle = BorderLineStyle.None;
			line10.LineWeight = 1f;
			line10.Name = "line10";
			line10.X1 = 6.9375f;
			line10.X2 = 6.9375f;
			line10.Y1 = 1.1875f;
			line10.Y2 = 2.875f;
			label25.Alignment = TextAlignment.Center;
			label25.Border.BottomStyle = BorderLineStyle.None;
			label25.Border.LeftStyle = BorderLineStyle.None;
			label25.Border.RightStyle = BorderLineStyle.None;
			label25.Border.TopStyle = BorderLineStyle.None;
			label25.DataField = "bangfeiname";
			label25.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label25.HyperLink = null;
			label25.Location = (System.Drawing.PointF)resources.GetObject("label25.Location");
			label25.Name = "label25";
			label25.Size = new System.Drawing.SizeF(0.9375f, 0.3125f);
			label25.Text = "金额";
			label25.VerticalAlignment = VerticalTextAlignment.Middle;
			label23.Alignment = TextAlignment.Center;
			label23.Border.BottomStyle = BorderLineStyle.None;
			label23.Border.LeftStyle = BorderLineStyle.None;
			label23.Border.RightStyle = BorderLineStyle.None;
			label23.Border.TopStyle = BorderLineStyle.None;
			label23.DataField = "danjianame";
			label23.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label23.HyperLink = null;
			label23.Location = (System.Drawing.PointF)resources.GetObject("label23.Location");
			label23.Name = "label23";
			label23.Size = new System.Drawing.SizeF(0.8125f, 0.3125f);
			label23.Text = "单价";
			label23.VerticalAlignment = VerticalTextAlignment.Middle;
			label24.Alignment = TextAlignment.Center;
			label24.Border.BottomStyle = BorderLineStyle.None;
			label24.Border.LeftStyle = BorderLineStyle.None;
			label24.Border.RightStyle = BorderLineStyle.None;
			label24.Border.TopStyle = BorderLineStyle.None;
			label24.DataField = "danjia";
			label24.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label24.HyperLink = null;
			label24.Location = (System.Drawing.PointF)resources.GetObject("label24.Location");
			label24.Name = "label24";
			label24.Size = new System.Drawing.SizeF(0.8125f, 0.375f);
			label24.Text = "danjia";
			label24.VerticalAlignment = VerticalTextAlignment.Middle;
			label36.Alignment = TextAlignment.Center;
			label36.Border.BottomStyle = BorderLineStyle.None;
			label36.Border.LeftStyle = BorderLineStyle.None;
			label36.Border.RightStyle = BorderLineStyle.None;
			label36.Border.TopStyle = BorderLineStyle.None;
			label36.DataField = "gongsiname";
			label36.Font = new System.Drawing.Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			label36.HyperLink = null;
			label36.Location = (System.Drawing.PointF)resources.GetObject("label36.Location");
			label36.Name = "label36";
			label36.Size = new System.Drawing.SizeF(5.75f, 0.4375f);
			label36.Text = "***有限公司";
			label36.VerticalAlignment = VerticalTextAlignment.Middle;
			label9.Alignment = TextAlignment.Center;
			label9.Border.BottomStyle = BorderLineStyle.None;
			label9.Border.LeftStyle = BorderLineStyle.None;
			label9.Border.RightStyle = BorderLineStyle.None;
			label9.Border.TopStyle = BorderLineStyle.None;
			label9.DataField = "chehaoname";
			label9.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label9.HyperLink = null;
			label9.Location = (System.Drawing.PointF)resources.GetObject("label9.Location");
			label9.Name = "label9";
			label9.Size = new System.Drawing.SizeF(0.9375f, 0.3125f);
			label9.Text = "车号";
			label9.VerticalAlignment = VerticalTextAlignment.Middle;
			line3.Border.BottomStyle = BorderLineStyle.None;
			line3.Border.LeftStyle = BorderLineStyle.None;
			line3.Border.RightStyle = BorderLineStyle.None;
			line3.Border.TopStyle = BorderLineStyle.None;
			line3.LineWeight = 1f;
			line3.Name = "line3";
			line3.X1 = 5.1875f;
			line3.X2 = 5.1875f;
			line3.Y1 = 1.1875f;
			line3.Y2 = 2.5625f;
			line13.Border.BottomStyle = BorderLineStyle.None;
			line13.Border.LeftStyle = BorderLineStyle.None;
			line13.Border.RightStyle = BorderLineStyle.None;
			line13.Border.TopStyle = BorderLineStyle.None;
			line13.LineWeight = 1f;
			line13.Name = "line13";
			line13.X1 = 6f;
			line13.X2 = 6f;
			line13.Y1 = 1.1875f;
			line13.Y2 = 2.5625f;
			line6.Border.BottomStyle = BorderLineStyle.None;
			line6.Border.LeftStyle = BorderLineStyle.None;
			line6.Border.RightStyle = BorderLineStyle.None;
			line6.Border.TopStyle = BorderLineStyle.None;
			line6.LineWeight = 1f;
			line6.Name = "line6";
			line6.X1 = 1.3125f;
			line6.X2 = 1.3125f;
			line6.Y1 = 1.1875f;
			line6.Y2 = 2.875f;
			line9.Border.BottomStyle = BorderLineStyle.None;
			line9.Border.LeftStyle = BorderLineStyle.None;
			line9.Border.RightStyle = BorderLineStyle.None;
			line9.Border.TopStyle = BorderLineStyle.None;
			line9.LineWeight = 1f;
			line9.Name = "line9";
			line9.X1 = 3.375f;
			line9.X2 = 3.375f;
			line9.Y1 = 1.1875f;
			line9.Y2 = 1.9375f;
			line15.Border.BottomStyle = BorderLineStyle.None;
			line15.Border.LeftStyle = BorderLineStyle.None;
			line15.Border.RightStyle = BorderLineStyle.None;
			line15.Border.TopStyle = BorderLineStyle.None;
			line15.LineWeight = 1f;
			line15.Name = "line15";
			line15.X1 = 4.3125f;
			line15.X2 = 4.3125f;
			line15.Y1 = 1.1875f;
			line15.Y2 = 1.9375f;
			label19.Border.BottomStyle = BorderLineStyle.None;
			label19.Border.LeftStyle = BorderLineStyle.None;
			label19.Border.RightStyle = BorderLineStyle.None;
			label19.Border.TopStyle = BorderLineStyle.None;
			label19.DataField = "maozhongsibang";
			label19.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label19.HyperLink = null;
			label19.Location = (System.Drawing.PointF)resources.GetObject("label19.Location");
			label19.Name = "label19";
			label19.Size = new System.Drawing.SizeF(0.75f, 0.1875f);
			label19.Text = "maozhongsibang";
			label19.Visible = false;
			label20.Border.BottomStyle = BorderLineStyle.None;
			label20.Border.LeftStyle = BorderLineStyle.None;
			label20.Border.RightStyle = BorderLineStyle.None;
			label20.Border.TopStyle = BorderLineStyle.None;
			label20.DataField = "pizhongsibang";
			label20.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label20.HyperLink = null;
			label20.Location = (System.Drawing.PointF)resources.GetObject("label20.Location");
			label20.Name = "label20";
			label20.Size = new System.Drawing.SizeF(0.75f, 0.1875f);
			label20.Text = "pizhongsibang";
			label20.Visible = false;
			label21.Alignment = TextAlignment.Center;
			label21.Border.BottomStyle = BorderLineStyle.None;
			label21.Border.LeftStyle = BorderLineStyle.None;
			label21.Border.RightStyle = BorderLineStyle.None;
			label21.Border.TopStyle = BorderLineStyle.None;
			label21.DataField = "guigename";
			label21.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label21.HyperLink = null;
			label21.Location = (System.Drawing.PointF)resources.GetObject("label21.Location");
			label21.Name = "label21";
			label21.Size = new System.Drawing.SizeF(0.9375f, 0.3125f);
			label21.Text = "过磅员";
			label21.VerticalAlignment = VerticalTextAlignment.Middle;
			label22.Border.BottomStyle = BorderLineStyle.None;
			label22.Border.LeftStyle = BorderLineStyle.None;
			label22.Border.RightStyle = BorderLineStyle.None;
			label22.Border.TopStyle = BorderLineStyle.None;
			label22.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label22.HyperLink = null;
			label22.Location = (System.Drawing.PointF)resources.GetObject("label22.Location");
			label22.Name = "label22";
			label22.Size = new System.Drawing.SizeF(1f, 0.1875f);
			label22.Text = "验质员:";
			label29.Alignment = TextAlignment.Center;
			label29.Border.BottomStyle = BorderLineStyle.None;
			label29.Border.LeftStyle = BorderLineStyle.None;
			label29.Border.RightStyle = BorderLineStyle.None;
			label29.Border.TopStyle = BorderLineStyle.None;
			label29.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label29.HyperLink = null;
			label29.Location = (System.Drawing.PointF)resources.GetObject("label29.Location");
			label29.Name = "label29";
			label29.Size = new System.Drawing.SizeF(1.0625f, 0.1875f);
			label29.Text = "入库员:";
			label32.Border.BottomStyle = BorderLineStyle.None;
			label32.Border.LeftStyle = BorderLineStyle.None;
			label32.Border.RightStyle = BorderLineStyle.None;
			label32.Border.TopStyle = BorderLineStyle.None;
			label32.DataField = "guige";
			label32.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label32.HyperLink = null;
			label32.Location = (System.Drawing.PointF)resources.GetObject("label32.Location");
			label32.Name = "label32";
			label32.Size = new System.Drawing.SizeF(2f, 0.3125f);
			label32.Text = "";
			label32.VerticalAlignment = VerticalTextAlignment.Middle;
			label6.Alignment = TextAlignment.Right;
			label6.Border.BottomStyle = BorderLineStyle.None;
			label6.Border.LeftStyle = BorderLineStyle.None;
			label6.Border.RightStyle = BorderLineStyle.None;
			label6.Border.TopStyle = BorderLineStyle.None;
			label6.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label6.HyperLink = null;
			label6.Location = (System.Drawing.PointF)resources.GetObject("label6.Location");
			label6.Name = "label6";
			label6.Size = new System.Drawing.SizeF(1.5f, 0.25f);
			label6.Text = "第     次打印";
			label6.VerticalAlignment = VerticalTextAlignment.Middle;
			line8.Border.BottomStyle = BorderLineStyle.None;
			line8.Border.LeftStyle = BorderLineStyle.None;
			line8.Border.RightStyle = BorderLineStyle.None;
			line8.Border.TopStyle = BorderLineStyle.None;
			line8.LineWeight = 1f;
			line8.Name = "line8";
			line8.X1 = 3.375f;
			line8.X2 = 3.375f;
			line8.Y1 = 1.9375f;
			line8.Y2 = 2.875f;
			label35.Alignment = TextAlignment.Center;
			label35.Border.BottomStyle = BorderLineStyle.None;
			label35.Border.LeftStyle = BorderLineStyle.None;
			label35.Border.RightStyle = BorderLineStyle.None;
			label35.Border.TopStyle = BorderLineStyle.None;
			label35.DataField = "shizhong";
			label35.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label35.HyperLink = null;
			label35.Location = (System.Drawing.PointF)resources.GetObject("label35.Location");
			label35.Name = "label35";
			label35.Size = new System.Drawing.SizeF(0.875f, 0.375f);
			label35.Text = "";
			label35.VerticalAlignment = VerticalTextAlignment.Middle;
			line11.Border.BottomStyle = BorderLineStyle.None;
			line11.Border.LeftStyle = BorderLineStyle.None;
			line11.Border.RightStyle = BorderLineStyle.None;
			line11.Border.TopStyle = BorderLineStyle.None;
			line11.LineWeight = 1f;
			line11.Name = "line11";
			line11.X1 = 2.4375f;
			line11.X2 = 2.4375f;
			line11.Y1 = 1.1875f;
			line11.Y2 = 1.9375f;
			line18.Border.BottomStyle = BorderLineStyle.None;
			line18.Border.LeftStyle = BorderLineStyle.None;
			line18.Border.RightStyle = BorderLineStyle.None;
			line18.Border.TopStyle = BorderLineStyle.None;
			line18.LineWeight = 1f;
			line18.Name = "line18";
			line18.X1 = 0.375f;
			line18.X2 = 6.9375f;
			line18.Y1 = 2.25f;
			line18.Y2 = 2.25f;
			line19.Border.BottomStyle = BorderLineStyle.None;
			line19.Border.LeftStyle = BorderLineStyle.None;
			line19.Border.RightStyle = BorderLineStyle.None;
			line19.Border.TopStyle = BorderLineStyle.None;
			line19.LineWeight = 1f;
			line19.Name = "line19";
			line19.X1 = 0.375f;
			line19.X2 = 6.9375f;
			line19.Y1 = 2.5625f;
			line19.Y2 = 2.5625f;
			label12.Border.BottomStyle = BorderLineStyle.None;
			label12.Border.LeftStyle = BorderLineStyle.None;
			label12.Border.RightStyle = BorderLineStyle.None;
			label12.Border.TopStyle = BorderLineStyle.None;
			label12.DataField = "bei1";
			label12.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label12.HyperLink = null;
			label12.Location = (System.Drawing.PointF)resources.GetObject("label12.Location");
			label12.Name = "label12";
			label12.Size = new System.Drawing.SizeF(2f, 0.3125f);
			label12.Text = "";
			label12.VerticalAlignment = VerticalTextAlignment.Middle;
			label31.Alignment = TextAlignment.Center;
			label31.Border.BottomStyle = BorderLineStyle.None;
			label31.Border.LeftStyle = BorderLineStyle.None;
			label31.Border.RightStyle = BorderLineStyle.None;
			label31.Border.TopStyle = BorderLineStyle.None;
			label31.DataField = "bei1name";
			label31.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label31.HyperLink = null;
			label31.Location = (System.Drawing.PointF)resources.GetObject("label31.Location");
			label31.Name = "label31";
			label31.Size = new System.Drawing.SizeF(0.9375f, 0.3125f);
			label31.Text = "备一";
			label31.VerticalAlignment = VerticalTextAlignment.Middle;
			label33.Alignment = TextAlignment.Center;
			label33.Border.BottomStyle = BorderLineStyle.None;
			label33.Border.LeftStyle = BorderLineStyle.None;
			label33.Border.RightStyle = BorderLineStyle.None;
			label33.Border.TopStyle = BorderLineStyle.None;
			label33.DataField = "yundanjianame";
			label33.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label33.HyperLink = null;
			label33.Location = (System.Drawing.PointF)resources.GetObject("label33.Location");
			label33.Name = "label33";
			label33.Size = new System.Drawing.SizeF(0.9375f, 0.3125f);
			label33.Text = "";
			label33.VerticalAlignment = VerticalTextAlignment.Middle;
			label39.Alignment = TextAlignment.Center;
			label39.Border.BottomStyle = BorderLineStyle.None;
			label39.Border.LeftStyle = BorderLineStyle.None;
			label39.Border.RightStyle = BorderLineStyle.None;
			label39.Border.TopStyle = BorderLineStyle.None;
			label39.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label39.HyperLink = null;
			label39.Location = (System.Drawing.PointF)resources.GetObject("label39.Location");
			label39.Name = "label39";
			label39.Size = new System.Drawing.SizeF(0.875f, 0.3125f);
			label39.Text = "应结";
			label39.VerticalAlignment = VerticalTextAlignment.Middle;
			label40.Alignment = TextAlignment.Center;
			label40.Border.BottomStyle = BorderLineStyle.None;
			label40.Border.LeftStyle = BorderLineStyle.None;
			label40.Border.RightStyle = BorderLineStyle.None;
			label40.Border.TopStyle = BorderLineStyle.None;
			label40.DataField = "yunfeidanjia";
			label40.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label40.HyperLink = null;
			label40.Location = (System.Drawing.PointF)resources.GetObject("label40.Location");
			label40.Name = "label40";
			label40.Size = new System.Drawing.SizeF(0.9375f, 0.3125f);
			label40.Text = "";
			label40.VerticalAlignment = VerticalTextAlignment.Middle;
			line20.Border.BottomStyle = BorderLineStyle.None;
			line20.Border.LeftStyle = BorderLineStyle.None;
			line20.Border.RightStyle = BorderLineStyle.None;
			line20.Border.TopStyle = BorderLineStyle.None;
			line20.LineWeight = 1f;
			line20.Name = "line20";
			line20.X1 = 4.3125f;
			line20.X2 = 4.3125f;
			line20.Y1 = 1.9375f;
			line20.Y2 = 2.875f;
			line21.Border.BottomStyle = BorderLineStyle.None;
			line21.Border.LeftStyle = BorderLineStyle.None;
			line21.Border.RightStyle = BorderLineStyle.None;
			line21.Border.TopStyle = BorderLineStyle.None;
			line21.LineWeight = 1f;
			line21.Name = "line21";
			line21.X1 = 0.375f;
			line21.X2 = 6.9375f;
			line21.Y1 = 2.875f;
			line21.Y2 = 2.875f;
			label34.Alignment = TextAlignment.Center;
			label34.Border.BottomStyle = BorderLineStyle.None;
			label34.Border.LeftStyle = BorderLineStyle.None;
			label34.Border.RightStyle = BorderLineStyle.None;
			label34.Border.TopStyle = BorderLineStyle.None;
			label34.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label34.HyperLink = null;
			label34.Location = (System.Drawing.PointF)resources.GetObject("label34.Location");
			label34.Name = "label34";
			label34.Size = new System.Drawing.SizeF(0.9375f, 0.3125f);
			label34.Text = "入厂时间";
			label34.VerticalAlignment = VerticalTextAlignment.Middle;
			label43.Alignment = TextAlignment.Center;
			label43.Border.BottomStyle = BorderLineStyle.None;
			label43.Border.LeftStyle = BorderLineStyle.None;
			label43.Border.RightStyle = BorderLineStyle.None;
			label43.Border.TopStyle = BorderLineStyle.None;
			label43.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label43.HyperLink = null;
			label43.Location = (System.Drawing.PointF)resources.GetObject("label43.Location");
			label43.Name = "label43";
			label43.Size = new System.Drawing.SizeF(0.9375f, 0.3125f);
			label43.Text = "出厂时间";
			label43.VerticalAlignment = VerticalTextAlignment.Middle;
			label45.Alignment = TextAlignment.Center;
			label45.Border.BottomStyle = BorderLineStyle.None;
			label45.Border.LeftStyle = BorderLineStyle.None;
			label45.Border.RightStyle = BorderLineStyle.None;
			label45.Border.TopStyle = BorderLineStyle.None;
			label45.DataField = "dayincishu";
			label45.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label45.HyperLink = null;
			label45.Location = (System.Drawing.PointF)resources.GetObject("label45.Location");
			label45.Name = "label45";
			label45.Size = new System.Drawing.SizeF(0.25f, 0.25f);
			label45.Text = "";
			label45.VerticalAlignment = VerticalTextAlignment.Middle;
			label1.Border.BottomStyle = BorderLineStyle.None;
			label1.Border.LeftStyle = BorderLineStyle.None;
			label1.Border.RightStyle = BorderLineStyle.None;
			label1.Border.TopStyle = BorderLineStyle.None;
			label1.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label1.HyperLink = null;
			label1.Location = (System.Drawing.PointF)resources.GetObject("label1.Location");
			label1.Name = "label1";
			label1.Size = new System.Drawing.SizeF(0.9375f, 0.1875f);
			label1.Text = "验质员:";
			label7.Border.BottomStyle = BorderLineStyle.None;
			label7.Border.LeftStyle = BorderLineStyle.None;
			label7.Border.RightStyle = BorderLineStyle.None;
			label7.Border.TopStyle = BorderLineStyle.None;
			label7.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label7.HyperLink = null;
			label7.Location = (System.Drawing.PointF)resources.GetObject("label7.Location");
			label7.Name = "label7";
			label7.Size = new System.Drawing.SizeF(0.9375f, 0.1875f);
			label7.Text = "验质员:";
			label13.Border.BottomStyle = BorderLineStyle.None;
			label13.Border.LeftStyle = BorderLineStyle.None;
			label13.Border.RightStyle = BorderLineStyle.None;
			label13.Border.TopStyle = BorderLineStyle.None;
			label13.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label13.HyperLink = null;
			label13.Location = (System.Drawing.PointF)resources.GetObject("label13.Location");
			label13.Name = "label13";
			label13.Size = new System.Drawing.SizeF(0.9375f, 0.1875f);
			label13.Text = "验质员:";
			label17.Border.BottomStyle = BorderLineStyle.None;
			label17.Border.LeftStyle = BorderLineStyle.None;
			label17.Border.RightStyle = BorderLineStyle.None;
			label17.Border.TopStyle = BorderLineStyle.None;
			label17.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label17.HyperLink = null;
			label17.Location = (System.Drawing.PointF)resources.GetObject("label17.Location");
			label17.Name = "label17";
			label17.Size = new System.Drawing.SizeF(0.9375f, 0.1875f);
			label17.Text = "验质员:";
			label28.Border.BottomStyle = BorderLineStyle.None;
			label28.Border.LeftStyle = BorderLineStyle.None;
			label28.Border.RightStyle = BorderLineStyle.None;
			label28.Border.TopStyle = BorderLineStyle.None;
			label28.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label28.HyperLink = null;
			label28.Location = (System.Drawing.PointF)resources.GetObject("label28.Location");
			label28.Name = "label28";
			label28.Size = new System.Drawing.SizeF(0.9375f, 0.1875f);
			label28.Text = "验质员:";
			label2.Alignment = TextAlignment.Center;
			label2.Border.BottomStyle = BorderLineStyle.None;
			label2.Border.LeftStyle = BorderLineStyle.None;
			label2.Border.RightStyle = BorderLineStyle.None;
			label2.Border.TopStyle = BorderLineStyle.None;
			label2.DataField = "kouyunfeiname";
			label2.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label2.HyperLink = null;
			label2.Location = (System.Drawing.PointF)resources.GetObject("label2.Location");
			label2.Name = "label2";
			label2.Size = new System.Drawing.SizeF(0.8125f, 0.3125f);
			label2.Text = "kouyunfeiname";
			label2.VerticalAlignment = VerticalTextAlignment.Middle;
			label37.Alignment = TextAlignment.Center;
			label37.Border.BottomStyle = BorderLineStyle.None;
			label37.Border.LeftStyle = BorderLineStyle.None;
			label37.Border.RightStyle = BorderLineStyle.None;
			label37.Border.TopStyle = BorderLineStyle.None;
			label37.DataField = "yunfeiname";
			label37.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label37.HyperLink = null;
			label37.Location = (System.Drawing.PointF)resources.GetObject("label37.Location");
			label37.Name = "label37";
			label37.Size = new System.Drawing.SizeF(0.9375f, 0.3125f);
			label37.Text = "yunfeiname";
			label37.VerticalAlignment = VerticalTextAlignment.Middle;
			label38.Alignment = TextAlignment.Center;
			label38.Border.BottomStyle = BorderLineStyle.None;
			label38.Border.LeftStyle = BorderLineStyle.None;
			label38.Border.RightStyle = BorderLineStyle.None;
			label38.Border.TopStyle = BorderLineStyle.None;
			label38.DataField = "kouyunfei";
			label38.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label38.HyperLink = null;
			label38.Location = (System.Drawing.PointF)resources.GetObject("label38.Location");
			label38.Name = "label38";
			label38.Size = new System.Drawing.SizeF(0.8125f, 0.3125f);
			label38.Text = "kouyunfei";
			label38.VerticalAlignment = VerticalTextAlignment.Middle;
			label46.Alignment = TextAlignment.Center;
			label46.Border.BottomStyle = BorderLineStyle.None;
			label46.Border.LeftStyle = BorderLineStyle.None;
			label46.Border.RightStyle = BorderLineStyle.None;
			label46.Border.TopStyle = BorderLineStyle.None;
			label46.DataField = "yunfeijine";
			label46.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label46.HyperLink = null;
			label46.Location = (System.Drawing.PointF)resources.GetObject("label46.Location");
			label46.Name = "label46";
			label46.Size = new System.Drawing.SizeF(0.9375f, 0.3125f);
			label46.Text = "";
			label46.VerticalAlignment = VerticalTextAlignment.Middle;
			picture1.Border.BottomStyle = BorderLineStyle.None;
			picture1.Border.LeftStyle = BorderLineStyle.None;
			picture1.Border.RightStyle = BorderLineStyle.None;
			picture1.Border.TopStyle = BorderLineStyle.None;
			picture1.Image = null;
			picture1.ImageData = null;
			picture1.LineWeight = 0f;
			picture1.Location = (System.Drawing.PointF)resources.GetObject("picture1.Location");
			picture1.Name = "picture1";
			picture1.Size = new System.Drawing.SizeF(0.875f, 0.75f);
			picture1.SizeMode = SizeModes.Zoom;
			textBox1.Border.BottomStyle = BorderLineStyle.None;
			textBox1.Border.LeftStyle = BorderLineStyle.None;
			textBox1.Border.RightStyle = BorderLineStyle.None;
			textBox1.Border.TopStyle = BorderLineStyle.None;
			textBox1.DataField = "riqi";
			textBox1.DistinctField = null;
			textBox1.Font = new System.Drawing.Font("宋体", 12f);
			textBox1.Location = (System.Drawing.PointF)resources.GetObject("textBox1.Location");
			textBox1.Name = "textBox1";
			textBox1.OutputFormat = "日期:yyyy年MM月dd日 HH:mm";
			textBox1.Size = new System.Drawing.SizeF(3.3125f, 0.25f);
			textBox1.Text = "riqi";
			textBox1.VerticalAlignment = VerticalTextAlignment.Middle;
			barcode1.Border.BottomStyle = BorderLineStyle.None;
			barcode1.Border.LeftStyle = BorderLineStyle.None;
			barcode1.Border.RightStyle = BorderLineStyle.None;
			barcode1.Border.TopStyle = BorderLineStyle.None;
			barcode1.DataField = "tiaoma";
			barcode1.Font = new System.Drawing.Font("Courier New", 8f);
			barcode1.Location = (System.Drawing.PointF)resources.GetObject("barcode1.Location");
			barcode1.Name = "barcode1";
			barcode1.Size = new System.Drawing.SizeF(1.75f, 0.4375f);
			barcode1.Visible = false;
			this.PageSettings.PaperHeight = 11.69f;
			this.PageSettings.PaperWidth = 8.27f;
			this.PrintWidth = 7.96875f;
			this.Script = resources.GetString("$this.Script");
			this.Sections.Add(detail);
			((ISupportInitialize)label41).EndInit();
			((ISupportInitialize)label14).EndInit();
			((ISupportInitialize)label30).EndInit();
			((ISupportInitialize)label42).EndInit();
			((ISupportInitialize)label44).EndInit();
			((ISupportInitialize)label26).EndInit();
			((ISupportInitialize)label3).EndInit();
			((ISupportInitialize)label4).EndInit();
			((ISupportInitialize)label5).EndInit();
			((ISupportInitialize)label8).EndInit();
			((ISupportInitialize)label10).EndInit();
			((ISupportInitialize)label11).EndInit();
			((ISupportInitialize)label15).EndInit();
			((ISupportInitialize)label18).EndInit();
			((ISupportInitialize)label27).EndInit();
			((ISupportInitialize)label25).EndInit();
			((ISupportInitialize)label23).EndInit();
			((ISupportInitialize)label24).EndInit();
			((ISupportInitialize)label36).EndInit();
			((ISupportInitialize)label9).EndInit();
			((ISupportInitialize)label19).EndInit();
			((ISupportInitialize)label20).EndInit();
			((ISupportInitialize)label21).EndInit();
			((ISupportInitialize)label22).EndInit();
			((ISupportInitialize)label29).EndInit();
			((ISupportInitialize)label32).EndInit();
			((ISupportInitialize)label6).EndInit();
			((ISupportInitialize)label35).EndInit();
			((ISupportInitialize)label12).EndInit();
			((ISupportInitialize)label31).EndInit();
			((ISupportInitialize)label33).EndInit();
			((ISupportInitialize)label39).EndInit();
			((ISupportInitialize)label40).EndInit();
			((ISupportInitialize)label34).EndInit();
			((ISupportInitialize)label43).EndInit();
			((ISupportInitialize)label45).EndInit();
			((ISupportInitialize)label1).EndInit();
			((ISupportInitialize)label7).EndInit();
			((ISupportInitialize)label13).EndInit();
			((ISupportInitialize)label17).EndInit();
			((ISupportInitialize)label28).EndInit();
			((ISupportInitialize)label2).EndInit();
			((ISupportInitialize)label37).EndInit();
			((ISupportInitialize)label38).EndInit();
			((ISupportInitialize)label46).EndInit();
			((ISupportInitialize)picture1).EndInit();
			((ISupportInitialize)textBox1).EndInit();
		}
	}
}
