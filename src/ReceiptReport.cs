/*
 * Lays out and prints a receipt report built on ActiveReports, with a custom paper size, printer
 * routing and per-section formatting all driven by settings read from the shared Form1denglu.main
 * object. The constructor fixes the page size. bangdaninit chooses which printer or printers get
 * the document from the print-mode string. detail_Format reformats the date, spreads it to several
 * labels, sets caption and number labels, and optionally loads a logo into three pictures.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System;
using System.ComponentModel;
using System.Drawing;

namespace JALBELIO
{
	public partial class ReceiptReport : ActiveReport3
	{	
		/// <summary>
		/// Layout controls of the report; components is the container released in Dispose.
		/// </summary>
		private Detail detail;
		private IContainer components;
		private Label label26;
		private Line line2;
		private Label label2;
		private Line line1;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label11;
		private Label label14;
		private Label label15;
		private Label label16;
		private Label label17;
		private Label label18;
		private Label label27;
		private Label label28;
		private Line line4;
		private Line line7;
		private Line line5;
		private Line line10;
		private Label label25;
		private Label label30;
		private Label label36;
		private Label label9;
		private Line line6;
		private Line line9;
		private Line line11;
		private Label label20;
		private Label label6;
		private Line line37;
		private Line line38;
		private Label label69;
		private Label label76;
		private Line line43;
		private Line line44;
		private Label label1;
		private Label label7;
		private Label label8;
		private Label label10;
		private Label label12;
		private Label label13;
		private Label label19;
		private Line line3;
		private Label label21;
		private Line line8;
		private Label label22;
		private Label label23;
		private Label label24;
		private Label label29;
		private Label label31;
		private Label label32;
		private Label label33;
		private Label label34;
		private Label label35;
		private Label label37;
		private Label label38;
		private Line line12;
		private Line line13;
		private Line line14;
		private Line line15;
		private Label label39;
		private Label label40;
		private Label label41;
		private Label label42;
		private Line line16;
		private Line line17;
		private Line line18;
		private Label label43;
		private Label label44;
		private Line line19;
		private Line line20;
		private Label label45;
		private Label label46;
		private Line line21;
		private Line line22;
		private Label label47;
		private Label label48;
		private Label label49;
		private Label label50;
		private Label label51;
		private Label label52;
		private Label label53;
		private Line line23;
		private Label label54;
		private Line line24;
		private Label label55;
		private Label label56;
		private Label label57;
		private Label label58;
		private Label label59;
		private Label label60;
		private Label label61;
		private Label label62;
		private Label label63;
		private Label label64;
		private Label label65;
		private Line line25;
		private Line line26;
		private Line line27;
		private Line line28;
		private Label label66;
		private Label label67;
		private Label label68;
		private Label label70;
		private Line line29;
		private Line line30;
		private Line line31;
		private Label label71;
		private Label label72;
		private Line line32;
		private Line line33;
		private Label label73;
		private Label label74;
		private Line line34;
		private Line line35;
		private Label label75;
		private Label label77;
		private Label label78;
		private Label label79;
		private Label label80;
		private Label label81;
		private Label label82;
		private Line line36;
		private Label label83;
		private Line line39;
		private Label label84;
		private Label label85;
		private Label label86;
		private Label label87;
		private Label label88;
		private Label label89;
		private Label label90;
		private Label label91;
		private Label label92;
		private Label label93;
		private Label label94;
		private Line line40;
		private Line line41;
		private Line line42;
		private Line line45;
		private Label label95;
		private Label label96;
		private Label label97;
		private Label label98;
		private Line line46;
		private Line line47;
		private Line line48;
		private Label label99;
		private Label label100;
		private Line line49;
		private Line line50;
		private Label label101;
		private Label label102;
		private Line line51;
		private Line line52;
		private Label label103;
		private Label label104;
		private Label label105;
		private Label label106;
		private Label label107;
		private Label label108;
		private Picture picture5;
		private Picture picture1;
		private Picture picture2;
		public ReceiptReport()
		{
			this.InitializeComponent();
			// PaperSize takes hundredths of an inch, so 1094 by 1114 gives a page of 10.94 by
			// 11.14 inches.
			System.Drawing.Printing.PaperSize paperSize = new System.Drawing.Printing.PaperSize("Custom Paper Size", 1094, 1114);
			// The page settings are marked Custom and the printer gets the matching size, so
			// layout and printing use the same dimensions.
			this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Custom;
			this.Document.Printer.PaperSize = paperSize;
		}

		/// <summary>
		/// Prints the current document once or twice, depending on the dayinmoshi mode string; the
		/// printer name set here stays on the document after return.
		/// </summary>
		public void bangdaninit()
		{
			// This mode prints to dayinji1 first, then switches to dayinji2 and prints a second
			// time.
			if (Form1denglu.main.dayinmoshi == "zhidingshuangda")
			{
				this.Document.Printer.PrinterName = Form1denglu.main.dayinji1;
				this.Document.Print(false, false, false);
				this.Document.Printer.PrinterName = Form1denglu.main.dayinji2;
				this.Document.Print(false, false, false);
				return;
			}
			// This mode does the first print on whatever printer is already set, then switches to
			// dayinji2 for the second print.
			if (Form1denglu.main.dayinmoshi == "shuangda")
			{
				this.Document.Print(false, false, false);
				this.Document.Printer.PrinterName = Form1denglu.main.dayinji2;
				this.Document.Print(false, false, false);
				return;
			}
			// This mode prints a single time, to dayinji1.
			if (Form1denglu.main.dayinmoshi == "zidingdanda")
			{
				this.Document.Printer.PrinterName = Form1denglu.main.dayinji1;
				this.Document.Print(false, false, false);
				return;
			}
			// Any other mode, including a null string (== returns false for every check above),
			// prints once on the current printer.
			this.Document.Print(false, false, false);
		}
		
		/// <summary>
		/// Returns the index of the first space, or -1 if there is none; for example "12 ab" gives
		/// 2. A null argument throws.
		/// </summary>
		public int kongge(string sss)
		{
			return sss.IndexOf(" ");
		}
		
		private void detail_Format(object sender, System.EventArgs e)
		{
			// DateTime.Parse uses the current culture and throws if the text is not a date, and
			// nothing here catches that. Reformatting drops any time part.
			this.label16.Text = DateTime.Parse(this.label16.Text).ToString("yyyy-MM-dd");
			// The normalized date is copied so all four date labels show the same text.
			this.label61.Text = this.label16.Text;
			this.label90.Text = this.label16.Text;
			this.label33.Text = this.label16.Text;
			// Four caption labels take their texts from shared settings.
			this.label52.Text = Form1denglu.main.silian;
			this.label108.Text = Form1denglu.main.sanlian;
			this.label81.Text = Form1denglu.main.erlian;
			this.label13.Text = Form1denglu.main.yilian;
			// The "No:" prefix is added to the existing text of each of the four number labels.
			this.label76.Text = "No:" + this.label76.Text;
			this.label74.Text = "No:" + this.label74.Text;
			this.label102.Text = "No:" + this.label102.Text;
			this.label46.Text = "No:" + this.label46.Text;
			// Mode "2" hides the number labels; they still get the prefix above.
			if (Form1denglu.main.liushuiyangshi == "2")
			{
				this.label76.Visible = false;
				this.label74.Visible = false;
				this.label102.Visible = false;
				this.label46.Visible = false;
			}
			// Each picture loads in its own try block, so a missing or unreadable logo file leaves
			// that picture unchanged and does not stop the other loads.
			try
			{
				if (Form1denglu.main.guigexiao == "2")
				{
					// The logo path is the bangdantujing folder plus a fixed subfolder and file
					// name; it is loaded only when guigexiao is "2".
					this.picture1.Image = Image.FromFile(Form1denglu.main.bangdantujing + "\\磅单图标\\logo.jpg");
				}
			}
			catch
			{
			}
			try
			{
				if (Form1denglu.main.guigexiao == "2")
				{
					this.picture2.Image = Image.FromFile(Form1denglu.main.bangdantujing + "\\磅单图标\\logo.jpg");
				}
			}
			catch
			{
			}
			try
			{
				if (Form1denglu.main.guigexiao == "2")
				{
					this.picture5.Image = Image.FromFile(Form1denglu.main.bangdantujing + "\\磅单图标\\logo.jpg");
				}
			}
			catch
			{
			}
		}
		
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			// Child components are released only on an explicit dispose, not during finalization.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
