/*
 * Builds a confirmation box whose message shows the returned contract above the charged one, each
 * formatted by Hetong. The base receives button captions paired with return codes, and fanhui
 * starts at "0" so closing without a choice counts as cancel.
 */
namespace JALBELIO
{
    /// <summary>
    /// 修改磅单换了客户或品名时的合同对照: yuan 是退回的原合同, xin 是要扣的新合同, 各为
    /// {单位, 品名, 合同流水, 余额, 本次数, 之后余额} (新合同的后四项为空时表示没有正在执行的合同)。
    /// 确定返回 "1", 取消(或关窗)返回 "0"
    /// </summary>
    public partial class AAxiugaiketongpinbu : Tishikuang
    {
        public AAxiugaiketongpinbu(string[] yuan, string[] xin)
            : base("修改合同确认", Hetong("原合同 (退回)", yuan) + "\r\n\r\n" + Hetong("新合同 (扣除)", xin), "取消", "0", "确定", "1")
        {
            fanhui = "0";
        }

        private static string Hetong(string biaoti, string[] h)
        {
            // A blank or all-space contract id means elements 3 to 5 are never read.
            if (h[2].Trim().Length == 0)
            {
                return biaoti + "\r\n" + Form1denglu.main.danweiname.Trim() + h[0] + "  " + Form1denglu.main.pinmingname.Trim() + h[1] + "\r\n没有正在执行的合同";
            }
            return biaoti + "\r\n" + Form1denglu.main.danweiname.Trim() + h[0] + "  " + Form1denglu.main.pinmingname.Trim() + h[1]
                + "\r\n合同流水:" + h[2] + "  余额:" + h[3] + "  本次:" + h[4] + "  之后余额:" + h[5];
        }
    }
}
