/*
 * Red-text warning dialog built on Tishikuang, saying a non-seller unit may not pick 卖 or 代磅收费.
 */
using System.Drawing;

namespace JALBELIO
{
    /// <summary>
    /// 买卖颠倒: 不是卖方的单位选了卖或代磅收费
    /// </summary>
    public partial class A11111jingshi : Tishikuang
    {
        public A11111jingshi()
            : base("买卖颠倒!不允许保存!", "本单位不是卖方单位!\r\n不允许选择 卖 或 代磅收费!", "确定", "")
        {
            label1.ForeColor = Color.Red;
        }
    }
}
