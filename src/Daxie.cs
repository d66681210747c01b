/*
 * Turns a numeric weight into written uppercase Chinese financial numerals followed by a unit.
 * daxie is the entry point. It reads a unit and a digit-count setting from Form1denglu.main, trims
 * the text, splits it at the dot, and sends the integer part to ConvertData and the fractional
 * part to ConvertXiaoShu. ConvertData cuts the integer digits into groups of four from the right
 * and formats each group through ConvertDigit and the fixed-width helpers, which call
 * ConvertChinese per digit. It then joins the groups with 萬 and 億 and tidies repeated zeros with
 * string replacements.
 */
namespace JALBELIO
{
    using System;
    using System.Runtime.CompilerServices;

    internal class Daxie
    {
        /// <summary>
        /// Maps a one-character digit string to its uppercase numeral; any other input, including
        /// longer or non-digit strings, yields the empty string.
        /// </summary>
        public static string ConvertChinese(string str)
        {
            string str2 = "";
            string str3 = str;
            switch (str3)
            {
                case "0":
                    str2 = "零";
                    break;

                case "1":
                    str2 = "壹";
                    break;

                case "2":
                    str2 = "贰";
                    break;

                case "3":
                    str2 = "叁";
                    break;

                case "4":
                    str2 = "肆";
                    break;

                case "5":
                    str2 = "伍";
                    break;

                case "6":
                    str2 = "陆";
                    break;

                case "7":
                    str2 = "柒";
                    break;

                case "8":
                    str2 = "捌";
                    break;

                case "9":
                    str2 = "玖";
                    break;
            }
            return str2;
        }

        /// <summary>
        /// Handles at most 12 integer characters; a longer string matches no branch and the result
        /// stays empty. Groups are taken from the right, so "12345678" becomes ConvertDigit("1234")
        /// + 萬 + ConvertDigit("5678").
        /// </summary>
        public static string ConvertData(string str)
        {
            int length = str.Length; 
            string str2 = "";
            if (length <= 4)
            {
                str2 = ConvertDigit(str);
            }
            else if (length <= 8)
            {
                str2 = str.Substring(length - 4, 4);
                str2 = ConvertDigit(str2);
                str2 = ConvertDigit(str.Substring(0, length - 4)) + "萬" + str2;
                // An all-zero low group renders as 零, so "10000" first becomes 壹萬零. These
                // replacements drop a zero before 萬 and merge doubled zeros, and the trailing trim
                // below then yields 壹萬.
                str2 = str2.Replace("零萬", "萬");
                str2 = str2.Replace("零零", "零");
            }
            else if (length <= 12)
            {
                str2 = str.Substring(length - 4, 4);
                str2 = ConvertDigit(str2);
                str2 = ConvertDigit(str.Substring(length - 8, 4)) + "萬" + str2;
                str2 = ConvertDigit(str.Substring(0, length - 8)) + "億" + str2;
                // For "100000000" the groups give 壹億零萬零. 億零萬 must become 億零 before the plain 零萬
                // rule runs, the doubled zero then merges, and the trim below leaves 壹億.
                str2 = str2.Replace("零億", "億");
                str2 = str2.Replace("億零萬", "億零");
                str2 = str2.Replace("零萬", "萬");
                str2 = str2.Replace("零零", "零");
                str2 = str2.Replace("零零", "零");
            }
            // Removes one trailing zero left after a unit character. For example, "100" comes out
            // of ConvertDigit as 壹佰零 and ends as 壹佰. Only the last two characters are checked, in
            // a single pass.
            length = str2.Length;
            if (length >= 2)
            {
                string str3 = str2.Substring(length - 2, 2);
                switch (str3)
                {
                    case "佰零":
                        str2 = str2.Substring(0, length - 2) + "佰";
                        break;

                    case "仟零":
                        str2 = str2.Substring(0, length - 2) + "仟";
                        break;

                    case "萬零":
                        str2 = str2.Substring(0, length - 2) + "萬";
                        break;

                    case "億零":
                        str2 = str2.Substring(0, length - 2) + "億";
                        break;
                }
            }
            return str2;
        }

        /// <summary>
        /// Dispatches on length 1 to 5; any other length gives the empty string. The 拾零 replacement
        /// drops a zero after the tens unit, so "20" ends as 贰拾.
        /// </summary>
        public static string ConvertDigit(string str)
        {
            int length = str.Length;
            string str2 = "";
            switch (length)
            {
                case 1:
                    str2 = ConvertChinese(str);
                    break;

                case 2:
                    str2 = Convert2Digit(str);
                    break;

                case 3:
                    str2 = Convert3Digit(str);
                    break;

                case 4:
                    str2 = Convert4Digit(str);
                    break;

                case 5:
                    str2 = Convert5Digit(str);
                    break;
            }
            str2 = str2.Replace("拾零", "拾");
            length = str2.Length;
            return str2;
        }

        public static string Convert2Digit(string str)
        {
            string str2 = str.Substring(0, 1);
            string str3 = str.Substring(1, 1);
            string str4 = "";
            str4 = str4 + ConvertChinese(str2) + "拾";
            // Writes each digit followed by its place unit. A leading zero turns 零拾 into 零, so
            // "05" gives 零伍.
            str4 = (str4 + ConvertChinese(str3)).Replace("零拾", "零");
            return str4.Replace("零零", "零");
        }

