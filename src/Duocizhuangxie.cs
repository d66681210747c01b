/*
 * Asks whether the current gross weight should also be stored as the tare for the next weighing,
 * showing the vehicle number, weights and tare time.
 */
namespace JALBELIO
{
    /// <summary>
    /// 多次装卸: 是否把本次毛重同时存为下次的皮重, 是返回 "1", 否(或关窗)返回 "0"
    /// </summary>
    public partial class Duocizhuangxie : Tishikuang
    {
        /// <summary>
        /// The weight labels come from maozhongname, pizhongname and jingzhongname on
        /// Form1denglu.main, so the text follows the configured names. yucunxinxi appears on its
        /// own line before the question.
        /// </summary>
        public Duocizhuangxie(string chehao, string maozhong, string pizhong, string jingzhong, string yucunxinxi, string pizhongshijian)
            : base("多次装卸", "车号: " + chehao + "\r\n" + Form1denglu.main.maozhongname + ": " + maozhong + "  " + Form1denglu.main.pizhongname + ": " + pizhong + "  " + Form1denglu.main.jingzhongname + ": " + jingzhong + "\r\n" + Form1denglu.main.pizhongname + "时间: " + pizhongshijian + "\r\n" + yucunxinxi + "\r\n\r\n是否把本次" + Form1denglu.main.maozhongname + "同时存为下次称重用的" + Form1denglu.main.pizhongname + "?", "否", "0", "是", "1")
        {
            // Presetting fanhui to "0" makes closing the window without pressing a button count as
            // "否".
            fanhui = "0";
        }
    }
}
