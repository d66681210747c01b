using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 手动置皮: 列出车辆档案(chechehao)里预存的皮重。laizi 为 "调用" 时选中的一条把车号交给调用者;
    /// 为 "yucunpi" 时输入车号和皮重手动预置: 已有档案的车更新皮重, 没有的按 liushuihao.yucunliushui
    /// 取 "yy-MM-dd预存 NNNNN" 的流水号新建档案。
    /// </summary>
    public partial class Shoudongzhipi : Jilukuang
    {
        private string laizi;

        public Shoudongzhipi(string laizi)
            : base("手动预置" + Form1denglu.main.pizhongname)
        {
            this.laizi = laizi;
            InitializeComponent();
            label1.Visible = textBox1.Visible = label2.Visible = textBox2.Visible = laizi == "yucunpi";
            button1.Text = laizi == "yucunpi" ? "保存" : "确定";
            shuangjixuanzhong = laizi != "yucunpi";
            shuaxin();
        }

        private void shuaxin()
        {
            string zhong = Form1denglu.main.kgdun == "吨" ? "pizhong/1000" : "pizhong";
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select chehao," + zhong + " as pizhong,pizhongshijian,pizhongsibang,liushuihao from chechehao where pizhong>0 and liushuihao like @p0 order by pizhongshijian desc", "%预存%");
                Tianchong(dt, Form1denglu.main.chehaoname, Form1denglu.main.pizhongname, "时间", "司磅", "流水号");
            }
            catch
            {
            }
        }

        protected override bool Xuanzhong(DataRow row)
        {
            if (laizi != "yucunpi")
            {
                if (row != null)
                {
                    fanhui = row["chehao"].ToString();
                }
                return true;
            }
            double pizhong;
            if (textBox1.Text.Trim().Length == 0 || !double.TryParse(textBox2.Text.Trim(), out pizhong) || pizhong <= 0)
            {
                MessageBox.Show("请输入" + Form1denglu.main.chehaoname + "和" + Form1denglu.main.pizhongname + "!", "提示");
                return false;
            }
            try
            {
                Yucun(textBox1.Text.Trim(), Form1denglu.main.kgdun == "吨" ? pizhong * 1000 : pizhong);
                MessageBox.Show("保存成功!", "提示");
                textBox1.Text = "";
                textBox2.Text = "";
                shuaxin();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "保存失败!");
            }
            return false;
        }

        /// <summary>
        /// 把皮重(公斤)预存到车辆档案, 返回档案的流水号
        /// </summary>
        internal static string Yucun(string chehao, double pizhong)
        {
            string sql = Form1denglu.main.SQL;
            DateTime shijian = DateTime.Now;
            object liushui = AccessHelper.ExecuteScalar(sql, "select liushuihao from chechehao where chehao=@p0", chehao);
            if (liushui != null)
            {
                AccessHelper.ExecuteNonQuery(sql, "UPDATE chechehao set pizhong=@p0,pizhongshijian=@p1,pizhongsibang=@p2 where chehao=@p3", pizhong, shijian, Form1denglu.main.name, chehao);
                return liushui.ToString();
            }
            int xuhao = int.Parse(AccessHelper.ExecuteScalar(sql, "select yucunliushui from liushuihao").ToString()) + 1;
            string riqi = DateTime.Now.ToString("yy-MM-dd") + "预存 " + xuhao.ToString().PadLeft(5, '0');
            AccessHelper.ExecuteNonQuery(sql, "UPDATE liushuihao set yucunliushui=@p0", xuhao);
            AccessHelper.ExecuteNonQuery(sql, "INSERT INTO chechehao(name,leibie,gongsi,diqu,chehao,liushuihao,pizhong,pizhongshijian,pizhongsibang)values(@p0,'常用车号',@p1,@p2,@p3,@p4,@p5,@p6,@p7)", chehao, Form1denglu.main.gongsi, Form1denglu.main.diqu, chehao, riqi, pizhong, shijian, Form1denglu.main.name);
            return riqi;
        }

        private Label label1;
        private TextBox textBox1;
        private Label label2;
        private TextBox textBox2;

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.label2 = new Label();
            this.textBox2 = new TextBox();
            this.label1.AutoSize = true;
            this.label1.Text = Form1denglu.main.chehaoname;
            this.textBox1.Size = new Size(130, 30);
            this.label2.AutoSize = true;
            this.label2.Text = Form1denglu.main.pizhongname;
            this.textBox2.Size = new Size(100, 30);
            this.flowLayoutPanel1.Controls.Add(this.textBox2);
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.textBox1);
            this.flowLayoutPanel1.Controls.Add(this.label1);
        }
    }
}
