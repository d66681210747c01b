/*
 * Asks whether a weighing with zero net weight should be saved as an empty truck.
 */
namespace JALBELIO
{
    /// <summary>
    /// 净重为0: 毛重与皮重相同时按空车保存返回 "1", 取消(或关窗)返回 "0"
    /// </summary>
    public partial class Jingzhongwei0 : Tishikuang
    {
        public Jingzhongwei0()
            : base("净重为0", Form1denglu.main.maozhongname + "与" + Form1denglu.main.pizhongname + "相同, " + Form1denglu.main.jingzhongname + "为0!\r\n是否按空车保存?", "取消", "0", "保存", "1")
        {
            // The preset "0" makes closing the window count the same as 取消.
            fanhui = "0";
        }
    }
}
