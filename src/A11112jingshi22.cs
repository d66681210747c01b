/*
 * Red-text warning dialog built on Tishikuang whose message takes bei5name from main and demands
 * 买签 before saving.
 */
using System.Drawing;

namespace JALBELIO
{
    /// <summary>
    /// 买签提示: 买签单位没有选买签
    /// </summary>
    public partial class A11112jingshi22 : Tishikuang
    {
        public A11112jingshi22()
            : base("买签提示!不允许保存!", "买签单位的" + Form1denglu.main.bei5name + "必须选择 买签!", "确定", "")
        {
            label1.ForeColor = Color.Red;
        }
    }
}
