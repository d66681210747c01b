using System;
using System.Collections.Generic;
using System.ComponentModel;
using DataDynamics.ActiveReports;

namespace JALBELIO{
	/// <summary>
	/// Weighing receipt printed four times on one page.
	/// </summary>
	public partial class ReceiptReport : DataDynamics.ActiveReports.ActiveReport3
	{
		/// <summary>
		/// BeginInit runs as each control is created; EndInit waits until every control is in the
		/// section and the section is added to the report.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ReceiptReport));
			List<ISupportInitialize> pending = new List<ISupportInitialize>();

			detail = new Detail();

			// first slip
			label26 = CreateLabel(resources, pending, "label26", "maozhong", "maozhong", 1.313f);
			line2 = CreateLine("line2", 0.125f, 7.125f, 0.8125f, 0.8125f);
			label2 = CreateLabel(resources, pending, "label2", "dianhua", "过 磅 单", 3.313f, 10.5f, verticalAlignment: VerticalTextAlignment.Middle);
			line1 = CreateLine("line1", 0.125f, 7.125f, 0.5625f, 0.5625f);
			label3 = CreateLabel(resources, pending, "label3", "maozhongname", "毛重", 0.938f);
			label4 = CreateLabel(resources, pending, "label4", "pizhongname", "皮重", 0.9375f);
			label5 = CreateLabel(resources, pending, "label5", "danweiname", "单位", 0.9375f, 14.25f);
			label11 = CreateLabel(resources, pending, "label11", "pinmingname", "品名", 0.9375f);
			label14 = CreateLabel(resources, pending, "label14", "pinming", "pinming", 1.3125f);
			label15 = CreateLabel(resources, pending, "label15", "chehao", "chehao", 1.3125f);
			label16 = CreateLabel(resources, pending, "label16", "riqi", "riqi", 1.375f);
			label17 = CreateLabel(resources, pending, "label17", null, "司磅员", 0.9375f);
			label18 = CreateLabel(resources, pending, "label18", null, "检斤日期", 0.9375f);
			label27 = CreateLabel(resources, pending, "label27", "pizhong", "pizhong", 1.313f);
			label28 = CreateLabel(resources, pending, "label28", null, "主管", 0.938f);
			line4 = CreateLine("line4", 0.125f, 7.125f, 1.0625f, 1.0625f);
			line7 = CreateLine("line7", 0.125f, 7.125f, 1.8125f, 1.8125f);
			line5 = CreateLine("line5", 0.125f, 0.125f, 0.5625f, 1.8125f);
			line10 = CreateLine("line10", 7.125f, 7.125f, 0.5625f, 1.8125f);
			label25 = CreateLabel(resources, pending, "label25", "shizhongname", "货物净重", 0.9375f);
			label30 = CreateLabel(resources, pending, "label30", "shizhong", "shizhong", 1.375f);
			label36 = CreateLabel(resources, pending, "label36", "gongsiname", "***有限公司", 7f, 12f, System.Drawing.FontStyle.Bold, verticalAlignment: VerticalTextAlignment.Middle);
			label9 = CreateLabel(resources, pending, "label9", "chehaoname", "车号", 0.9375f);
			line6 = CreateLine("line6", 1.0625f, 1.0625f, 0.5625f, 1.8125f);
			line9 = CreateLine("line9", 2.4375f, 2.4375f, 0.5625f, 1.8125f);
			line11 = CreateLine("line11", 3.375f, 3.375f, 0.5625f, 1.8125f);
			label20 = CreateLabel(resources, pending, "label20", "maozhongsibang", "mzsb", 1.375f);
			label6 = CreateLabel(resources, pending, "label6", "guigename", "规格", 0.9375f);
			line37 = CreateLine("line37", 4.75f, 4.75f, 1.3125f, 1.8125f);
			line38 = CreateLine("line38", 5.6875f, 5.6875f, 1.3125f, 1.8125f);
			label69 = CreateLabel(resources, pending, "label69", "danwei", "", 3.6875f, alignment: null);
			label76 = CreateLabel(resources, pending, "label76", "liushuihao", "liushuihao", 2.25f, alignment: TextAlignment.Right, verticalAlignment: VerticalTextAlignment.Middle);
			line43 = CreateLine("line43", 0.125f, 7.125f, 1.3125f, 1.3125f);
			line44 = CreateLine("line44", 0.125f, 7.125f, 1.5625f, 1.5625f);
			label1 = CreateLabel(resources, pending, "label1", "guige", "", 3.6875f, alignment: null);
			label7 = CreateLabel(resources, pending, "label7", "bei1name", "备注", 0.9375f);
			label8 = CreateLabel(resources, pending, "label8", "bei1", "", 3.6875f, alignment: null);
			label10 = CreateLabel(resources, pending, "label10", "kouliangname", "毛重", 0.938f);
			label12 = CreateLabel(resources, pending, "label12", "shijikouliang", "shijikouliang", 1.313f);
			label13 = CreateLabel(resources, pending, "label13", null, "对外联", 1.875f, alignment: null);
			label19 = CreateLabel(resources, pending, "label19", "maozhong", "maozhong", 1.313f);

