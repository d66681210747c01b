using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class Form2main : ImeForm
    {
        // 启动时的屏幕尺寸
        public static int kuan = SystemInformation.VirtualScreen.Width;
        public static int gao = SystemInformation.VirtualScreen.Height;
        public static string ftpServerIP = "";
        public static string ftpUser = "";
        public static string ftpPassword = "";
    }
}
