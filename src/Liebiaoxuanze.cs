/*
 * Lists one lookup table and narrows it as the user types. The constructor stores the table and
 * column names and runs shuaxin, which reads the table and reapplies the shaixuan filter. xuanding
 * fills fanhui and fanhuizu from the chosen row and closes with OK. zengjia and shanchu write to
 * the database and then go through gaibian, which rereads the table and notifies the main form.
 * The add and delete buttons only show when laizi is non-empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 资料表选择窗体，品名、单位、规格、备注1至备注7共用：列出表中各行，输入可筛选（名称或助记符），
    /// 双击或回车选中。打开者不为空时可添加、删除，改动后 gaibian 设为表名，主窗体的下拉数组随之重建。
    /// 选中后 ShowDialog(owner, ref string) 带回名称，ShowDialog(owner, ref string[]) 在调用者的数组里
    /// 填 [0] 名称、[1] 起依次为 ziduan 各列（按数组长度）；未选而关闭时带回 ""，数组不变。
    /// </summary>
    public partial class Liebiaoxuanze : ImeForm
    {
        private string laizi;

        private string biao;

        private string mingcheng;

        /// <summary>
        /// These columns come after the name in the result, and their count sets the length of
        /// fanhuizu.
        /// </summary>
        private string[] ziduan;

        /// <summary>
        /// Replaced on every shuaxin. The grid binds its DefaultView, so the filter and the current
        /// row always refer to this table.
        /// </summary>
        private DataTable dt = new DataTable();

        /// <param name="laizi">打开者：空为只选（查询窗体），否则可添加、删除</param>
        /// <param name="biao">表名，也是改动后 gaibian 的值</param>
        /// <param name="mingcheng">名称列</param>
        /// <param name="biaoti">窗体标题</param>
        /// <param name="ziduan">返回数组 [1] 起的各列</param>
        public Liebiaoxuanze(string laizi, string biao, string mingcheng, string biaoti, params string[] ziduan)
        {
            InitializeComponent();
            this.laizi = laizi ?? "";
            this.biao = biao;
            this.mingcheng = mingcheng;
            this.ziduan = ziduan;
            this.Text = biaoti;
            button2.Visible = this.laizi.Length > 0;
            button3.Visible = this.laizi.Length > 0;
            shuaxin();
        }

        /// <summary>
        /// 结果填进调用者的数组，只填它容得下的几项
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner, ref string[] jieguo)
        {
            // fanhuizu is only set by xuanding, so closing without a choice leaves jieguo
            // untouched. A jieguo of length 2 against three results receives only the name and the
            // first ziduan column.
            ShowDialog(owner);
            for (int i = 0; fanhuizu != null && i < fanhuizu.Length && i < jieguo.Length; i++)
            {
                jieguo[i] = fanhuizu[i];
            }
            return DialogResult;
        }

        /// <summary>
        /// 读表：ID、名称、助记符，再是返回的各列
        /// </summary>
        private void shuaxin()
        {
            // Column order is fixed: 0 is ID, 1 is the name, 2 is zhujifu, and 3 onward are the
            // ziduan. xuanding reads by these indexes.
            string sql = "select ID,[" + mingcheng + "],zhujifu";
            foreach (string lie in ziduan)
            {
                sql += ",[" + lie + "]";
            }
            dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql + " from [" + biao + "] order by ID");
            // The name column changes per table, so Column1 is bound here. AutoGenerateColumns is
            // false, so only name and zhujifu appear.
            Column1.DataPropertyName = mingcheng;
            dataGridView1.DataSource = dt.DefaultView;
            // Reapplying the current text keeps the user's filter after a reload.
            shaixuan(textBox1.Text);
        }

        /// <summary>
        /// 按名称或助记符筛选
        /// </summary>
        internal void shaixuan(string wenzi)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in wenzi.Trim())
            {
                // These characters act as wildcards or brackets in a DataView LIKE, and bracketing
                // makes them literal, e.g. a*b becomes a[*]b. Single quotes are doubled to stay
                // inside the literal.
                if (c == '*' || c == '%' || c == '[' || c == ']')
                {
                    sb.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(c);
                }
            }
            // Matches the text anywhere in the name or in zhujifu.
            dt.DefaultView.RowFilter = string.Format("[{0}] LIKE '%{1}%' OR zhujifu LIKE '%{1}%'", mingcheng, sb);
        }

        /// <summary>
        /// 选中当前行（没有当前行时取第一行）并关闭
        /// </summary>
        internal void xuanding()
        {
            DataRow xuanzhong;
            if (dataGridView1.CurrentRow != null)
            {
                xuanzhong = ((DataRowView)dataGridView1.CurrentRow.DataBoundItem).Row;
            }
            else if (dt.DefaultView.Count > 0)
            {
                // When the grid has no current row, the first row kept by the filter is taken. If
                // nothing is kept, the window stays open.
                xuanzhong = dt.DefaultView[0].Row;
            }
            else
            {
                return;
            }
            fanhui = xuanzhong[1].ToString();
            // Example: ziduan {"a","b"} gives three entries, the name followed by query columns 3
            // and 4.
            fanhuizu = new string[ziduan.Length + 1];
            fanhuizu[0] = fanhui;
            for (int i = 1; i <= ziduan.Length; i++)
            {
                fanhuizu[i] = xuanzhong[i + 2].ToString();
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 添加一条，名称已有时不重复添加
        /// </summary>
        internal void zengjia(string ming)
        {
            ming = ming.Trim();
            if (ming.Length == 0)
            {
                return;
            }
            // Checked against every loaded row, not only the filtered ones. The quote is doubled
            // for the expression literal.
            if (dt.Select("[" + mingcheng + "]='" + ming.Replace("'", "''") + "'").Length > 0)
            {
                MessageBox.Show("“" + ming + "”已存在！", "提示");
                return;
            }
            // Only the name is written here, and zhujifu and the ziduan columns are not set.
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "INSERT INTO [" + biao + "]([" + mingcheng + "]) values(@p0)", ming);
            gaibian();
        }

        internal void shanchu(DataRow hang)
        {
            // Deletes by ID, the key column that shuaxin selects first.
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "DELETE FROM [" + biao + "] where ID=@p0", hang["ID"]);
            gaibian();
        }

        /// <summary>
        /// 表已改动：重读，主窗体重建下拉数组，gaibian 通知各过磅窗体重填下拉框
        /// </summary>
        private void gaibian()
        {
            // The table is reloaded first so the grid shows the change, then the main form
            // rebuilds its arrays, and last gaibian receives the table name.
            shuaxin();
            Form1denglu.main.zhixingshuzu();
            Form1denglu.main.gaibian = biao;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            shaixuan(textBox1.Text);
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                xuanding();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape closes without DialogResult OK, so neither ShowDialog overload receives a
                // choice.
                Close();
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                xuanding();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            xuanding();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // Database errors appear as a message instead of propagating to the caller.
                zengjia(textBox1.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加失败：" + ex.Message, "错误");
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.CurrentRow != null && MessageBox.Show("确定删除“" + dataGridView1.CurrentRow.Cells[1].Value + "”吗？", "删除", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Nothing is deleted without a current row and a Yes answer.
                    shanchu(((DataRowView)dataGridView1.CurrentRow.DataBoundItem).Row);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除失败：" + ex.Message, "错误");
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    partial class Liebiaoxuanze
    {
        private System.ComponentModel.IContainer components = null;

        private TextBox textBox1;

        private DataGridView dataGridView1;

        private DataGridViewTextBoxColumn Column1;

        private DataGridViewTextBoxColumn Column2;

        private Panel panel1;

        private Button button1;

        private Button button2;

        private Button button3;

        private Button button4;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is added first, so docking places textBox1 at the top and panel1 at the bottom
        /// before the grid fills the space between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new TextBox();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.panel1 = new Panel();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.textBox1.Dock = DockStyle.Top;
            this.textBox1.TabIndex = 0;
            this.textBox1.Font = new Font("宋体", 12F);
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            this.Column1.HeaderText = "名称";
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "助记符";
            this.Column2.DataPropertyName = "zhujifu";
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2 });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.button1.Text = "确定";
            this.button1.Location = new Point(8, 8);
            this.button1.Size = new Size(70, 28);
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Text = "添加";
            this.button2.Location = new Point(86, 8);
            this.button2.Size = new Size(70, 28);
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button3.Text = "删除";
            this.button3.Location = new Point(164, 8);
            this.button3.Size = new Size(70, 28);
            this.button3.Click += new EventHandler(this.button3_Click);
            this.button4.Text = "关闭";
            this.button4.Location = new Point(242, 8);
            this.button4.Size = new Size(70, 28);
            this.button4.Click += new EventHandler(this.button4_Click);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Height = 44;
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button4);
            this.ClientSize = new Size(320, 420);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.panel1);
            this.CancelButton = this.button4;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
