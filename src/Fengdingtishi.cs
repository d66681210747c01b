/*
 * Builds the over-cap prompt from the fee, cap and spec text; the base dialog's buttons return
 * "nono" for cancel and the cap amount for confirm.
 */
namespace JALBELIO
{
    /// <summary>
    /// 封顶提示: 费用超过封顶金额, 按封顶收费返回封顶金额, 取消(或关窗)返回 "nono"
    /// </summary>
    public partial class Fengdingtishi : Tishikuang
    {
        public Fengdingtishi(string feiyong, string fengding, string guige)
            : base("封顶提示", guige + "\r\n本次费用: " + feiyong + " 元\r\n封顶金额: " + fengding + " 元\r\n\r\n本次费用超过封顶金额, 是否按封顶金额收费?", "取消", "nono", "按封顶收费", fengding)
        {
            fanhui = "nono";
        }
    }
}
