/*
 * Builds a wide landscape statement report from shared state on Form1denglu.main: the constructor
 * copies the title, query text, date range, unit and print time into header labels, and fills up
 * to 40 column headings from linshipinminzu. It then uses pinmingzukuan to move the 车数, 合计重量 and
 * 合计金额 headings and their data bindings to just after the last used heading. The fields on main
 * must be set before the report is constructed, because they are read only here. At run time
 * ReportStart sets the paper and margins, detail_Format numbers each row, and detail_BeforePrint
 * gives the visible cells of a row one common height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace JALBELIO
{
	public partial class kehuzhongyilanbiao20 : ActiveReport3
	{
		private PageHeader pageHeader;
		private Detail detail;
		private PageFooter pageFooter;
		/// <summary>
		/// Holds designer components; Dispose releases it when it is not null.
		/// </summary>
		private System.ComponentModel.Container components;
		private GroupHeader groupHeader1;
		private GroupFooter groupFooter1;
		private TextBox textBox1;
		private Label label6;
		private Label label4;
		private Label label2;
		private Label label7;
		private TextBox textBox17;
		private TextBox textBox3;
		private TextBox textBox10;
		private TextBox textBox9;
		private Label label8;
		private Label label5;
		private TextBox textBox6;
		private TextBox textBox14;
		private TextBox textBox2;
		private TextBox textBox5;
		private TextBox textBox7;
		private TextBox textBox4;
		private Label label1;
		private TextBox textBox25;
		private TextBox textBox21;
		private TextBox textBox27;
		private TextBox textBox34;
		private TextBox textBox42;
		private TextBox textBox43;
		private TextBox textBox48;
		private TextBox textBox49;
		private TextBox textBox11;
		private TextBox textBox23;
		private TextBox textBox8;
		private TextBox textBox19;
		private TextBox textBox29;
		private TextBox textBox16;
		private TextBox textBox22;
		/// <summary>
		/// Found by its name "ID" in detail_Format, which writes the running row number into it.
		/// </summary>
		private TextBox ID;
		private TextBox textBox24;
		private TextBox textBox28;
		private TextBox textBox40;
		private TextBox textBox44;
		private TextBox textBox45;
		private TextBox textBox50;
		private TextBox textBox51;
		private TextBox textBox12;
		private TextBox textBox38;
		private TextBox textBox35;
		private TextBox textBox39;
		private TextBox textBox32;
		private TextBox textBox33;
		private TextBox textBox36;
		private TextBox textBox37;
		private TextBox textBox31;
		private TextBox textBox26;
		private TextBox textBox30;
		private TextBox textBox41;
		private TextBox textBox46;
		private TextBox textBox47;
		private TextBox textBox52;
		private TextBox textBox53;
		private TextBox textBox54;
		private TextBox textBox55;
		private TextBox textBox56;
		private TextBox textBox57;
		private TextBox textBox58;
		private TextBox textBox59;
		private TextBox textBox60;
		private TextBox textBox61;
		private TextBox textBox62;
		private TextBox textBox63;
		private TextBox textBox64;
		private TextBox textBox65;
		private TextBox textBox66;
		private TextBox textBox67;
		private TextBox textBox68;
		private TextBox textBox69;
		private TextBox textBox70;
		private TextBox textBox71;
		private TextBox textBox72;
		private TextBox textBox73;
		private TextBox textBox74;
		private TextBox textBox75;
		private TextBox textBox76;
		private TextBox textBox77;
		private TextBox textBox78;
		private TextBox textBox79;
		private TextBox textBox80;
		private TextBox textBox81;
		private TextBox textBox82;
		private TextBox textBox83;
		private TextBox textBox84;
		private TextBox textBox85;
		private TextBox textBox86;
		private TextBox textBox87;
		private TextBox textBox88;
		private TextBox textBox89;
		private TextBox textBox90;
		private TextBox textBox91;
		private TextBox textBox92;
		private TextBox textBox93;
		private TextBox textBox94;
		private TextBox textBox95;
		private TextBox textBox96;
		private TextBox textBox97;
		private TextBox textBox98;
		private TextBox textBox99;
		private TextBox textBox100;
		private TextBox textBox101;
		private TextBox textBox102;
		private TextBox textBox103;
		private TextBox textBox104;
		private TextBox textBox105;
		private TextBox textBox106;
		private TextBox textBox107;
		private TextBox textBox108;
		private TextBox textBox13;
		private TextBox textBox113;
		private TextBox textBox115;
		private TextBox textBox116;
		private TextBox textBox117;
		private TextBox textBox118;
		private TextBox textBox119;
		private TextBox textBox120;
		private TextBox textBox121;
		private TextBox textBox122;
		private TextBox textBox123;
		private TextBox textBox124;
		private TextBox textBox125;
		private TextBox textBox126;
		private TextBox textBox127;
		private TextBox textBox128;
		private TextBox textBox129;
		private TextBox textBox134;
		private TextBox textBox135;
		private TextBox textBox136;
		private TextBox textBox137;
		private TextBox textBox138;
		private TextBox textBox139;
		private TextBox textBox140;
		private TextBox textBox141;
		private TextBox textBox142;
		private TextBox textBox143;
		private TextBox textBox144;
		private TextBox textBox145;
		private TextBox textBox146;
		private TextBox textBox147;
		private TextBox textBox148;
		private TextBox textBox149;

		public kehuzhongyilanbiao20()
		{

			InitializeComponent();
			// The title is huizong9 with every occurrence of bei5name replaced by "对账".
			this.label2.Text = Form1denglu.main.huizong9.Replace(Form1denglu.main.bei5name, "对账");//报表名称
            this.label7.Text = Form1denglu.main.xianshiweizi; //查询条件
            // The print time uses the pattern "yyyy年MM月dd日 HH:mm", so it is fixed when the report
            // is built, not when it prints.
            this.textBox17.Text = "单位:" + Form1denglu.main.kgdun + "    打印日期:" + DateTime.Now.ToString("yyyy年MM月dd日 HH:mm");
            this.label4.Text = Form1denglu.main.qishiriqi; //报表起始日期
            this.label6.Text = Form1denglu.main.jieshuriqi; //报表结束日期
			//品名
			textBox6.Text=Form1denglu.main.huizongmingcheng;  //标头
            // These first five reads are outside any try, so an exception from reading indexes 0
            // to 4 propagates out of the constructor.
            textBox3.Text = Form1denglu.main.linshipinminzu[0];
            textBox5.Text = Form1denglu.main.linshipinminzu[1];
            textBox7.Text = Form1denglu.main.linshipinminzu[2];
            textBox4.Text = Form1denglu.main.linshipinminzu[3];
            textBox1.Text = Form1denglu.main.linshipinminzu[4];
            // If a read here throws, for example on a list shorter than 28 entries, the empty
            // catch skips the remaining assignments, and those slots keep their designer text.
            try
            {
                textBox21.Text = Form1denglu.main.linshipinminzu[5];
                textBox27.Text = Form1denglu.main.linshipinminzu[6];
                textBox34.Text = Form1denglu.main.linshipinminzu[7];
                textBox42.Text = Form1denglu.main.linshipinminzu[8];
                textBox43.Text = Form1denglu.main.linshipinminzu[9];
                textBox48.Text = Form1denglu.main.linshipinminzu[10];
                textBox49.Text = Form1denglu.main.linshipinminzu[11];
                textBox54.Text = Form1denglu.main.linshipinminzu[12];
                textBox55.Text = Form1denglu.main.linshipinminzu[13];
                textBox56.Text = Form1denglu.main.linshipinminzu[14];
                textBox57.Text = Form1denglu.main.linshipinminzu[15];
                textBox58.Text = Form1denglu.main.linshipinminzu[16];
                textBox59.Text = Form1denglu.main.linshipinminzu[17];
                textBox60.Text = Form1denglu.main.linshipinminzu[18];
                textBox61.Text = Form1denglu.main.linshipinminzu[19];
                textBox62.Text = Form1denglu.main.linshipinminzu[20];
                textBox63.Text = Form1denglu.main.linshipinminzu[21];
                textBox64.Text = Form1denglu.main.linshipinminzu[22];
                textBox65.Text = Form1denglu.main.linshipinminzu[23];
                textBox90.Text = Form1denglu.main.linshipinminzu[24];
                textBox93.Text = Form1denglu.main.linshipinminzu[25];
                textBox94.Text = Form1denglu.main.linshipinminzu[26];
                textBox95.Text = Form1denglu.main.linshipinminzu[27];
            }
            catch
            {
            }
			// Each if below opens a deeper block that fills the next heading slot and then tests
			// the next count. The code after each inner block's closing brace runs only when the
			// count equals that level, so exactly one of the fourteen relabel blocks runs.
			// Example: pinmingzukuan = 31 fills textBox96, 97 and 98 from indexes 28 to 30, fails
			// the test for more than 31, and reaches the block that relabels 98, 99 and 100.
			if ( Form1denglu.main.pinmingzukuan> 28)
			{
                try
                {
                    textBox96.Text = Form1denglu.main.linshipinminzu[28];
                }
                catch
                {
                }
				 
			if (Form1denglu.main.pinmingzukuan > 29)
			{
                try
                {
                    textBox97.Text = Form1denglu.main.linshipinminzu[29];
                }
                catch
                {
                }
			if (Form1denglu.main.pinmingzukuan > 30)
			{
                try
                {
                    textBox98.Text = Form1denglu.main.linshipinminzu[30];
                }
                catch
                {
                }
			if (Form1denglu.main.pinmingzukuan > 31)
			{
                try
                {
                    textBox99.Text = Form1denglu.main.linshipinminzu[31];
                }
                catch
                {
                }
			if (Form1denglu.main.pinmingzukuan > 32)
			{
                try
                {
                    textBox100.Text = Form1denglu.main.linshipinminzu[32];
                }
                catch
                {
                }
			if (Form1denglu.main.pinmingzukuan > 33)
			{
                try
                {
                    textBox101.Text = Form1denglu.main.linshipinminzu[33];
                }
                catch
                {

                }
			if (Form1denglu.main.pinmingzukuan > 34)
			{
                try
                {
                    textBox102.Text = Form1denglu.main.linshipinminzu[34];
                }
                catch
                {
                }
			if (Form1denglu.main.pinmingzukuan > 35)
			{
                try
                {
                    textBox103.Text = Form1denglu.main.linshipinminzu[35];
                }
                catch
                {
                }
			if (Form1denglu.main.pinmingzukuan > 36)
			{
                try
                {
                    textBox104.Text = Form1denglu.main.linshipinminzu[36];
                }
                catch
                {
                }
			if (Form1denglu.main.pinmingzukuan > 37)
			{
                try
                {
                    // Heading slots run in the order 103, 104, 106, 107, 105, 108, 2, 25 rather
                    // than by number, and each relabel block follows this same order.
                    textBox106.Text = Form1denglu.main.linshipinminzu[37];
                }
                catch
                {
                }
			if (Form1denglu.main.pinmingzukuan > 38)
			{
                try
                {
                    textBox107.Text = Form1denglu.main.linshipinminzu[38];
                }
                catch
                {
                }
			if (Form1denglu.main.pinmingzukuan > 39)
			{
                try
                {
                    textBox105.Text = Form1denglu.main.linshipinminzu[39];
                }
                catch
                {
                }

			// For any count above 40, no index past 39 is read. Slot 108 gets 车数, and the last two
			// slots, textBox2 and textBox25, take the totals. Each heading is paired with two
			// value boxes: 108 with 129 and 149, 2 with 29 and 32, and 25 with 13 and 31.
			if (Form1denglu.main.pinmingzukuan > 40)
			{
				//最后一列改为车数
				textBox108.Text="车数";
				textBox129.DataField="车数"; 
				textBox149.DataField="车数";

				//倒数第二列改为合计重量
				textBox2.Text="合计重量";
				textBox29.DataField="合计重量"; 
				textBox32.DataField="合计重量";
				//倒数第三列改为合计金额
				textBox25.Text="合计金额";
				textBox13.DataField="合计金额"; 
				textBox31.DataField="合计金额";
						return;
			}
    //倒数第一列改为车数
    textBox105.Text="车数";
    // Count exactly 40: textBox105 held index 39 and now becomes 车数, with its value boxes 128 and
    // 148 rebound. The following slots 108 and 2 take the weight and amount totals.
    textBox128.DataField = "车数";
    textBox148.DataField = "车数";
    //倒数第二列改为合计重量
    textBox108.Text="合计重量";
    textBox129.DataField = "合计重量";
    textBox149.DataField = "合计重量";
    //倒数第三列改为合计金额
    textBox2.Text="合计金额";
    textBox29.DataField = "合计金额";
    textBox32.DataField = "合计金额";

						return;
			}
				//倒数第一列改为车数
				textBox107.Text="车数";
				// Count 39: the 车数 heading goes on textBox107, the slot that held index 38, then
				// 105 and 108 follow. Across all cases, the slot at position count minus one
				// becomes 车数.
				textBox127.DataField="车数"; 
				textBox147.DataField="车数";
				//倒数第二列改为合计重量
				textBox105.Text="合计重量";
				textBox128.DataField="合计重量"; 
				textBox148.DataField="合计重量";
				//倒数第三列改为合计金额
				textBox108.Text="合计金额";
				textBox129.DataField="合计金额"; 
				textBox149.DataField="合计金额";
						return;
			}
			//倒数第一列改为车数
			textBox106.Text="车数";
			textBox126.DataField="车数"; 
			textBox146.DataField="车数";
			//倒数第二列改为合计重量
			textBox107.Text="合计重量";
			textBox127.DataField="合计重量"; 
			textBox147.DataField="合计重量";
			//倒数第三列改为合计金额
			textBox105.Text="合计金额";
			textBox128.DataField="合计金额"; 
			textBox148.DataField="合计金额";
						return;
			}
			//倒数第一列改为车数
			textBox104.Text="车数";
			textBox125.DataField="车数"; 
			textBox145.DataField="车数";
			//倒数第二列改为合计重量
			textBox106.Text="合计重量";
			textBox126.DataField="合计重量"; 
			textBox146.DataField="合计重量";
			//倒数第三列改为合计金额
			textBox107.Text="合计金额";
			textBox127.DataField="合计金额"; 
			textBox147.DataField="合计金额";
						return;
			}
			//倒数第一列改为车数
			textBox103.Text="车数";
			textBox124.DataField="车数"; 
			textBox144.DataField="车数";
			//倒数第二列改为合计重量
			textBox104.Text="合计重量";
			textBox125.DataField="合计重量"; 
			textBox145.DataField="合计重量";
			//倒数第三列改为合计金额
			textBox106.Text="合计金额";
			textBox126.DataField="合计金额"; 
			textBox146.DataField="合计金额";
						return;
			}
			//倒数第一列改为车数
			textBox102.Text="车数";
			textBox123.DataField="车数"; 
			textBox143.DataField="车数";
			//倒数第二列改为合计重量
			textBox103.Text="合计重量";
			textBox124.DataField="合计重量"; 
			textBox144.DataField="合计重量";
			//倒数第三列改为合计金额
			textBox104.Text="合计金额";
			textBox125.DataField="合计金额"; 
			textBox145.DataField="合计金额";
						return;
			}
			//倒数第一列改为车数
			textBox101.Text="车数";
			textBox122.DataField="车数"; 
			textBox142.DataField="车数";
			//倒数第二列改为合计重量
			textBox102.Text="合计重量";
			textBox123.DataField="合计重量"; 
			textBox143.DataField="合计重量";
			//倒数第三列改为合计金额
			textBox103.Text="合计金额";
			textBox124.DataField="合计金额"; 
			textBox144.DataField="合计金额";
						return;
			}
			//倒数第一列改为车数
			textBox100.Text="车数";
			textBox121.DataField="车数"; 
			textBox141.DataField="车数";
			//倒数第二列改为合计重量
			textBox101.Text="合计重量";
			textBox122.DataField="合计重量"; 
			textBox142.DataField="合计重量";
			//倒数第三列改为合计金额
			textBox102.Text="合计金额";
			textBox123.DataField="合计金额"; 
			textBox143.DataField="合计金额";
						return;
			}
			//倒数第一列改为车数
			textBox99.Text="车数";
			textBox120.DataField="车数"; 
			textBox140.DataField="车数";
			//倒数第二列改为合计重量
			textBox100.Text="合计重量";
			textBox121.DataField="合计重量"; 
			textBox141.DataField="合计重量";
			//倒数第三列改为合计金额
			textBox101.Text="合计金额";
			textBox122.DataField="合计金额"; 
			textBox142.DataField="合计金额";
						return;
			}
			//倒数第一列改为车数
			textBox98.Text="车数";
			textBox119.DataField="车数"; 
			textBox139.DataField="车数";
			//倒数第二列改为合计重量
			textBox99.Text="合计重量";
			textBox120.DataField="合计重量"; 
			textBox140.DataField="合计重量";
			//倒数第三列改为合计金额
			textBox100.Text="合计金额";
			textBox121.DataField="合计金额"; 
			textBox141.DataField="合计金额";
						return;
			}
			//倒数第一列改为车数
			textBox97.Text="车数";
			textBox118.DataField="车数"; 
			textBox138.DataField="车数";
			//倒数第二列改为合计重量
			textBox98.Text="合计重量";
			textBox119.DataField="合计重量"; 
			textBox139.DataField="合计重量";
			//倒数第三列改为合计金额
			textBox99.Text="合计金额";
			textBox120.DataField="合计金额"; 
			textBox140.DataField="合计金额";
						return;
			}
			//倒数第一列改为车数
			textBox96.Text="车数";
			textBox117.DataField="车数"; 
			textBox137.DataField="车数";
			//倒数第二列改为合计重量
			textBox97.Text="合计重量";
			textBox118.DataField="合计重量"; 
			textBox138.DataField="合计重量";
			//倒数第三列改为合计金额
			textBox98.Text="合计金额";
			textBox119.DataField="合计金额"; 
			textBox139.DataField="合计金额";
						return;
			}
			//倒数第一列改为车数
			textBox95.Text="车数";
			// Reached when pinmingzukuan is 28 or less. textBox95, which was filled from index 27,
			// becomes 车数, with value boxes 116 and 136, and slots 96 and 97 take the totals.
			textBox116.DataField="车数"; 
			textBox136.DataField="车数";
			//倒数第二列改为合计重量
			textBox96.Text="合计重量";
			textBox117.DataField="合计重量"; 
			textBox137.DataField="合计重量";
			//倒数第三列改为合计金额
			textBox97.Text="合计金额";
			textBox118.DataField="合计金额"; 
			textBox138.DataField="合计金额";

		}

		/// <summary>
		/// Instance counter used by detail_Format. It starts at 1, so the first detail record
		/// prints 1, the second 2, and so on.
		/// </summary>
		int row = 1;
		private void kehuzhongyilanbiao20_ReportStart(object sender, EventArgs e)
		{

            //设置纸张大小
            PaperSize ps;
            if (Form1denglu.main.a4zhengban == "zhengban")
            {
                // PaperSize takes hundredths of an inch, so 827 by 2730 means 8.27 by 27.30
                // inches, matching the PaperWidth and PaperHeight set below.
                ps = new PaperSize("Custom Paper Size", 827, 2730);
            }
            else
            {
                ps = new PaperSize("Custom Paper Size", 827, 2730);
            }

            //横 
			this.PageSettings.Orientation = DataDynamics.ActiveReports.Document.PageOrientation.Landscape;

			// PaperKind must be Custom for the printer to use the PaperSize object assigned on the
			// next line.
			this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Custom;//纸张名称自定义
			this.Document.Printer.PaperSize = ps;

			// The printer keeps its paper upright. The wide page comes from the report page
			// settings below, which set it to 27.30 in wide and 8.27 in high.
			this.Document.Printer.Landscape = false;

            // Both branches set the same width.
            if (Form1denglu.main.a4zhengban == "zhengban")
            {
                this.PageSettings.PaperWidth = 27.3f;
            }
            else
            {
                this.PageSettings.PaperWidth = 27.3f; 
            }
            this.PageSettings.PaperHeight = 8.27f;

            //设置页边距
            this.PageSettings.Margins.Top = 0.4f;
            // The right margin is half the others, at 0.2 inches against 0.4 inches.
            this.PageSettings.Margins.Bottom = 0.4f;
            this.PageSettings.Margins.Left = 0.4f;
            this.PageSettings.Margins.Right = 0.2f;

		}

		/// <summary>
		/// Runs once for each detail record as it is formatted, reading and incrementing the shared
		/// row counter.
		/// </summary>
		private void detail_Format(object sender, EventArgs e)
		{

			// The control is looked up by name in the detail section rather than through the ID
			// field.
			TextBox textIndex= (TextBox)this.Sections["detail"].Controls["ID"];


			// The post-increment shows the current value and then advances it. With row = 5, the
			// box shows "5" and row becomes 6.
			textIndex.Text=(row++).ToString();

		}

		private void detail_BeforePrint(object sender, EventArgs e)
		{

			// The starting maximum is control 0's height whether or not that control is visible.
			// The loop then only raises it.
			float maxHeight = this.Sections["detail"].Controls[0].Height;

			int i;
			// Example: visible heights of 0.25 and 0.4 inches give a maxHeight of 0.4 inches.
			for (i = 1; i < this.Sections["detail"].Controls.Count; i++)
			{

				if ((this.Sections["detail"].Controls[i].Visible)&&(this.Sections["detail"].Controls[i].Height > maxHeight))
				{
					maxHeight = this.Sections["detail"].Controls[i].Height;

				}

			}

			// Only visible controls are resized, so every visible cell in the row gets the same
			// height and the borders line up. Hidden controls keep their own height.
			for (i=0; i < this.Sections["detail"].Controls.Count; i++)
			{

				if(this.Sections["detail"].Controls[i].Visible)
					this.Sections["detail"].Controls[i].Height = maxHeight;

			}

		}

		/// <summary>
		/// Releases components only on an explicit dispose, then lets the ActiveReport3 base
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
