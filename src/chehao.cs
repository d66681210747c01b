using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 车号省份选择：按钮取自 chehao 表第一行的 c0–c36（表空时写入各省简称），
    /// 一格可放一至两个字（如"鲁A"）。勾选"修改"后点按钮，把输入框的文字写入该格。
    /// </summary>
    public class chehao : Anniuxuanze
    {
        private const string shengfen = "京津沪渝冀豫云辽黑湘皖鲁新苏浙赣鄂桂甘晋蒙陕吉闽贵粤青藏川宁琼使领警学港澳";

        private object bianhao;

        private CheckBox checkBox1;

        private TextBox textBox1;

        public chehao()
        {
            checkBox1 = new CheckBox();
            checkBox1.Text = "修改";
            checkBox1.Location = new Point(8, 10);
            checkBox1.AutoSize = true;
            textBox1 = new TextBox();
            textBox1.MaxLength = 2;
            textBox1.Location = new Point(80, 8);
            textBox1.Width = 60;
            Panel panel1 = new Panel();
            panel1.Dock = DockStyle.Bottom;
            panel1.Height = 36;
            panel1.Controls.Add(checkBox1);
            panel1.Controls.Add(textBox1);
            Controls.Add(panel1);
            this.Text = "车号";
            this.ClientSize = new Size(10 * 50 + 8, 4 * 46 + 8 + 36);
            duqu();
        }

        private void duqu()
        {
            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select * from chehao order by [编号]");
            if (dt.Rows.Count == 0)
            {
                string lie = "", canshu = "";
                object[] zhi = new object[37];
                for (int i = 0; i < 37; i++)
                {
                    lie += (i > 0 ? "," : "") + "c" + i;
                    canshu += (i > 0 ? "," : "") + "@p" + i;
                    zhi[i] = shengfen[i].ToString();
                }
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "INSERT INTO chehao(" + lie + ") values(" + canshu + ")", zhi);
                dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select * from chehao order by [编号]");
            }
            bianhao = dt.Rows[0]["编号"];
            string[] wenzi = new string[37];
            for (int i = 0; i < 37; i++)
            {
                wenzi[i] = dt.Rows[0]["c" + i].ToString().Trim();
            }
            fanganniu(wenzi, new Size(44, 40));
        }

        protected override void anniu_Click(object sender, EventArgs e)
        {
            if (!checkBox1.Checked)
            {
                base.anniu_Click(sender, e);
                return;
            }
            try
            {
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "UPDATE chehao set c" + ((Button)sender).Tag + "=@p0 where [编号]=@p1", textBox1.Text.Trim(), bianhao);
                ((Button)sender).Text = textBox1.Text.Trim();
            }
            catch (Exception ex)
            {
                MessageBox.Show("修改失败：" + ex.Message, "错误");
            }
        }
    }
}
