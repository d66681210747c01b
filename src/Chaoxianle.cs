using System.Drawing;

namespace JALBELIO
{
    /// <summary>
    /// 超限提示: 重量超过本车限载, 继续返回 "1", 取消过磅(或关窗)返回 "0"
    /// </summary>
    public partial class Chaoxianle : Tishikuang
    {
        public Chaoxianle(string chehao, string xianzai, string zhongliang)
            : base("超限提示", "车号: " + chehao + "\r\n限载: " + xianzai + " " + Form1denglu.main.kgdun + "\r\n本次: " + zhongliang + " " + Form1denglu.main.kgdun + "\r\n\r\n本车已超限! 是否继续?", "取消过磅", "0", "继续", "1")
        {
            fanhui = "0";
            label1.ForeColor = Color.Red;
        }
    }
}
