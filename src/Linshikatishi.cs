/*
 * Asks whether to keep saving a record weighed with the weighbridge's temporary card.
 */
namespace JALBELIO
{
    /// <summary>
    /// 磅房用卡: 继续保存返回 "1", 取消(或关窗)返回 "0"
    /// </summary>
    public partial class Linshikatishi : Tishikuang
    {
        public Linshikatishi()
            : base("磅房用卡", "本车使用的是磅房临时卡!\r\n是否继续保存?", "取消", "0", "继续保存", "1")
        {
            fanhui = "0";
        }
    }
}