			// fourth slip
			line3 = CreateLine("line3", 0.125f, 7.125f, 9.25f, 9.25f);
			label21 = CreateLabel(resources, pending, "label21", "dianhua", "过 磅 单", 3.313f, 10.5f, verticalAlignment: VerticalTextAlignment.Middle);
			line8 = CreateLine("line8", 0.125f, 7.125f, 9f, 9f);
			label22 = CreateLabel(resources, pending, "label22", "maozhongname", "毛重", 0.938f);
			label23 = CreateLabel(resources, pending, "label23", "pizhongname", "皮重", 0.9375f);
			label24 = CreateLabel(resources, pending, "label24", "danweiname", "单位", 0.9375f, 14.25f);
			label29 = CreateLabel(resources, pending, "label29", "pinmingname", "品名", 0.9375f);
			label31 = CreateLabel(resources, pending, "label31", "pinming", "pinming", 1.3125f);
			label32 = CreateLabel(resources, pending, "label32", "chehao", "chehao", 1.3125f);
			label33 = CreateLabel(resources, pending, "label33", "riqi", "riqi", 1.375f);
			label34 = CreateLabel(resources, pending, "label34", null, "司磅员", 0.9375f);
			label35 = CreateLabel(resources, pending, "label35", null, "检斤日期", 0.9375f);
			label37 = CreateLabel(resources, pending, "label37", "pizhong", "pizhong", 1.313f);
			label38 = CreateLabel(resources, pending, "label38", null, "主管", 0.938f);
			line12 = CreateLine("line12", 0.125f, 7.125f, 9.5f, 9.5f);
			line13 = CreateLine("line13", 0.125f, 7.125f, 10.25f, 10.25f);
			line14 = CreateLine("line14", 0.125f, 0.125f, 9f, 10.25f);
			line15 = CreateLine("line15", 7.125f, 7.125f, 9f, 10.25f);
			label39 = CreateLabel(resources, pending, "label39", "shizhongname", "货物净重", 0.9375f);
			label40 = CreateLabel(resources, pending, "label40", "shizhong", "shizhong", 1.375f);
			label41 = CreateLabel(resources, pending, "label41", "gongsiname", "***有限公司", 7f, 12f, System.Drawing.FontStyle.Bold, verticalAlignment: VerticalTextAlignment.Middle);
			label42 = CreateLabel(resources, pending, "label42", "chehaoname", "车号", 0.9375f);
			line16 = CreateLine("line16", 1.0625f, 1.0625f, 9f, 10.25f);
			line17 = CreateLine("line17", 2.4375f, 2.4375f, 9f, 10.25f);
			line18 = CreateLine("line18", 3.375f, 3.375f, 9f, 10.25f);
			label43 = CreateLabel(resources, pending, "label43", "maozhongsibang", "mzsb", 1.375f);
			label44 = CreateLabel(resources, pending, "label44", "guigename", "规格", 0.9375f);
			line19 = CreateLine("line19", 4.75f, 4.75f, 9.75f, 10.25f);
			line20 = CreateLine("line20", 5.6875f, 5.6875f, 9.75f, 10.25f);
			label45 = CreateLabel(resources, pending, "label45", "danwei", "", 3.6875f, alignment: null);
			label46 = CreateLabel(resources, pending, "label46", "liushuihao", "liushuihao", 2.75f, alignment: TextAlignment.Right, verticalAlignment: VerticalTextAlignment.Middle);
			line21 = CreateLine("line21", 0.125f, 7.125f, 9.75f, 9.75f);
			line22 = CreateLine("line22", 0.125f, 7.125f, 10f, 10f);
			label47 = CreateLabel(resources, pending, "label47", "guige", "", 3.6875f, alignment: null);
			label48 = CreateLabel(resources, pending, "label48", "bei1name", "备注", 0.9375f);
			label49 = CreateLabel(resources, pending, "label49", "bei1", "", 3.6875f, alignment: null);
			label50 = CreateLabel(resources, pending, "label50", "kouliangname", "毛重", 0.938f);
			label51 = CreateLabel(resources, pending, "label51", "shijikouliang", "shijikouliang", 1.313f);
			label52 = CreateLabel(resources, pending, "label52", null, "对外联", 1.9375f, alignment: null);
			label53 = CreateLabel(resources, pending, "label53", "maozhong", "maozhong", 1.313f);

