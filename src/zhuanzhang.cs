/*
 * Dialog that moves prepaid balance from one unit to another. At construction both combo boxes are
 * filled from danwei, and choosing in either one refreshes both balances in label4 through
 * xianshiyue. The transfer button parses the amount, asks for confirmation and calls the static
 * Zhuan. Zhuan validates the request, then runs four updates: debit the source in danwei and in
 * its 正在执行 yucunkuan rows, then credit the target in both. Refusals come back as a message string;
 * database errors are thrown and shown by button1_Click as a failure.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 转账: 把一个单位的预存款转给另一个单位, 单位表(danwei)和正在执行的预存记录(yucunkuan)一起改
    /// </summary>
    public partial class zhuanzhang : ImeForm
    {
        public zhuanzhang()
        {
            InitializeComponent();
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select danweiname from danwei order by danweiname");
                foreach (DataRow row in dt.Rows)
                {
                    comboBox1.Items.Add(row[0].ToString());
                    comboBox2.Items.Add(row[0].ToString());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 转出 jine 元; 成功返回空串, 否则返回不能转的原因
        /// </summary>
        internal static string Zhuan(string chu, string ru, double jine)
        {
            // Every query below runs on the same main connection string.
            string sql = Form1denglu.main.SQL;
            // Empty or identical units are refused before any query runs.
            if (chu.Length == 0 || ru.Length == 0 || chu == ru)
            {
                return "请选择两个不同的" + Form1denglu.main.danweiname + "!";
            }
            if (jine <= 0)
            {
                return "转账金额必须大于0!";
            }
            // Only the receiving unit is counted here. A null balance for the sending unit is
            // reported as 余额不足 in the next check.
            if (int.Parse(AccessHelper.ExecuteScalar(sql, "select count(*) from danwei where danweiname=@p0", ru).ToString()) == 0)
            {
                return "没有" + ru + "!";
            }
            object yue = AccessHelper.ExecuteScalar(sql, "select yukuan from danwei where danweiname=@p0", chu);
            // The balance must cover the whole amount: a balance of 500 allows 500 but not 500.01.
            if (yue == null || Convert.ToDouble(yue) < jine)
            {
                return chu + " 余额不足!";
            }
            AccessHelper.ExecuteNonQuery(sql, "UPDATE danwei set yukuan=yukuan-@p0 where danweiname=@p1", jine, chu);
            // Only yucunkuan rows whose biaozhi is 正在执行 change. Each such row of the unit moves by
            // the full amount, and with none only danwei changes.
            AccessHelper.ExecuteNonQuery(sql, "UPDATE yucunkuan set yukuan=yukuan-@p0 where danwei=@p1 and biaozhi='正在执行'", jine, chu);
            AccessHelper.ExecuteNonQuery(sql, "UPDATE danwei set yukuan=yukuan+@p0 where danweiname=@p1", jine, ru);
            AccessHelper.ExecuteNonQuery(sql, "UPDATE yucunkuan set yukuan=yukuan+@p0 where danwei=@p1 and biaozhi='正在执行'", jine, ru);
            return "";
        }

        private void xianshiyue()
        {
            string str = "";
            try
            {
                foreach (ComboBox comboBox in new ComboBox[] { comboBox1, comboBox2 })
                {
                    object yue = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select yukuan from danwei where danweiname=@p0", comboBox.Text.Trim());
                    // A unit with no balance shows an empty figure. An error leaves the loop, and
                    // label4 then shows the lines built so far.
                    str = str + comboBox.Text.Trim() + " 余额: " + (yue == null ? "" : yue.ToString()) + " 元\r\n";
                }
            }
            catch
            {
            }
            label4.Text = str;
        }

        /// <summary>
        /// Both combo boxes share this handler, so changing either one rewrites both lines.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            xianshiyue();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            double jine;
            if (!double.TryParse(textBox1.Text.Trim(), out jine))
            {
                MessageBox.Show("请输入转账金额!", "提示");
                return;
            }
            if (MessageBox.Show("从 " + comboBox1.Text + " 转 " + jine + " 元给 " + comboBox2.Text + "?", "转账", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                string cuowu = Zhuan(comboBox1.Text.Trim(), comboBox2.Text.Trim(), jine);
                // An empty string from Zhuan means success; any other string is the reason it
                // refused.
                MessageBox.Show(cuowu.Length == 0 ? "转账成功!" : cuowu, "转账");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "转账失败!");
            }
            // Balances are reloaded after every confirmed attempt, whether it succeeded, was
            // refused or threw.
            xianshiyue();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private Label label1;
        private ComboBox comboBox1;
        private Label label2;
        private ComboBox comboBox2;
        private Label label3;
        private TextBox textBox1;
        private Label label4;
        private Button button1;
        private Button button2;

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.comboBox1 = new ComboBox();
            this.label2 = new Label();
            this.comboBox2 = new ComboBox();
            this.label3 = new Label();
            this.textBox1 = new TextBox();
            this.label4 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(20, 24);
            this.label1.Size = new Size(90, 24);
            this.label1.Text = "转出" + Form1denglu.main.danweiname;
            this.comboBox1.Location = new Point(120, 20);
            this.comboBox1.Size = new Size(220, 28);
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            this.label2.Location = new Point(20, 64);
            this.label2.Size = new Size(90, 24);
            this.label2.Text = "转入" + Form1denglu.main.danweiname;
            this.comboBox2.Location = new Point(120, 60);
            this.comboBox2.Size = new Size(220, 28);
            this.comboBox2.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            this.label3.Location = new Point(20, 104);
            this.label3.Size = new Size(90, 24);
            this.label3.Text = "金额(元)";
            this.textBox1.Location = new Point(120, 100);
            this.textBox1.Size = new Size(220, 28);
            this.label4.Location = new Point(20, 140);
            this.label4.Size = new Size(340, 50);
            this.button1.Location = new Point(120, 200);
            this.button1.Size = new Size(100, 32);
            this.button1.Text = "转账";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(240, 200);
            this.button2.Size = new Size(100, 32);
            this.button2.Text = "关闭";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.ClientSize = new Size(380, 250);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Font = new Font("宋体", 11F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "转账";
            this.ResumeLayout(false);
        }
    }
}
