/*
 * Converts between readable weighing data and fixed-width code strings: a licence plate, tare and
 * mark become a 48-character EPC string, and seventeen fields become a 96-character user-area
 * string. Plates are encoded one symbol at a time into four-character groups: 'A' groups for the
 * province character, 'B' groups for capital letters and 'C' groups for digits. cheArea, chepai
 * and zhuanma encode, and areaFromche, chepaireturn and zhuanhao decode. EPCData builds the EPC
 * string and getepc splits it back, while UserAreaData and GetUserData write and read the user
 * area at matching offsets. Inside zero-padded numeric fields the decimal point is stored as the
 * letter 'A'.
 */
using System;
using System.Text;

namespace JALBELIO
{
    /// <summary>
    /// Holds no state; each method is a string conversion, and the encode and decode tables must be
    /// kept in step by hand: cheArea with areaFromche, and chepai with chepaireturn.
    /// </summary>
    public static class EPCDAL
    {
        /// <summary>
        /// 判断是否大写字母
        /// </summary>
        /// <param name="upLetter"></param>
        /// <returns></returns>
        private static bool IsUpChar(string upLetter)
        {
            //判断是否是大写字母:  
            return System.Text.RegularExpressions.Regex.IsMatch(upLetter, "^[A-Z]+$");
        }

        /// <summary>
        /// 判断是否是汉字
        /// </summary>
        /// <param name="str_chinese"></param>
        /// <returns></returns>
        private static bool IsChinese(string str_chinese)
        {
            //判断是否是汉字          
            return System.Text.RegularExpressions.Regex.IsMatch(str_chinese,
                                      "^[\u4e00-\u9fa5],{0,}$");
        }

        /// <summary>
        /// 判断这个EPC标签数据是否符合标准
        /// </summary>
        /// <param name="epc"></param>
        /// <returns></returns>
        public static int JudgeCard(string epc)
        {
            // Returns 1 only when the string has exactly the 48 characters EPCData produces for a
            // plate of at most ten symbols, and begins with "A0", the start of every cheArea code.
            // A plate encoded without a province begins with 'B' or 'C' and yields 0.
            int b = 0;
            
            // The length test runs first, so Substring(0, 2) is never reached on a string shorter
            // than two characters; a null epc still throws.
            if (epc.Length == 48 && (epc.Substring(0, 2).Equals("A0")))
            {
                 b = 1;
            }
            else
            {
                 b = 0;
            }
            return b;
        }