        public static string Convert3Digit(string str)
        {
            string str2 = str.Substring(0, 1);
            string str3 = str.Substring(1, 1);
            string str4 = str.Substring(2, 1);
            string str5 = "";
            str5 = str5 + ConvertChinese(str2) + "佰";
            // "105" builds 壹佰零拾伍, and the 零拾 rule turns it into 壹佰零伍. The two 零零 passes merge the
            // zero runs left when unit characters are removed.
            str5 = (((str5 + ConvertChinese(str3) + "拾") + ConvertChinese(str4)).Replace("零佰", "零")).Replace("零拾", "零");
            str5 = str5.Replace("零零", "零");
            return str5.Replace("零零", "零");
        }

        public static string Convert4Digit(string str)
        {
            string digit1 = str.Substring(0, 1);
            string digit2 = str.Substring(1, 1);
            string digit3 = str.Substring(2, 1);
            string digit4 = str.Substring(3, 1);
            string str5 = "";
            str5 = str5 + ConvertChinese(digit1) + "仟";
            // "1005" builds 壹仟零佰零拾伍. Removing the unit after each zero gives 壹仟零零伍, and the 零零
            // passes reduce it to 壹仟零伍. Each Replace merges non-overlapping pairs, so a run of
            // four zeros needs two passes to reach one.
            str5 = (((str5 + ConvertChinese(digit2) + "佰") + ConvertChinese(digit3) + "拾") + ConvertChinese(digit4)).Replace("零仟", "零");
            str5 = str5.Replace("零佰", "零");
            str5 = str5.Replace("零拾", "零");
            str5 = str5.Replace("零零", "零");
            str5 = str5.Replace("零零", "零");
            return str5.Replace("零零", "零");
        }

        public static string Convert5Digit(string str)
        {
            string digit1 = str.Substring(0, 1);
            string digit2 = str.Substring(1, 1);
            string digit3 = str.Substring(2, 1);
            string digit4 = str.Substring(3, 1);
            string digit5 = str.Substring(4, 1);
            string str6 = "";
            str6 = str6 + ConvertChinese(digit1) + "万";
            // Uses 万 for the fifth place, unlike the 萬 that ConvertData inserts between groups.
            str6 = ((((((str6 + ConvertChinese(digit2) + "仟") + ConvertChinese(digit3) + "佰") + ConvertChinese(digit4) + "拾") + ConvertChinese(digit5)).Replace("零万", "零")).Replace("零仟", "零")).Replace("零佰", "零");
            str6 = str6.Replace("零拾", "零");
            str6 = str6.Replace("零零", "零");
            str6 = str6.Replace("零零", "零");
            return str6.Replace("零零", "零");
        }

        /// <summary>
        /// Reads the fractional digits one by one with no place units, so "25" gives 贰伍; digits
        /// past the fifth are ignored.
        /// </summary>
        public static string ConvertXiaoShu(string str)
        {
            string str2;
            if (str.Length == 1)
            {
                string str3 = str.Substring(0, 1);
                str2 = ConvertChinese(str3);
                return str2;
            }
            string str4 = str.Substring(0, 1);
            str2 = ConvertChinese(str4);
            if (str.Length > 1)
            {
                str4 = str.Substring(1, 1);
                str2 = str2 + ConvertChinese(str4);
            }
            if (str.Length > 2)
            {
                str4 = str.Substring(2, 1);
                str2 = str2 + ConvertChinese(str4);
            }
            if (str.Length > 3)
            {
                str4 = str.Substring(3, 1);
                str2 = str2 + ConvertChinese(str4);
            }
            if (str.Length > 4)
            {
                str4 = str.Substring(4, 1);
                str2 = str2 + ConvertChinese(str4);
            }
            return str2;
        }

        /// <summary>
        /// Builds the integer part, then 点, then the fractional digits, then 吨 or 公斤 chosen by
        /// Form1denglu.main.kgdun. For example, 12.5 with the 公斤 unit yields 壹拾贰点伍公斤.
        /// </summary>
        public static string daxie(double xx)
        {
            string str = xx.ToString();
            // With the 吨 unit, removes the substring ".00", ".000" or ".0" when zhongliangweishu
            // is "2", "3" or "1"; any other value leaves the text unchanged.
            if (Form1denglu.main.kgdun == "吨")
            {
                if (Form1denglu.main.zhongliangweishu == "2")
                {
                    str = str.Replace(".00", "");
                }
                else if (Form1denglu.main.zhongliangweishu == "3")
                {
                    str = str.Replace(".000", "");
                }
                else if (Form1denglu.main.zhongliangweishu == "1")
                {
                    str = str.Replace(".0", "");
                }
            }
            char[] separator = new char[] { '.' };
            string[] strArray = str.Split(separator);
            string s = "";
            if (Form1denglu.main.kgdun == "吨")
            {
                s = "吨";
            }
            else
            {
                s = "公斤";
            }
            // With no dot, the whole text is treated as integer digits.
            if (strArray.Length == 1)
            {
                return (ConvertData(str) + s);
            }
            string str4 = ConvertData(strArray[0]) + "点";
            str4 = str4 + ConvertXiaoShu(strArray[1]);
            return (str4 + s);
        }
    }
}
