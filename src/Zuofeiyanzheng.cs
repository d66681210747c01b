using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 作废验证: 作废前输入管理员密码, 正确返回 "1", 取消(或关窗)返回 "0"。
    /// laizi 为 "quanbuzuofei" 时是作废当日全部数据
    /// </summary>
    public partial class Zuofeiyanzheng : Tishikuang
    {
        public Zuofeiyanzheng(string laizi)
            : base("作废验证", (laizi == "quanbuzuofei" ? "将作废当日全部" + Form1denglu.main.jingzhongname.Trim().Replace(":", "") + "数据! 作废后不能恢复!\r\n\r\n" : "") + "请输入管理员密码:", "取消", "0", "确定", "1")
        {
            fanhui = "0";
            Shuru(true);
        }

        protected override void Queren(string zhi)
        {
            if (zhi == "1" && !yanzhengmima.Jiancha(textBox1.Text))
            {
                MessageBox.Show("密码错误!", "提示");
                textBox1.Text = "";
                return;
            }
            base.Queren(zhi);
        }
    }
}
