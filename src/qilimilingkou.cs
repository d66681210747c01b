/*
 * Builds a single-band weighing slip with ActiveReports and prints it on one or two printers
 * chosen by settings on Form1denglu.main. The constructor lays out the controls and then swaps in
 * a custom paper size. While the report renders, detail_Format rewrites the text each bound label
 * received from its DataField: it adds prefixes, hides labels and picks fonts. Printing is a
 * separate step: bangdaninit prints whatever pages base.Document holds at the time it is called.
 */
using DataDynamics.ActiveReports;
using System.ComponentModel;
using System.Drawing;

namespace JALBELIO
{
    public class qilimilingkou : global::DataDynamics.ActiveReports.ActiveReport3
    {
        /// <summary>
        /// The only section; every label and ruled line in this report sits inside it.
        /// </summary>
        private global::DataDynamics.ActiveReports.Detail detail;
        private global::System.ComponentModel.Container components;
        private global::DataDynamics.ActiveReports.Label label20;
        private global::DataDynamics.ActiveReports.Label label26;
        private global::DataDynamics.ActiveReports.Line line2;
        private global::DataDynamics.ActiveReports.Line line1;
        private global::DataDynamics.ActiveReports.Label label3;
        private global::DataDynamics.ActiveReports.Label label4;
        private global::DataDynamics.ActiveReports.Label label5;
        private global::DataDynamics.ActiveReports.Label label8;
        private global::DataDynamics.ActiveReports.Label label10;
        private global::DataDynamics.ActiveReports.Label label11;
        private global::DataDynamics.ActiveReports.Label label14;
        private global::DataDynamics.ActiveReports.Label label15;
        private global::DataDynamics.ActiveReports.Label label17;
        private global::DataDynamics.ActiveReports.Label label27;
        private global::DataDynamics.ActiveReports.Label label28;
        private global::DataDynamics.ActiveReports.Line line4;
        private global::DataDynamics.ActiveReports.Line line5;
        private global::DataDynamics.ActiveReports.Line line10;
        private global::DataDynamics.ActiveReports.Label label36;
        private global::DataDynamics.ActiveReports.Label label9;
        private global::DataDynamics.ActiveReports.Line line3;
        private global::DataDynamics.ActiveReports.Line line13;
        private global::DataDynamics.ActiveReports.Line line6;
        private global::DataDynamics.ActiveReports.Line line9;
        private global::DataDynamics.ActiveReports.Label label1;
        private global::DataDynamics.ActiveReports.Line line7;
        private global::DataDynamics.ActiveReports.Label label2;
        private global::DataDynamics.ActiveReports.Label label6;
        private global::DataDynamics.ActiveReports.Line line8;
        private global::DataDynamics.ActiveReports.Line line11;
        private global::DataDynamics.ActiveReports.Label label7;
        private global::DataDynamics.ActiveReports.Label label12;
        private global::DataDynamics.ActiveReports.Label label18;
        private global::DataDynamics.ActiveReports.Label label19;
        private global::DataDynamics.ActiveReports.Label label13;
        private global::DataDynamics.ActiveReports.Label label16;
        private global::DataDynamics.ActiveReports.Label label21;
        private global::DataDynamics.ActiveReports.Label label22;
        private global::DataDynamics.ActiveReports.Label label23;

        /// <summary>
        /// The paper setup must come after InitializeComponent, which sets its own 8.27 by 11.69
        /// inch PageSettings. PaperSize takes hundredths of an inch, so 815 by 276 gives an 8.15 by
        /// 2.76 inch slip.
        /// </summary>
        public qilimilingkou()
        {
            InitializeComponent();
            System.Drawing.Printing.PaperSize paperSize = new System.Drawing.Printing.PaperSize("Custom Paper Size", 815, 276);
            base.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            base.Document.Printer.PaperSize = paperSize;
        }

