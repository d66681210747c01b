/*
 * Builds the two-scale warning on Tishikuang, joining the vehicle number, both scale numbers and
 * the two info lines into one CRLF-separated message.
 */
using System.Drawing;

namespace JALBELIO
{
    /// <summary>
    /// 双秤提示: 两次过磅的秤号不同, 按下 anniu 返回 "1", 取消(或关窗)返回 "0"
    /// </summary>
    public partial class Shuangchengtishi : Tishikuang
    {
        public Shuangchengtishi(string chehao, string cheng1, string cheng2, string xinxi1, string xinxi2, string anniu)
            : base("双秤提示", chehao + "\r\n第一次: " + cheng1 + "  第二次: " + cheng2 + "\r\n" + xinxi1 + "\r\n" + xinxi2, "取消", "0", anniu, "1")
        {
            // Result starts as "0" before any button is pressed.
            fanhui = "0";
            label1.ForeColor = Color.Red;
        }
    }
}