			// second slip
			line23 = CreateLine("line23", 0.125f, 7.125f, 3.625f, 3.625f);
			label54 = CreateLabel(resources, pending, "label54", "dianhua", "过 磅 单", 3.313f, 10.5f, verticalAlignment: VerticalTextAlignment.Middle);
			line24 = CreateLine("line24", 0.125f, 7.125f, 3.375f, 3.375f);
			label55 = CreateLabel(resources, pending, "label55", "maozhongname", "毛重", 0.938f);
			label56 = CreateLabel(resources, pending, "label56", "pizhongname", "皮重", 0.9375f);
			label57 = CreateLabel(resources, pending, "label57", "danweiname", "单位", 0.9375f, 14.25f);
			label58 = CreateLabel(resources, pending, "label58", "pinmingname", "品名", 0.9375f);
			label59 = CreateLabel(resources, pending, "label59", "pinming", "pinming", 1.3125f);
			label60 = CreateLabel(resources, pending, "label60", "chehao", "chehao", 1.3125f);
			label61 = CreateLabel(resources, pending, "label61", "riqi", "riqi", 1.375f);
			label62 = CreateLabel(resources, pending, "label62", null, "司磅员", 0.9375f);
			label63 = CreateLabel(resources, pending, "label63", null, "检斤日期", 0.9375f);
			label64 = CreateLabel(resources, pending, "label64", "pizhong", "pizhong", 1.313f);
			label65 = CreateLabel(resources, pending, "label65", null, "主管", 0.938f);
			line25 = CreateLine("line25", 0.125f, 7.125f, 3.875f, 3.875f);
			line26 = CreateLine("line26", 0.125f, 7.125f, 4.625f, 4.625f);
			line27 = CreateLine("line27", 0.125f, 0.125f, 3.375f, 4.625f);
			line28 = CreateLine("line28", 7.125f, 7.125f, 3.375f, 4.625f);
			label66 = CreateLabel(resources, pending, "label66", "shizhongname", "货物净重", 0.9375f);
			label67 = CreateLabel(resources, pending, "label67", "shizhong", "shizhong", 1.375f);
			label68 = CreateLabel(resources, pending, "label68", "gongsiname", "***有限公司", 7f, 12f, System.Drawing.FontStyle.Bold, verticalAlignment: VerticalTextAlignment.Middle);
			label70 = CreateLabel(resources, pending, "label70", "chehaoname", "车号", 0.9375f);
			line29 = CreateLine("line29", 1.0625f, 1.0625f, 3.375f, 4.625f);
			line30 = CreateLine("line30", 2.4375f, 2.4375f, 3.375f, 4.625f);
			line31 = CreateLine("line31", 3.375f, 3.375f, 3.375f, 4.625f);
			label71 = CreateLabel(resources, pending, "label71", "maozhongsibang", "mzsb", 1.375f);
			label72 = CreateLabel(resources, pending, "label72", "guigename", "规格", 0.9375f);
			line32 = CreateLine("line32", 4.75f, 4.75f, 4.125f, 4.625f);
			line33 = CreateLine("line33", 5.6875f, 5.6875f, 4.125f, 4.625f);
			label73 = CreateLabel(resources, pending, "label73", "danwei", "", 3.6875f, alignment: null);
			label74 = CreateLabel(resources, pending, "label74", "liushuihao", "liushuihao", 2.4375f, alignment: TextAlignment.Right, verticalAlignment: VerticalTextAlignment.Middle);
			line34 = CreateLine("line34", 0.125f, 7.125f, 4.125f, 4.125f);
			line35 = CreateLine("line35", 0.125f, 7.125f, 4.375f, 4.375f);
			label75 = CreateLabel(resources, pending, "label75", "guige", "", 3.6875f, alignment: null);
			label77 = CreateLabel(resources, pending, "label77", "bei1name", "备注", 0.9375f);
			label78 = CreateLabel(resources, pending, "label78", "bei1", "", 3.6875f, alignment: null);
			label79 = CreateLabel(resources, pending, "label79", "kouliangname", "毛重", 0.938f);
			label80 = CreateLabel(resources, pending, "label80", "shijikouliang", "shijikouliang", 1.313f);
			label81 = CreateLabel(resources, pending, "label81", null, "对外联", 1.8125f, alignment: null);
			label82 = CreateLabel(resources, pending, "label82", "maozhong", "maozhong", 1.313f);

