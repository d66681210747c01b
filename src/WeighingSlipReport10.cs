/*
 * Builds a small slip report from one ActiveReports detail section, with fixed captions, labels
 * bound to data fields and two text boxes, each placed from the resource file. The constructor
 * then sets a 1.6 by 2.8 inch custom paper size. Each time the detail formats, detail_Format adds
 * the weight unit from Form1denglu.main and trims the serial number. bangdaninit prints the
 * document to one or two printers, chosen by the print mode held on Form1denglu.main.
 */
namespace JALBELIO
{
using System;
using System.Collections.Generic;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

	/// <summary>
	/// WeighingSlipReport10 的摘要说明。
	/// </summary>
	public class WeighingSlipReport10 : DataDynamics.ActiveReports.ActiveReport3
	{
		private DataDynamics.ActiveReports.Detail detail;
		private System.ComponentModel.Container components;
		private DataDynamics.ActiveReports.Label label19;
		private DataDynamics.ActiveReports.Label label21;
		private DataDynamics.ActiveReports.Label label1;
		private DataDynamics.ActiveReports.Label label2;
		private DataDynamics.ActiveReports.Label label3;
		private DataDynamics.ActiveReports.Label label4;
		private DataDynamics.ActiveReports.Label label5;
		private DataDynamics.ActiveReports.Label label6;
		private DataDynamics.ActiveReports.Label label7;
		private DataDynamics.ActiveReports.Label label8;
		private DataDynamics.ActiveReports.Label label9;
		private DataDynamics.ActiveReports.Label label10;
		private DataDynamics.ActiveReports.Label label11;
		private DataDynamics.ActiveReports.Label label12;
		private DataDynamics.ActiveReports.Label label15;
		private DataDynamics.ActiveReports.Label label16;
		private DataDynamics.ActiveReports.Label label17;
		private DataDynamics.ActiveReports.Label label18;
		private DataDynamics.ActiveReports.Label label20;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox2;

		public WeighingSlipReport10()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// PaperSize takes hundredths of an inch, so 160 by 280 gives 1.6 by 2.8 inches. This
			// runs after InitializeComponent, which sets the page to 8.27 by 11.69 inches.
			System.Drawing.Printing.PaperSize ps = new System.Drawing.Printing.PaperSize("Custom Paper Size",160, 280); 
			this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Custom;
			this.Document.Printer.PaperSize = ps;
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
		/// Gives one label the shared look: no borders, 9.75 pt Arial and a height of 0.1875. A
		/// null dataField leaves the label unbound, so it shows the given caption. The position is
		/// read from the resource entry named "&lt;name&gt;.Location".
		/// </summary>
		private void SetupLabel(DataDynamics.ActiveReports.Label label, string name, string dataField, string text, float width, System.ComponentModel.ComponentResourceManager resources)
		{
			label.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			label.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			label.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			label.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			if (dataField != null)
			{
				label.DataField = dataField;
			}
			label.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label.HyperLink = null;
			label.Location = ((System.Drawing.PointF)(resources.GetObject(name + ".Location")));
			label.Name = name;
			label.Size = new System.Drawing.SizeF(width, 0.1875F);
			label.Text = text;
		}

