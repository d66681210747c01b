/*
 * Lays out and prints a single-section weighing slip on narrow custom paper, with most labels
 * bound to data fields such as weights, plate, product, price and fee. The constructor picks the
 * printer and paper size. detail_Format rewrites the serial-number label and adds unit suffixes to
 * weights and money as each detail section is formatted. bangdaninit then prints the document one
 * to three times, to one or two printers, depending on the print mode held in Form1denglu.main.
 */
namespace JALBELIO
{
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;

    public class paiche19 : ActiveReport3
    {
        private Detail detail;
        private IContainer components;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Label label11;
        private DataDynamics.ActiveReports.Label label12;
        private DataDynamics.ActiveReports.Label label14;
        private DataDynamics.ActiveReports.Label label15;
        private DataDynamics.ActiveReports.Label label16;
        private DataDynamics.ActiveReports.Label label18;
        private DataDynamics.ActiveReports.Label label19;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.Label label23;
        private DataDynamics.ActiveReports.Label label24;
        private DataDynamics.ActiveReports.Label label25;
        private DataDynamics.ActiveReports.Label label29;
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.Label label30;
        private DataDynamics.ActiveReports.Label label31;
        private DataDynamics.ActiveReports.Label label32;
        private DataDynamics.ActiveReports.Label label33;
        private DataDynamics.ActiveReports.Label label35;
        private DataDynamics.ActiveReports.Label label36;
        private DataDynamics.ActiveReports.Label label39;
        private DataDynamics.ActiveReports.Label label4;
        private DataDynamics.ActiveReports.Label label40;
        private DataDynamics.ActiveReports.Label label41;
        private DataDynamics.ActiveReports.Label label42;
        private DataDynamics.ActiveReports.Label label5;
        private DataDynamics.ActiveReports.Label label6;
        private DataDynamics.ActiveReports.Label label7;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.TextBox textBox1;

        public paiche19()
        {
            this.InitializeComponent();
            try
            {
                // Only a printer name other than the default-printer setting is applied; if
                // setting it throws, the error is swallowed and the document keeps its current
                // printer.
                if (Form1denglu.main.paichedayinji != "默认打印机")
                {
                    base.Document.Printer.PrinterName = Form1denglu.main.paichedayinji;
                }
            }
            catch
            {
            }
            // PaperSize takes hundredths of an inch, so 282 × 512 is 2.82 × 5.12 in. That just
            // fits the 2.718 in print width and the 5.021 in detail section.
            PaperSize p = new PaperSize("Custom Paper Size", 282, 0x200);
            base.PageSettings.PaperKind = PaperKind.Custom;
            base.Document.Printer.PaperSize = p;
        }

