/*
 * A base dialog for picking one record. A subclass calls Tianchong with a table and its headings.
 * After binding, columns get their headings by position and any column without a heading is
 * hidden. 确定, or a double-click on a row, takes the current row and passes it to the virtual
 * Xuanzhong, which can keep the window open by returning false. 取消 closes without calling it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 过磅时弹出的记录列表: Tianchong 填入一张表, 双击一行或按"确定"时由 Xuanzhong 把选中的行
    /// 交给调用者(放进 fanhui 或 fanhuizu), 再由 ShowDialog(owner, ref ...) 带回。
    /// </summary>
    public partial class Jilukuang : ImeForm
    {
        /// <summary>
        /// 录入用的列表(按钮是"保存")把它设为 false, 双击不再当作"确定"
        /// </summary>
        protected bool shuangjixuanzhong = true;

        public Jilukuang(string biaoti)
        {
            InitializeComponent();
            Text = biaoti;
        }

        /// <summary>
        /// biaotou 依次是各列的标题, 没有标题的列不显示
        /// </summary>
        protected void Tianchong(DataTable dt, params string[] biaotou)
        {
            // biaotou must be set before DataSource, because binding raises DataBindingComplete
            // and that handler reads it.
            this.biaotou = biaotou;
            dataGridView1.DataSource = dt;
        }

        private string[] biaotou = new string[0];

        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                // Example: three headings on a six-column table label columns 0 to 2 and hide
                // columns 3 to 5, so headings must follow the query's select order.
                if (i < biaotou.Length)
                {
                    dataGridView1.Columns[i].HeaderText = biaotou[i];
                }
                else
                {
                    dataGridView1.Columns[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// 按"确定"或双击时调用; 返回 false 则窗口不关
        /// </summary>
        protected virtual bool Xuanzhong(DataRow row)
        {
            return true;
        }

        private void queding()
        {
            DataRow row = null;
            // row stays null when there is no current row or the bound item is not a DataRowView,
            // and Xuanzhong is still called with it.
            if (dataGridView1.CurrentRow != null && dataGridView1.CurrentRow.DataBoundItem is DataRowView)
            {
                row = ((DataRowView)dataGridView1.CurrentRow.DataBoundItem).Row;
            }
            if (Xuanzhong(row))
            {
                Close();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            queding();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row gives RowIndex -1 and is ignored. It is also
            // ignored when shuangjixuanzhong is false.
            if (e.RowIndex >= 0 && shuangjixuanzhong)
            {
                queding();
            }
        }

        protected DataGridView dataGridView1;
        protected FlowLayoutPanel flowLayoutPanel1;
        protected Button button1;
        private Button button2;

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            this.flowLayoutPanel1.Dock = DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Padding = new Padding(10, 4, 10, 4);
            this.flowLayoutPanel1.Size = new Size(700, 48);
            this.button2.Size = new Size(100, 32);
            this.button2.Text = "取消";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button1.Size = new Size(100, 32);
            this.button1.Text = "确定";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.flowLayoutPanel1.Controls.Add(this.button2);
            this.flowLayoutPanel1.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.ClientSize = new Size(700, 420);
            this.Font = new Font("宋体", 11F);
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