		/// <summary>
		/// Both text boxes bind to the same riqi field, so the outputFormat alone decides which
		/// part of the value each one shows.
		/// </summary>
		private void SetupTextBox(DataDynamics.ActiveReports.TextBox textBox, string name, string outputFormat, System.ComponentModel.ComponentResourceManager resources)
		{
			textBox.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			textBox.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			textBox.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			textBox.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			textBox.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			textBox.DataField = "riqi";
			textBox.DistinctField = null;
			textBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			textBox.Location = ((System.Drawing.PointF)(resources.GetObject(name + ".Location")));
			textBox.Name = name;
			textBox.OutputFormat = outputFormat;
			textBox.Size = new System.Drawing.SizeF(0.8125F, 0.1875F);
			textBox.Text = "textBox1";
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeighingSlipReport10));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.label19 = new DataDynamics.ActiveReports.Label();
			this.label21 = new DataDynamics.ActiveReports.Label();
			this.label1 = new DataDynamics.ActiveReports.Label();
			this.label2 = new DataDynamics.ActiveReports.Label();
			this.label3 = new DataDynamics.ActiveReports.Label();
			this.label4 = new DataDynamics.ActiveReports.Label();
			this.label5 = new DataDynamics.ActiveReports.Label();
			this.label6 = new DataDynamics.ActiveReports.Label();
			this.label7 = new DataDynamics.ActiveReports.Label();
			this.label8 = new DataDynamics.ActiveReports.Label();
			this.label9 = new DataDynamics.ActiveReports.Label();
			this.label10 = new DataDynamics.ActiveReports.Label();
			this.label11 = new DataDynamics.ActiveReports.Label();
			this.label12 = new DataDynamics.ActiveReports.Label();
			this.label15 = new DataDynamics.ActiveReports.Label();
			this.label16 = new DataDynamics.ActiveReports.Label();
			this.label17 = new DataDynamics.ActiveReports.Label();
			this.label18 = new DataDynamics.ActiveReports.Label();
			this.label20 = new DataDynamics.ActiveReports.Label();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			System.ComponentModel.ISupportInitialize[] initControls = new System.ComponentModel.ISupportInitialize[] {
				this.label19, this.label21, this.label1, this.label2, this.label3, this.label4, this.label5,
				this.label6, this.label7, this.label8, this.label9, this.label10, this.label11, this.label12,
				this.label15, this.label16, this.label17, this.label18, this.label20, this.textBox1, this.textBox2};
			foreach (System.ComponentModel.ISupportInitialize control in initControls)
			{
				control.BeginInit();
			}
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.label19, this.label21, this.label1, this.label2, this.label3, this.label4, this.label5,
				this.label6, this.label7, this.label8, this.label9, this.label10, this.label11, this.label12,
				this.label15, this.label16, this.label17, this.label18, this.label20, this.textBox1, this.textBox2});
			this.detail.Height = 2.104167F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);

			this.label19.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			SetupLabel(this.label19, "label19", "jingzhong", "jingzhong", 0.8125F, resources);
			this.label21.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			SetupLabel(this.label21, "label21", "guige", "guige", 0.8125F, resources);
			this.label1.Alignment = DataDynamics.ActiveReports.TextAlignment.Right;
			SetupLabel(this.label1, "label1", "dianhua", "称  重  单", 1.1875F, resources);
			SetupLabel(this.label2, "label2", null, "序号", 0.375F, resources);
			SetupLabel(this.label3, "label3", null, "日期", 0.375F, resources);
			SetupLabel(this.label4, "label4", null, "时间", 0.375F, resources);
			SetupLabel(this.label5, "label5", null, "车号", 0.375F, resources);
			SetupLabel(this.label6, "label6", "pinmingname", "货号", 0.375F, resources);
			SetupLabel(this.label7, "label7", null, "毛重", 0.375F, resources);
			SetupLabel(this.label8, "label8", null, "皮重", 0.375F, resources);
			SetupLabel(this.label9, "label9", null, "净重", 0.375F, resources);
			SetupLabel(this.label10, "label10", "danweiname", "客户", 0.375F, resources);
			SetupLabel(this.label11, "label11", "guigename", "备注", 0.375F, resources);
			this.label12.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			SetupLabel(this.label12, "label12", "liushuihao", "序号", 0.8125F, resources);
			this.label15.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			SetupLabel(this.label15, "label15", "chehao", "chehao", 0.8125F, resources);
			this.label16.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			SetupLabel(this.label16, "label16", "pinming", "pinming", 0.8125F, resources);
			this.label17.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			SetupLabel(this.label17, "label17", "maozhong", "maozhong", 0.8125F, resources);
			this.label18.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			SetupLabel(this.label18, "label18", "pizhong", "pizhong", 0.8125F, resources);
			this.label20.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
			SetupLabel(this.label20, "label20", "danwei", "danwei", 0.8125F, resources);
			SetupTextBox(this.textBox1, "textBox1", "yyyy-MM-dd", resources);
			SetupTextBox(this.textBox2, "textBox2", "HH:mm:ss", resources);
			// 
			// WeighingSlipReport10
			// 
			this.PageSettings.PaperHeight = 11.69F;
			this.PageSettings.PaperWidth = 8.27F;
			this.PrintWidth = 1.229417F;
			this.Script = resources.GetString("$this.Script");
			this.Sections.Add(this.detail);
			foreach (System.ComponentModel.ISupportInitialize control in initControls)
			{
				control.EndInit();
			}
		}

	/// <summary>
	/// Returns the index of the first space in sss, or -1 when it has none.
	/// </summary>
	public int kongge(string  sss)
		{
 		return    sss.IndexOf (" ");
		}

		/// <summary>
		/// In zhidingshuangda mode the document prints to dayinji1 and then dayinji2. In shuangda
		/// mode it prints to the current printer and then dayinji2, and in zidingdanda mode it
		/// prints once to dayinji1. Any other mode prints once to the current printer.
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
			else if  (Form1denglu.main.dayinmoshi == "shuangda")
			{
				this.Document.Print(false, false, false);
				// PrinterName stays changed after the print, so later prints from this instance
				// also go to dayinji2.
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

		private void detail_Format(object sender, EventArgs e)
		{
			// Puts the unit in brackets after the weight, so "1200" with kgdun "kg" becomes
			// "1200(kg)".
			label17.Text = label17.Text + "(" + Form1denglu.main.kgdun + ")";
			label18.Text = label18.Text + "(" + Form1denglu.main.kgdun + ")";
			label19.Text = label19.Text + "(" + Form1denglu.main.kgdun + ")";
			try
			{
				// Keeps the text from the first space onward, space included, so "A 0012" becomes
				// " 0012". With no space, kongge returns -1 and Substring throws, and the empty
				// catch leaves the text unchanged.
				label12.Text = label12.Text.Substring(kongge(label12.Text.ToString()));
			}
			catch
			{
			}
			// Style "2" hides both the serial-number value and its caption.
			if (Form1denglu.main.liushuiyangshi == "2")
			{
				label12.Visible = false;
				label2.Visible = false;
			}
		}

		
	}
}
