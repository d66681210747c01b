/*
 * Finishes automatic two-pass weighings on either of two scales. The dispatcher reads shared state
 * on Form1denglu.main and the selected scale, then either completes a pending first-pass record or
 * closes an exit record. The completion routines subtract a stored first weight from the current
 * quzhong to get the difference. They then build an UPDATE on chengzhong1 or chengzhong2 that sets
 * status, save time, elapsed minutes and the chosen ledger number, and run it through
 * AccessHelper. After the update returns they blank that scale's pending fields, so the next
 * dispatch finds nothing to do; the exit routines also reset the matching column of Gongsi. If an
 * UPDATE throws, the exception is swallowed and the pending fields stay set.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing.Text;
using System.Net.Sockets;
using System.Data.SqlClient;
using System.Data.OleDb;







namespace JALBELIO
{
    public partial class Ellanor123 : ImeForm
    {
        //自动装车结束？
        private void zidongzhuangtai()
        {
            //单双秤
            if (Form1denglu.main.danshuang == "1")
            {
                //一秤自动过磅
                if (Form1denglu.main.zidongliushui1.Trim().Length > 0)
                {
                    // When danshuang is "1", only scale 1 is considered. A pending first-pass
                    // number (zidongliushui1) takes priority over an exit number (zdliushui1), and
                    // danchengzi clears both, so the exit routine is not reached afterwards for
                    // the same record.
                    danchengzi();
                    return;
                }//秤台1有值时

                //退出自动装车
                if(Form1denglu.main.zdliushui1.Trim().Length > 0)
                {
                    // Runs only when no first-pass number is pending for scale 1.
                    tuichuzidong1();
                    return;
                }//自动装车记录不为空则退出

            }//单秤模式
            else
            {
                //判断哪个磅是选中的
                if(textBox10.Text.Trim() == "1号秤")
                {
                    //一秤自动过磅
                    if (Form1denglu.main.zidongliushui1.Trim().Length > 0)
                    {
                        // In any other mode the scale is picked from textBox10's text: anything
                        // other than exactly "1号秤" after trimming routes to scale 2.
                        danchengzi();
                        return;
                    }//秤台1有值时

                    //退出自动装车
                    if (Form1denglu.main.zdliushui1.Trim().Length > 0)
                    {
                        tuichuzidong1();
                        return;
                    }//自动装车记录不为空则退出
                }
                else
                {
                    //二秤自动过磅
                    if (Form1denglu.main.zidongliushui2.Trim().Length > 0)
                    {
                        // Scale 2 follows the same priority: complete a pending first pass before
                        // looking at an exit record.
                        erhaozidong();
                        return;
                    }//秤台2有值时

                    //退出自动装车
                    if (Form1denglu.main.zdliushui2.Trim().Length > 0)
                    {
                        tuichuzidong2();
                    }//自动装车记录不为空则退出
                }
            }
        }//自动装车结束

        //SQL文本中的单引号转义
        private static string EscapeSqlText(string text)
        {
            return text == null ? "" : text.Replace("'", "''");
        }

        //二号秤自动装车
        private void erhaozidong()
        {
            //拟皮重
            double danbiaocha = 0;

            //上秤时间
            int shijiancha = 0;

            //拟皮重
            danbiaocha = quzhong - Form1denglu.main.zidongzhong2;

            //时间差
            try
            {
                //获取过磅时的时间
                DateTime dt = DateTime.Parse(Form1denglu.main.zidongshijian2);

                //计算时间差
                shijiancha = (int)(DateTime.Now - dt).TotalMinutes;
            }
            catch { }

            //0 可以清空数据并存储
            try
            {
                // If the date did not parse, shijiancha stays 0. TotalMinutes is the whole span
                // in minutes, so 1 h 5 min stores 65.
                string sql = "UPDATE chengzhong2 set shangchuan='未上传',zhuangtai='" + (Math.Abs(danbiaocha) > 200 ? "磅差过大" : "正常") + "',beiyong1 = '" + EscapeSql(serialNumberLabel.Text) + "'";

                // With the rule "dangri" the ledger number comes from zidingliushui; any other
                // value of liushuiguize, including empty, uses the trimmed jinxiaoneil text.
                if (Form1denglu.main.liushuiguize == "dangri")
                {
                    sql += ",jinxiaoliushui='" + EscapeSql(zidingliushui.Text) + "'";
                }
                else
                {
                    sql += ",jinxiaoliushui='" + EscapeSql(jinxiaoneil.Text.Trim()) + "'";
                }
                // bangcha is quzhong minus zidongzhong2, rounded through "f2". For example, 15230
                // - 15010.456 gives 219.54, and because its absolute value exceeds 200 the status
                // written above is 磅差过大.
                sql += ",baocunzhong='" + quzhong + "',bangcha='" + Convert.ToDouble(danbiaocha.ToString("f2")) + "',baocunshijian='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',shijiancha='" + shijiancha + "' ";
                // The row is matched by the pending number zidongliushui2. The fields below are
                // cleared only after ExecuteNonQuery returns, so a failed update leaves the record
                // pending for the next dispatch.
                sql += " where liushuihao='" + EscapeSql(Form1denglu.main.zidongliushui2) + "'";

                //更新数据
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
                //*************为自动装车赋值*************//

                //方便随后判断
                Form1denglu.main.zidongliushui2 = "";

                //把第一次的皮重归零
                Form1denglu.main.zidongzhong2 = 0;

                //把第一次的时间归零
                Form1denglu.main.zidongshijian2 = "";

                //2磅退车记录归位
                Form1denglu.main.zdzliang2 = 0;

                //退出的流水号赋值为空
                Form1denglu.main.zdliushui2 = "";

            }
            catch { }

        }//二号秤自动装车结束

        //退出单秤自动装车1
        private void tuichuzidong1()
        {
            // Closes an exit record on scale 1: it compares quzhong with zdzliang1 and the time
            // since zdtuishi1, then either completes the chengzhong1 row or just drops the exit
            // state.
            try
            {
                //磅差
                double danbiaocha = 0;

                //天数
                int tianshu = 0;

                //小时差
                int xiaoshicha = 0;

                //分差
                int fenshicha = 0;

                //磅差
                danbiaocha = quzhong - Form1denglu.main.zdzliang1;

                //计算时间差
                System.TimeSpan tsp = System.DateTime.Now - Form1denglu.main.zdtuishi1;

                try
                {
                    // Days is whole days and Hours is the hour part with its sign stripped, so the
                    // window below means Days 0 and Hours 0 or 1. For example, 1 h 59 min passes,
                    // 2 h 0 min fails, and 1 day 1 h fails on Days.
                    tianshu = tsp.Days;
                    fenshicha = (int)tsp.TotalMinutes;
                    xiaoshicha = int.Parse(tsp.Hours.ToString().Replace("-", ""));
                    // shijiancha gets these unsigned total minutes.
                    fenshicha = int.Parse(fenshicha.ToString().Replace("-", ""));
                }
                catch { }

                //过磅时间和退出时间小于2小时且磅差小于120kg
                //否则就是常规计算
                if (tianshu == 0 && xiaoshicha < 2 && ((uint)danbiaocha) < 120)
                {

                    try
                    {
                        // Only rows whose status is not already 正常 are touched, and in this branch
                        // the status is always set to 正常. beiyong2 gets comboBox10's text, which
                        // the first-pass routines do not write.
                        string sql = "UPDATE chengzhong1 set shangchuan='未上传',zhuangtai='正常',beiyong1 = '" + EscapeSql(serialNumberLabel.Text) + "',beiyong2='" + EscapeSql(comboBox10.Text) + "'";

                        // shijiancha stores the unsigned total minutes since zdtuishi1, for
                        // example 95 for 1 h 35 min, while the window test above uses Days and
                        // Hours.
                        sql += ",baocunzhong='" + quzhong + "',bangcha='" + Convert.ToDouble(danbiaocha.ToString("f2")) + "',baocunshijian='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',shijiancha='" + fenshicha + "' ";

                        if (Form1denglu.main.liushuiguize == "dangri")
                        {
                            sql += ",jinxiaoliushui='" + EscapeSql(zidingliushui.Text) + "'";
                        }
                        else
                        {
                            sql += ",jinxiaoliushui='" + EscapeSql(jinxiaoneil.Text.Trim()) + "'";
                        }

                        //更新数据时候记录，【退出自动装车】的说法
                        sql += " where liushuihao='" + EscapeSql(Form1denglu.main.zdliushui1) + "' and zhuangtai <> '正常'";

                        //写sql语句
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);

                        //*************为自动装车赋值*************//

                        //方便随后判断
                        Form1denglu.main.zidongliushui1 = "";

                        //把第一次的皮重归零
                        Form1denglu.main.zidongzhong1 = 0;

                        //把第一次的时间归零
                        Form1denglu.main.zidongshijian1 = "";

                        //1磅退车记录归位
                        Form1denglu.main.zdzliang1 = 0;

                        //退出的流水号赋值为空
                        Form1denglu.main.zdliushui1 = "";

                        // Reached only if the update did not throw; a failure skips both the field
                        // reset and the Gongsi reset.
                        gengxingongsi1();
                    }
                    catch { }


                }//退出自动装车
                //退出自动装车06-26修改
                else
                {
                    //1磅退车记录归位
                    Form1denglu.main.zdzliang1 = 0;

                    //退出的流水号赋值为空
                    Form1denglu.main.zdliushui1 = "";

                    // Outside the window the chengzhong1 row is left unchanged; only the exit
                    // weight and number are dropped and the persisted Gongsi column is reset.
                    gengxingongsi1();
                }//退出自动装车06-26修改
                //退出自动装车06-26修改结束


            }
            catch { }

        }//退出自动装车结束

        //退出单秤自动装车2
        private void tuichuzidong2()
        {
            // Scale 2 counterpart of tuichuzidong1, using the same window test on zdzliang2 and
            // zdtuishi2 and the same unsigned minute count.
            try
            {
                //磅差
                double danbiaocha = 0;

                //天数
                int tianshu = 0;

                //小时差
                int xiaoshicha = 0;


                //分差
                int fenshicha = 0;

                //磅差
                danbiaocha = quzhong - Form1denglu.main.zdzliang2;

                //计算时间差
                System.TimeSpan s = System.DateTime.Now - Form1denglu.main.zdtuishi2;

                try
                {
                    tianshu = s.Days;
                    fenshicha = (int)s.TotalMinutes;
                    xiaoshicha = int.Parse(s.Hours.ToString().Replace("-", ""));
                    fenshicha = int.Parse(fenshicha.ToString().Replace("-", ""));
                }
                catch { }

                //过磅时间和退出时间小于2小时且磅差小于120kg
                //否则就是常规计算
                if (tianshu == 0 && xiaoshicha < 2 && ((uint)danbiaocha) < 120)
                {

                    try
                    {
                        // Unlike the scale 1 exit, the status is not set in this first part; it is
                        // appended further down.
                        string sql = "UPDATE chengzhong2 set shangchuan='未上传',beiyong1 = '" + EscapeSql(serialNumberLabel.Text) + "',beiyong2='" + EscapeSql(comboBox10.Text) + "'";

                        sql += ",baocunzhong='" + quzhong + "',bangcha='" + Convert.ToDouble(danbiaocha.ToString("f2")) + "',baocunshijian='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',shijiancha='" + fenshicha + "'";

                        if (Form1denglu.main.liushuiguize == "dangri")
                        {
                            sql += ",jinxiaoliushui='" + EscapeSql(zidingliushui.Text) + "'";
                        }
                        else
                        {
                            sql += ",jinxiaoliushui='" + EscapeSql(jinxiaoneil.Text.Trim()) + "'";
                        }

                        // Here the status follows the same 200 rule as the first-pass routines,
                        // instead of always being 正常.
                        if (Math.Abs(danbiaocha) > 200)
                        {
                            sql += ",zhuangtai='磅差过大'";
                        }
                        else
                        {
                            sql += ",zhuangtai='正常'";
                        }

                        //更新数据时候记录，【退出自动装车】的说法
                        sql += " where liushuihao='" + EscapeSql(Form1denglu.main.zdliushui2) + "' and zhuangtai <> '正常'";

                        // The update is limited to rows keyed by zdliushui2 whose status is not
                        // 正常, so a row that is already 正常 is not overwritten.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);


                        //*************为自动装车赋值*************//

                        //方便随后判断
                        Form1denglu.main.zidongliushui2 = "";

                        //把第一次的皮重归零
                        Form1denglu.main.zidongzhong2 = 0;

                        //把第一次的时间归零
                        Form1denglu.main.zidongshijian2 = "";

                        //2磅退车记录归位
                        Form1denglu.main.zdzliang2 = 0;

                        //退出的流水号赋值为空
                        Form1denglu.main.zdliushui2 = "";

                        // As on scale 1, the state reset and Gongsi reset happen only after the
                        // update returns.
                        gengxingongsi2();
                    }
                    catch { }


                }//退出自动装车
                else
                {
                    //2磅退车记录归位
                    Form1denglu.main.zdzliang2 = 0;

                    //退出的流水号赋值为空
                    Form1denglu.main.zdliushui2 = "";


                    // Outside the window the chengzhong2 row is left unchanged; only the exit
                    // weight and number are dropped.
                    gengxingongsi2();
                }//退出自动装车


            }
            catch { }

        }//退出自动装车结束

        /// <summary>
        /// Clears the persisted scale 1 exit number by writing a single space into zdliushui1; with
        /// no WHERE clause every Gongsi row is changed.
        /// </summary>
        private void gengxingongsi1()
        {
            string sql = "UPDATE Gongsi set zdliushui1=' '";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
        }//更新实时流水号数据库中的1磅的磅次表结束

        /// <summary>
        /// Same reset for the scale 2 exit number in zdliushui2, also on every Gongsi row.
        /// </summary>
        private void gengxingongsi2()
        {
            string sql = "UPDATE Gongsi set zdliushui2=' '";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
        }//更新实时流水号数据库中的2磅的磅次表结束

        //单秤称重
        private void danchengzi()
        {
            //拟皮重
            double danbiaocha = 0;

            //上秤时间
            int shijiancha = 0;

            //拟皮重
            danbiaocha = quzhong - Form1denglu.main.zidongzhong1;


            //时间差
            try
            {
                //获取过磅时的时间
                DateTime dt = DateTime.Parse(Form1denglu.main.zidongshijian1);

                //计算时间差
                shijiancha = (int)(DateTime.Now - dt).TotalMinutes;
            }
            catch { }

            //0 可以清空数据并存储
            try
            {
                // Completes a pending scale 1 record the same way erhaozidong does for scale 2,
                // but appends the status as a separate step and writes no beiyong2.
                string sql = "UPDATE chengzhong1 set shangchuan='未上传',beiyong1 = '" + EscapeSql(serialNumberLabel.Text) + "'";

                if (Form1denglu.main.liushuiguize == "dangri")
                {
                    sql += ",jinxiaoliushui='" + EscapeSql(zidingliushui.Text) + "'";
                }
                else
                {
                    sql += ",jinxiaoliushui='" + EscapeSql(jinxiaoneil.Text.Trim()) + "'";
                }




                //磅差超过200，则标记为磅差过大
                if (Math.Abs(danbiaocha) > 200)
                {
                    sql += ",zhuangtai='磅差过大'";
                }
                else
                {
                    sql += ",zhuangtai='正常'";
                }



                // If zidongshijian1 did not parse, shijiancha stays 0. The whole span is kept in
                // minutes, so 2 h 10 min stores 130.
                sql += ",baocunzhong='" + quzhong + "',bangcha='" + Convert.ToDouble(danbiaocha.ToString("f2")) + "',baocunshijian='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',shijiancha='" + shijiancha + "' ";


                // The key is zidongliushui1, the pending first-pass number; there is no status
                // filter here, unlike the exit update.
                sql += " where liushuihao='" + EscapeSql(Form1denglu.main.zidongliushui1) + "'";

                // Every scale 1 automatic field, including the exit number, is cleared only after
                // this call returns, which stops the dispatcher from running tuichuzidong1
                // afterwards.
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);


                //*************为自动装车赋值*************//

                //方便随后判断
                Form1denglu.main.zidongliushui1 = "";

                //把第一次的皮重归零
                Form1denglu.main.zidongzhong1 = 0;

                //把第一次的时间归零
                Form1denglu.main.zidongshijian1 = "";

                //1磅退车记录归位
                Form1denglu.main.zdzliang1 = 0;

                //退出的流水号赋值为空
                Form1denglu.main.zdliushui1 = "";

            }
            catch { }

        }//单称重结束
    }
}