        /// <summary>
        /// Printer name changes stay on the report, so a later call starts from the last printer
        /// set. In "shuangda" mode, the first copy goes to whichever printer is current, not
        /// necessarily dayinji1.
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
                // A beiyong2 of "1" adds two extra copies, so this branch prints three in total.
                if (Form1denglu.main.beiyong2 == "1")
                {
                    base.Document.Print(false, false, false);
                    base.Document.Print(false, false, false);
                }
                base.Document.Print(false, false, false);
            }
        }

        /// <summary>
        /// Hiding label29 does not skip the rewrite below; its text is changed either way.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            if (Form1denglu.main.liushuiyangshi == "2")
            {
                this.label29.Visible = false;
            }
            try
            {
                try
                {
                    // kongge gives the first space's index, so the text from that space on is kept
                    // and " 00" becomes "No:". For example, "A 00123" gives Substring(1) = "
                    // 00123", which becomes "No:123". With no space, Substring(-1) throws and the
                    // inner catch leaves the text unchanged while the later steps still run.
                    this.label29.Text = this.label29.Text.Substring(this.kongge(this.label29.Text)).Replace(" 00", "No:");
                }
                catch
                {
                }
                // Units are added only to non-blank weights, so empty fields stay empty. Any
                // exception in these appends is caught by the outer block and skips the remaining
                // ones.
                if (this.label39.Text.Trim().Length > 0)
                {
                    DataDynamics.ActiveReports.Label local1 = this.label39;
                    local1.Text = local1.Text + " " + Form1denglu.main.kgdun;
                }
                if (this.label40.Text.Trim().Length > 0)
                {
                    DataDynamics.ActiveReports.Label local2 = this.label40;
                    local2.Text = local2.Text + " " + Form1denglu.main.kgdun;
                }
                if (this.label41.Text.Trim().Length > 0)
                {
                    DataDynamics.ActiveReports.Label local3 = this.label41;
                    local3.Text = local3.Text + " " + Form1denglu.main.kgdun;
                }
                // The price and fee get the yuan suffix under the same non-blank rule.
                if (this.label16.Text.Trim().Length > 0)
                {
                    this.label16.Text = this.label16.Text + " 元";
                }
                if (this.label19.Text.Trim().Length > 0)
                {
                    this.label19.Text = this.label19.Text + " 元";
                }
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: control positions come from the resource file, and hooking detail.Format
        /// here is what makes detail_Format run. The constructor's custom paper settings run after
        /// this method and are applied on top of the page size set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(paiche19));
            this.detail = new Detail();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.label41 = new DataDynamics.ActiveReports.Label();
            this.label39 = new DataDynamics.ActiveReports.Label();
            this.label25 = new DataDynamics.ActiveReports.Label();
            this.label32 = new DataDynamics.ActiveReports.Label();
            this.label23 = new DataDynamics.ActiveReports.Label();
            this.label24 = new DataDynamics.ActiveReports.Label();
            this.label29 = new DataDynamics.ActiveReports.Label();
            this.label30 = new DataDynamics.ActiveReports.Label();
            this.label31 = new DataDynamics.ActiveReports.Label();
            this.label33 = new DataDynamics.ActiveReports.Label();
            this.label35 = new DataDynamics.ActiveReports.Label();
            this.label36 = new DataDynamics.ActiveReports.Label();
            this.label40 = new DataDynamics.ActiveReports.Label();
            this.label42 = new DataDynamics.ActiveReports.Label();
            this.label3 = new DataDynamics.ActiveReports.Label();
            this.label11 = new DataDynamics.ActiveReports.Label();
            this.label12 = new DataDynamics.ActiveReports.Label();
            this.label14 = new DataDynamics.ActiveReports.Label();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.label15 = new DataDynamics.ActiveReports.Label();
            this.label16 = new DataDynamics.ActiveReports.Label();
            this.label18 = new DataDynamics.ActiveReports.Label();
            this.label19 = new DataDynamics.ActiveReports.Label();
            this.label4 = new DataDynamics.ActiveReports.Label();
            this.label5 = new DataDynamics.ActiveReports.Label();
            this.label6 = new DataDynamics.ActiveReports.Label();
            this.label7 = new DataDynamics.ActiveReports.Label();
            ((ISupportInitialize)this.label1).BeginInit();
            ((ISupportInitialize)this.label41).BeginInit();
            ((ISupportInitialize)this.label39).BeginInit();
            ((ISupportInitialize)this.label25).BeginInit();
            ((ISupportInitialize)this.label32).BeginInit();
            ((ISupportInitialize)this.label23).BeginInit();
            ((ISupportInitialize)this.label24).BeginInit();
            ((ISupportInitialize)this.label29).BeginInit();
            ((ISupportInitialize)this.label30).BeginInit();
            ((ISupportInitialize)this.label31).BeginInit();
            ((ISupportInitialize)this.label33).BeginInit();
            ((ISupportInitialize)this.label35).BeginInit();
            ((ISupportInitialize)this.label36).BeginInit();
            ((ISupportInitialize)this.label40).BeginInit();
            ((ISupportInitialize)this.label42).BeginInit();
            ((ISupportInitialize)this.label3).BeginInit();
            ((ISupportInitialize)this.label11).BeginInit();
            ((ISupportInitialize)this.label12).BeginInit();
            ((ISupportInitialize)this.label14).BeginInit();
            ((ISupportInitialize)this.textBox1).BeginInit();
            ((ISupportInitialize)this.label2).BeginInit();
            ((ISupportInitialize)this.label15).BeginInit();
            ((ISupportInitialize)this.label16).BeginInit();
            ((ISupportInitialize)this.label18).BeginInit();
            ((ISupportInitialize)this.label19).BeginInit();
            ((ISupportInitialize)this.label4).BeginInit();
            ((ISupportInitialize)this.label5).BeginInit();
            ((ISupportInitialize)this.label6).BeginInit();
            ((ISupportInitialize)this.label7).BeginInit();
            this.detail.ColumnSpacing = 0f;
            this.detail.Controls.AddRange(new ARControl[] { 
                this.label1, this.label41, this.label39, this.label25, this.label32, this.label23, this.label24, this.label29, this.label30, this.label31, this.label33, this.label35, 
                this.label36, this.label40, this.label42, this.label3, this.label11, this.label12, this.label14, this.line1, this.textBox1, this.label2, this.label15, this.label16, 
                this.label18, this.label19, this.label4, this.label5, this.label6, this.label7
             });
            this.detail.Height = 5.021f;
            this.detail.Name = "detail";
            this.detail.Format += new EventHandler(this.detail_Format);
            this.label1.Alignment = TextAlignment.Center;
            this.label1.Border.BottomStyle = BorderLineStyle.None;
            this.label1.Border.LeftStyle = BorderLineStyle.None;
            this.label1.Border.RightStyle = BorderLineStyle.None;
            this.label1.Border.TopStyle = BorderLineStyle.None;
            this.label1.DataField = "guige";
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label1.HyperLink = null;
            this.label1.Location = (PointF)resources.GetObject("label1.Location");
            this.label1.Name = "label1";
            this.label1.Size = new SizeF(1.5625f, 0.3125f);
            this.label1.Text = "guige";
            this.label1.VerticalAlignment = VerticalTextAlignment.Bottom;
            this.label41.Alignment = TextAlignment.Center;
            this.label41.Border.BottomStyle = BorderLineStyle.None;
            this.label41.Border.LeftStyle = BorderLineStyle.None;
            this.label41.Border.RightStyle = BorderLineStyle.None;
            this.label41.Border.TopStyle = BorderLineStyle.None;
            this.label41.DataField = "jingzhong";
            this.label41.Font = new System.Drawing.Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label41.HyperLink = null;
            this.label41.Location = (PointF)resources.GetObject("label41.Location");
            this.label41.Name = "label41";
            this.label41.Size = new SizeF(1.5625f, 0.3125f);
            this.label41.Text = "jingz";
            this.label41.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label39.Alignment = TextAlignment.Center;
            this.label39.Border.BottomStyle = BorderLineStyle.None;
            this.label39.Border.LeftStyle = BorderLineStyle.None;
            this.label39.Border.RightStyle = BorderLineStyle.None;
            this.label39.Border.TopStyle = BorderLineStyle.None;
            this.label39.DataField = "maozhong";
            this.label39.Font = new System.Drawing.Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label39.HyperLink = null;
            this.label39.Location = (PointF)resources.GetObject("label39.Location");
            this.label39.Name = "label39";
            this.label39.Size = new SizeF(1.5625f, 0.3125f);
            this.label39.Text = "123456";
            this.label39.VerticalAlignment = VerticalTextAlignment.Bottom;
            this.label25.Alignment = TextAlignment.Center;
            this.label25.Border.BottomStyle = BorderLineStyle.None;
            this.label25.Border.LeftStyle = BorderLineStyle.None;
            this.label25.Border.RightStyle = BorderLineStyle.None;
            this.label25.Border.TopStyle = BorderLineStyle.None;
            this.label25.DataField = "danwei";
            this.label25.Font = new System.Drawing.Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label25.HyperLink = null;
            this.label25.Location = (PointF)resources.GetObject("label25.Location");
            this.label25.Name = "label25";
            this.label25.Size = new SizeF(1.5625f, 0.3125f);
            this.label25.Text = "danwei";
            this.label25.VerticalAlignment = VerticalTextAlignment.Bottom;
            this.label32.Alignment = TextAlignment.Center;
            this.label32.Border.BottomStyle = BorderLineStyle.None;
            this.label32.Border.LeftStyle = BorderLineStyle.None;
            this.label32.Border.RightStyle = BorderLineStyle.None;
            this.label32.Border.TopStyle = BorderLineStyle.None;
            this.label32.DataField = "pinming";
            this.label32.Font = new System.Drawing.Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label32.HyperLink = null;
            this.label32.Location = (PointF)resources.GetObject("label32.Location");
            this.label32.Name = "label32";
            this.label32.Size = new SizeF(1.5625f, 0.3125f);
            this.label32.Text = "pinming";
            this.label32.VerticalAlignment = VerticalTextAlignment.Bottom;
            this.label23.Alignment = TextAlignment.Center;
            this.label23.Border.BottomStyle = BorderLineStyle.None;
            this.label23.Border.LeftStyle = BorderLineStyle.None;
            this.label23.Border.RightStyle = BorderLineStyle.None;
            this.label23.Border.TopStyle = BorderLineStyle.None;
            this.label23.DataField = "jingzhongname";
            this.label23.Font = new System.Drawing.Font("宋体", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label23.HyperLink = null;
            this.label23.Location = (PointF)resources.GetObject("label23.Location");
            this.label23.Name = "label23";
            this.label23.Size = new SizeF(0.875f, 0.3125f);
            this.label23.Text = "净重";
            this.label23.VerticalAlignment = VerticalTextAlignment.Bottom;
            this.label24.Alignment = TextAlignment.Center;
            this.label24.Border.BottomStyle = BorderLineStyle.None;
            this.label24.Border.LeftStyle = BorderLineStyle.None;
            this.label24.Border.RightStyle = BorderLineStyle.None;
            this.label24.Border.TopStyle = BorderLineStyle.None;
            this.label24.DataField = "danweiname";
            this.label24.Font = new System.Drawing.Font("宋体", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label24.HyperLink = null;
            this.label24.Location = (PointF)resources.GetObject("label24.Location");
            this.label24.Name = "label24";
            this.label24.Size = new SizeF(0.875f, 0.3125f);
            this.label24.Text = "单位";
            this.label24.VerticalAlignment = VerticalTextAlignment.Bottom;
            this.label29.Alignment = TextAlignment.Center;
            this.label29.Border.BottomStyle = BorderLineStyle.None;
            this.label29.Border.LeftStyle = BorderLineStyle.None;
            this.label29.Border.RightStyle = BorderLineStyle.None;
            this.label29.Border.TopStyle = BorderLineStyle.None;
            this.label29.DataField = "liushuihao";
            this.label29.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label29.HyperLink = null;
            this.label29.Location = (PointF)resources.GetObject("label29.Location");
            this.label29.Name = "label29";
            this.label29.Size = new SizeF(1.3125f, 0.3125f);
            this.label29.Text = "liushuihao";
            this.label29.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label30.Alignment = TextAlignment.Center;
            this.label30.Border.BottomStyle = BorderLineStyle.None;
            this.label30.Border.LeftStyle = BorderLineStyle.None;
            this.label30.Border.RightStyle = BorderLineStyle.None;
            this.label30.Border.TopStyle = BorderLineStyle.None;
            this.label30.DataField = "pinmingname";
            this.label30.Font = new System.Drawing.Font("宋体", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label30.HyperLink = null;
            this.label30.Location = (PointF)resources.GetObject("label30.Location");
            this.label30.Name = "label30";
            this.label30.Size = new SizeF(0.875f, 0.3125f);
            this.label30.Text = "品名";
            this.label30.VerticalAlignment = VerticalTextAlignment.Bottom;
            this.label31.Alignment = TextAlignment.Center;
            this.label31.Border.BottomStyle = BorderLineStyle.None;
            this.label31.Border.LeftStyle = BorderLineStyle.None;
            this.label31.Border.RightStyle = BorderLineStyle.None;
            this.label31.Border.TopStyle = BorderLineStyle.None;
            this.label31.DataField = "chehaoname";
            this.label31.Font = new System.Drawing.Font("宋体", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label31.HyperLink = null;
            this.label31.Location = (PointF)resources.GetObject("label31.Location");
            this.label31.Name = "label31";
            this.label31.Size = new SizeF(0.875f, 0.3125f);
            this.label31.Text = "车号";
            this.label31.VerticalAlignment = VerticalTextAlignment.Bottom;
            this.label33.Alignment = TextAlignment.Center;
            this.label33.Border.BottomStyle = BorderLineStyle.None;
            this.label33.Border.LeftStyle = BorderLineStyle.None;
            this.label33.Border.RightStyle = BorderLineStyle.None;
            this.label33.Border.TopStyle = BorderLineStyle.None;
            this.label33.DataField = "chehao";
            this.label33.Font = new System.Drawing.Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label33.HyperLink = null;
            this.label33.Location = (PointF)resources.GetObject("label33.Location");
            this.label33.Name = "label33";
            this.label33.Size = new SizeF(1.5625f, 0.3125f);
            this.label33.Text = "chehao";
            this.label33.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label35.Alignment = TextAlignment.Center;
            this.label35.Border.BottomStyle = BorderLineStyle.None;
            this.label35.Border.LeftStyle = BorderLineStyle.None;
            this.label35.Border.RightStyle = BorderLineStyle.None;
            this.label35.Border.TopStyle = BorderLineStyle.None;
            this.label35.Font = new System.Drawing.Font("宋体", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label35.HyperLink = null;
            this.label35.Location = (PointF)resources.GetObject("label35.Location");
            this.label35.Name = "label35";
            this.label35.Size = new SizeF(0.875f, 0.3125f);
            this.label35.Text = "毛重";
            this.label35.VerticalAlignment = VerticalTextAlignment.Bottom;
            this.label36.Alignment = TextAlignment.Center;
            this.label36.Border.BottomStyle = BorderLineStyle.None;
            this.label36.Border.LeftStyle = BorderLineStyle.None;
            this.label36.Border.RightStyle = BorderLineStyle.None;
            this.label36.Border.TopStyle = BorderLineStyle.None;
            this.label36.Font = new System.Drawing.Font("宋体", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label36.HyperLink = null;
            this.label36.Location = (PointF)resources.GetObject("label36.Location");
            this.label36.Name = "label36";
            this.label36.Size = new SizeF(0.875f, 0.3125f);
            this.label36.Text = "皮重";
            this.label36.VerticalAlignment = VerticalTextAlignment.Bottom;
            this.label40.Alignment = TextAlignment.Center;
            this.label40.Border.BottomStyle = BorderLineStyle.None;
            this.label40.Border.LeftStyle = BorderLineStyle.None;
            this.label40.Border.RightStyle = BorderLineStyle.None;
            this.label40.Border.TopStyle = BorderLineStyle.None;
            this.label40.DataField = "pizhong";
            this.label40.Font = new System.Drawing.Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label40.HyperLink = null;
            this.label40.Location = (PointF)resources.GetObject("label40.Location");
            this.label40.Name = "label40";
            this.label40.Size = new SizeF(1.5625f, 0.3125f);
            this.label40.Text = "piz";
            this.label40.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label42.Alignment = TextAlignment.Right;
            this.label42.Border.BottomStyle = BorderLineStyle.None;
            this.label42.Border.LeftStyle = BorderLineStyle.None;
            this.label42.Border.RightStyle = BorderLineStyle.None;
            this.label42.Border.TopStyle = BorderLineStyle.None;
            this.label42.DataField = "gongsiname";
            this.label42.Font = new System.Drawing.Font("微软雅黑", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label42.HyperLink = null;
            this.label42.Location = (PointF)resources.GetObject("label42.Location");
            this.label42.Name = "label42";
            this.label42.Size = new SizeF(2.5f, 0.25f);
            this.label42.Text = "***有限公司";
            this.label42.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label3.Alignment = TextAlignment.Right;
            this.label3.Border.BottomStyle = BorderLineStyle.None;
            this.label3.Border.LeftStyle = BorderLineStyle.None;
            this.label3.Border.RightStyle = BorderLineStyle.None;
            this.label3.Border.TopStyle = BorderLineStyle.None;
            this.label3.DataField = "paichetaitou";
            this.label3.Font = new System.Drawing.Font("微软雅黑", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label3.HyperLink = null;
            this.label3.Location = (PointF)resources.GetObject("label3.Location");
            this.label3.Name = "label3";
            this.label3.Size = new SizeF(2.5f, 0.25f);
            this.label3.Text = "paichetaitou";
            this.label3.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label11.Alignment = TextAlignment.Right;
            this.label11.Border.BottomStyle = BorderLineStyle.None;
            this.label11.Border.LeftStyle = BorderLineStyle.None;
            this.label11.Border.RightStyle = BorderLineStyle.None;
            this.label11.Border.TopStyle = BorderLineStyle.None;
            this.label11.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label11.HyperLink = null;
            this.label11.Location = (PointF)resources.GetObject("label11.Location");
            this.label11.Name = "label11";
            this.label11.Size = new SizeF(0.5f, 0.25f);
            this.label11.Text = "司磅:";
            this.label11.VerticalAlignment = VerticalTextAlignment.Bottom;
            this.label12.Alignment = TextAlignment.Right;
            this.label12.Border.BottomStyle = BorderLineStyle.None;
            this.label12.Border.LeftStyle = BorderLineStyle.None;
            this.label12.Border.RightStyle = BorderLineStyle.None;
            this.label12.Border.TopStyle = BorderLineStyle.None;
            this.label12.DataField = "maozhongsibang";
            this.label12.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label12.HyperLink = null;
            this.label12.Location = (PointF)resources.GetObject("label12.Location");
            this.label12.Name = "label12";
            this.label12.Size = new SizeF(0.8125f, 0.25f);
            this.label12.Text = "maozhongsibang";
            this.label12.VerticalAlignment = VerticalTextAlignment.Bottom;
            this.label14.Alignment = TextAlignment.Right;
            this.label14.Border.BottomStyle = BorderLineStyle.None;
            this.label14.Border.LeftStyle = BorderLineStyle.None;
            this.label14.Border.RightStyle = BorderLineStyle.None;
            this.label14.Border.TopStyle = BorderLineStyle.None;
            this.label14.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label14.HyperLink = null;
            this.label14.Location = (PointF)resources.GetObject("label14.Location");
            this.label14.Name = "label14";
            this.label14.Size = new SizeF(0.5f, 0.25f);
            this.label14.Text = "签字:";
            this.label14.VerticalAlignment = VerticalTextAlignment.Bottom;
            this.line1.Border.BottomStyle = BorderLineStyle.None;
            this.line1.Border.LeftStyle = BorderLineStyle.None;
            this.line1.Border.RightStyle = BorderLineStyle.None;
            this.line1.Border.TopStyle = BorderLineStyle.None;
            this.line1.LineStyle = LineStyle.Dash;
            this.line1.LineWeight = 1f;
            this.line1.Name = "line1";
            this.line1.X1 = 0.25f;
            this.line1.X2 = 2.625f;
            this.line1.Y1 = 5f;
            this.line1.Y2 = 5f;
            this.textBox1.Border.BottomStyle = BorderLineStyle.None;
            this.textBox1.Border.LeftStyle = BorderLineStyle.None;
            this.textBox1.Border.RightStyle = BorderLineStyle.None;
            this.textBox1.Border.TopStyle = BorderLineStyle.None;
            this.textBox1.DataField = "riqi";
            this.textBox1.DistinctField = null;
            this.textBox1.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.textBox1.Location = (PointF)resources.GetObject("textBox1.Location");
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = "yy年MM月dd HH时mm";
            this.textBox1.Size = new SizeF(1.5625f, 0.3125f);
            this.textBox1.Text = "textBox1";
            this.textBox1.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label2.Alignment = TextAlignment.Center;
            this.label2.Border.BottomStyle = BorderLineStyle.None;
            this.label2.Border.LeftStyle = BorderLineStyle.None;
            this.label2.Border.RightStyle = BorderLineStyle.None;
            this.label2.Border.TopStyle = BorderLineStyle.None;
            this.label2.DataField = "guigename";
            this.label2.Font = new System.Drawing.Font("宋体", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label2.HyperLink = null;
            this.label2.Location = (PointF)resources.GetObject("label2.Location");
            this.label2.Name = "label2";
            this.label2.Size = new SizeF(0.875f, 0.3125f);
            this.label2.Text = "规格";
            this.label2.VerticalAlignment = VerticalTextAlignment.Bottom;
            this.label15.Alignment = TextAlignment.Center;
            this.label15.Border.BottomStyle = BorderLineStyle.None;
            this.label15.Border.LeftStyle = BorderLineStyle.None;
            this.label15.Border.RightStyle = BorderLineStyle.None;
            this.label15.Border.TopStyle = BorderLineStyle.None;
            this.label15.DataField = "danjianame";
            this.label15.Font = new System.Drawing.Font("宋体", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label15.HyperLink = null;
            this.label15.Location = (PointF)resources.GetObject("label15.Location");
            this.label15.Name = "label15";
            this.label15.Size = new SizeF(0.875f, 0.3125f);
            this.label15.Text = "单价";
            this.label15.VerticalAlignment = VerticalTextAlignment.Bottom;
            this.label16.Alignment = TextAlignment.Center;
            this.label16.Border.BottomStyle = BorderLineStyle.None;
            this.label16.Border.LeftStyle = BorderLineStyle.None;
            this.label16.Border.RightStyle = BorderLineStyle.None;
            this.label16.Border.TopStyle = BorderLineStyle.None;
            this.label16.DataField = "danjia";
            this.label16.Font = new System.Drawing.Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label16.HyperLink = null;
            this.label16.Location = (PointF)resources.GetObject("label16.Location");
            this.label16.Name = "label16";
            this.label16.Size = new SizeF(1.5625f, 0.3125f);
            this.label16.Text = "danjia";
            this.label16.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label18.Alignment = TextAlignment.Center;
            this.label18.Border.BottomStyle = BorderLineStyle.None;
            this.label18.Border.LeftStyle = BorderLineStyle.None;
            this.label18.Border.RightStyle = BorderLineStyle.None;
            this.label18.Border.TopStyle = BorderLineStyle.None;
            this.label18.DataField = "bangfeiname";
            this.label18.Font = new System.Drawing.Font("宋体", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label18.HyperLink = null;
            this.label18.Location = (PointF)resources.GetObject("label18.Location");
            this.label18.Name = "label18";
            this.label18.Size = new SizeF(0.875f, 0.3125f);
            this.label18.Text = "金额";
            this.label18.VerticalAlignment = VerticalTextAlignment.Bottom;
            this.label19.Alignment = TextAlignment.Center;
            this.label19.Border.BottomStyle = BorderLineStyle.None;
            this.label19.Border.LeftStyle = BorderLineStyle.None;
            this.label19.Border.RightStyle = BorderLineStyle.None;
            this.label19.Border.TopStyle = BorderLineStyle.None;
            this.label19.DataField = "feiyong";
            this.label19.Font = new System.Drawing.Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label19.HyperLink = null;
            this.label19.Location = (PointF)resources.GetObject("label19.Location");
            this.label19.Name = "label19";
            this.label19.Size = new SizeF(1.5625f, 0.3125f);
            this.label19.Text = "feiyong";
            this.label19.VerticalAlignment = VerticalTextAlignment.Middle;
            this.label4.Alignment = TextAlignment.Center;
            this.label4.Border.BottomStyle = BorderLineStyle.None;
            this.label4.Border.LeftStyle = BorderLineStyle.None;
            this.label4.Border.RightStyle = BorderLineStyle.None;
            this.label4.Border.TopStyle = BorderLineStyle.None;
            this.label4.DataField = "bei1";
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label4.HyperLink = null;
            this.label4.Location = (PointF)resources.GetObject("label4.Location");
            this.label4.Name = "label4";
            this.label4.Size = new SizeF(1.5625f, 0.3125f);
            this.label4.Text = "bei1";
            this.label4.VerticalAlignment = VerticalTextAlignment.Bottom;
            this.label5.Alignment = TextAlignment.Center;
            this.label5.Border.BottomStyle = BorderLineStyle.None;
            this.label5.Border.LeftStyle = BorderLineStyle.None;
            this.label5.Border.RightStyle = BorderLineStyle.None;
            this.label5.Border.TopStyle = BorderLineStyle.None;
            this.label5.DataField = "bei1name";
            this.label5.Font = new System.Drawing.Font("宋体", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label5.HyperLink = null;
            this.label5.Location = (PointF)resources.GetObject("label5.Location");
            this.label5.Name = "label5";
            this.label5.Size = new SizeF(0.875f, 0.3125f);
            this.label5.Text = "规格";
            this.label5.VerticalAlignment = VerticalTextAlignment.Bottom;
            this.label6.Alignment = TextAlignment.Center;
            this.label6.Border.BottomStyle = BorderLineStyle.None;
            this.label6.Border.LeftStyle = BorderLineStyle.None;
            this.label6.Border.RightStyle = BorderLineStyle.None;
            this.label6.Border.TopStyle = BorderLineStyle.None;
            this.label6.DataField = "bei2";
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label6.HyperLink = null;
            this.label6.Location = (PointF)resources.GetObject("label6.Location");
            this.label6.Name = "label6";
            this.label6.Size = new SizeF(1.5625f, 0.3125f);
            this.label6.Text = "bei2";
            this.label6.VerticalAlignment = VerticalTextAlignment.Bottom;
            this.label7.Alignment = TextAlignment.Center;
            this.label7.Border.BottomStyle = BorderLineStyle.None;
            this.label7.Border.LeftStyle = BorderLineStyle.None;
            this.label7.Border.RightStyle = BorderLineStyle.None;
            this.label7.Border.TopStyle = BorderLineStyle.None;
            this.label7.DataField = "bei2name";
            this.label7.Font = new System.Drawing.Font("宋体", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label7.HyperLink = null;
            this.label7.Location = (PointF)resources.GetObject("label7.Location");
            this.label7.Name = "label7";
            this.label7.Size = new SizeF(0.875f, 0.3125f);
            this.label7.Text = "规格";
            this.label7.VerticalAlignment = VerticalTextAlignment.Bottom;
            base.PageSettings.PaperHeight = 11.69f;
            base.PageSettings.PaperWidth = 8.27f;
            base.PrintWidth = 2.718f;
            base.Script = resources.GetString("$this.Script");
            base.Sections.Add(this.detail);
            ((ISupportInitialize)this.label1).EndInit();
            ((ISupportInitialize)this.label41).EndInit();
            ((ISupportInitialize)this.label39).EndInit();
            ((ISupportInitialize)this.label25).EndInit();
            ((ISupportInitialize)this.label32).EndInit();
            ((ISupportInitialize)this.label23).EndInit();
            ((ISupportInitialize)this.label24).EndInit();
            ((ISupportInitialize)this.label29).EndInit();
            ((ISupportInitialize)this.label30).EndInit();
            ((ISupportInitialize)this.label31).EndInit();
            ((ISupportInitialize)this.label33).EndInit();
            ((ISupportInitialize)this.label35).EndInit();
            ((ISupportInitialize)this.label36).EndInit();
            ((ISupportInitialize)this.label40).EndInit();
            ((ISupportInitialize)this.label42).EndInit();
            ((ISupportInitialize)this.label3).EndInit();
            ((ISupportInitialize)this.label11).EndInit();
            ((ISupportInitialize)this.label12).EndInit();
            ((ISupportInitialize)this.label14).EndInit();
            ((ISupportInitialize)this.textBox1).EndInit();
            ((ISupportInitialize)this.label2).EndInit();
            ((ISupportInitialize)this.label15).EndInit();
            ((ISupportInitialize)this.label16).EndInit();
            ((ISupportInitialize)this.label18).EndInit();
            ((ISupportInitialize)this.label19).EndInit();
            ((ISupportInitialize)this.label4).EndInit();
            ((ISupportInitialize)this.label5).EndInit();
            ((ISupportInitialize)this.label6).EndInit();
            ((ISupportInitialize)this.label7).EndInit();
        }

        /// <summary>
        /// Returns -1 when the string has no space, which makes the Substring call in detail_Format
        /// throw.
        /// </summary>
        public int kongge(string sss)
        {
            return sss.IndexOf(" ");
        }
    }
}
