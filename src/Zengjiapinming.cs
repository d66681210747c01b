using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 增加品名: 列出品名(pinming), 选中的一条交给调用者 {品名, 规格, 单价, 扣率, 方系数, "", ""};
    /// 也可以增加新品名, 增加后重建 main.pinmingzu 并把 main.gaibian 设为 "pinming", 让调用者刷新下拉框
    /// </summary>
    public partial class Zengjiapinming : Jilukuang
    {
        public Zengjiapinming(string laizi)
            : base(Form1denglu.main.pinmingname)
        {
            InitializeComponent();
            fanhuizu = new string[] { "", "", "", "", "", "", "" };
            shuaxin();
        }

        private void shuaxin()
        {
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select pinmingname,guige,pinmingdanjia,koulv,fangxi from pinming order by pinmingname");
                Tianchong(dt, Form1denglu.main.pinmingname, Form1denglu.main.guigename, "单价", "扣率", "方系数");
            }
            catch
            {
            }
        }

        protected override bool Xuanzhong(DataRow row)
        {
            if (row != null)
            {
                fanhuizu = new string[] { row["pinmingname"].ToString(), row["guige"].ToString(), row["pinmingdanjia"].ToString(), row["koulv"].ToString(), row["fangxi"].ToString(), "", "" };
            }
            return true;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                Zengjia(textBox1.Text.Trim());
                textBox1.Text = "";
                shuaxin();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "增加失败!");
            }
        }

        /// <summary>
        /// 增加一个品名(已有或为空时不增加), 再重建 main.pinmingzu
        /// </summary>
        internal static void Zengjia(string pinmingname)
        {
            string sql = Form1denglu.main.SQL;
            if (pinmingname.Length == 0 || int.Parse(AccessHelper.ExecuteScalar(sql, "select count(*) from pinming where pinmingname=@p0", pinmingname).ToString()) > 0)
            {
                return;
            }
            AccessHelper.ExecuteNonQuery(sql, "INSERT INTO pinming(pinmingname,gongsi,diqu)values(@p0,@p1,@p2)", pinmingname, Form1denglu.main.gongsi, Form1denglu.main.diqu);
            DataTable dt = AccessHelper.ExecuteDataTable(sql, "select pinmingname from pinming order by pinmingname");
            string[] zu = new string[dt.Rows.Count + 1];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                zu[i] = dt.Rows[i][0].ToString();
            }
            zu[dt.Rows.Count] = "";
            Form1denglu.main.pinmingzu = zu;
            Form1denglu.main.gaibian = "pinming";
        }

        private TextBox textBox1;
        private Button button3;

        private void InitializeComponent()
        {
            this.textBox1 = new TextBox();
            this.button3 = new Button();
            this.button3.Size = new Size(100, 32);
            this.button3.Text = "增加";
            this.button3.Click += new EventHandler(this.button3_Click);
            this.textBox1.Size = new Size(160, 30);
            this.flowLayoutPanel1.Controls.Add(this.button3);
            this.flowLayoutPanel1.Controls.Add(this.textBox1);
        }
    }
}
