/*
 * Builds the print record for one weighing entry and handles two grid commands. bdtianchong reads
 * the chengzhong row with the given serial number into a ReportInfo. It converts weights from kg
 * to tonnes when kgdun is not "kg", rebuilds the displayed serial number from several
 * Form1denglu.main settings, and blanks zero values. It then writes the record and many main
 * settings into emp. Form1denglu.main is shared state throughout: settings are read from it, and
 * dangqianliushui, a4lujing, taoda and liushuixxx are written back to it. The menu handler stores
 * the selected row's overall position in liushuixxx and opens a zhuapai or Zhuapaiyilu dialog for
 * that row's first-column value; the button handler calls data2.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace JALBELIO
{
    public partial class shanchujilu : ImeForm
    {
        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal; for example a'b
        /// becomes a''b. A null input is returned as null, and string concatenation then turns it
        /// into empty text inside the quotes.
        /// </summary>
        private static string sqlzhi(string zhi)
        {
            return zhi == null ? zhi : zhi.Replace("'", "''");
        }

        /// <summary>
        /// Fills one ReportInfo from the database row for liushui, transforms it for printing, and
        /// writes it into emp. The whole body sits in a try with an empty catch, so an early
        /// failure ends the method silently with nothing written.
        /// </summary>
        private void bdtianchong(string liushui)
        {
            try
            {
                // These main fields are set before any database work, so they hold the new serial
                // number even when the query or update fails later.
                Form1denglu.main.dangqianliushui = liushui;//用于读取视频照片查看
                // The path is tupianduanfile\zhuapai\<first kongge(liushui) characters>\<liushui>.
                // A null liushui, or a count larger than its length, throws here; the outer empty
                // catch then skips everything below.
                Form1denglu.main.a4lujing = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushui.Substring(0, kongge(liushui)) + "\\" + liushui;
                ReportInfo tianru = new ReportInfo();
                // The serial number is escaped through sqlzhi before it goes into the literal.
                string select1 = "select * from chengzhong where liushuihao='" + sqlzhi(liushui) + "' ";
                try
                {
                    // Reads through the main.SQL connection, while the update below writes through
                    // strDSNbendi.
                    DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, select1);
                    // Every matching row overwrites the same tianru, so with duplicate serial
                    // numbers the last row wins. With no match, every field keeps its ReportInfo
                    // starting value and the blanking and update below still run.
                    foreach (DataRow row in dt.Rows)
                    {
                        tianru.liushuihao = row["liushuihao"].ToString();
                        // Style "0" drops the first kongge(...) characters of the serial number
                        // and prints the "No:" label in the short slot. Any other style keeps the
                        // full number and uses the long slot.
                        if (Form1denglu.main.liushuiyangshi == "0") 
                        {
                            tianru.liushuihao = tianru.liushuihao.Substring(kongge(tianru.liushuihao));//显示流水号截取
                            tianru.noduan = "No:";
                            tianru.nochang = "";
                        }
                        else
                        {
                            tianru.noduan = "";
                            tianru.nochang = "No:";
                        }
                        tianru.chehao = row["chehao"].ToString();
                        tianru.pinming = row["pinming"].ToString();
                        tianru.danwei = row["danwei"].ToString();
                        // In kg mode the stored text is copied as is. Otherwise each value is
                        // divided by 1000, so "25340" becomes "25.34". double.Parse throws on
                        // empty or non-numeric text, which abandons the rest of the row and jumps
                        // to the message at the outer catch.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            tianru.maozhong = row["maozhong"].ToString();
                            tianru.pizhong = row["pizhong"].ToString();
                            tianru.jingzhong = row["jingzhong"].ToString();
                        }
                        else
                        {
                            tianru.maozhong = (double.Parse(row["maozhong"].ToString()) / 1000.0).ToString();
                            tianru.pizhong = (double.Parse(row["pizhong"].ToString()) / 1000.0).ToString();
                            tianru.jingzhong = (double.Parse(row["jingzhong"].ToString()) / 1000.0).ToString();
                        }
                        tianru.mzsb = row["maozhongsibang"].ToString();
                        tianru.pzsb = row["pizhongsibang"].ToString();
                        // Dates are parsed and rewritten as yyyy-MM-dd HH:mm:ss. This fixed width
                        // is what the later Substring(0, 10) and the in/out time comparison rely
                        // on.
                        tianru.mzsj = DateTime.Parse(row["maozhongshijian"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        tianru.pzsj = DateTime.Parse(row["pizhongshijian"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        tianru.riqi = DateTime.Parse(row["riqi"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        tianru.zhefangxishu = row["zhefangxishu"].ToString();
                        tianru.fangliang = row["fangliang"].ToString();
                        tianru.jine = row["feiyong"].ToString();
                        tianru.wancheng = row["wancheng"].ToString();//1 已完成数据 2 未完成数据
                        tianru.zhongliang = row["zhongliang"].ToString();
                        tianru.lingkoupinming = row["lingkoupinming"].ToString();
                        // The deduction fields follow the same kg/tonne switch, but two of them
                        // convert only under an extra setting.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                          
                            tianru.shijikouliang = row["shijikouliang"].ToString();
                            tianru.shurukouliang = row["lingkou"].ToString();
                            tianru.lingkou2 = row["lingkou2"].ToString();
                            tianru.shizhong = row["shizhong"].ToString();
                        }
                        else
                        {
                            tianru.shijikouliang = (double.Parse(row["shijikouliang"].ToString()) / 1000.0).ToString();
                            // In tonne mode the entered deduction lingkou is divided by 1000 only
                            // when gongshikouzhong is "相加"; otherwise it is kept as stored.
                            if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                            {
                                tianru.shurukouliang = (double.Parse(row["lingkou"].ToString()) / 1000.0).ToString();
                            }
                            else
                            {
                                tianru.shurukouliang = row["lingkou"].ToString();
                            }
                            // lingkou2 is divided by 1000 only when wulianxiao is "重量"; otherwise
                            // it is copied unchanged.
                            if (Form1denglu.main.wulianxiao == "重量")
                            {
                                tianru.lingkou2 = (double.Parse(row["lingkou2"].ToString()) / 1000.0).ToString();
                            }
                            else
                            {
                                tianru.lingkou2 = row["lingkou2"].ToString();
                            }
                            tianru.shizhong = (double.Parse(row["shizhong"].ToString()) / 1000.0).ToString();
                        } 
                        tianru.danjia = row["danjia"].ToString();
                        tianru.bei1 = row["bei1"].ToString();
                        tianru.yingshoujine = row["feiyong2"].ToString();
                        tianru.bei2 = row["bei2"].ToString();
                        tianru.guige = row["guige"].ToString();
                        tianru.jinedaxie = row["jinedaxie"].ToString();
                        try//打印次数
                        {
                            // The print count becomes the stored erpdouble value plus one, so "2"
                            // gives "3". If the column is missing or its text is not numeric, both
                            // fields fall back to "1".
                            tianru.dayincici = row["erpdouble"].ToString();
                            tianru.dayincishu = (double.Parse(tianru.dayincici) + 1).ToString();
                        }
                        catch
                        {
                            tianru.dayincici = "1";
                            tianru.dayincishu = "1";
                        }
                        //累计
                        tianru.leijicheci = row["leijicheci"].ToString();
                        tianru.leijifang = row["leijifang"].ToString();
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            tianru.leijizhong = row["leijizhong"].ToString();
                        }
                        else
                        {
                            tianru.leijizhong = (Convert.ToDouble(row["leijizhong"]) / 1000.0).ToString();
                        }   
                        tianru.leijijine = row["leijijine"].ToString();
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            tianru.yuanfa = row["yuanfa"].ToString();
                            tianru.sunhao = row["sunhao"].ToString();
                            tianru.liuliang = row["liuliang"].ToString();
                            tianru.liusunhao = row["liusunhao"].ToString();
                        }
                        else
                        {
                            // As above, tonne mode divides each of these four values by 1000.
                            tianru.yuanfa = (double.Parse(row["yuanfa"].ToString()) / 1000.0).ToString();
                            tianru.sunhao = (double.Parse(row["sunhao"].ToString()) / 1000.0).ToString();
                            tianru.liuliang = (Convert.ToDouble(row["liuliang"]) / 1000.0).ToString();
                            tianru.liusunhao = (Convert.ToDouble(row["liusunhao"]) / 1000.0).ToString();
                        }
  
                        //备用
                        tianru.bei3 = row["bei3"].ToString();
                        tianru.bei4 = row["bei4"].ToString();
                        tianru.bei5 = row["bei5"].ToString();
                        tianru.yichangxinxi = row["yichangxinxi"].ToString();
                        tianru.diqu = row["diqu"].ToString();
                        tianru.quhao = row["quhao"].ToString();
                        tianru.gongsi = row["gongsi"].ToString();
                        tianru.zidingliushui = row["zidingliushui"].ToString();
                        tianru.leixing = row["leixing"].ToString();
                        tianru.bei6 = row["bei6"].ToString();
                        tianru.bei7 = row["bei7"].ToString();
                        //结算
                        tianru.jiesuan = row["jiesuan"].ToString();
                        tianru.jiesuanriqi = row["jiesuanriqi"].ToString();
                        tianru.jiesuanbeizhu = row["jiesuanbeizhu"].ToString();
                        tianru.jinxiaoliushui = row["jinxiaoliushui"].ToString();
                        tianru.hetongyue = row["shuifenkouzhong"].ToString();
                        //金额相关
                        tianru.yunfeidanjia = row["yunfeidanjia"].ToString();
                        tianru.yingjieyunfei = row["yingjieyunfei"].ToString();
                        tianru.yunfeijine = row["yunfeijine"].ToString();
                        tianru.kouyunfei = row["kouyunfei"].ToString();
                        tianru.kouhuokuan = row["kouhuokuan"].ToString();
                        tianru.shijiliushui = row["shijiliushui"].ToString();
                        //分检
                        try
                        {
                            // Exact "0" values become a single space so the printed form shows an
                            // empty cell. Text such as "0.0" is left alone. A missing fujian
                            // column ends this block silently, leaving the later fields in it
                            // unchanged.
                            tianru.fujian1 = row["fujian1"].ToString();
                            tianru.fujian2 = row["fujian2"].ToString();
                            tianru.fujian3 = row["fujian3"].ToString();
                            tianru.fujian4 = row["fujian4"].ToString();
                            tianru.fujian5 = row["fujian5"].ToString();
                            tianru.fujian6 = row["fujian6"].ToString();
                            if (tianru.fujian1 == "0")
                            {
                                tianru.fujian1 = " ";
                            }
                            if (tianru.fujian2 == "0")
                            {
                                tianru.fujian2 = " ";
                            }
                            if (tianru.fujian3 == "0")
                            {
                                tianru.fujian3 = " ";
                            }
                            if (tianru.fujian4 == "0")
                            {
                                tianru.fujian4 = " ";
                            }
                            if (tianru.fujian5 == "0")
                            {
                                tianru.fujian5 = " ";
                            }
                            if (tianru.fujian6 == "0")
                            {
                                tianru.fujian6 = " ";
                            }
                            //流量
                            if (tianru.liuliang == "0")
                            {
                                // The flow fields were already converted for tonne mode above, so
                                // a zero still reads "0" here (0/1000 formats as "0").
                                tianru.liuliang = " ";
                            }
                            if (tianru.liusunhao == "0")
                            {
                                tianru.liusunhao = " ";
                            }
                        }
                        catch { }
                        //发检
                        tianru.fajian1 = row["fajian1"].ToString();
                        tianru.fajian2 = row["fajian2"].ToString();
                        tianru.fajian3 = row["fajian3"].ToString();
                        tianru.fajian4 = row["fajian4"].ToString();
                        tianru.beiyongjine = row["beiyongjine"].ToString();
                        //特别事项
                        tianru.tebieshu1 = row["tebieshu1"].ToString();
                        tianru.tebieshu2 = row["tebieshu2"].ToString();
                        tianru.baoguanyijian = row["baoguanyijian"].ToString();
                        tianru.fuhe = row["fuhe"].ToString();
                        tianru.cangguan = row["cangguan"].ToString();
                        tianru.zhuangxiefei = row["zhuangxiefei"].ToString();
                       
                        // A failure anywhere in this block is swallowed, so tiaoma may stay at its
                        // starting value.
                        try
                        {
                            //判断保存时的金额是否不打印
                            if (Form1denglu.main.beiyongX4 == "1" && tianru.leixing == "√")
                            {
                                
                                
                                // With beiyongX4 "1" and leixing "√", every money field is forced
                                // to "0". The blanking block below then turns those zeros into
                                // spaces, so no amounts print.
                                tianru.yingshoujine = "0";
                                tianru.danjia = "0";
                                tianru.jine = "0";
                                tianru.jinedaxie = " ";
                            }
                            else if (row["yucunliushui"].ToString().Length > 2 && Form1denglu.main.erhao == "44")
                            {
                                // When yucunliushui has more than two characters and erhao is
                                // "44", only unit price and amount are hidden; yingshoujine is
                                // kept.
                                tianru.danjia = "0";
                                tianru.jine = "0";
                                tianru.jinedaxie = " ";
                            }
                            tianru.tiaoma = row["tiaoma"].ToString();
                            // A stored barcode of "0" means none was assigned. With qiyongtiaoma
                            // "1" one is built here instead.
                            if (Form1denglu.main.qiyongtiaoma == "1" && tianru.tiaoma == "0")
                            {
                                string xinliushuihao = tianru.liushuihao.Substring(kongge(tianru.liushuihao));
                                // Every " 0" is removed from the cut serial number, so "12 05"
                                // becomes "125".
                                xinliushuihao = xinliushuihao.Replace(" 0", "");
                                // The barcode is prefix + today's yyMMdd + suffix + the cut serial
                                // number. Because it uses the current date, reprinting on another
                                // day gives a different code.
                                tianru.tiaoma = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + xinliushuihao.Trim();
                            }
                        }
                        catch { }
                        //验证码特殊格式打印流水号
                        if (Form1denglu.main.suodingmaopi == "1")
                        {
                            // When suodingmaopi is "1", the printed serial number is rebuilt from
                            // the leijicheci counter. This happens only for completed records
                            // (wancheng "1"), or for "2" records when per-pinming statistics are
                            // enabled.
                            if (tianru.wancheng == "1" || (tianru.wancheng == "2" && Form1denglu.main.tongjifangshi == "pinming" && Form1denglu.main.qiyongtongji == "1"))
                            {
                                if (Form1denglu.main.liushuiyangshi == "1")
                                {
                                    // Style "1" prints the yyyy-MM-dd part of riqi and the counter
                                    // padded to four digits; a counter of 7 gives "... 0007".
                                    tianru.liushuihao = tianru.riqi.Substring(0, 10) + " " + tianru.leijicheci.ToString().PadLeft(4, '0');
                                }
                                else if (Form1denglu.main.liushuiyangshi == "3")
                                {
                                    // Style "3" takes the raw serial number, strips every "-" and
                                    // every " 00", then appends " #" and the counter padded to
                                    // three digits, for example " #007".
                                    tianru.liushuihao = row["liushuihao"].ToString().Replace("-", "").Replace(" 00", "") + " #" + tianru.leijicheci.ToString().PadLeft(3, '0');
                                }
                                else
                                {
                                    // Any other style prints only the counter padded to four
                                    // digits.
                                    tianru.liushuihao = tianru.leijicheci.ToString().PadLeft(4, '0');
                                }
                            }
                            else
                            {
                                // Records that do not qualify get dashes in place of the counter,
                                // in the same layout as each style above.
                                if (Form1denglu.main.liushuiyangshi == "1")
                                {
                                    tianru.liushuihao = tianru.riqi.Substring(0, 10) + " ----";
                                }
                                else if (Form1denglu.main.liushuiyangshi == "3")
                                {
                                    tianru.liushuihao = row["liushuihao"].ToString().Replace("-", "").Replace(" 00", "") + " #---";
                                }
                                else
                                {
                                    tianru.liushuihao = "----";
                                }
                            }
                        }
                        else
                        {
                            // Without suodingmaopi, any numbering rule other than "riqi" prints
                            // the stored custom number zidingliushui, cut the same way as above
                            // under style "0".
                            if (Form1denglu.main.liushuiguize != "riqi")
                            {
                                //自定义流水号格子
                                tianru.liushuihao = tianru.zidingliushui;
                                if (Form1denglu.main.liushuiyangshi == "0")
                                {
                                    
                                    tianru.liushuihao = tianru.liushuihao.Substring(kongge(tianru.liushuihao));//显示流水号截取
                                }
                            }
                            // "chazhang" is not "riqi", so the custom number is set first and then
                            // replaced here by the tebiewenzi column.
                            if (Form1denglu.main.liushuiguize == "chazhang")
                            {
                                tianru.liushuihao = row["tebiewenzi"].ToString();
                            }
                        }
                       
                        // Stores the record's wancheng value in main.taoda for the print code to
                        // read.
                        Form1denglu.main.taoda = tianru.wancheng;//手动还是套打
                        // The weight-in-words text is set only for completed records; for other
                        // values of wancheng, daxie keeps its starting value.
                        if (tianru.wancheng == "1")//获取大小写净重，完成模式下 上次调出来的净重是上次套打的净重而不是重新称的
                        {
                        
                            // With both deduction options off ("0"), the words come from the net
                            // weight; otherwise they come from shizhong. Either value is already
                            // in tonnes in tonne mode, and an empty value makes double.Parse
                            // throw.
                            if (Form1denglu.main.qiyonglingkou == "0" && Form1denglu.main.qiyongkou2 == "0")//不启用零扣的情况先按照正常的算
                            {
                                tianru.daxie = Daxie.daxie(double.Parse(tianru.jingzhong));
                            }
                            else//转换成功也是已完成数据 所以不进行运算
                            {
                                tianru.daxie = Daxie.daxie(double.Parse(tianru.shizhong));
                            }
                        }
                        try
                        {
                            //毛皮时间先来后到不一致处理
                           DateTime zzzz11 = DateTime.Parse(tianru.mzsj);
                           // Whichever timestamp is earlier becomes the entry time and the later
                           // one the exit time, whichever weighing came first. On equal times the
                           // else branch treats the gross time as entry. A parse failure leaves
                           // both unset.
                           DateTime zzzz22 = DateTime.Parse(tianru.pzsj);
                           if (zzzz11 > zzzz22)
                           {
                               tianru.chuchangshijian = tianru.mzsj;
                               tianru.ruchangshijian = tianru.pzsj;
                           }
                           else
                           {
                               tianru.chuchangshijian = tianru.pzsj;
                               tianru.ruchangshijian = tianru.mzsj;
                           }
                        }
                        catch { }
                    }
                }
                catch (Exception ex)
                {
                    // The error is shown, but execution continues: the blanking and the update
                    // below still run with whatever fields were filled before the failure.
                    MessageBox.Show(ex.Message);
                }
             
                // Each field that reads exactly "0" becomes a single space so the form prints a
                // blank. A failure here is swallowed and the update still runs.
                try
                {
                    //下方内容用于处理空值问题
                    if (tianru.yunfeidanjia == "0")
                    { tianru.yunfeidanjia = " "; }
                    if (tianru.zhefangxishu == "0")
                    { tianru.zhefangxishu = " "; }
                    if (tianru.yunfeijine == "0")
                    {
                        tianru.yunfeijine = " ";
                        tianru.yunfeidaxie = " ";
                    }
                    else
                    {
                        // A non-zero freight amount gets its text form from JinDaxie.ConvertSum; a
                        // zero amount blanks both the number and its text.
                        tianru.yunfeidaxie = JinDaxie.ConvertSum(tianru.yunfeijine);
                    }
                    // With erliannei "11" and freight enabled, the freight text is recomputed from
                    // qitafei instead, overriding the value set just above.
                    if (Form1denglu.main.erliannei == "11" && Form1denglu.main.qiyongyunfei != "0")
                    {
                        tianru.yunfeidaxie = JinDaxie.ConvertSum(tianru.qitafei);
                    }
                    if (tianru.yuanfa == "0")
                    {
                        tianru.yuanfa = " ";
                    }
                    if (tianru.sunhao == "0")
                    {
                        tianru.sunhao = " ";
                    }
                    if (tianru.danjia == "0")
                    {
                        tianru.danjia = " ";
                    }
                    if (tianru.jine == "0")
                    {
                        // A zero amount also blanks its written form jinedaxie.
                        tianru.jine = " ";
                        tianru.jinedaxie = " ";
                    }
                    if (tianru.maozhong == "0")
                    {
                        tianru.maozhong = " ";
                    }
                    if (tianru.pizhong == "0")
                    {
                        tianru.pizhong = " ";
                    }
                    if (tianru.jingzhong == "0")
                    {
                        // A zero net weight also blanks daxie, including the value computed from
                        // jingzhong above.
                        tianru.jingzhong = " ";
                        tianru.daxie = " ";
                    }
                    if (tianru.shizhong == "0")
                    {
                        tianru.shizhong = " ";
                    }
                    if (tianru.shijikouliang == "0")
                    {
                        tianru.shijikouliang = " ";
                    }
                    if (tianru.lingkou2 == "0")
                    {
                        tianru.lingkou2 = " ";
                    }
                    if (tianru.shurukouliang == "0")
                    {
                        tianru.shurukouliang = " ";
                    }
                    if (tianru.kouhuokuan == "0")
                    {
                        tianru.kouhuokuan = " ";
                    }
                    if (tianru.shurukouliang == "0")
                    {
                        tianru.shurukouliang = " ";
                    }
                    if (tianru.shijikouliang == "0")
                    {
                        tianru.shijikouliang = " ";
                    }
                    if (tianru.fangliang == "0")
                    {
                        tianru.fangliang = " ";
                    }
                    if (tianru.yingshoujine == "0")
                    {
                        tianru.yingshoujine = " ";
                    }
                    if (tianru.yingjieyunfei == "0")
                    {
                        tianru.yingjieyunfei = " ";
                    }
                    if (tianru.kouyunfei == "0")
                    {
                        tianru.kouyunfei = " ";
                    }
                    if (tianru.fajian1 == "0")
                    {
                        tianru.fajian1 = " ";
                    }
                    if (tianru.fajian2 == "0")
                    {
                        tianru.fajian2 = " ";
                    }
                    if (tianru.hetongyue == "0")
                    {
                        tianru.hetongyue = " ";
                    }
                    if (tianru.zhuangxiefei == "0")
                    {
                        tianru.zhuangxiefei = " ";
                    }

                }
                catch { }
                try
                {
                    // The statement has no WHERE clause, so these columns are set on every row of
                    // emp. Each value goes through sqlzhi before being placed inside quotes.
                    string save = "UPDATE emp set " +
                                "zhuangxiefei='" + sqlzhi(tianru.zhuangxiefei) + "'," +
                                "yunfeidaxie='" + sqlzhi(tianru.yunfeidaxie) + "'," +
                                "liuliang='" + sqlzhi(tianru.liuliang) + "'," +
                                "liusunhao ='" + sqlzhi(tianru.liusunhao) + "'," +
                                "beiyongjine='" + sqlzhi(tianru.beiyongjine) + "'," +
                                "tebieshu1='" + sqlzhi(tianru.tebieshu1) + "'," +
                                "tebieshu2='" + sqlzhi(tianru.tebieshu2) + "'," +
                                "rengongname='" + sqlzhi(Form1denglu.main.rengongname) + "'," +
                                "fuhe='" + sqlzhi(tianru.fuhe) + "'," +
                                "cangguan='" + sqlzhi(tianru.cangguan) + "'," +
                                "noduan='" + sqlzhi(tianru.noduan) + "'," +
                                "nochang = '" + sqlzhi(tianru.nochang) + "'," +
                                "lingkou2='" + sqlzhi(tianru.lingkou2) + "'," +
                                "ruchangshijian='" + sqlzhi(tianru.ruchangshijian) + "'," +
                                "chuchangshijian='" + sqlzhi(tianru.chuchangshijian) + "'," +
                                "jinedaxie='" + sqlzhi(tianru.jinedaxie) + "'," +
                                "chehao='" + sqlzhi(tianru.chehao) + "'," +
                                "danwei='" + sqlzhi(tianru.danwei) + "'," +
                                "pizhong='" + sqlzhi(tianru.pizhong) + "'," +
                                "pizhongsibang='" + sqlzhi(tianru.pzsb) + "'," +
                                "pizhongshijian='" + sqlzhi(tianru.pzsj) + "'," +
                                "riqi='" + sqlzhi(tianru.riqi) + "'," +
                                "pinming='" + sqlzhi(tianru.pinming) + "'," +
                                "liushuihao='" + sqlzhi(tianru.liushuihao) + "'," +
                                "daxie='" + sqlzhi(tianru.daxie) + "'," +
                                "maozhong= '" + sqlzhi(tianru.maozhong) + "'," +
                                "maozhongshijian='" + sqlzhi(tianru.mzsj) + "'," +
                                "maozhongsibang='" + sqlzhi(tianru.mzsb) + "'," +
                                "jingzhong='" + sqlzhi(tianru.jingzhong) + "'," +
                                "shizhong='" + sqlzhi(tianru.shizhong) + "'," +
                                "feiyong='" + sqlzhi(tianru.jine) + "', " +
                                "feiyong2='" + sqlzhi(tianru.yingshoujine) + "'," +
                                "danjia='" + sqlzhi(tianru.danjia) + "'," +
                                "bei1='" + sqlzhi(tianru.bei1) + "'," +
                                "bei2='" + sqlzhi(tianru.bei2) + "'," +
                                "guige='" + sqlzhi(tianru.guige) + "'," +
                                "lingkou='" + sqlzhi(tianru.shurukouliang) + "'," +
                                "shijikouliang='" + sqlzhi(tianru.shijikouliang) + "'," +
                                "lingkoupinming='" + sqlzhi(tianru.lingkoupinming) + "'," ;
                    // When the plate number contains "牛", the label column is written as the fixed
                    // text '数量' instead of main.guigename.
                    if (tianru.chehao.Contains("牛"))
                    {
                        save = save + "guigename = '数量',";
                    }
                    else
                    {
                        save = save + "guigename='" + sqlzhi(Form1denglu.main.guigename) + "',";
                    }
                    
                    // Labels, names and form texts come straight from main settings rather than
                    // from the record. The last column, kgdun, carries no trailing comma because
                    // it closes the SET list.
                    save = save +"bangfeiname='" + sqlzhi(Form1denglu.main.bangfeiname) + "'," +
                                "danweiname='" + sqlzhi(Form1denglu.main.danweiname) + "'," +
                                "dianhua='" + sqlzhi(Form1denglu.main.dianhua) + "'," +
                                "dibuwenzi='" + sqlzhi(Form1denglu.main.dibuwenzi) + "'," +
                                "jianbang='" + sqlzhi(Form1denglu.main.jianbang) + "'," +
                                "baoguan='" + sqlzhi(Form1denglu.main.baoguan) + "'," +
                                "siji='" + sqlzhi(Form1denglu.main.siji) + "'," +
                                "yilian='" + sqlzhi(Form1denglu.main.yilian) + "'," +
                                "erlian='" + sqlzhi(Form1denglu.main.erlian) + "'," +
                                "sanlian='" + sqlzhi(Form1denglu.main.sanlian) + "'," +
                                "silian='" + sqlzhi(Form1denglu.main.silian) + "'," +
                                "wulian='" + sqlzhi(Form1denglu.main.wulian) + "'," +
                                "fujian1='" + sqlzhi(tianru.fujian1) + "'," +
                                "fujian2='" + sqlzhi(tianru.fujian2) + "'," +
                                 "fujian3='" + sqlzhi(tianru.fujian3) + "'," +
                                "fujian4='" + sqlzhi(tianru.fujian4) + "'," +
                                "fujian5='" + sqlzhi(tianru.fujian5) + "'," +
                                "fujian6='" + sqlzhi(tianru.fujian6) + "'," +
                                "fajian1='" + sqlzhi(tianru.fajian1) + "'," +
                                "fajian2='" + sqlzhi(tianru.fajian2) + "'," +
                                "fajian3='" + sqlzhi(tianru.fajian3) + "'," +
                                "fajian4='" + sqlzhi(tianru.fajian4) + "'," +
                                "baoguanyijian='" + sqlzhi(tianru.baoguanyijian) + "'," +
                                "shijiliushui='" + sqlzhi(tianru.shijiliushui) + "'," +
                                "jinxiaoliushui = '" + sqlzhi(tianru.jinxiaoliushui) + "'," +
                                "bei3 = '" + sqlzhi(tianru.bei3) + "'," +
                                "bei4 = '" + sqlzhi(tianru.bei4) + "'," +
                                "bei5 = '" + sqlzhi(tianru.bei5) + "'," +
                                "hetongyue='" + sqlzhi(tianru.hetongyue) + "'," +
                                "jiesuanriqi='" + sqlzhi(tianru.jiesuanriqi) + "'," +
                                "jiesuanbeizhu='" + sqlzhi(tianru.jiesuanbeizhu) + "'," +
                                "jiesuan='" + sqlzhi(tianru.jiesuan) + "'," +
                                "leixing='" + sqlzhi(tianru.leixing) + "'," +
                                "yunfeidanjia='" + sqlzhi(tianru.yunfeidanjia) + "'," +
                                "kouhuokuan= '" + sqlzhi(tianru.kouhuokuan) + "'," +
                                "kouyunfei = '" + sqlzhi(tianru.kouyunfei) + "'," +
                                "yunfeijine = '" + sqlzhi(tianru.yunfeijine) + "'," +
                                "yingjieyunfei = '" + sqlzhi(tianru.yingjieyunfei) + "'," +
                                "bei6 = '" + sqlzhi(tianru.bei6) + "'," +
                                "bei7 = '" + sqlzhi(tianru.bei7) + "'," +
                                "diqu = '" + sqlzhi(tianru.diqu) + "'," +
                                "quhao = '" + sqlzhi(tianru.quhao) + "'," +
                                "gongsi= '" + sqlzhi(tianru.gongsi) + "'," +
                                "yichangxinxi = '" + sqlzhi(tianru.yichangxinxi) + "'," +
                                "yuanfa = '" + sqlzhi(tianru.yuanfa) + "'," +
                                "sunhao = '" + sqlzhi(tianru.sunhao) + "'," +
                                "leijicheci ='" + sqlzhi(tianru.leijicheci) + "'," +
                                "leijifang ='" + sqlzhi(tianru.leijifang) + "'," +
                                "leijizhong ='" + sqlzhi(tianru.leijizhong) + "'," +
                                "leijijine ='" + sqlzhi(tianru.leijijine) + "'," +
                                "zhefangxishu='" + sqlzhi(tianru.zhefangxishu) + "'," +
                                "fangliang='" + sqlzhi(tianru.fangliang) + "'," +
                                "dayincishu='" + sqlzhi(tianru.dayincishu) + "'," +
                                "tiaoma='" + sqlzhi(tianru.tiaoma) + "',"+
                                "kgdun = '" + sqlzhi(Form1denglu.main.kgdun) + "'";

                                 
                    // The write goes through strDSNbendi, a different connection from the one used
                    // for the read.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, save);
                }
                catch (Exception ex)
                {
                    // An update failure is only shown in a message box. The fields set on main at
                    // the start keep their new values.
                    MessageBox.Show(ex.Message);
                }
                
            
            }
            catch
            {
            }
          
        }
        /// <summary>
        /// Records the selected row's position across pages, then opens a dialog in "shanchu" mode
        /// for that row's first-column value.
        /// </summary>
        private void 查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    int zhuangtaishuliang = 0;
                    // Failures while computing the position, such as no current cell or
                    // non-numeric page text, are swallowed and leave liushuixxx unchanged.
                    if (txtCurrentPage.Text == "1")
                    {
                        zhuangtaishuliang = dgvInfo.CurrentCell.RowIndex;
                    }
                    else
                    {
                        // Pages hold 20 rows, so page 3 with row index 4 selected gives (3-1)*20+4
                        // = 44.
                        zhuangtaishuliang = (int.Parse(txtCurrentPage.Text) - 1) * 20 + dgvInfo.CurrentCell.RowIndex;
                    }
                    Form1denglu.main.liushuixxx = zhuangtaishuliang;
                }
                catch { }

                // A lushu of "3" or "4" selects the zhuapai dialog; any other value selects
                // Zhuapaiyilu. Both receive the same mode text and value and are shown modally.
                if (Form1denglu.main.lushu == "3" || Form1denglu.main.lushu == "4")
                {
                    // The argument is column 0 of the current row. With no current cell this
                    // throws, and the outer empty catch then opens nothing.
                    zhuapai shan = new zhuapai("shanchu", dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                    shan.ShowDialog();

                }
                else
                {
                    Zhuapaiyilu shan = new Zhuapaiyilu("shanchu", dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString());
                    shan.ShowDialog();
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Calls data2 with no other work.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            data2();
        }
    }
 

}
