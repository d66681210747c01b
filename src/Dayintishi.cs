/*
 * Shows a print prompt whose buttons return "", "2" or "1", letting the caller choose no printing,
 * the dispatch slip or the weighing slip.
 */
namespace JALBELIO
{
    /// <summary>
    /// 打印提示: 打印磅单返回 "1", 打印派车单返回 "2", 不打印(或关窗)返回空串
    /// </summary>
    public partial class Dayintishi : Tishikuang
    {
        /// <summary>
        /// The dispatch button's caption uses paichetaitou when it is non-blank after trimming;
        /// otherwise it reads "打印派车单".
        /// </summary>
        public Dayintishi()
            : base("打印提示", "请选择要打印的单据", "不打印", "", "打印" + (Form1denglu.main.paichetaitou.Trim().Length > 0 ? Form1denglu.main.paichetaitou.Trim() : "派车单"), "2", "打印磅单", "1")
        {
        }
    }
}