			// third slip
			line36 = CreateLine("line36", 0.125f, 7.125f, 6.4375f, 6.4375f);
			label83 = CreateLabel(resources, pending, "label83", "dianhua", "过 磅 单", 3.313f, 10.5f, verticalAlignment: VerticalTextAlignment.Middle);
			line39 = CreateLine("line39", 0.125f, 7.125f, 6.1875f, 6.1875f);
			label84 = CreateLabel(resources, pending, "label84", "maozhongname", "毛重", 0.938f);
			label85 = CreateLabel(resources, pending, "label85", "pizhongname", "皮重", 0.9375f);
			label86 = CreateLabel(resources, pending, "label86", "danweiname", "单位", 0.9375f, 14.25f);
			label87 = CreateLabel(resources, pending, "label87", "pinmingname", "品名", 0.9375f);
			label88 = CreateLabel(resources, pending, "label88", "pinming", "pinming", 1.3125f);
			label89 = CreateLabel(resources, pending, "label89", "chehao", "chehao", 1.3125f);
			label90 = CreateLabel(resources, pending, "label90", "riqi", "riqi", 1.375f);
			label91 = CreateLabel(resources, pending, "label91", null, "司磅员", 0.9375f);
			label92 = CreateLabel(resources, pending, "label92", null, "检斤日期", 0.9375f);
			label93 = CreateLabel(resources, pending, "label93", "pizhong", "pizhong", 1.313f);
			label94 = CreateLabel(resources, pending, "label94", null, "主管", 0.938f);
			line40 = CreateLine("line40", 0.125f, 7.125f, 6.6875f, 6.6875f);
			line41 = CreateLine("line41", 0.125f, 7.125f, 7.4375f, 7.4375f);
			line42 = CreateLine("line42", 0.125f, 0.125f, 6.1875f, 7.4375f);
			line45 = CreateLine("line45", 7.125f, 7.125f, 6.1875f, 7.4375f);
			label95 = CreateLabel(resources, pending, "label95", "shizhongname", "货物净重", 0.9375f);
			label96 = CreateLabel(resources, pending, "label96", "shizhong", "shizhong", 1.375f);
			label97 = CreateLabel(resources, pending, "label97", "gongsiname", "***有限公司", 7f, 12f, System.Drawing.FontStyle.Bold, verticalAlignment: VerticalTextAlignment.Middle);
			label98 = CreateLabel(resources, pending, "label98", "chehaoname", "车号", 0.9375f);
			line46 = CreateLine("line46", 1.0625f, 1.0625f, 6.1875f, 7.4375f);
			line47 = CreateLine("line47", 2.4375f, 2.4375f, 6.1875f, 7.4375f);
			line48 = CreateLine("line48", 3.375f, 3.375f, 6.1875f, 7.4375f);
			label99 = CreateLabel(resources, pending, "label99", "maozhongsibang", "mzsb", 1.375f);
			label100 = CreateLabel(resources, pending, "label100", "guigename", "规格", 0.9375f);
			line49 = CreateLine("line49", 4.75f, 4.75f, 6.9375f, 7.4375f);
			line50 = CreateLine("line50", 5.6875f, 5.6875f, 6.9375f, 7.4375f);
			label101 = CreateLabel(resources, pending, "label101", "danwei", "", 3.6875f, alignment: null);
			label102 = CreateLabel(resources, pending, "label102", "liushuihao", "liushuihao", 2.3125f, alignment: TextAlignment.Right, verticalAlignment: VerticalTextAlignment.Middle);
			line51 = CreateLine("line51", 0.125f, 7.125f, 6.9375f, 6.9375f);
			line52 = CreateLine("line52", 0.125f, 7.125f, 7.1875f, 7.1875f);
			label103 = CreateLabel(resources, pending, "label103", "guige", "", 3.6875f, alignment: null);
			label104 = CreateLabel(resources, pending, "label104", "bei1name", "备注", 0.9375f);
			label105 = CreateLabel(resources, pending, "label105", "bei1", "", 3.6875f, alignment: null);
			label106 = CreateLabel(resources, pending, "label106", "kouliangname", "毛重", 0.938f);
			label107 = CreateLabel(resources, pending, "label107", "shijikouliang", "shijikouliang", 1.313f);
			label108 = CreateLabel(resources, pending, "label108", null, "对外联", 1.875f, alignment: null);

			picture5 = CreatePicture(resources, pending, "picture5", 1.1875f, 0.75f);
			picture1 = CreatePicture(resources, pending, "picture1", 1.125f, 0.75f);
			picture2 = CreatePicture(resources, pending, "picture2", 1.1875f, 0.6875f);