        /// <summary>
        /// 把车牌号转换回车牌
        /// </summary>
        /// <param name="ss"></param>
        /// <returns></returns>
        public static string chepaireturn(string ss)
        {
            // Decodes four characters at a time, so ss must have a length that is a multiple of
            // four, or array[i + 3] throws IndexOutOfRangeException. An empty input skips the loop
            // and returns an empty string.
            string s = "";
            StringBuilder build = new StringBuilder();
            string temp = "";
            char[] array = ss.ToCharArray();
            // Example: "B041C001" is read as the groups "B041" and "C001" and returns "A1".
            for (int i = 0; i < array.Length; i += 4)
            {
                // Groups beginning with 'B' are looked up in the letter table and every other
                // group in the digit table, so an area code or a "DDDD" padding group matches no
                // case in either.
                if (array[i] == 'B')
                {
                    temp = array[i].ToString() + array[i + 1].ToString() + array[i + 2].ToString() + array[i + 3].ToString();
                    switch (temp)
                    {
                        case "B041":
                            s = "A";
                            break;
                        case "B042":
                            s = "B";
                            break;
                        case "B043":
                            s = "C";
                            break;
                        case "B044":
                            s = "D";
                            break;
                        case "B045":
                            s = "E";
                            break;
                        case "B046":
                            s = "F";
                            break;
                        case "B047":
                            s = "G";
                            break;
                        case "B048":
                            s = "H";
                            break;
                        case "B049":
                            s = "I";
                            break;
                        case "B04A":
                            s = "J";
                            break;
                        case "B04B":
                            s = "K";
                            break;
                        case "B04C":
                            s = "L";
                            break;
                        case "B04D":
                            s = "M";
                            break;
                        case "B04E":
                            s = "N";
                            break;
                        case "B04F":
                            s = "O";
                            break;
                        case "B050":
                            s = "P";
                            break;
                        case "B051":
                            s = "Q";
                            break;
                        case "B052":
                            s = "R";
                            break;
                        case "B053":
                            s = "S";
                            break;
                        case "B054":
                            s = "T";
                            break;
                        case "B055":
                            s = "U";
                            break;
                        case "B056":
                            s = "V";
                            break;
                        case "B057":
                            s = "W";
                            break;
                        case "B058":
                            s = "X";
                            break;
                        case "B059":
                            s = "Y";
                            break;
                        case "B05A":
                            s = "Z";
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    temp = array[i].ToString() + array[i + 1].ToString() + array[i + 2].ToString() + array[i + 3].ToString();
                    switch (temp)
                    {
                        case "C000":
                            s = "0";
                            break;
                        case "C001":
                            s = "1";
                            break;
                        case "C002":
                            s = "2";
                            break;
                        case "C003":
                            s = "3";
                            break;
                        case "C004":
                            s = "4";
                            break;
                        case "C005":
                            s = "5";
                            break;
                        case "C006":
                            s = "6";
                            break;
                        case "C007":
                            s = "7";
                            break;
                        case "C008":
                            s = "8";
                            break;
                        case "C009":
                            s = "9";
                            break;
                        default:
                            break;
                    }
               
                }
                // One character is appended per group, so the decoded text is a quarter of the
                // code's length.
                build.Append(s);
            }
            return build.ToString();
        }

        /// <summary>
        /// 车牌转编码
        /// </summary>
        /// <param name="ss"></param>
        /// <returns></returns>
        public static string chepai(string ss)
        {
            // Encodes each character into one four-character group, capitals through the 'B' table
            // and digits through the 'C' table, so "A1" becomes "B041C001". When every character
            // is a capital or a digit, the output is four times the input length.
            string s = "";
            StringBuilder build = new StringBuilder();
            char[] array = ss.ToCharArray();
            // ss is reused to hold the current character's group once its characters have been
            // copied into array.
            ss = "";
            foreach (char item in array)
            {
                // IsUpChar matches only the ASCII capitals A to Z, so lowercase letters are not
                // encoded as letters and go to the digit table instead.
                if (IsUpChar(item.ToString()))
                {
                    //是大写字母
                    switch (item)
                    {
                        case 'A':
                            ss = "B041";
                            break;
                        case 'B':
                            ss = "B042";
                            break;
                        case 'C':
                            ss = "B043";
                            break;
                        case 'D':
                            ss = "B044";
                            break;
                        case 'E':
                            ss = "B045";
                            break;
                        case 'F':
                            ss = "B046";
                            break;
                        case 'G':
                            ss = "B047";
                            break;
                        case 'H':
                            ss = "B048";
                            break;
                        case 'I':
                            ss = "B049";
                            break;
                        case 'J':
                            ss = "B04A";
                            break;
                        case 'K':
                            ss = "B04B";
                            break;
                        case 'L':
                            ss = "B04C";
                            break;
                        case 'M':
                            ss = "B04D";
                            break;
                        case 'N':
                            ss = "B04E";
                            break;
                        case 'O':
                            ss = "B04F";
                            break;
                        case 'P':
                            ss = "B050";
                            break;
                        case 'Q':
                            ss = "B051";
                            break;
                        case 'R':
                            ss = "B052";
                            break;
                        case 'S':
                            ss = "B053";
                            break;
                        case 'T':
                            ss = "B054";
                            break;
                        case 'U':
                            ss = "B055";
                            break;
                        case 'V':
                            ss = "B056";
                            break;
                        case 'W':
                            ss = "B057";
                            break;
                        case 'X':
                            ss = "B058";
                            break;
                        case 'Y':
                            ss = "B059";
                            break;
                        case 'Z':
                            ss = "B05A";
                            break;
                        default:
                            break;
                    }
                    
                }
                else
                {
                    switch (item)
                    {
                        case '0':
                            ss = "C000";
                            break;
                        case '1':
                            ss = "C001";
                            break;
                        case '2':
                            ss = "C002";
                            break;
                        case '3':
                            ss = "C003";
                            break;
                        case '4':
                            ss = "C004";
                            break;
                        case '5':
                            ss = "C005";
                            break;
                        case '6':
                            ss = "C006";
                            break;
                        case '7':
                            ss = "C007";
                            break;
                        case '8':
                            ss = "C008";
                            break;
                        case '9':
                            ss = "C009";
                            break;
                        default:
                            break;
                    }
               
                }
                build.Append(ss);
                // s is refreshed after each append; with an empty input the loop never runs and
                // the method returns an empty string.
                s = build.ToString();
            }
            return s;
        }

        /// <summary>
        /// 地区编码转换回名称
        /// </summary>
        /// <param name="ss"></param>
        /// <returns></returns>
        public static string areaFromche(string ss)
        {
            // Takes exactly one four-character area code and returns its province character, or an
            // empty string when the code is not in the table.
            string area = "";
            switch (ss)
            {
                case "A001":
                    area = "京";
                    break;
                case "A002":
                    area = "津";
                    break;
                case "A003":
                    area = "沪";
                    break;
                case "A004":
                    area = "渝";
                    break;
                case "A005":
                    area = "冀";
                    break;
                case "A006":
                    area = "豫";
                    break;
                case "A007":
                    area = "云";
                    break;
                case "A008":
                    area = "辽";
                    break;
                case "A009":
                    area = "黑";
                    break;
                case "A010":
                    area = "湘";
                    break;
                case "A011":
                    area = "皖";
                    break;
                case "A012":
                    area = "鲁";
                    break;
                case "A013":
                    area = "新";
                    break;
                case "A014":
                    area = "苏";
                    break;
                case "A015":
                    area = "浙";
                    break;
                case "A016":
                    area = "赣";
                    break;
                case "A017":
                    area = "鄂";
                    break;
                case "A018":
                    area = "桂";
                    break;
                case "A019":
                    area = "甘";
                    break;
                case "A020":
                    area = "晋";
                    break;
                case "A021":
                    area = "蒙";
                    break;
                case "A022":
                    area = "陕";
                    break;
                case "A023":
                    area = "吉";
                    break;
                case "A024":
                    area = "闽";
                    break;
                case "A025":
                    area = "贵";
                    break;
                case "A026":
                    area = "粤";
                    break;
                case "A027":
                    area = "青";
                    break;
                case "A028":
                    area = "藏";
                    break;
                case "A029":
                    area = "川";
                    break;
                case "A030":
                    area = "宁";
                    break;
                case "A031":
                    area = "琼";
                    break;
                case "A032":
                    area = "港";
                    break;
                case "A033":
                    area = "澳";
                    break;
                case "A034":
                    area = "台";
                    break;
            }
            return area;
        }

        /// <summary>
        /// 转成编码的
        /// </summary>
        /// <param name="chepaihao"></param>
        /// <returns></returns>
        public static string zhuanma(string chepaihao)
        {
            // Only the first character is tested for a province character. When it matches,
            // cheArea encodes it and chepai the rest, so "京A1" becomes "A001" + "B041" + "C001".
            // An empty plate makes Substring(0, 1) throw ArgumentOutOfRangeException.
            string returnStr = "";
            string chuan = chepaihao.Substring(0, 1);
            //判断是不是汉字
            if (IsChinese(chuan))
            {
                // The remainder is taken with Length - 1, so a one-character plate gives an empty
                // remainder and only the area group.
                string chuan1 = chepaihao.Substring(1, chepaihao.Length - 1);
                returnStr = cheArea(chuan) + chepai(chuan1);
            }
            else
            {
                // Without a province character the whole string goes to chepai, so a non-empty
                // result starts with 'B' or 'C', and JudgeCard returns 0 for it.
                returnStr = chepai(chepaihao);
            }
            return returnStr;
        }

        /// <summary>
        /// 用户区的结构
        /// </summary>
        /// <param name="chenghao"></param>
        /// <param name="diannaohao"></param>
        /// <param name="biaojiwei"></param>
        /// <param name="guobangshijian"></param>
        /// <param name="zhongliang"></param>
        /// <param name="yuanfajingzhong"></param>
        /// <param name="kou1"></param>
        /// <param name="kou2"></param>
        /// <param name="danjia"></param>
        /// <param name="yunfeidanjia"></param>
        /// <param name="koujine"></param>
        /// <param name="yunfeijine"></param>
        /// <param name="jine"></param>
        /// <param name="guige"></param>
        /// <param name="bei1"></param>
        /// <param name="bei2"></param>
        /// <param name="bei3"></param>
        /// <returns></returns>
        public static string UserAreaData(string chenghao, string diannaohao, string biaojiwei, string guobangshijian, string zhongliang, string yuanfajingzhong, string kou1, string kou2, string danjia, string yunfeidanjia, string koujine, string yunfeijine, string jine, string guige, string bei1, string bei2, string bei3)
        {
            // Builds the 96-character layout that GetUserData slices, provided each field fits its
            // width: 2 + 2 + 4 + 12 for the time, seven 6-character amounts, then 8, 10 and four
            // 4-character codes. Short amounts are left-padded with zeros. Longer values are not
            // cut, so one oversized value moves every later field. The first three fields only get
            // a default when empty; a one-character value stays one character.
            if (chenghao == "")
            {
                chenghao = "00";
            }
            if (diannaohao == "")
            {
                diannaohao = "00";
            }
            if (biaojiwei == "")
            {
                biaojiwei = "0000";
            }
            // Padding happens before the decimal point is swapped, so the point uses one of the
            // six places: "12.5" becomes "0012.5" and then "0012A5".
            if (zhongliang.Length < 6)
            {
                int i = 6 - zhongliang.Length;
                for (int j = 1; j <= i; j++)
                {
                    zhongliang = "0" + zhongliang;
                }
            }
            if (yuanfajingzhong.Length < 6)
            {
                int i = 6 - yuanfajingzhong.Length;
                for (int j = 1; j <= i; j++)
                {
                    yuanfajingzhong = "0" + yuanfajingzhong;
                }
            }
            if (kou1.Length < 6)
            {
                int i = 6 - kou1.Length;
                for (int j = 1; j <= i; j++)
                {
                    kou1 = "0" + kou1;
                }
            }
            if (kou2.Length < 6)
            {
                int i = 6 - kou2.Length;
                for (int j = 1; j <= i; j++)
                {
                    kou2 = "0" + kou2;
                }
            }
            if (danjia.Length < 6)
            {
                int i = 6 - danjia.Length;
                for (int j = 1; j <= i; j++)
                {
                    danjia = "0" + danjia;
                }
            }
            if (yunfeidanjia.Length < 6)
            {
                int i = 6 - yunfeidanjia.Length;
                for (int j = 1; j <= i; j++)
                {
                    yunfeidanjia = "0" + yunfeidanjia;
                }
            }
            if (koujine.Length < 6)
            {
                int i = 6 - koujine.Length;
                for (int j = 1; j <= i; j++)
                {
                    koujine = "0" + koujine;
                }
            }
            // The freight amount gets eight characters, matching GetUserData's slice at offset 62.
            if (yunfeijine.Length < 8)
            {
                int i = 8 - yunfeijine.Length;
                for (int j = 1; j <= i; j++)
                {
                    yunfeijine = "0" + yunfeijine;
                }
            }
            // The total amount gets ten characters, the widest field, and is read back from offset
            // 70.
            if (jine.Length < 10)
            {
                int i = 10 - jine.Length;
                for (int j = 1; j <= i; j++)
                {
                    jine = "0" + jine;
                }
            }
            // Empty codes default to "0000". Non-empty codes are neither padded nor checked, yet
            // GetUserData reads each as exactly four characters.
            if (guige == "") { guige = "0000"; }
            if (bei1 == "") { bei1 = "0000"; }
            if (bei2 == "") { bei2 = "0000"; }
            if (bei3 == "") { bei3 = "0000"; }

            // guobangshijian is inserted as given and must already be the 12 characters that
            // GetUserData slices at offset 8 and huanyuanshijian parses. Every '.' in the numeric
            // fields becomes 'A', which GetUserData turns back into a point.
            string usedata = chenghao + diannaohao + biaojiwei + guobangshijian + zhongliang.Replace(".", "A") + yuanfajingzhong.Replace(".", "A") + kou1.Replace(".", "A") + kou2.Replace(".", "A") + danjia.Replace(".", "A") + yunfeidanjia.Replace(".", "A") + koujine.Replace(".", "A") + yunfeijine.Replace(".", "A") + jine.Replace(".", "A") + guige + bei1 + bei2 + bei3; 
            return usedata;
        }

        /// <summary>
        /// 时间换原来的时间
        /// </summary>
        /// <param name="shijian"></param>
        /// <returns></returns>
        public static DateTime huanyuanshijian(string shijian)
        {
            // Reads the first 12 characters as six pairs and joins them as "aa-bb-cc dd:ee:ff"
            // before parsing. Convert.ToDateTime uses the current culture to order the three date
            // pairs and expand the two-digit year. A string shorter than 12 characters makes
            // Substring throw, and an impossible date or time makes the parse throw
            // FormatException.
            string newshijian = shijian.Substring(0,2)+"-"+shijian.Substring(2,2)+"-"+shijian.Substring(4,2)+" "+shijian.Substring(6,2)+":"+shijian.Substring(8,2)+":"+shijian.Substring(10,2);
            DateTime dt = System.Convert.ToDateTime(newshijian);
            return dt;
        }


        /// <summary>
        /// 获得EPC数据
        /// </summary>
        /// <param name="chehao"></param>
        /// <param name="pizhong"></param>
        /// <param name="biaoji"></param>
        /// <returns></returns>
        public static string EPCData(string chehao, string pizhong, string biaoji)
        {
            // For "京A12345", tare "12.5" and mark "1", the result is 28 code characters + 12 'D' +
            // "0012A5" + "01", giving the 48 characters JudgeCard accepts.
            string chehaoma = EPCDAL.zhuanma(chehao);
            // The plate code is right-padded with 'D' to ten four-character groups. A code already
            // longer than 40 characters is kept whole, which makes the result longer than 48 and
            // moves the tare and mark.
            if (chehaoma.Length < 40)
            {
                int i = 40 - chehaoma.Length;
                for (int j = 1; j <= i; j++)
                {
                    chehaoma = chehaoma + "D";
                }
            }

            // Tare is zero-padded to six characters before '.' becomes 'A', the same rule
            // UserAreaData uses for its amounts.
            if (pizhong.Length < 6)
            {
                int i = 6 - pizhong.Length;
                for (int j = 1; j <= i; j++)
                {
                    pizhong = "0" + pizhong;
                }
            }
            // The mark is zero-padded to two characters; getepc reads it back from offset 46
            // unchanged.
            if (biaoji.Length < 2)
            {
                int i = 2 - biaoji.Length;
                for (int j = 1; j <= i; j++)
                {
                    biaoji = "0" + biaoji;
                }
            }
            //转版EPC
            string epcString = chehaoma + pizhong.Replace(".", "A") + biaoji;
            return epcString;

        }

        /// <summary>
        /// 用户的读取数据
        /// </summary>
        /// <param name="yonghuqu"></param>
        /// <returns></returns>
        public static string[] GetUserData(string yonghuqu)
        {
            // Slices a string in UserAreaData's layout at fixed offsets, so it needs at least 96
            // characters. Slots 17 to 19 of the 20-element array stay null.
            string[] userArray = new string[20];
            userArray[0] = yonghuqu.Substring(0, 2);
            userArray[1] = yonghuqu.Substring(2, 2);
            userArray[2] = yonghuqu.Substring(4, 4);

            // Slot 3 is the raw 12-character time, left as text for huanyuanshijian.
            userArray[3] = yonghuqu.Substring(8, 12);
            // Each amount swaps every 'A' back to '.' and goes through double.Parse and ToString,
            // which drops the zero padding: "0012A5" comes back as "12.5".
            userArray[4] = double.Parse(yonghuqu.Substring(20, 6).Replace("A", ".").Trim()).ToString();
            userArray[5] = double.Parse(yonghuqu.Substring(26, 6).Replace("A", ".").Trim()).ToString();
            userArray[6] = double.Parse(yonghuqu.Substring(32, 6).Replace("A", ".").Trim()).ToString();
            userArray[7] = double.Parse(yonghuqu.Substring(38, 6).Replace("A", ".").Trim()).ToString();
            userArray[8] = double.Parse(yonghuqu.Substring(44, 6).Replace("A", ".").Trim()).ToString();
            userArray[9] = double.Parse(yonghuqu.Substring(50, 6).Replace("A", ".").Trim()).ToString();
            userArray[10] = double.Parse(yonghuqu.Substring(56, 6).Replace("A", ".").Trim()).ToString();
            userArray[11] = double.Parse(yonghuqu.Substring(62, 8).Replace("A", ".").Trim()).ToString();
            userArray[12] = double.Parse(yonghuqu.Substring(70, 10).Replace("A", ".").Trim()).ToString();
            // The four trailing codes come back exactly as written, including any "0000" defaults.
            userArray[13] = yonghuqu.Substring(80, 4);
            userArray[14] = yonghuqu.Substring(84, 4);
            userArray[15] = yonghuqu.Substring(88, 4);
            userArray[16] = yonghuqu.Substring(92, 4);
            return userArray;
        }

        /// <summary>
        /// 获得epc数据
        /// </summary>
        /// <param name="epc"></param>
        /// <returns></returns>
        public static string[] getepc(string epc)
        {
            string[] epcName = new string[10];
            // The first 40 characters are the plate code with the trailing 'D' padding removed. The tare is
            // parsed back to a number, so leading zeros and the 'A' point are undone. Slots 3-9 of
            // the array stay null.
            string plateCode = epc.Substring(0, 40).TrimEnd('D');
            // TrimEnd also removes the final 'D' of "B04D", the group for the letter M, so the
            // code is padded back to the next multiple of four. For example, a trimmed length of
            // 27 becomes (27 + 3) / 4 * 4 = 28, restoring "B04D". The epc must hold at least 48
            // characters, and an all-padding plate leaves an empty code that zhuanhao cannot
            // slice.
            epcName[0] = zhuanhao(plateCode.PadRight((plateCode.Length + 3) / 4 * 4, 'D').Trim());
            epcName[1] = double.Parse(epc.Substring(40, 6).Replace("A", ".").Trim()).ToString();
            // Slot 2 keeps the two-character mark exactly as stored.
            epcName[2] = epc.Substring(46, 2);
            return epcName;
        }

        /// <summary>
        /// 转换回原来的号码
        /// </summary>
        /// <param name="bianma"></param>
        /// <returns></returns>
        public static string zhuanhao(string bianma)
        {
            string zhuanstr = "";

            // Needs at least four characters, because the first group is cut off before it is
            // checked.
            string pinpai = bianma.Substring(0,4);

            string zhuan = bianma.Substring(0,1);
            // Only area codes begin with 'A' (letters use 'B', digits 'C'), so a leading 'A' means
            // the first group is a province. For example, "A001B041C001" returns "京A1".
            if (zhuan == "A")
            {
                // The remainder after the four-character area group goes to chepaireturn, so its
                // length must also be a multiple of four.
                string zhuan1 = bianma.Substring(4, bianma.Length - 4);
                zhuanstr = areaFromche(pinpai) + chepaireturn(zhuan1);
            }
            else
            {
                zhuanstr = chepaireturn(bianma);
            }
            return zhuanstr;
        }
        /// <summary>
        /// 地区转车牌号地区
        /// </summary>
        /// <param name="area"></param>
        /// <returns></returns>
        public static string cheArea(string area)
        {
            // Maps one province character to its four-character 'A' code, the reverse of
            // areaFromche. An empty or unlisted string returns an empty string, and in that case
            // zhuanma emits no area group.
            string s = "";
            if (area != "")
            {
                switch (area)
                {
                    case "京":
                        s = "A001";
                        break;
                    case "津":
                        s = "A002";
                        break;
                    case "沪":
                        s = "A003";
                        break;
                    case "渝":
                        s = "A004";
                        break;
                    case "冀":
                        s = "A005";
                        break;
                    case "豫":
                        s = "A006";
                        break;
                    case "云":
                        s = "A007";
                        break;
                    case "辽":
                        s = "A008";
                        break;
                    case "黑":
                        s = "A009";
                        break;
                    case "湘":
                        s = "A010";
                        break;
                    case "皖":
                        s = "A011";
                        break;
                    case "鲁":
                        s = "A012";
                        break;
                    case "新":
                        s = "A013";
                        break;
                    case "苏":
                        s = "A014";
                        break;
                    case "浙":
                        s = "A015";
                        break;
                    case "赣":
                        s = "A016";
                        break;
                    case "鄂":
                        s = "A017";
                        break;
                    case "桂":
                        s = "A018";
                        break;
                    case "甘":
                        s = "A019";
                        break;
                    case "晋":
                        s = "A020";
                        break;
                    case "蒙":
                        s = "A021";
                        break;
                    case "陕":
                        s = "A022";
                        break;
                    case "吉":
                        s = "A023";
                        break;
                    case "闽":
                        s = "A024";
                        break;
                    case "贵":
                        s = "A025";
                        break;
                    case "粤":
                        s = "A026";
                        break;
                    case "青":
                        s = "A027";
                        break;
                    case "藏":
                        s = "A028";
                        break;
                    case "川":
                        s = "A029";
                        break;
                    case "宁":
                        s = "A030";
                        break;
                    case "琼":
                        s = "A031";
                        break;
                    case "港":
                        s = "A032";
                        break;
                    case "澳":
                        s = "A033";
                        break;
                    case "台":
                        s = "A034";
                        break;
                }
            }
            return s;
        }
    }
}
