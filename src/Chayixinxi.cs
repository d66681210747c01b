using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 差异信息: 列出差异并要求填写原因。确定时返回 "差异 原因:填写的原因", 取消(或关窗)返回空串;
    /// 调用者只认含 "原因" 的文字。
    /// </summary>
    public partial class Chayixinxi : Tishikuang
    {
        private string xinxi;

        public Chayixinxi(string xinxi)
            : base("差异信息", xinxi + "\r\n\r\n请输入原因:", "取消", "", "确定", "1")
        {
            this.xinxi = xinxi;
            Shuru(false);
        }

        protected override void Queren(string zhi)
        {
            if (zhi == "1")
            {
                if (textBox1.Text.Trim().Length == 0)
                {
                    MessageBox.Show("请输入原因!", "提示");
                    return;
                }
                zhi = xinxi + " 原因:" + textBox1.Text.Trim();
            }
            base.Queren(zhi);
        }
    }
}
