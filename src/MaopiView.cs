/*
 * Previews a weighing slip in an ActiveReports viewer and prints it. Subclasses change only how
 * the report is built (baobiao) and how it is printed (dayin). On load the report is built once
 * into rpt, which some print overrides reuse. A successful print is followed by yulan.jicishu with
 * the record's liushuihao and dt. Voided slips hide the print button and show the red notice.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataDynamics.ActiveReports;

namespace JALBELIO
{
    /// <summary>
    /// 磅单预览: shows the built-in slip named bangdan on the record in dt, and prints it.
    /// </summary>
    public class MaopiView : ImeForm
    {
        protected string laiyuan;
        protected string bangdan;
        protected DataTable dt;
        protected string liushuihao;
        protected string dayincishus;
        protected string leixing;
        protected ActiveReport3 rpt;
        private DataDynamics.ActiveReports.Viewer.Viewer viewer1;
        private Button button1;
        private Button button2;
        private System.Windows.Forms.Label label1;

        public MaopiView(string laiyuan, string bangdan, DataTable dt, string liushuihao, string dayincishus, string leixing)
        {
            this.laiyuan = laiyuan;
            this.bangdan = bangdan;
            this.dt = dt;
            this.liushuihao = liushuihao;
            this.dayincishus = dayincishus;
            this.leixing = leixing;
            InitializeComponent();
        }

        /// <summary>
        /// The report shown.
        /// </summary>
        protected virtual ActiveReport3 baobiao()
        {
            return yulan.xinbangdan(bangdan, dt);
        }

        /// <summary>
        /// Prints the slip shown.
        /// </summary>
        protected virtual void dayin()
        {
            // Prints from bangdan and dt again rather than from rpt, so this path does not use the
            // report shown in the viewer.
            yulan.neizhi(bangdan, dt);
        }

        private void MaopiView_Load(object sender, EventArgs e)
        {
            try
            {
                // rpt is kept because the jia and custom print overrides print this same object.
                // Any exception is swallowed, leaving the viewer empty while the form still opens.
                rpt = baobiao();
                if (rpt != null)
                {
                    viewer1.Document = rpt.Document;
                }
            }
            catch
            {
            }
            // Printing is enabled only when dayinquan is "1". A voided slip (laiyuan "zuofei")
            // then hides the button entirely, whatever that right is.
            button2.Enabled = Form1denglu.main.dayinquan == "1";
            if (laiyuan == "zuofei")
            {
                button2.Visible = false;
                label1.Visible = true;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // The count is recorded only when dayin returns without throwing. A failing print
                // skips jicishu, and the exception is swallowed.
                dayin();
                yulan.jicishu(liushuihao, dt);
            }
            catch
            {
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            viewer1 = new DataDynamics.ActiveReports.Viewer.Viewer();
            button1 = new Button();
            button2 = new Button();
            label1 = new System.Windows.Forms.Label();
            SuspendLayout();
            viewer1.Location = new Point(0, 0);
            viewer1.Name = "viewer1";
            viewer1.Size = new Size(884, 540);
            viewer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            button2.Font = new Font("宋体", 15F, FontStyle.Bold);
            button2.Location = new Point(171, 552);
            button2.Name = "button2";
            button2.Size = new Size(149, 50);
            button2.Text = "打 印";
            button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button2.Click += new EventHandler(button2_Click);
            button1.Font = new Font("宋体", 15F, FontStyle.Bold);
            button1.Location = new Point(527, 552);
            button1.Name = "button1";
            button1.Size = new Size(149, 50);
            button1.Text = "关 闭";
            button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button1.Click += new EventHandler(button1_Click);
            label1.AutoSize = true;
            label1.Font = new Font("宋体", 21.75F, FontStyle.Bold);
            label1.ForeColor = Color.DarkRed;
            label1.Location = new Point(150, 560);
            label1.Name = "label1";
            label1.Text = "本磅单已作废!";
            label1.Visible = false;
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ClientSize = new Size(884, 612);
            Controls.Add(label1);
            Controls.Add(button1);
            Controls.Add(button2);
            Controls.Add(viewer1);
            Name = "MaopiView";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "磅单预览";
            Load += new EventHandler(MaopiView_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// 加罐磅单预览: as MaopiView, printing to dayinji1jia by dayinmoshijia.
    /// </summary>
    public class MaopiViewjia : MaopiView
    {
        public MaopiViewjia(string laiyuan, string bangdan, DataTable dt, string liushuihao, string dayincishus, string leixing)
            : base(laiyuan, bangdan, dt, liushuihao, dayincishus, leixing)
        {
        }

        protected override void dayin()
        {
            // Hands the report already built for the viewer to bangdaninitjia instead of
            // rebuilding it from bangdan.
            yulan.bangdaninitjia(rpt);
        }
    }

    /// <summary>
    /// 自定义磅单预览: shows the custom slip layout on the record in emp, and prints it.
    /// </summary>
    public class frmShowAR : MaopiView
    {
        public frmShowAR(string laiyuan, string liushuihao, string dayincishus, string leixing)
            : base(laiyuan, "", null, liushuihao, dayincishus, leixing)
        {
        }

        protected override ActiveReport3 baobiao()
        {
            // Loading into the dt field rather than a local means the later jicishu call in the
            // print handler gets these same rows.
            dt = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi, "select * from emp");
            return yulan.zidingyi(yulan.zidingyibangdan(), dt);
        }

        protected override void dayin()
        {
            // Prints the report object already built for the viewer.
            rpt.Document.Print(false, false, false);
        }
    }

    /// <summary>
    /// 加罐自定义磅单预览: as frmShowAR, printing to dayinji1jia by dayinmoshijia.
    /// </summary>
    public class frmShowARjia : frmShowAR
    {
        public frmShowARjia(string laiyuan, string liushuihao, string dayincishus, string leixing)
            : base(laiyuan, liushuihao, dayincishus, leixing)
        {
        }

        protected override void dayin()
        {
            yulan.bangdaninitjia(rpt);
        }
    }
}
