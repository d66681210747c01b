/*
 * Builds an ActiveReports report whose twenty labels are never shown and whose texts act as stored
 * strings. The constructor runs InitializeComponent, which creates the labels, puts them in the
 * detail section and sets each one up through SetUpLabel. It then copies every label's trimmed
 * text into a public string field for other code to read. Positions come from the class's
 * resources; sizes and texts are set in code.
 */
namespace JALBELIO
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using DataDynamics.ActiveReports;
	using DataDynamics.ActiveReports.Document;
	using System.Data.SqlClient;

	public class fenbian : ActiveReport3
	{
		private PageHeader pageHeader;
		private Detail detail;
		private PageFooter pageFooter;
		private Container components;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label label9;
		private Label label10;
		private Label label11;
		private Label label12;
		private Label label13;
		private Label label14;
		private Label label15;
		private Label label16;
		private Label label17;
		private Label label18;
		private Label label19;
		private Label label20;

	    /// <summary>
	    /// Holds label1's text, a SQL count query over chengzhong; the other fields likewise mirror
	    /// one label each.
	    /// </summary>
	    public string QueryText = "";
		public string CodeText2 = "";
		public string CodeText13 = "";
        public string CodeText14 = "";
        public string CodeText15 = "";
        public string CodeText16 = "";
        public string CodeText17 = "";
        public string CodeText18 = "";
        public string CodeText19 = "";
        public string CodeText3 = "";
        public string CodeText4 = "";
        public string DongleWarningText = "";
        public string DongleVersionText = "";
        public string TrialRemainingText = "";
        public string ContactPhoneText = "";
        public string LockWarningText = "";
        public string CodeText10 = "";
        public string CodeText11 = "";
        public string CodeText12 = "";
        public string pass = "";
		public fenbian()
		{
			// InitializeComponent must run first, because until then every label is null and the
			// Trim calls below would throw.
			InitializeComponent();
          // The fields are copies taken once, so changing a label's Text later does not change
          // them.
          QueryText=this.label1.Text .Trim ();
          CodeText2 = this.label2.Text.Trim();
          CodeText3 = this.label3.Text.Trim();
          CodeText4 = this.label4.Text.Trim();
          DongleWarningText = this.label5.Text.Trim();
          DongleVersionText = this.label6.Text.Trim();
          TrialRemainingText = this.label7.Text.Trim();
          ContactPhoneText = this.label8.Text.Trim();
          LockWarningText = this.label9.Text.Trim();
          CodeText10 = this.label10.Text.Trim();
          CodeText11 = this.label11.Text.Trim();
          CodeText12 = this.label12.Text.Trim();
          CodeText13 = this.label13.Text.Trim();
          CodeText14 = this.label14.Text.Trim();
          CodeText15 = this.label15.Text.Trim();
          CodeText16 = this.label16.Text.Trim();
          CodeText17 = this.label17.Text.Trim();
          CodeText18 = this.label18.Text.Trim();
          CodeText19 = this.label19.Text.Trim();
          pass = this.label20.Text.Trim();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(fenbian));
			this.pageHeader = new PageHeader();
			this.detail = new Detail();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.label6 = new Label();
			this.label7 = new Label();
			this.label8 = new Label();
			this.label9 = new Label();
			this.label10 = new Label();
			this.label11 = new Label();
			this.label12 = new Label();
			this.label13 = new Label();
			this.label14 = new Label();
			this.label15 = new Label();
			this.label16 = new Label();
			this.label17 = new Label();
			this.label18 = new Label();
			this.label19 = new Label();
			this.label20 = new Label();
			this.pageFooter = new PageFooter();

			Label[] labels = new Label[]
			{
				this.label1, this.label2, this.label3, this.label4, this.label5,
				this.label6, this.label7, this.label8, this.label9, this.label10,
				this.label11, this.label12, this.label13, this.label14, this.label15,
				this.label16, this.label17, this.label18, this.label19, this.label20
			};
			foreach (Label label in labels)
			{
				((ISupportInitialize)label).BeginInit();
			}

			this.pageHeader.Height = 0f;
			this.pageHeader.Name = "pageHeader";

			this.detail.ColumnSpacing = 0f;
			this.detail.Controls.AddRange(labels);
			this.detail.Height = 3.385417f;
			this.detail.Name = "detail";

			SetUpLabel(resources, this.label1, "label1", 2.5625f, "select  count(*) as id from chengzhong");
			SetUpLabel(resources, this.label2, "label2", 2.5625f, "<CODE_2_PLACEHOLDER>");
			SetUpLabel(resources, this.label3, "label3", 2.5625f, "<CODE_3_PLACEHOLDER>");
			SetUpLabel(resources, this.label4, "label4", 2.5625f, "<CODE_4_PLACEHOLDER>");
			SetUpLabel(resources, this.label5, "label5", 2.5625f, "您使用的是非官方渠道的加密狗！！程序即将关闭！！");
			SetUpLabel(resources, this.label6, "label6", 3.0625f, "您的加密狗 不适合此版本，请用您光盘上的软件！");
			SetUpLabel(resources, this.label7, "label7", 2.5625f, "您还可以试用");
			SetUpLabel(resources, this.label8, "label8", 2.5625f, "13800000000 王工");
			SetUpLabel(resources, this.label9, "label9", 3.375f, "车 届时到期锁定！请及时购买加密狗，终生使用！");
			SetUpLabel(resources, this.label10, "label10", 2.5625f, "ffffffff");
			SetUpLabel(resources, this.label11, "label11", 2.5625f, "<CODE_11_PLACEHOLDER>");
			SetUpLabel(resources, this.label12, "label12", 2.5625f, "<CODE_12_PLACEHOLDER>");
			SetUpLabel(resources, this.label13, "label13", 2.5625f, "<CODE_13_PLACEHOLDER>");
			SetUpLabel(resources, this.label14, "label14", 2.5625f, "<CODE_14_PLACEHOLDER>");
			SetUpLabel(resources, this.label15, "label15", 2.5625f, "<CODE_15_PLACEHOLDER>");
			SetUpLabel(resources, this.label16, "label16", 2.5625f, "<CODE_16_PLACEHOLDER>");
			SetUpLabel(resources, this.label17, "label17", 1.0625f, "<CODE_17_PLACEHOLDER>");
			SetUpLabel(resources, this.label18, "label18", 1.0625f, "<CODE_18_PLACEHOLDER>");
			SetUpLabel(resources, this.label19, "label19", 1.0625f, "00000000");
			SetUpLabel(resources, this.label20, "label20", 1.0625f, "<PASSWORD_PLACEHOLDER>");

			this.pageFooter.Height = 0f;
			this.pageFooter.Name = "pageFooter";

			this.PageSettings.PaperHeight = 11.69f;
			this.PageSettings.PaperWidth = 8.27f;
			this.PrintWidth = 4.875f;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.pageFooter);

			foreach (Label label in labels)
			{
				((ISupportInitialize)label).EndInit();
			}
		}

		/// <summary>
		/// The label height is fixed at 0.1875 and only the width varies per label. For example,
		/// label6 comes out 3.0625 by 0.1875.
		/// </summary>
		private static void SetUpLabel(ComponentResourceManager resources, Label label, string name, float width, string text)
		{
			label.Border.BottomStyle = BorderLineStyle.None;
			label.Border.LeftStyle = BorderLineStyle.None;
			label.Border.RightStyle = BorderLineStyle.None;
			label.Border.TopStyle = BorderLineStyle.None;
			label.Font = new Font("Arial", 10f);
			label.HyperLink = null;
			// The cast unboxes the resource named like "label1.Location", so a missing or
			// non-PointF entry throws here.
			label.Location = (PointF)resources.GetObject(name + ".Location");
			label.Name = name;
			label.Size = new SizeF(width, 0.1875f);
			label.Text = text;
			// Hidden labels never print, so their texts only feed the constructor's fields.
			label.Visible = false;
		}
	}
}
