namespace JALBELIO
{
    using System;

    internal class JinDaxie
    {
        /// <summary>
        /// 金额转为大写: "123.45" 为 "壹佰贰拾叁元肆角伍分", "100" 为 "壹佰元整", 负数前加"负";
        /// 不是数字的文字返回空串。元以上的部分由 Daxie.ConvertData 读出。
        /// </summary>
        public static string ConvertSum(string str)
        {
            double jine;
            if (!double.TryParse(str, out jine))
            {
                return "";
            }
            string fu = jine < 0 ? "负" : "";
            long fen = (long)Math.Round(Math.Abs(jine) * 100, MidpointRounding.AwayFromZero);
            long yuan = fen / 100;
            long jiao = fen / 10 % 10;
            fen = fen % 10;
            string str2 = Daxie.ConvertData(yuan.ToString()) + "元";
            if (jiao == 0 && fen == 0)
            {
                return fu + str2 + "整";
            }
            if (yuan == 0)
            {
                str2 = "";
            }
            if (jiao > 0)
            {
                str2 = str2 + Daxie.ConvertChinese(jiao.ToString()) + "角";
            }
            else if (yuan > 0)
            {
                str2 = str2 + "零";
            }
            if (fen > 0)
            {
                str2 = str2 + Daxie.ConvertChinese(fen.ToString()) + "分";
            }
            return fu + str2;
        }
    }
}