        /// <summary>
        /// Sends the same document once or twice, depending on dayinmoshi. "zhidingshuangda" prints
        /// to dayinji1 and then dayinji2. "shuangda" prints to the current printer and then
        /// dayinji2. "zidingdanda" prints once to dayinji1. Any other value, null included, prints
        /// once to the current printer.
        /// </summary>
        public void bangdaninit()
        {
            if (Form1denglu.main.dayinmoshi == "zhidingshuangda")
            {
                base.Document.Printer.PrinterName = Form1denglu.main.dayinji1;
                base.Document.Print(false, false, false);
                base.Document.Printer.PrinterName = Form1denglu.main.dayinji2;
                base.Document.Print(false, false, false);
            }
            else if (Form1denglu.main.dayinmoshi == "shuangda")
            {
                base.Document.Print(false, false, false);
                // After this switch the printer stays set to dayinji2, so any later Print call
                // goes there too.
                base.Document.Printer.PrinterName = Form1denglu.main.dayinji2;
                base.Document.Print(false, false, false);
            }
            else if (Form1denglu.main.dayinmoshi == "zidingdanda")
            {
                base.Document.Printer.PrinterName = Form1denglu.main.dayinji1;
                base.Document.Print(false, false, false);
            }
            else
            {
                base.Document.Print(false, false, false);
            }
        }

        /// <summary>
        /// Returns the index of the first space, or -1 if there is none. It throws if sss is null.
        /// </summary>
        public int kongge(string sss)
        {
            return sss.IndexOf(" ");
        }

