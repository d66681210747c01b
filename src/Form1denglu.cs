using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 登录窗体
    /// </summary>
    public partial class Form1denglu : ImeForm
    {
        public static Form2main main;
    }
}
