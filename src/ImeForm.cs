using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 各窗体的基类
    /// </summary>
    public class ImeForm : Form
    {
    }
}
