/*
 * Red-text dialog built on Tishikuang: chazhi is shown as given with the kgdun unit, and fei with
 * two decimals, so a fee of 12.5 prints as 12.50.
 */
using System.Drawing;

namespace JALBELIO
{
    /// <summary>
    /// 皮重减少提示: 本次皮重比上次少 chazhi, 应收折减费 fei
    /// </summary>
    public partial class A1112211tishi : Tishikuang
    {
        public A1112211tishi(double chazhi, double fei)
            : base("皮重提示", "本次" + Form1denglu.main.pizhongname + "比上次少 " + chazhi + " " + Form1denglu.main.kgdun + "!\r\n应收折减费: " + fei.ToString("f2") + " 元", "确定", "")
        {
            label1.ForeColor = Color.Red;
        }
    }
}
