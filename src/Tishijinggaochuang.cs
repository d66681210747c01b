/*
 * Shows one red, single-button message built from xinxi, the balance yue and qian, and offers the
 * caller no choice.
 */
using System.Drawing;

namespace JALBELIO
{
    /// <summary>
    /// 余额警告: 预存余额不足时不允许保存
    /// </summary>
    public partial class Tishijinggaochuang : Tishikuang
    {
        public Tishijinggaochuang(string xinxi, double yue, string qian)
            : base("余额警告", xinxi + "\r\n当前余额: " + yue + " 元\r\n" + qian + "\r\n\r\n余额不足, 不允许保存! 请及时充值!", "确定", "")
        {
            label1.ForeColor = Color.Red;
        }
    }
}
