/*
 * Converts a numeric string to capital numerals. The absolute value is rounded to fen, and the
 * yuan part is split into four-digit sections from the lowest. Each section is spelled with 拾佰仟
 * and tagged with its section unit, then 角 and 分, or 整, are appended, with 负 in front for
 * negatives.
 */
using System;

namespace JALBELIO
{
    /// <summary>
    /// 金额大写: an amount in Chinese capital numerals, e.g. "1203.5" → "壹仟贰佰零叁元伍角整".
    /// </summary>
    internal class JinDaxie
    {
        private const string shuzi = "零壹贰叁肆伍陆柒捌玖";
        private static readonly string[] danwei = { "", "拾", "佰", "仟" };
        private static readonly string[] jie = { "", "萬", "億", "萬億" };

        /// <summary>
        /// Text that is no number gives "".
        /// </summary>
        public static string ConvertSum(string str)
        {
            decimal jine;
            if (!decimal.TryParse(str, out jine))
            {
                return "";
            }
            string fu = jine < 0 ? "负" : "";
            // Midpoints round away from zero on the decimal value, e.g. 1.005 becomes 100.5 fen
            // and then 101.
            long fen = (long)Math.Round(Math.Abs(jine) * 100, MidpointRounding.AwayFromZero);
            long yuan = fen / 100;
            // e.g. 120350 fen gives yuan 1203, jiao 5 and fen2 0.
            int jiao = (int)(fen / 10 % 10), fen2 = (int)(fen % 10);
            string s = "";
            bool ling = false;
            for (int j = 0; yuan > 0; j++, yuan /= 10000)
            {
                int duan = (int)(yuan % 10000);
                string d = "";
                bool l = false;
                for (int i = 0; i < 4; i++, duan /= 10)
                {
                    int n = duan % 10;
                    // A zero only counts once a lower nonzero digit has been written, so trailing
                    // zeros vanish. For 1203 the digits give 叁, then a pending zero, then 贰佰零叁,
                    // then 壹仟贰佰零叁.
                    if (n == 0) { l = d.Length > 0; continue; }
                    d = shuzi[n] + danwei[i] + (l ? "零" : "") + d;
                    l = false;
                }
                if (d.Length > 0)
                {
                    // ling comes from the lower section. For 10005, section 0 gives 伍 with ling
                    // true, and section 1 then gives 壹萬 + 零 + 伍.
                    s = d + jie[j] + (ling && s.Length > 0 ? "零" : "") + s;
                }
                ling = yuan % 10000 < 1000;
            }
            if (s.Length > 0)
            {
                s += "元";
            }
            if (jiao == 0 && fen2 == 0)
            {
                // Whole amounts end in 整, and a zero amount reads 零元整.
                return fu + (s.Length > 0 ? s : "零元") + "整";
            }
            if (jiao > 0)
            {
                s += shuzi[jiao] + "角";
            }
            else if (s.Length > 0)
            {
                // With fen but no jiao, 零 joins yuan and fen, e.g. 3.05 gives 叁元零伍分.
                s += "零";
            }
            if (fen2 > 0)
            {
                s += shuzi[fen2] + "分";
            }
            else
            {
                s += "整";
            }
            return fu + s;
        }
    }
}
