using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 存款流水: 日期范围内录入的合同 (每笔存入), 标题上是合计
    /// </summary>
    public class Yucunkuanmingxi1 : Jilukuang
    {
        private DateTimePicker dateTimePicker1, dateTimePicker2;
        private Button button3;

        public Yucunkuanmingxi1()
            : base("存款流水记录明细")
        {
            dateTimePicker1 = new DateTimePicker { Width = 170, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm" };
            dateTimePicker2 = new DateTimePicker { Width = 170, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm" };
            dateTimePicker1.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            dateTimePicker2.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            button3 = new Button { Text = "查询", Size = new Size(80, 32) };
            button3.Click += new EventHandler(button3_Click);
            flowLayoutPanel1.Controls.AddRange(new Control[] { button3, dateTimePicker2, dateTimePicker1 });
            ClientSize = new Size(900, 460);
            chaxun();
        }

        private void chaxun()
        {
            Form2main m = Form1denglu.main;
            DataTable dt = AccessHelper.ExecuteDataTable(m.SQL, "select cunkuanriqi,danwei,pinming,yucunliushui,bencicunkuan,bencicundun,chongzhileibie,caozuoyuan,beizhu from yucunkuan where cunkuanriqi between @p0 and @p1 order by cunkuanriqi",
                dateTimePicker1.Value, dateTimePicker2.Value);
            double kuan = 0, dun = 0;
            foreach (DataRow r in dt.Rows)
            {
                kuan += r["bencicunkuan"] == DBNull.Value ? 0 : Convert.ToDouble(r["bencicunkuan"]);
                dun += r["bencicundun"] == DBNull.Value ? 0 : Convert.ToDouble(r["bencicundun"]);
            }
            Text = "存款流水记录明细：" + dt.Rows.Count + " 笔  存入 " + kuan + " 元  " + dun + " 吨";
            Tianchong(dt, "日期", m.danweiname, m.pinmingname, "合同批次", "存入:元", "存入:吨", "充值类别", "经办人员", "备注");
        }

        private void button3_Click(object sender, EventArgs e)
        {
            chaxun();
        }
    }
}
