/*
 * Form for entering pre-load slips and listing the slips not yet weighed. Eight text boxes,
 * matching the yuzhuang columns chehao through pizhong, feed Xuanzhong, which serves as the save
 * action here. It inserts one row, then clears the inputs and reloads the grid through shuaxin.
 * The delete button removes the selected row, found by its ID column, and reloads the grid the
 * same way. Tare is always stored in kilograms.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 预装单: 录入车辆的预装信息(yuzhuang, beiyong3=0 表示还没有过磅), 过毛重时按车号带出;
    /// 下面列出还没有过磅的预装单, 可以删除
    /// </summary>
    public partial class yuzhuangdan : Jilukuang
    {
        private TextBox[] shuru;

        public yuzhuangdan()
            : base("预装单")
        {
            InitializeComponent();
            shuangjixuanzhong = false;
            shuaxin();
        }

        private void shuaxin()
        {
            // In 吨 mode the query divides by 1000, so a stored 15000 shows as 15.
            string zhong = Form1denglu.main.kgdun == "吨" ? "pizhong/1000" : "pizhong";
            try
            {
                // ID is selected as an eleventh column after the ten headers given to Tianchong;
                // button3_Click reads it by name.
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select chehao,pinming,danwei,guige,bei1,bei2,bei3," + zhong + " as pizhong,riqi,name,ID from yuzhuang where beiyong3=0 order by riqi desc");
                Tianchong(dt, Form1denglu.main.chehaoname, Form1denglu.main.pinmingname, Form1denglu.main.danweiname, Form1denglu.main.guigename, Form1denglu.main.bei1name, Form1denglu.main.bei2name, Form1denglu.main.bei3name, Form1denglu.main.pizhongname, "日期", "录入人");
            }
            catch
            {
            }
        }

        /// <summary>
        /// "保存": 车号不能为空, 皮重可以不填
        /// </summary>
        protected override bool Xuanzhong(DataRow row)
        {
            double pizhong = 0;
            // chehao must not be empty. Tare may be left blank and then stays 0, but if filled it
            // must parse: "12.5" passes, "abc" is refused.
            if (shuru[0].Text.Trim().Length == 0 || (shuru[7].Text.Trim().Length > 0 && !double.TryParse(shuru[7].Text.Trim(), out pizhong)))
            {
                MessageBox.Show("请输入" + Form1denglu.main.chehaoname + "!" + Form1denglu.main.pizhongname + "只能填数字!", "提示");
                return false;
            }
            if (Form1denglu.main.kgdun == "吨")
            {
                // A tare typed in tons is stored in kilograms: 12.5 becomes 12500.
                pizhong = pizhong * 1000;
            }
            try
            {
                // beiyong3 is written as a literal 0, which keeps the slip in the list. riqi is
                // the current time, and name, gongsi and diqu come from Form1denglu.main.
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "INSERT INTO yuzhuang(chehao,pinming,danwei,guige,bei1,bei2,bei3,pizhong,riqi,name,beiyong3,gongsi,diqu)values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,0,@p10,@p11)",
                    shuru[0].Text.Trim(), shuru[1].Text.Trim(), shuru[2].Text.Trim(), shuru[3].Text.Trim(), shuru[4].Text.Trim(), shuru[5].Text.Trim(), shuru[6].Text.Trim(), pizhong, DateTime.Now, Form1denglu.main.name, Form1denglu.main.gongsi, Form1denglu.main.diqu);
                foreach (TextBox t in shuru)
                {
                    t.Text = "";
                }
                // Inputs are cleared only after a successful insert, so on failure the typed
                // values stay for another try.
                shuaxin();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "保存失败!");
            }
            return false;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Nothing happens without a current row or without a Yes answer.
            if (dataGridView1.CurrentRow == null || MessageBox.Show("删除选中的预装单?", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "DELETE FROM yuzhuang where ID=@p0", dataGridView1.CurrentRow.Cells["ID"].Value);
                shuaxin();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "删除失败!");
            }
        }

        private FlowLayoutPanel flowLayoutPanel2;
        private Button button3;

        private void InitializeComponent()
        {
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.button3 = new Button();
            this.shuru = new TextBox[8];
            string[] mingcheng = { Form1denglu.main.chehaoname, Form1denglu.main.pinmingname, Form1denglu.main.danweiname, Form1denglu.main.guigename, Form1denglu.main.bei1name, Form1denglu.main.bei2name, Form1denglu.main.bei3name, Form1denglu.main.pizhongname };
            this.flowLayoutPanel2.Dock = DockStyle.Top;
            this.flowLayoutPanel2.Padding = new Padding(6);
            this.flowLayoutPanel2.Size = new Size(700, 84);
            for (int i = 0; i < this.shuru.Length; i++)
            {
                Label label = new Label();
                label.Text = mingcheng[i];
                label.Size = new Size(70, 28);
                label.TextAlign = ContentAlignment.MiddleRight;
                this.shuru[i] = new TextBox();
                this.shuru[i].Size = new Size(96, 28);
                this.flowLayoutPanel2.Controls.Add(label);
                this.flowLayoutPanel2.Controls.Add(this.shuru[i]);
            }
            this.button1.Text = "保存";
            this.button3.Size = new Size(100, 32);
            this.button3.Text = "删除";
            this.button3.Click += new EventHandler(this.button3_Click);
            this.flowLayoutPanel1.Controls.Add(this.button3);
            this.Controls.Add(this.flowLayoutPanel2);
            this.ClientSize = new Size(760, 480);
        }
    }
}
