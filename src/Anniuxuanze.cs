/*
 * Shows a list of buttons built from a string array in a flow panel and returns the text of the
 * one clicked. Subclasses fill the panel through fanganniu; a click stores the button's text in
 * fanhui, sets DialogResult to OK and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 按钮选择窗体，车号省份、数字字母、秤号共用：点一个按钮即关闭，
    /// 由 ShowDialog(owner, ref string) 带回按钮的文字；未点而关闭时带回 ""。
    /// </summary>
    public partial class Anniuxuanze : ImeForm
    {
        public Anniuxuanze()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按文字依次放按钮，Tag 为序号
        /// </summary>
        protected void fanganniu(string[] wenzi, Size daxiao)
        {
            // Clearing first lets fanganniu be called again with a new set of texts without
            // keeping the old buttons.
            flowLayoutPanel1.Controls.Clear();
            for (int i = 0; i < wenzi.Length; i++)
            {
                Button anniu = new Button();
                anniu.Text = wenzi[i];
                anniu.Tag = i;
                anniu.Size = daxiao;
                anniu.Font = new Font("宋体", 14F);
                anniu.Click += new EventHandler(this.anniu_Click);
                flowLayoutPanel1.Controls.Add(anniu);
            }
        }

        protected virtual void anniu_Click(object sender, EventArgs e)
        {
            // Only the button text is returned; the Tag index set in fanganniu is not read here.
            fanhui = ((Button)sender).Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    partial class Anniuxuanze
    {
        private System.ComponentModel.IContainer components = null;

        protected FlowLayoutPanel flowLayoutPanel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Padding = new Padding(4);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
        }
    }
}
