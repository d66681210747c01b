using System.Drawing;

namespace JALBELIO
{
    /// <summary>
    /// 超限调整: 毛重超过限载时提出按限载改写的毛重和皮重, 调整返回 "1", 不调整(或关窗)返回 "0"
    /// </summary>
    public partial class Chaoxiantishi22 : Tishikuang
    {
        public Chaoxiantishi22(string chehao, string xianzai, string maozhong, string pizhong, string jingzhong, string xinmaozhong, string xinpizhong, string xinjingzhong)
            : base("超限提示", "车号: " + chehao + "  限载: " + xianzai + "\r\n实际  " + Form1denglu.main.maozhongname + ": " + maozhong + "  " + Form1denglu.main.pizhongname + ": " + pizhong + "  " + Form1denglu.main.jingzhongname + ": " + jingzhong + "\r\n调整为 " + Form1denglu.main.maozhongname + ": " + xinmaozhong + "  " + Form1denglu.main.pizhongname + ": " + xinpizhong + "  " + Form1denglu.main.jingzhongname + ": " + xinjingzhong + "\r\n\r\n是否按限载调整?", "不调整", "0", "调整", "1")
        {
            fanhui = "0";
            label1.ForeColor = Color.Red;
        }
    }
}
