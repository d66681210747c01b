using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 超合同量: 本年累计超过合同量时要管理员密码。密码正确返回 {"1", ""}, 取消(或关窗)返回 {"0", ""}
    /// </summary>
    public partial class Chaohetongmima : Tishikuang
    {
        public Chaohetongmima(string hetongliang, string leiji, string danwei)
            : base("超合同量", Form1denglu.main.danweiname + ": " + danwei + "\r\n合同量: " + hetongliang + " 吨\r\n本年累计: " + leiji + " 吨\r\n\r\n已超过合同量! 请输入管理员密码:", "取消", "0", "确定", "1")
        {
            fanhuizu = new string[] { "0", "" };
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
            fanhuizu[0] = zhi;
            base.Queren(zhi);
        }
    }
}