			detail.ColumnSpacing = 0f;
			detail.Controls.AddRange(new ARControl[] {
				label26, line2, label2, line1, label3, label4, label5, label11, label14, label15,
				label16, label17, label18, label27, label28, line4, line7, line5, line10, label25,
				label30, label36, label9, line6, line9, line11, label20, label6, line37, line38,
				label69, label76, line43, line44, label1, label7, label8, label10, label12, label13,
				label19, line3, label21, line8, label22, label23, label24, label29, label31, label32,
				label33, label34, label35, label37, label38, line12, line13, line14, line15, label39,
				label40, label41, label42, line16, line17, line18, label43, label44, line19, line20,
				label45, label46, line21, line22, label47, label48, label49, label50, label51, label52,
				label53, line23, label54, line24, label55, label56, label57, label58, label59, label60,
				label61, label62, label63, label64, label65, line25, line26, line27, line28, label66,
				label67, label68, label70, line29, line30, line31, label71, label72, line32, line33,
				label73, label74, line34, line35, label75, label77, label78, label79, label80, label81,
				label82, line36, label83, line39, label84, label85, label86, label87, label88, label89,
				label90, label91, label92, label93, label94, line40, line41, line42, line45, label95,
				label96, label97, label98, line46, line47, line48, label99, label100, line49, line50,
				label101, label102, line51, line52, label103, label104, label105, label106, label107, label108,
				picture5, picture1, picture2});
			detail.Height = 10.271f;
			detail.Name = "detail";
			detail.Format += new EventHandler(detail_Format);

			this.PageSettings.PaperHeight = 11.69f;
			this.PageSettings.PaperWidth = 8.27f;
			this.PrintWidth = 7.177083f;
			this.Script = resources.GetString("$this.Script");
			this.Sections.Add(detail);

			foreach (ISupportInitialize item in pending)
			{
				item.EndInit();
			}
		}

		private static Label CreateLabel(ComponentResourceManager resources, List<ISupportInitialize> pending, string name, string dataField, string text, float width,
			float fontSize = 12f, System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular,
			TextAlignment? alignment = TextAlignment.Center, VerticalTextAlignment verticalAlignment = VerticalTextAlignment.Bottom)
		{
			Label label = new Label();
			((ISupportInitialize)label).BeginInit();
			pending.Add(label);
			// Null keeps the label's default alignment.
			if (alignment.HasValue)
			{
				label.Alignment = alignment.Value;
			}
			ClearBorder(label);
			// Null leaves the label as fixed text with no bound field.
			if (dataField != null)
			{
				label.DataField = dataField;
			}
			label.Font = new System.Drawing.Font("宋体", fontSize, fontStyle, System.Drawing.GraphicsUnit.Point, (byte)134);
			label.HyperLink = null;
			// Position comes from the resource file by control name, so renaming a control needs a
			// matching "<name>.Location" entry; a missing entry makes this unboxing cast throw.
			label.Location = (System.Drawing.PointF)resources.GetObject(name + ".Location");
			label.Name = name;
			// A height of 0.25 matches the 0.25 spacing of the grid's horizontal lines, e.g.
			// 0.5625 to 0.8125.
			label.Size = new System.Drawing.SizeF(width, 0.25f);
			label.Text = text;
			label.VerticalAlignment = verticalAlignment;
			return label;
		}

		private static Line CreateLine(string name, float x1, float x2, float y1, float y2)
		{
			Line line = new Line();
			ClearBorder(line);
			line.LineWeight = 1f;
			line.Name = name;
			line.X1 = x1;
			line.X2 = x2;
			line.Y1 = y1;
			line.Y2 = y2;
			return line;
		}

		private static Picture CreatePicture(ComponentResourceManager resources, List<ISupportInitialize> pending, string name, float width, float height)
		{
			Picture picture = new Picture();
			((ISupportInitialize)picture).BeginInit();
			pending.Add(picture);
			ClearBorder(picture);
			picture.Image = null;
			picture.ImageData = null;
			picture.LineWeight = 0f;
			picture.Location = (System.Drawing.PointF)resources.GetObject(name + ".Location");
			picture.Name = name;
			picture.Size = new System.Drawing.SizeF(width, height);
			return picture;
		}

		private static void ClearBorder(ARControl control)
		{
			control.Border.BottomStyle = BorderLineStyle.None;
			control.Border.LeftStyle = BorderLineStyle.None;
			control.Border.RightStyle = BorderLineStyle.None;
			control.Border.TopStyle = BorderLineStyle.None;
		}
    }
}
