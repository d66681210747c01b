/*
 * Confirm dialog for storing a vehicle's tare weight. When yuanpizhong is "0" it asks to store the
 * new value; otherwise it shows the stored value and time next to the new one and asks to update.
 */
namespace JALBELIO
{
    /// <summary>
    /// 预存皮重: 确认预存(或更新已预存的)皮重返回 "1", 取消(或关窗)返回 "0"
    /// </summary>
    public partial class yucuntishi : Tishikuang
    {
        /// <summary>
        /// The label text and the unit come from Form1denglu.main, so the wording follows the
        /// configured names and the kg/吨 setting.
        /// </summary>
        public yucuntishi(string chehao, string pizhong, string yuanpizhong, string yuanshijian)
            : base("预存" + Form1denglu.main.pizhongname, yuanpizhong == "0" ? "车号: " + chehao + "\r\n预存" + Form1denglu.main.pizhongname + ": " + pizhong + " " + Form1denglu.main.kgdun + "\r\n\r\n是否预存本车" + Form1denglu.main.pizhongname + "?" : "车号: " + chehao + "\r\n已预存" + Form1denglu.main.pizhongname + ": " + yuanpizhong + " " + Form1denglu.main.kgdun + "  " + yuanshijian + "\r\n本次" + Form1denglu.main.pizhongname + ": " + pizhong + " " + Form1denglu.main.kgdun + "\r\n\r\n是否更新本车的预存" + Form1denglu.main.pizhongname + "?", "取消", "0", "确定", "1")
        {
            fanhui = "0";
        }
    }
}
