/*
 * Builds a landscape ActiveReports list report whose captions, date range and column headers are
 * copied from fields on Form1denglu.main when the report is constructed. The constructor writes up
 * to 21 header names from linshipinminzu, then uses pinmingzukuan to decide which fixed slots hold
 * the trailing total columns. Those totals are car count, weight, an amount captioned from
 * bangfeiname, and an optional freight column. Each slot is a triple of controls: a caption box
 * and two boxes bound to the same data field. ReportStart then sets paper size and margins, and
 * two detail-section events equalise cell heights and number the rows.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace JALBELIO
{
	public partial class kehuzhongyilanbiao16 : DataDynamics.ActiveReports.ActiveReport3
	{
        /// <summary>
        /// Running row number for the "ID" box, starting at 1. detail_Format increments it once per
        /// call and nothing shown resets it, so numbering continues across groups for the life of
        /// this report instance.
        /// </summary>
        private int row = 1;

		/// <summary>
		/// All captions and bindings must be set here, after InitializeComponent has created the
		/// controls and before the report runs. Later assignments in the nested pinmingzukuan
		/// blocks deliberately overwrite earlier ones on the same controls.
		/// </summary>
		public kehuzhongyilanbiao16()
		{
			InitializeComponent();
            // Replaces every occurrence of bei5name inside huizong9 with "对账" and uses the result
            // as the report title.
            label2.Text = Form1denglu.main.huizong9.Replace(Form1denglu.main.bei5name, "对账");
            label7.Text = Form1denglu.main.xianshiweizi;
            // The print timestamp is formatted with a four-digit year, two-digit month and day
            // with Chinese date markers, and 24-hour hours and minutes.
            textBox17.Text = "单位:" + Form1denglu.main.kgdun + "    打印日期:" + System.DateTime.Now.ToString("yyyy年MM月dd日 HH:mm");
            label4.Text = Form1denglu.main.qishiriqi;
            label6.Text = Form1denglu.main.jieshuriqi;
            textBox6.Text = Form1denglu.main.huizongmingcheng;
            // Indices 0 to 4 are read outside any try block, so linshipinminzu must hold at least
            // five entries or construction throws.
            textBox3.Text = Form1denglu.main.linshipinminzu[0];
            textBox5.Text = Form1denglu.main.linshipinminzu[1];
            textBox7.Text = Form1denglu.main.linshipinminzu[2];
            textBox4.Text = Form1denglu.main.linshipinminzu[3];
            textBox1.Text = Form1denglu.main.linshipinminzu[4];
            // If linshipinminzu is shorter than 20 entries, the first missing index throws and is
            // swallowed, and every later box in this block keeps its designer text. For example,
            // with 12 entries, indices 5 to 11 are filled and textBox48 onward are left untouched.
            try
            {
                textBox21.Text = Form1denglu.main.linshipinminzu[5];
                textBox27.Text = Form1denglu.main.linshipinminzu[6];
                textBox34.Text = Form1denglu.main.linshipinminzu[7];
                textBox42.Text = Form1denglu.main.linshipinminzu[8];
                textBox43.Text = Form1denglu.main.linshipinminzu[9];
                textBox49.Text = Form1denglu.main.linshipinminzu[10];
                textBox51.Text = Form1denglu.main.linshipinminzu[11];
                textBox48.Text = Form1denglu.main.linshipinminzu[12];
                textBox50.Text = Form1denglu.main.linshipinminzu[13];
                textBox52.Text = Form1denglu.main.linshipinminzu[14];
                textBox69.Text = Form1denglu.main.linshipinminzu[15];
                textBox53.Text = Form1denglu.main.linshipinminzu[16];
                textBox78.Text = Form1denglu.main.linshipinminzu[17];
                textBox79.Text = Form1denglu.main.linshipinminzu[18];
                textBox80.Text = Form1denglu.main.linshipinminzu[19];
            }
            catch { }
            // pinmingzukuan picks how far the total columns shift right through a fixed chain of
            // slots: (81,86,91), (82,87,92), (93,95,97), (94,96,98), (54,58,62), (63,65,67),
            // (64,66,68), (2,29,32), (25,13,31), (15,18,20). Each extra level above 21 puts one
            // more name into a slot and moves car count, weight, amount and freight one slot
            // further along. For example, at 23 the name columns fill slots 81 and 82, car count
            // sits in 93, weight in 94, amount in 54, and freight in 63 when enabled.
            if (Form1denglu.main.pinmingzukuan > 21)
            {
                try
                {
                    // Only the caption of slot 81 is set from index 20. A missing index leaves the
                    // designer text in place.
                    textBox81.Text = Form1denglu.main.linshipinminzu[20];
                }
                catch { }
                // At this level the totals start in slot 82. Car count and weight bind to the
                // fixed fields "车数" and "合计重量", and the amount to "合计金额".
                textBox82.Text = "合计车数";
                textBox87.DataField = "车数";
                textBox92.DataField = "车数";
                textBox93.Text = "合计重量";
                textBox95.DataField = "合计重量";
                textBox97.DataField = "合计重量";
                // Names shorter than four characters get the "合计" prefix, and longer ones are used
                // as is. For example, a two-character name "AB" becomes "合计AB", while a
                // four-character name is shown unchanged. The same rule is repeated at every level
                // below.
                if (Form1denglu.main.bangfeiname.Length < 4)
                {
                    textBox94.Text = "合计" + Form1denglu.main.bangfeiname;
                }
                else
                {
                    textBox94.Text = Form1denglu.main.bangfeiname;
                }
                textBox96.DataField = "合计金额";
                textBox98.DataField = "合计金额";
                // Freight appears only when qiyongyunfei is exactly the string "1". Its caption is
                // yunfeiname with the "合计" prefix, and its data field is yunfeiname itself, so the
                // data source must expose a column with that name.
                if (Form1denglu.main.qiyongyunfei == "1")
                {
                    textBox54.Text = "合计" + Form1denglu.main.yunfeiname;
                    textBox58.DataField = Form1denglu.main.yunfeiname;
                    textBox62.DataField = Form1denglu.main.yunfeiname;
                    // The third box of the freight triple becomes a subtotal of that field that
                    // restarts for each groupHeader1 group. Only the freight box gets these
                    // summary settings in code; the other totals get a DataField only.
                    textBox62.SummaryGroup = "groupHeader1";
                    textBox62.SummaryRunning = SummaryRunning.Group;
                    textBox62.SummaryType = SummaryType.SubTotal;
                }
                else
                {
                    textBox54.Visible = false;
                    textBox58.Visible = false;
                    textBox62.Visible = false;
                }
                // Slots beyond the ones in use at this level are hidden. Each deeper level makes
                // visible again the slots it takes over.
                textBox63.Visible = false;
                textBox65.Visible = false;
                textBox67.Visible = false;
                textBox64.Visible = false;
                textBox66.Visible = false;
                textBox68.Visible = false;
                textBox2.Visible = false;
                textBox29.Visible = false;
                textBox32.Visible = false;
                textBox25.Visible = false;
                textBox13.Visible = false;
                textBox31.Visible = false;
                textBox15.Visible = false;
                textBox18.Visible = false;
                textBox20.Visible = false;
                // Above 22, name index 21 takes slot 82 and binds both of its data boxes to that
                // name. The totals move one slot right, into 93, 94, 54 and, for freight, 63.
                if (Form1denglu.main.pinmingzukuan > 22)
                {
                    try
                    {
                        // If index 21 is missing, the exception skips the DataField assignment.
                        // Slot 82 then keeps the "合计车数" caption and "车数" binding from the level
                        // above, which means the name column and the car-count column share that
                        // slot.
                        textBox82.Text = Form1denglu.main.linshipinminzu[21];
                        textBox87.DataField = textBox92.DataField = textBox82.Text;
                    }
                    catch { }
                    textBox93.Text = "合计车数";
                    textBox95.DataField = "车数";
                    textBox97.DataField = "车数";
                    textBox94.Text = "合计重量";
                    textBox96.DataField = "合计重量";
                    textBox98.DataField = "合计重量";
                    if (Form1denglu.main.bangfeiname.Length < 4)
                    {
                        textBox54.Text = "合计" + Form1denglu.main.bangfeiname;
                    }
                    else
                    {
                        textBox54.Text = Form1denglu.main.bangfeiname;
                    }
                    textBox58.DataField = "合计金额";
                    textBox62.DataField = "合计金额";
                    // Slot 54 may have been hidden at the outer level when freight was off, so it
                    // is shown again here because it now carries the amount column.
                    textBox54.Visible = true;
                    textBox58.Visible = true;
                    textBox62.Visible = true;
                    if (Form1denglu.main.qiyongyunfei == "1")
                    {
                        textBox63.Visible = true;
                        textBox65.Visible = true;
                        textBox67.Visible = true;
                        textBox63.Text = "合计" + Form1denglu.main.yunfeiname;
                        textBox65.DataField = Form1denglu.main.yunfeiname;
                        textBox67.DataField = Form1denglu.main.yunfeiname;
                        textBox67.SummaryGroup = "groupHeader1";
                        textBox67.SummaryRunning = SummaryRunning.Group;
                        textBox67.SummaryType = SummaryType.SubTotal;
                    }
                    else
                    {
                        textBox63.Visible = false;
                        textBox65.Visible = false;
                        textBox67.Visible = false;
                    }
                    textBox64.Visible = false;
                    textBox66.Visible = false;
                    textBox68.Visible = false;
                    textBox2.Visible = false;
                    textBox29.Visible = false;
                    textBox32.Visible = false;
                    textBox25.Visible = false;
                    textBox13.Visible = false;
                    textBox31.Visible = false;
                    textBox15.Visible = false;
                    textBox18.Visible = false;
                    textBox20.Visible = false;
                    // Above 23, name index 22 takes slot 93, and the totals move to 94, 54, 63 and
                    // 64.
                    if (Form1denglu.main.pinmingzukuan > 23)
                    {
                        try
                        {
                            textBox93.Text = Form1denglu.main.linshipinminzu[22];
                            textBox95.DataField = textBox97.DataField = textBox93.Text;
                        }
                        catch { }
                        // Slot 63 was hidden at the outer level when freight was off. It now holds
                        // the amount, so it is made visible regardless of qiyongyunfei.
                        textBox63.Visible = true;
                        textBox65.Visible = true;
                        textBox67.Visible = true;
                        textBox94.Text = "合计车数";
                        textBox96.DataField = "车数";
                        textBox98.DataField = "车数";
                        textBox54.Text = "合计重量";
                        textBox58.DataField = "合计重量";
                        textBox62.DataField = "合计重量";
                        if (Form1denglu.main.bangfeiname.Length < 4)
                        {
                            textBox63.Text = "合计" + Form1denglu.main.bangfeiname;
                        }
                        else
                        {
                            textBox63.Text = Form1denglu.main.bangfeiname;
                        }
                        textBox65.DataField = "合计金额";
                        textBox67.DataField = "合计金额";
                        if (Form1denglu.main.qiyongyunfei == "1")
                        {
                            textBox64.Visible = true;
                            textBox66.Visible = true;
                            textBox68.Visible = true;
                            textBox64.Text = "合计" + Form1denglu.main.yunfeiname;
                            textBox66.DataField = Form1denglu.main.yunfeiname;
                            textBox68.DataField = Form1denglu.main.yunfeiname;
                            textBox68.SummaryGroup = "groupHeader1";
                            textBox68.SummaryRunning = SummaryRunning.Group;
                            textBox68.SummaryType = SummaryType.SubTotal;
                        }
                        else
                        {
                            textBox64.Visible = false;
                            textBox66.Visible = false;
                            textBox68.Visible = false;
                        }
                        textBox2.Visible = false;
                        textBox29.Visible = false;
                        textBox32.Visible = false;
                        textBox25.Visible = false;
                        textBox13.Visible = false;
                        textBox31.Visible = false;
                        textBox15.Visible = false;
                        textBox18.Visible = false;
                        textBox20.Visible = false;
                        // Above 24, name index 23 takes slot 94, and the totals move to 54, 63, 64
                        // and slot 2's triple.
                        if (Form1denglu.main.pinmingzukuan > 24)
                        {
                            try
                            {
                                textBox94.Text = Form1denglu.main.linshipinminzu[23];
                                textBox96.DataField = textBox98.DataField = textBox94.Text;
                            }
                            catch { }
                            textBox54.Text = "合计车数";
                            textBox58.DataField = "车数";
                            textBox62.DataField = "车数";
                            textBox63.Text = "合计重量";
                            textBox65.DataField = "合计重量";
                            textBox67.DataField = "合计重量";
                            if (Form1denglu.main.bangfeiname.Length < 4)
                            {
                                textBox64.Text = "合计" + Form1denglu.main.bangfeiname;
                            }
                            else
                            {
                                textBox64.Text = Form1denglu.main.bangfeiname;
                            }
                            textBox66.DataField = "合计金额";
                            textBox68.DataField = "合计金额";
                            textBox64.Visible = true;
                            textBox66.Visible = true;
                            textBox68.Visible = true;
                            if (Form1denglu.main.qiyongyunfei == "1")
                            {
                                textBox2.Visible = true;
                                textBox29.Visible = true;
                                textBox32.Visible = true;
                                textBox2.Text = "合计" + Form1denglu.main.yunfeiname;
                                textBox29.DataField = Form1denglu.main.yunfeiname;
                                textBox32.DataField = Form1denglu.main.yunfeiname;
                                textBox32.SummaryGroup = "groupHeader1";
                                textBox32.SummaryRunning = SummaryRunning.Group;
                                textBox32.SummaryType = SummaryType.SubTotal;
                            }
                            else
                            {
                                textBox2.Visible = false;
                                textBox29.Visible = false;
                                textBox32.Visible = false;
                            }
                            textBox25.Visible = false;
                            textBox13.Visible = false;
                            textBox31.Visible = false;
                            textBox15.Visible = false;
                            textBox18.Visible = false;
                            textBox20.Visible = false;
                            // Above 25, name index 24 takes slot 54, and the totals move to 63,
                            // 64, 2 and 25.
                            if (Form1denglu.main.pinmingzukuan > 25)
                            {
                                try
                                {
                                    textBox54.Text = Form1denglu.main.linshipinminzu[24];
                                    textBox58.DataField = textBox62.DataField = textBox54.Text;
                                }
                                catch { }
                                textBox63.Text = "合计车数";
                                textBox65.DataField = "车数";
                                textBox67.DataField = "车数";
                                textBox64.Text = "合计重量";
                                textBox66.DataField = "合计重量";
                                textBox68.DataField = "合计重量";
                                if (Form1denglu.main.bangfeiname.Length < 4)
                                {
                                    textBox2.Text = "合计" + Form1denglu.main.bangfeiname;
                                }
                                else
                                {
                                    textBox2.Text = Form1denglu.main.bangfeiname;
                                }
                                textBox29.DataField = "合计金额";
                                textBox32.DataField = "合计金额";
                                textBox2.Visible = true;
                                textBox29.Visible = true;
                                textBox32.Visible = true;
                                if (Form1denglu.main.qiyongyunfei == "1")
                                {
                                    textBox25.Visible = true;
                                    textBox13.Visible = true;
                                    textBox31.Visible = true;
                                    textBox25.Text = "合计" + Form1denglu.main.yunfeiname;
                                    textBox13.DataField = Form1denglu.main.yunfeiname;
                                    textBox31.DataField = Form1denglu.main.yunfeiname;
                                    textBox31.SummaryGroup = "groupHeader1";
                                    textBox31.SummaryRunning = SummaryRunning.Group;
                                    textBox31.SummaryType = SummaryType.SubTotal;
                                }
                                else
                                {
                                    textBox25.Visible = false;
                                    textBox13.Visible = false;
                                    textBox31.Visible = false;
                                }
                                textBox15.Visible = false;
                                textBox18.Visible = false;
                                textBox20.Visible = false;
                                // Above 26, name index 25 takes slot 63, and the totals move to
                                // 64, 2, 25 and 15. Slot 15 is the last slot in the chain, so this
                                // is the deepest level that can still show freight.
                                if (Form1denglu.main.pinmingzukuan > 26)
                                {
                                    try
                                    {
                                        textBox63.Text = Form1denglu.main.linshipinminzu[25];
                                        textBox65.DataField = textBox67.DataField = textBox63.Text;
                                    }
                                    catch { }
                                    textBox64.Text = "合计车数";
                                    textBox66.DataField = "车数";
                                    textBox68.DataField = "车数";
                                    textBox2.Text = "合计重量";
                                    textBox29.DataField = "合计重量";
                                    textBox32.DataField = "合计重量";
                                    if (Form1denglu.main.bangfeiname.Length < 4)
                                    {
                                        textBox25.Text = "合计" + Form1denglu.main.bangfeiname;
                                    }
                                    else
                                    {
                                        textBox25.Text = Form1denglu.main.bangfeiname;
                                    }
                                    textBox13.DataField = "合计金额";
                                    textBox31.DataField = "合计金额";
                                    textBox25.Visible = true;
                                    textBox13.Visible = true;
                                    textBox31.Visible = true;
                                    if (Form1denglu.main.qiyongyunfei == "1")
                                    {
                                        textBox15.Visible = true;
                                        textBox18.Visible = true;
                                        textBox20.Visible = true;
                                        textBox15.Text = "合计" + Form1denglu.main.yunfeiname;
                                        textBox18.DataField = Form1denglu.main.yunfeiname;
                                        textBox20.DataField = Form1denglu.main.yunfeiname;
                                        textBox20.SummaryGroup = "groupHeader1";
                                        textBox20.SummaryRunning = SummaryRunning.Group;
                                        textBox20.SummaryType = SummaryType.SubTotal;
                                    }
                                    else
                                    {
                                        textBox15.Visible = false;
                                        textBox18.Visible = false;
                                        textBox20.Visible = false;
                                    }
                                    // Above 27, name index 26 takes slot 64, and the amount column
                                    // lands in the last slot (15). No slot remains for freight, so
                                    // it is not shown at this level even when qiyongyunfei is "1".
                                    // Any freight caption or subtotal set on slot 15 just above is
                                    // overwritten.
                                    if (Form1denglu.main.pinmingzukuan > 27)
                                    {
                                        try
                                        {
                                            textBox64.Text = Form1denglu.main.linshipinminzu[26];
                                            textBox66.DataField = textBox68.DataField = textBox64.Text;
                                        }
                                        catch { }
                                        textBox2.Text = "合计车数";
                                        textBox29.DataField = "车数";
                                        textBox32.DataField = "车数";
                                        textBox25.Text = "合计重量";
                                        textBox13.DataField = "合计重量";
                                        textBox31.DataField = "合计重量";
                                        if (Form1denglu.main.bangfeiname.Length < 4)
                                        {
                                            textBox15.Text = "合计" + Form1denglu.main.bangfeiname;
                                        }
                                        else
                                        {
                                            textBox15.Text = Form1denglu.main.bangfeiname;
                                        }
                                        textBox18.DataField = "合计金额";
                                        textBox20.DataField = "合计金额";
                                        // These boxes may have been hidden one level up when
                                        // freight was off, so they are forced visible to show the
                                        // amount.
                                        textBox15.Visible = true;
                                        textBox18.Visible = true;
                                        textBox20.Visible = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (Form1denglu.main.qiyongyunfei == "1")
            {
                // With pinmingzukuan at 21 or less and freight enabled, the totals occupy the
                // first four slots: car count in 81, weight in 82, amount in 93 and freight in 94.
                // When freight is off at this width, the constructor changes none of these
                // controls and they keep their designer settings.
                textBox81.Text = "合计车数";
                textBox86.DataField = "车数";
                textBox91.DataField = "车数";
                textBox82.Text = "合计重量";
                textBox87.DataField = "合计重量";
                textBox92.DataField = "合计重量";
                if (Form1denglu.main.bangfeiname.Length < 4)
                {
                    textBox93.Text = "合计" + Form1denglu.main.bangfeiname;
                }
                else
                {
                    textBox93.Text = Form1denglu.main.bangfeiname;
                }
                textBox95.DataField = "合计金额";
                textBox97.DataField = "合计金额";
                textBox94.Text = "合计" + Form1denglu.main.yunfeiname;
                textBox96.DataField = Form1denglu.main.yunfeiname;
                textBox98.DataField = Form1denglu.main.yunfeiname;
                // As in the wider layouts, only the freight box receives subtotal settings here,
                // resetting per groupHeader1 group.
                textBox98.SummaryGroup = "groupHeader1";
                textBox98.SummaryRunning = SummaryRunning.Group;
                textBox98.SummaryType = SummaryType.SubTotal;

                // Every slot after 94 is hidden because no more columns are needed at this width.
                textBox54.Visible = false;
                textBox58.Visible = false;
                textBox62.Visible = false;
                textBox63.Visible = false;
                textBox65.Visible = false;
                textBox67.Visible = false;
                textBox64.Visible = false;
                textBox66.Visible = false;
                textBox68.Visible = false;
                textBox2.Visible = false;
                textBox29.Visible = false;
                textBox32.Visible = false;
                textBox25.Visible = false;
                textBox13.Visible = false;
                textBox31.Visible = false;
                textBox15.Visible = false;
                textBox18.Visible = false;
                textBox20.Visible = false;
            }
		}

        //标头打印位置
        private void kehuzhongyilanbiao16_ReportStart(object sender, EventArgs e)
        {
            // The paper is chosen by a string compare against "zhengban". Any other value,
            // including null, takes the 11.69-inch branch.
            System.Drawing.Printing.PaperSize Custompaper;
            if (Form1denglu.main.a4zhengban == "zhengban")
            {
                // PaperSize takes hundredths of an inch, so 827 × 1100 is 8.27 × 11 inches and 827
                // × 1169 is 8.27 × 11.69 inches.
                Custompaper = new PaperSize("Custom Paper Size", 827, 1100);
            }
            else
            {
                Custompaper = new PaperSize("Custom Paper Size", 827, 1169);
            }

            // The report page is laid out landscape with a custom paper kind, which is why the
            // PaperSize set on the printer must be the custom object built above.
            this.PageSettings.Orientation = PageOrientation.Landscape;
            this.PageSettings.PaperKind = PaperKind.Custom;
            this.Document.Printer.PaperSize = Custompaper;

            //方向竖向打印
            this.Document.Printer.Landscape = false;
            // This test must match the one above so the page width equals the paper's long side
            // (11 or 11.69 inches) and the page height its short side (8.27 inches). The report is laid out
            // landscape while the printer paper stays portrait.
            if (Form1denglu.main.a4zhengban == "zhengban")
            {
                this.PageSettings.PaperWidth = 11f;

            }
            else
            {
                this.PageSettings.PaperWidth = 11.69f;

            }
            // The short side stays 8.27 inches in both branches; only the width differs.
            this.PageSettings.PaperHeight = 8.27f;
            // Margins use the same inch units as PaperWidth. Top, bottom and left get 0.4 inch and
            // the right gets 0.2 inch, leaving 10.4 or 11.09 inches of printable width.
            this.PageSettings.Margins.Top = (float)0.4f;
            this.PageSettings.Margins.Bottom = (float)0.4f;
            this.PageSettings.Margins.Left = (float)0.4f;
            this.PageSettings.Margins.Right = (float)0.2f;


        }

        /// <summary>
        /// Runs before each detail row is printed and gives every visible control in the detail
        /// section the height of the tallest visible one, so all cells in the row end at the same
        /// bottom edge.
        /// </summary>
        private void detail_BeforePrint(object sender, EventArgs e)
        {

            // The starting value is taken from control 0 whether or not it is visible, so a hidden
            // control 0 still sets a lower bound. This also requires the section to have at least
            // one control. For example, with control 0 at 0.2 and visible controls at 0.25 and
            // 0.3, the result is 0.3.
            float height = this.Sections["detail"].Controls[0].Height;
            // Hidden controls are skipped when searching for the maximum, so a tall hidden box
            // never stretches the row.
            for (int i = 1; i < this.Sections["detail"].Controls.Count; i++)
            {
                if (this.Sections["detail"].Controls[i].Visible)
                {
                    if (this.Sections["detail"].Controls[i].Height > height)
                    {
                        height = this.Sections["detail"].Controls[i].Height;
                    }
                }
            }
            // The second pass starts at index 0 and resizes only visible controls, so hidden ones
            // keep their own height.
            for (int i = 0; i < this.Sections["detail"].Controls.Count; i++)
            {
                if (this.Sections["detail"].Controls[i].Visible)
                {
                    this.Sections["detail"].Controls[i].Height = height;
                }
            }
        }

        /// <summary>
        /// Writes the running row number into the detail box named "ID" each time a detail row is
        /// formatted.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            // The control named "ID" must exist in the detail section and be a TextBox, otherwise
            // the lookup or the cast throws.
            TextBox t = (TextBox)this.Sections["detail"].Controls["ID"];
            // Post-increment writes the current value and then advances it, so the first row shows
            // "1" and the next row shows "2".
            t.Text = row++.ToString();
        }
    }
}
