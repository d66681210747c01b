/*
 * Lists the vehicle's last ten tare weights from chengzhong and returns the chosen or typed tare
 * through fanhuizu. The constructor presets the "000" result. Xuanzhong overwrites it with the
 * picked row, and button3 overwrites it with the typed value before closing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 历史皮重: 列出本车最近 10 次的皮重, 选一条或手动输入一个皮重, 交给调用者
    /// {皮重, 皮重时间, 司磅, 流水号(手动输入时为"手动输入"), ""}; 没选时第一项为 "000"
    /// </summary>
    public partial class Pizhong10 : Jilukuang
    {
        public Pizhong10(string chehao, string maopi, string wancheng)
            : base(chehao + " 历史" + Form1denglu.main.pizhongname)
        {
            InitializeComponent();
            fanhuizu = new string[] { "000", "", "", "", "" };
            // In 吨 mode the division by 1000 happens in the query. The alias keeps the column
            // named pizhong, so Xuanzhong reads the same column in either unit.
            string zhong = Form1denglu.main.kgdun == "吨" ? "pizhong/1000" : "pizhong";
            try
            {
                // Only rows with a positive tare are listed, newest first, and the plate is passed
                // as parameter @p0. A query error is swallowed, which leaves the list empty and
                // the "000" result in place.
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select top 10 " + zhong + " as pizhong,pizhongshijian,pizhongsibang,liushuihao from chengzhong where chehao=@p0 and pizhong>0 order by pizhongshijian desc", chehao);
                Tianchong(dt, Form1denglu.main.pizhongname, "时间", "司磅", "流水号");
            }
            catch
            {
            }
        }

        protected override bool Xuanzhong(DataRow row)
        {
            // A null row leaves fanhuizu as it was but still returns true.
            if (row != null)
            {
                fanhuizu = new string[] { row["pizhong"].ToString(), row["pizhongshijian"].ToString(), row["pizhongsibang"].ToString(), row["liushuihao"].ToString(), "" };
            }
            return true;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            double pizhong;
            // Any text that parses as a number is accepted, including 0 or a negative value. The
            // trimmed text, not the parsed number, is what gets returned.
            if (!double.TryParse(textBox1.Text.Trim(), out pizhong))
            {
                MessageBox.Show("请输入" + Form1denglu.main.pizhongname + "!", "提示");
                return;
            }
            fanhuizu = new string[] { textBox1.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Form1denglu.main.name, "手动输入", "" };
            Close();
        }

        private TextBox textBox1;
        private Button button3;

        private void InitializeComponent()
        {
            this.textBox1 = new TextBox();
            this.button3 = new Button();
            this.button3.Size = new Size(130, 32);
            this.button3.Text = "用输入的" + Form1denglu.main.pizhongname;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.textBox1.Size = new Size(120, 30);
            this.flowLayoutPanel1.Controls.Add(this.button3);
            this.flowLayoutPanel1.Controls.Add(this.textBox1);
        }
    }
}
