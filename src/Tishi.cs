/*
 * Builds the text for a blue, single-button prompt and hands it to the Tishikuang constructor.
 * Neirong is static because it runs inside the base call, before the instance exists, so it can
 * use only its arguments and Form1denglu.main. The money and ton sections are each added only when
 * their first amount differs from the marker text. A reminder line follows when the remaining
 * balance parses as a number below its threshold.
 */
using System.Drawing;

namespace JALBELIO
{
    /// <summary>
    /// 预存提示: 保存后列出单位的预存款和预存吨的本次扣除与余额, 余额低于提醒值时提醒充值。
    /// 0.044 表示没有这一项预存。
    /// </summary>
    public partial class Tishi : Tishikuang
    {
        public Tishi(string danwei, string yucunkuan, string benci, string yue, string yucundun, string shizhong, string yudun, string pinming, double yukuantixing, double yuduntixing)
            : base("预存提示", Neirong(danwei, yucunkuan, benci, yue, yucundun, shizhong, yudun, pinming, yukuantixing, yuduntixing), "确定", "")
        {
            label1.ForeColor = Color.Blue;
        }

        private static string Neirong(string danwei, string yucunkuan, string benci, string yue, string yucundun, string shizhong, string yudun, string pinming, double yukuantixing, double yuduntixing)
        {
            string str = Form1denglu.main.danweiname + ": " + danwei + "  " + Form1denglu.main.pinmingname + ": " + pinming;
            double zhi;
            // This is a plain text comparison, so only the exact string "0.044" hides the section.
            if (yucunkuan != "0.044")
            {
                str = str + "\r\n预存款: " + yucunkuan + " 元  本次: " + benci + " 元  余额: " + yue + " 元";
                if (double.TryParse(yue, out zhi) && zhi < yukuantixing)
                {
                    str = str + "\r\n余额已低于 " + yukuantixing + " 元, 请及时充值!";
                }
            }
            if (yucundun != "0.044")
            {
                str = str + "\r\n预存吨: " + yucundun + " 吨  本次: " + shizhong + " " + Form1denglu.main.kgdun + "  余吨: " + yudun + " 吨";
                if (double.TryParse(yudun, out zhi) && zhi < yuduntixing)
                {
                    str = str + "\r\n余吨已低于 " + yuduntixing + " 吨, 请及时充值!";
                }
            }
            return str;
        }
    }
}