        /// <summary>
        /// Runs for each detail record after the bound values are in the labels. The prefixes are
        /// added on every run, so the labels must be rebound before each record.
        /// </summary>
        private void detail_Format(object sender, global::System.EventArgs e)
        {
            label8.Text = Form1denglu.main.danweiname + ":" + label8.Text;
            label10.Text = "No:" + label10.Text;
            if (Form1denglu.main.liushuiyangshi == "2")
            {
                label10.Visible = false;
            }
            if (Form1denglu.main.kgdun == "吨")
            {
                label16.Text = "吨";
            }
            // If the gross-weight operator field (maozhongsibang) is blank, the tare one
            // (pizhongsibang) is shown in its place. Only one of the two labels is ever visible.
            if (label21.Text.Trim().Length == 0)
            {
                label22.Visible = true;
                label22.Text = "司磅: " + label22.Text;
                label21.Visible = false;
            }
            else
            {
                label21.Visible = true;
                label21.Text = "司磅: " + label21.Text;
                label22.Visible = false;
            }
            // The field is 1.25 inches wide, so a value longer than 7 characters drops from 12pt
            // to 11pt. For example, an 8-character name prints at 11pt.
            if (label14.Text.Length > 7)
            {
                label14.Font = new Font("宋体", 11f);
            }
            // The early return leaves label23's text unwrapped while hidden. Otherwise a count of
            // "3" becomes "第3次打印".
            if (Form1denglu.main.xianshicishu == "0")
            {
                label23.Visible = false;
                return;
            }
            label23.Text = "第" + label23.Text + "次打印";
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
        /// Label positions come from the resource file, not from code. This method also attaches
        /// detail_Format to the band's Format event.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JALBELIO.qilimilingkou));
            detail = new global::DataDynamics.ActiveReports.Detail();
            label20 = new global::DataDynamics.ActiveReports.Label();
            label26 = new global::DataDynamics.ActiveReports.Label();
            line2 = new global::DataDynamics.ActiveReports.Line();
            line1 = new global::DataDynamics.ActiveReports.Line();
            label3 = new global::DataDynamics.ActiveReports.Label();
            label4 = new global::DataDynamics.ActiveReports.Label();
            label5 = new global::DataDynamics.ActiveReports.Label();
            label8 = new global::DataDynamics.ActiveReports.Label();
            label10 = new global::DataDynamics.ActiveReports.Label();
            label11 = new global::DataDynamics.ActiveReports.Label();
            label14 = new global::DataDynamics.ActiveReports.Label();
            label15 = new global::DataDynamics.ActiveReports.Label();
            label17 = new global::DataDynamics.ActiveReports.Label();
            label27 = new global::DataDynamics.ActiveReports.Label();
            label28 = new global::DataDynamics.ActiveReports.Label();
            line4 = new global::DataDynamics.ActiveReports.Line();
            line5 = new global::DataDynamics.ActiveReports.Line();
            line10 = new global::DataDynamics.ActiveReports.Line();
            label36 = new global::DataDynamics.ActiveReports.Label();
            label9 = new global::DataDynamics.ActiveReports.Label();
            line3 = new global::DataDynamics.ActiveReports.Line();
            line13 = new global::DataDynamics.ActiveReports.Line();
            line6 = new global::DataDynamics.ActiveReports.Line();
            line9 = new global::DataDynamics.ActiveReports.Line();
            label1 = new global::DataDynamics.ActiveReports.Label();
            line7 = new global::DataDynamics.ActiveReports.Line();
            label2 = new global::DataDynamics.ActiveReports.Label();
            label6 = new global::DataDynamics.ActiveReports.Label();
            line8 = new global::DataDynamics.ActiveReports.Line();
            line11 = new global::DataDynamics.ActiveReports.Line();
            label7 = new global::DataDynamics.ActiveReports.Label();
            label12 = new global::DataDynamics.ActiveReports.Label();
            label13 = new global::DataDynamics.ActiveReports.Label();
            label18 = new global::DataDynamics.ActiveReports.Label();
            label19 = new global::DataDynamics.ActiveReports.Label();
            label16 = new global::DataDynamics.ActiveReports.Label();
            label21 = new global::DataDynamics.ActiveReports.Label();
            label22 = new global::DataDynamics.ActiveReports.Label();
            label23 = new global::DataDynamics.ActiveReports.Label();
            ((System.ComponentModel.ISupportInitialize)label20).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label26).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label17).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label27).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label28).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label36).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label18).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label19).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label16).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label21).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label22).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label23).BeginInit();
            detail.ColumnSpacing = 0f;
            detail.Controls.AddRange(new global::DataDynamics.ActiveReports.ARControl[]
            {
            label20, label26, line2, line1, label3, label4, label5, label8, label10, label11,
            label14, label15, label17, label27, label28, line4, line5, line10, label36, label9,
            line3, line13, line6, line9, label1, line7, label2, label6, line8, line11,
            label7, label12, label13, label18, label19, label16, label21, label22, label23
            });
            detail.Height = 2.08333325f;
            detail.Name = "detail";
            detail.Format += new global::System.EventHandler(detail_Format);
            label20.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label20.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label20.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label20.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label20.DataField = "pizhongshijian";
            label20.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label20.HyperLink = null;
            label20.Location = (global::System.Drawing.PointF)resources.GetObject("label20.Location");
            label20.Name = "label20";
            label20.Size = new global::System.Drawing.SizeF(2.125f, 0.25f);
            label20.Text = "";
            label26.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Center;
            label26.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label26.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label26.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label26.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label26.DataField = "maozhong";
            label26.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label26.HyperLink = null;
            label26.Location = (global::System.Drawing.PointF)resources.GetObject("label26.Location");
            label26.Name = "label26";
            label26.Size = new global::System.Drawing.SizeF(0.9375f, 0.375f);
            label26.Text = "maozhong";
            label26.VerticalAlignment = global::DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            line2.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line2.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line2.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line2.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line2.LineWeight = 1f;
            line2.Name = "line2";
            line2.X1 = 0.25f;
            line2.X2 = 7.75f;
            line2.Y1 = 1f;
            line2.Y2 = 1f;
            line1.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line1.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line1.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line1.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line1.LineWeight = 1f;
            line1.Name = "line1";
            line1.X1 = 0.25f;
            line1.X2 = 7.75f;
            line1.Y1 = 0.625f;
            line1.Y2 = 0.625f;
            label3.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Center;
            label3.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label3.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label3.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label3.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label3.DataField = "maozhongname";
            label3.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label3.HyperLink = null;
            label3.Location = (global::System.Drawing.PointF)resources.GetObject("label3.Location");
            label3.Name = "label3";
            label3.Size = new global::System.Drawing.SizeF(0.9375f, 0.25f);
            label3.Text = "毛重";
            label3.VerticalAlignment = global::DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            label4.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Center;
            label4.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label4.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label4.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label4.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label4.DataField = "pizhongname";
            label4.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label4.HyperLink = null;
            label4.Location = (global::System.Drawing.PointF)resources.GetObject("label4.Location");
            label4.Name = "label4";
            label4.Size = new global::System.Drawing.SizeF(0.938f, 0.25f);
            label4.Text = "皮重";
            label4.VerticalAlignment = global::DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            label5.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Center;
            label5.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label5.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label5.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label5.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label5.DataField = "jingzhongname";
            label5.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label5.HyperLink = null;
            label5.Location = (global::System.Drawing.PointF)resources.GetObject("label5.Location");
            label5.Name = "label5";
            label5.Size = new global::System.Drawing.SizeF(0.938f, 0.25f);
            label5.Text = "净重";
            label5.VerticalAlignment = global::DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            label8.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label8.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label8.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label8.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label8.DataField = "danwei";
            label8.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label8.HyperLink = null;
            label8.Location = (global::System.Drawing.PointF)resources.GetObject("label8.Location");
            label8.Name = "label8";
            label8.Size = new global::System.Drawing.SizeF(5.875f, 0.25f);
            label8.Text = "danwei";
            label8.VerticalAlignment = global::DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            label10.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Right;
            label10.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label10.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label10.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label10.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label10.DataField = "liushuihao";
            label10.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label10.HyperLink = null;
            label10.Location = (global::System.Drawing.PointF)resources.GetObject("label10.Location");
            label10.Name = "label10";
            label10.Size = new global::System.Drawing.SizeF(3.8125f, 0.25f);
            label10.Text = "liushuihao";
            label10.VerticalAlignment = global::DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            label11.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Center;
            label11.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label11.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label11.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label11.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label11.DataField = "pinmingname";
            label11.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label11.HyperLink = null;
            label11.Location = (global::System.Drawing.PointF)resources.GetObject("label11.Location");
            label11.Name = "label11";
            label11.Size = new global::System.Drawing.SizeF(1.25f, 0.25f);
            label11.Text = "品名";
            label11.VerticalAlignment = global::DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            label14.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Center;
            label14.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label14.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label14.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label14.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label14.DataField = "pinming";
            label14.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label14.HyperLink = null;
            label14.Location = (global::System.Drawing.PointF)resources.GetObject("label14.Location");
            label14.Name = "label14";
            label14.Size = new global::System.Drawing.SizeF(1.25f, 0.375f);
            label14.Text = "品名品名品名品";
            label14.VerticalAlignment = global::DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            label15.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Center;
            label15.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label15.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label15.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label15.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label15.DataField = "chehao";
            label15.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label15.HyperLink = null;
            label15.Location = (global::System.Drawing.PointF)resources.GetObject("label15.Location");
            label15.Name = "label15";
            label15.Size = new global::System.Drawing.SizeF(1.0625f, 0.375f);
            label15.Text = "chehao";
            label15.VerticalAlignment = global::DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            label17.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label17.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label17.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label17.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label17.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label17.HyperLink = null;
            label17.Location = (global::System.Drawing.PointF)resources.GetObject("label17.Location");
            label17.Name = "label17";
            label17.Size = new global::System.Drawing.SizeF(0.8125f, 0.25f);
            label17.Text = "毛重时间:";
            label27.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Center;
            label27.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label27.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label27.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label27.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label27.DataField = "pizhong";
            label27.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label27.HyperLink = null;
            label27.Location = (global::System.Drawing.PointF)resources.GetObject("label27.Location");
            label27.Name = "label27";
            label27.Size = new global::System.Drawing.SizeF(0.9375f, 0.375f);
            label27.Text = "pizhong";
            label27.VerticalAlignment = global::DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            label28.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Center;
            label28.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label28.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label28.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label28.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label28.DataField = "jingzhong";
            label28.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label28.HyperLink = null;
            label28.Location = (global::System.Drawing.PointF)resources.GetObject("label28.Location");
            label28.Name = "label28";
            label28.Size = new global::System.Drawing.SizeF(0.9375f, 0.375f);
            label28.Text = "jingzhong";
            label28.VerticalAlignment = global::DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            line4.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line4.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line4.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line4.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line4.LineWeight = 1f;
            line4.Name = "line4";
            line4.X1 = 0.25f;
            line4.X2 = 7.75f;
            line4.Y1 = 1.375f;
            line4.Y2 = 1.375f;
            line5.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line5.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line5.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line5.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line5.LineWeight = 1f;
            line5.Name = "line5";
            line5.X1 = 0.25f;
            line5.X2 = 0.25f;
            line5.Y1 = 0.625f;
            line5.Y2 = 1.375f;
            line10.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line10.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line10.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line10.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line10.LineWeight = 1f;
            line10.Name = "line10";
            line10.X1 = 7.25f;
            line10.X2 = 7.25f;
            line10.Y1 = 0.625f;
            line10.Y2 = 1.375f;
            label36.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Center;
            label36.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label36.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label36.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label36.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label36.DataField = "gongsiname";
            label36.Font = new global::System.Drawing.Font("宋体", 15f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 134);
            label36.HyperLink = null;
            label36.Location = (global::System.Drawing.PointF)resources.GetObject("label36.Location");
            label36.Name = "label36";
            label36.Size = new global::System.Drawing.SizeF(7.5f, 0.3125f);
            label36.Text = "***有限公司";
            label36.VerticalAlignment = global::DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            label9.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Center;
            label9.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label9.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label9.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label9.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label9.DataField = "chehaoname";
            label9.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label9.HyperLink = null;
            label9.Location = (global::System.Drawing.PointF)resources.GetObject("label9.Location");
            label9.Name = "label9";
            label9.Size = new global::System.Drawing.SizeF(1.0625f, 0.25f);
            label9.Text = "车号";
            label9.VerticalAlignment = global::DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            line3.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line3.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line3.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line3.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line3.LineWeight = 1f;
            line3.Name = "line3";
            line3.X1 = 3.5f;
            line3.X2 = 3.5f;
            line3.Y1 = 0.625f;
            line3.Y2 = 1.375f;
            line13.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line13.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line13.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line13.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line13.LineWeight = 1f;
            line13.Name = "line13";
            line13.X1 = 5.375f;
            line13.X2 = 5.375f;
            line13.Y1 = 0.625f;
            line13.Y2 = 1.375f;
            line6.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line6.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line6.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line6.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line6.LineWeight = 1f;
            line6.Name = "line6";
            line6.X1 = 1.3125f;
            line6.X2 = 1.3125f;
            line6.Y1 = 0.625f;
            line6.Y2 = 1.375f;
            line9.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line9.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line9.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line9.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line9.LineWeight = 1f;
            line9.Name = "line9";
            line9.X1 = 2.5625f;
            line9.X2 = 2.5625f;
            line9.Y1 = 0.625f;
            line9.Y2 = 1.375f;
            label1.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label1.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label1.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label1.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label1.DataField = "dibuwenzi";
            label1.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label1.HyperLink = null;
            label1.Location = (global::System.Drawing.PointF)resources.GetObject("label1.Location");
            label1.Name = "label1";
            label1.Size = new global::System.Drawing.SizeF(7.5f, 0.25f);
            label1.Text = "dibuwenzi";
            label1.VerticalAlignment = global::DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            line7.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line7.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line7.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line7.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line7.LineWeight = 1f;
            line7.Name = "line7";
            line7.X1 = 4.4375f;
            line7.X2 = 4.4375f;
            line7.Y1 = 0.625f;
            line7.Y2 = 1.375f;
            label2.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Center;
            label2.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label2.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label2.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label2.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label2.DataField = "kouliangname";
            label2.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label2.HyperLink = null;
            label2.Location = (global::System.Drawing.PointF)resources.GetObject("label2.Location");
            label2.Name = "label2";
            label2.Size = new global::System.Drawing.SizeF(0.938f, 0.25f);
            label2.Text = "扣吨";
            label2.VerticalAlignment = global::DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            label6.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Center;
            label6.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label6.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label6.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label6.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label6.DataField = "shijikouliang";
            label6.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label6.HyperLink = null;
            label6.Location = (global::System.Drawing.PointF)resources.GetObject("label6.Location");
            label6.Name = "label6";
            label6.Size = new global::System.Drawing.SizeF(0.9375f, 0.375f);
            label6.Text = "shijikou";
            label6.VerticalAlignment = global::DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            line8.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line8.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line8.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line8.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line8.LineWeight = 1f;
            line8.Name = "line8";
            line8.X1 = 6.3125f;
            line8.X2 = 6.3125f;
            line8.Y1 = 0.625f;
            line8.Y2 = 1.375f;
            line11.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line11.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line11.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line11.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            line11.LineWeight = 1f;
            line11.Name = "line11";
            line11.X1 = 7.75f;
            line11.X2 = 7.75f;
            line11.Y1 = 0.625f;
            line11.Y2 = 1.375f;
            label7.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Center;
            label7.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label7.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label7.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label7.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label7.DataField = "shizhongname";
            label7.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label7.HyperLink = null;
            label7.Location = (global::System.Drawing.PointF)resources.GetObject("label7.Location");
            label7.Name = "label7";
            label7.Size = new global::System.Drawing.SizeF(0.938f, 0.25f);
            label7.Text = "结算数";
            label7.VerticalAlignment = global::DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            label12.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Center;
            label12.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label12.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label12.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label12.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label12.DataField = "shizhong";
            label12.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label12.HyperLink = null;
            label12.Location = (global::System.Drawing.PointF)resources.GetObject("label12.Location");
            label12.Name = "label12";
            label12.Size = new global::System.Drawing.SizeF(0.9375f, 0.375f);
            label12.Text = "shizhong";
            label12.VerticalAlignment = global::DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            label13.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Center;
            label13.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label13.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label13.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label13.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label13.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label13.HyperLink = null;
            label13.Location = (global::System.Drawing.PointF)resources.GetObject("label13.Location");
            label13.Name = "label13";
            label13.Size = new global::System.Drawing.SizeF(0.5f, 0.25f);
            label13.Text = "单位";
            label13.VerticalAlignment = global::DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            label18.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label18.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label18.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label18.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label18.DataField = "maozhongshijian";
            label18.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label18.HyperLink = null;
            label18.Location = (global::System.Drawing.PointF)resources.GetObject("label18.Location");
            label18.Name = "label18";
            label18.Size = new global::System.Drawing.SizeF(1.9375f, 0.25f);
            label18.Text = "";
            label19.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label19.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label19.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label19.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label19.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label19.HyperLink = null;
            label19.Location = (global::System.Drawing.PointF)resources.GetObject("label19.Location");
            label19.Name = "label19";
            label19.Size = new global::System.Drawing.SizeF(0.8125f, 0.25f);
            label19.Text = "皮重时间:";
            label16.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Center;
            label16.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label16.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label16.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label16.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label16.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label16.HyperLink = null;
            label16.Location = (global::System.Drawing.PointF)resources.GetObject("label16.Location");
            label16.Name = "label16";
            label16.Size = new global::System.Drawing.SizeF(0.5f, 0.25f);
            label16.Text = "kg";
            label16.VerticalAlignment = global::DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
            label21.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Right;
            label21.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label21.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label21.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label21.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label21.DataField = "maozhongsibang";
            label21.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label21.HyperLink = null;
            label21.Location = (global::System.Drawing.PointF)resources.GetObject("label21.Location");
            label21.Name = "label21";
            label21.Size = new global::System.Drawing.SizeF(1.9375f, 0.25f);
            label21.Text = "司磅:";
            label22.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Right;
            label22.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label22.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label22.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label22.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label22.DataField = "pizhongsibang";
            label22.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label22.HyperLink = null;
            label22.Location = (global::System.Drawing.PointF)resources.GetObject("label22.Location");
            label22.Name = "label22";
            label22.Size = new global::System.Drawing.SizeF(1.9375f, 0.25f);
            label22.Text = "司磅:";
            label23.Alignment = global::DataDynamics.ActiveReports.TextAlignment.Right;
            label23.Border.BottomStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label23.Border.LeftStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label23.Border.RightStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label23.Border.TopStyle = global::DataDynamics.ActiveReports.BorderLineStyle.None;
            label23.DataField = "dayincishu";
            label23.Font = new global::System.Drawing.Font("宋体", 10.5f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            label23.HyperLink = null;
            label23.Location = (global::System.Drawing.PointF)resources.GetObject("label23.Location");
            label23.Name = "label23";
            label23.Size = new global::System.Drawing.SizeF(1.6875f, 0.25f);
            label23.Text = "dayincishu";
            base.PageSettings.PaperHeight = 11.69f;
            base.PageSettings.PaperWidth = 8.27f;
            base.PrintWidth = 7.78125f;
            base.Script = resources.GetString("$this.Script");
            base.Sections.Add(detail);
            ((System.ComponentModel.ISupportInitialize)label20).EndInit();
            ((System.ComponentModel.ISupportInitialize)label26).EndInit();
            ((System.ComponentModel.ISupportInitialize)label3).EndInit();
            ((System.ComponentModel.ISupportInitialize)label4).EndInit();
            ((System.ComponentModel.ISupportInitialize)label5).EndInit();
            ((System.ComponentModel.ISupportInitialize)label8).EndInit();
            ((System.ComponentModel.ISupportInitialize)label10).EndInit();
            ((System.ComponentModel.ISupportInitialize)label11).EndInit();
            ((System.ComponentModel.ISupportInitialize)label14).EndInit();
            ((System.ComponentModel.ISupportInitialize)label15).EndInit();
            ((System.ComponentModel.ISupportInitialize)label17).EndInit();
            ((System.ComponentModel.ISupportInitialize)label27).EndInit();
            ((System.ComponentModel.ISupportInitialize)label28).EndInit();
            ((System.ComponentModel.ISupportInitialize)label36).EndInit();
            ((System.ComponentModel.ISupportInitialize)label9).EndInit();
            ((System.ComponentModel.ISupportInitialize)label1).EndInit();
            ((System.ComponentModel.ISupportInitialize)label2).EndInit();
            ((System.ComponentModel.ISupportInitialize)label6).EndInit();
            ((System.ComponentModel.ISupportInitialize)label7).EndInit();
            ((System.ComponentModel.ISupportInitialize)label12).EndInit();
            ((System.ComponentModel.ISupportInitialize)label13).EndInit();
            ((System.ComponentModel.ISupportInitialize)label18).EndInit();
            ((System.ComponentModel.ISupportInitialize)label19).EndInit();
            ((System.ComponentModel.ISupportInitialize)label16).EndInit();
            ((System.ComponentModel.ISupportInitialize)label21).EndInit();
            ((System.ComponentModel.ISupportInitialize)label22).EndInit();
            ((System.ComponentModel.ISupportInitialize)label23).EndInit();
        }
    }
}
