/*
 * Shows, in red text with a single 确定 button, that the fee was not taken from the prepaid balance.
 */
using System.Drawing;

namespace JALBELIO
{
    /// <summary>
    /// 扣款未成功: 本次费用没有从预存款里扣除
    /// </summary>
    public partial class Koukuanweichenggong : Tishikuang
    {
        public Koukuanweichenggong()
            : base("扣款提示", "扣款未成功!\r\n本次费用没有从预存款中扣除, 请核对余额或收取现金!", "确定", "")
        {
            label1.ForeColor = Color.Red;
        }
    }
}
