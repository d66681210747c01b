using System.Drawing;

namespace JALBELIO
{
    /// <summary>
    /// 净重为0: 不允许保存
    /// </summary>
    public partial class ZeroWeightDialog : Tishikuang
    {
        public ZeroWeightDialog()
            : base("净重提示", "净重为0!\r\n不允许保存!", "确定", "")
        {
            label1.ForeColor = Color.Red;
        }
    }
}
