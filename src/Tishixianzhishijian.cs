/*
 * Builds the red interval warning from both weighing times and the gap in minutes, with cancel and
 * continue buttons on the shared dialog.
 */
using System.Drawing;

namespace JALBELIO
{
    /// <summary>
    /// 二次称重限制: 两次过磅间隔太短, 继续保存返回 "1", 取消(或关窗)返回 "0"
    /// </summary>
    public partial class Tishixianzhishijian : Tishikuang
    {
        public Tishixianzhishijian(string shangci, string benci, int fenzhong)
            : base("［二次称重限制提示］", "本车上次过磅时间: " + shangci + "\r\n本次过磅时间: " + benci + "\r\n两次仅隔 " + fenzhong + " 分钟!\r\n\r\n是否继续保存? 本次将记为频繁过磅。", "取消", "0", "继续保存", "1")
        {
            fanhui = "0";
            label1.ForeColor = Color.Red;
        }
    }
}
