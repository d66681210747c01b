#define TRACE

using System;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Windows;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace JALBELIO
{
    public partial class AAzhongji : ImeForm
    {
    /// <summary>
    /// Doubles every single quote so the value can sit inside a quoted SQL literal, turning O'Brien
    /// into O''Brien; a null value becomes an empty string.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }
    /// <summary>
    /// Completes the pending automatic record in chengzhong1 only when the new weight and the
    /// elapsed time stay within limits; otherwise it drops the pending record without writing to
    /// it, and the outer catch swallows any error.
    /// </summary>
    private void tuichuzidong1()
    {
        try
        {
            double cha = 0;
            int shifenzhong = 0;
            int haomiao = 0;

            // The gap between the current weight and the weight saved when the record was left
            // pending, so 5000 now against 4900 saved gives 100.
            cha = quzhong - Form1denglu.main.zdzliang1;

            System.TimeSpan tspan;

            tspan = System.DateTime.Now - Form1denglu.main.zdtuishi1;
            try
            {
                int _day = tspan.Days;
                // The whole elapsed minutes are saved as shijiancha, so 1:25 saves 85. The hours
                // part goes into shifenzhong for the check below.
                haomiao = (int)tspan.TotalMinutes;
                // Hours is negative if zdtuishi1 lies in the future; removing the minus sign keeps
                // only its size, in the range 0 to 23.
                shifenzhong = int.Parse(tspan.Hours.ToString().Replace("-", ""));
                haomiao = int.Parse(haomiao.ToString().Replace("-", ""));

            }
            catch
            {
            }
            // Passes only when the span is under two hours and the weight gap is under 120 either
            // way: 1:30 with a gap of 100 passes, while 2:05 or a gap of -130 fails.
            if ((tspan.Days == 0) && (shifenzhong < 2) && (Math.Abs(cha) < 120))
            {
                try
                {
                    string sql = null;
                    // Marks the row 正常 here; the where clause further down skips rows that already
                    // have that status, so a repeated call changes nothing.
                    sql = "UPDATE chengzhong1 set shangchuan='未上传',beiyong1 = '" + SqlText(liushuihaol.Text) + "',zhuangtai='正常',beiyong2='" + SqlText(comboBox10.Text) + "'";
                    // The gap is rounded through text, so 100.456 is stored as 100.46; numbers are
                    // concatenated in the current culture's format.
                    sql = sql + ",baocunzhong='" + quzhong + "',bangcha='" + Convert.ToDouble(cha.ToString("f2")) + "',baocunshijian='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',shijiancha='" + haomiao + "' ";
                    // The liushuiguize setting chooses the number source: under dangri it is
                    // zidingliushui, and under any other value it is the trimmed jinxiaoneil text.
                    if (Form1denglu.main.liushuiguize == "dangri")
                    {
                        sql = sql + ",jinxiaoliushui='" + SqlText(zidingliushui.Text) + "'";
                    }
                    else
                    {
                        sql = sql + ",jinxiaoliushui='" + SqlText(jinxiaoneil.Text.Trim()) + "'";
                    }
                    sql = sql + " where liushuihao='" + SqlText(Form1denglu.main.zdliushui1) + "' and zhuangtai <> '正常'";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);



                    // The in-memory pending state is cleared only after the update succeeds; if
                    // the update throws, the catch skips these lines and the state stays as it
                    // was.
                    Form1denglu.main.zidongliushui1 = "";
                    Form1denglu.main.zidongzhong1 = 0;
                    Form1denglu.main.zidongshijian1 = "";

                    Form1denglu.main.zdzliang1 = 0;
                    Form1denglu.main.zdliushui1 = "";
                    // Also blanks the copy of the pending number stored in Gongsi.
                    gengxingongsi1();
                }
                catch
                {
                }
            }
            else
            {
                // Out of limits, the record is left as it is and only the pending number is
                // forgotten, both in memory and in Gongsi.
                Form1denglu.main.zdzliang1 = 0;
                Form1denglu.main.zdliushui1 = "";
                gengxingongsi1();
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Works like tuichuzidong1 but on chengzhong2 and the second set of pending fields, and it
    /// writes the status after the number fields instead of in the first part of the update.
    /// </summary>
    private void tuichuzidong2()
    {
        try
        {
            double cha = 0;
            int shifenzhong = 0;
            int haomiao = 0;

            cha = quzhong - Form1denglu.main.zdzliang2;

            System.TimeSpan tspan;

            tspan = System.DateTime.Now - Form1denglu.main.zdtuishi2;
            try
            {
                int _day = tspan.Days;
                haomiao = (int)tspan.TotalMinutes;
                shifenzhong = int.Parse(tspan.Hours.ToString().Replace("-", ""));
                haomiao = int.Parse(haomiao.ToString().Replace("-", ""));

            }
            catch
            {
            }
            if ((tspan.Days == 0) && (shifenzhong < 2) && (Math.Abs(cha) < 120))
            {
                try
                {
                    string sql = null;
                    sql = "UPDATE chengzhong2 set shangchuan='未上传',beiyong1 = '" + SqlText(liushuihaol.Text) + "',beiyong2='" + SqlText(comboBox10.Text) + "'";
                    sql = sql + ",baocunzhong='" + quzhong + "',bangcha='" + Convert.ToDouble(cha.ToString("f2")) + "',baocunshijian='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',shijiancha='" + haomiao+"'" ;
                    if (Form1denglu.main.liushuiguize == "dangri")
                    {
                        sql = sql + ",jinxiaoliushui='" + SqlText(zidingliushui.Text) + "'";
                    }
                    else
                    {
                        sql = sql + ",jinxiaoliushui='" + SqlText(jinxiaoneil.Text.Trim()) + "'";
                    }
                    if (Math.Abs(cha) > 200)
                    {
                        sql += ",zhuangtai='磅差过大'";
                    }
                    else
                    {
                        sql += ",zhuangtai='正常'";
                    }
                    sql = sql + " where liushuihao='" + SqlText(Form1denglu.main.zdliushui2) + "' and zhuangtai <> '正常'";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);



                    Form1denglu.main.zidongliushui2 = "";
                    Form1denglu.main.zidongzhong2 = 0;
                    Form1denglu.main.zidongshijian2 = "";

                    Form1denglu.main.zdzliang2 = 0;
                    Form1denglu.main.zdliushui2 = "";
                    gengxingongsi2();
                }
                catch
                {
                }
            }
            else
            {
                Form1denglu.main.zdzliang2 = 0;
                Form1denglu.main.zdliushui2 = "";
                gengxingongsi2();
            }
        }
        catch
        {
        }
    }
        /// <summary>
        /// With no where clause, sets zdliushui1 to a single space in every Gongsi row.
        /// </summary>
        private void gengxingongsi1()
        {
            string sql = "UPDATE Gongsi set zdliushui1=' '";

            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
        }
        /// <summary>
        /// Does the same for zdliushui2, again in every Gongsi row.
        /// </summary>
        private void gengxingongsi2()
        {
            string sql = "UPDATE Gongsi set zdliushui2=' '";

            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
        }
        /// <summary>
        /// Completes the chengzhong1 record named by zidongliushui1 with no time or weight gate,
        /// measuring the gap against zidongzhong1 instead of zdzliang1.
        /// </summary>
        private void danchengzi()
        {
            double cha = 0;
            int shifenzhong = 0;
            cha = quzhong - Form1denglu.main.zidongzhong1;
            try
            {
                // If zidongshijian1 cannot be parsed, for example after it has been cleared to an
                // empty string, shifenzhong stays 0 and 0 is saved.
                System.DateTime wum = System.DateTime.Parse(Form1denglu.main.zidongshijian1);
                System.TimeSpan wm = System.DateTime.Now - wum;
                // The whole elapsed minutes are used, so an hour and 25 minutes gives 85.
                shifenzhong = (int)wm.TotalMinutes;
            }
            catch
            {
            }
            try
            {
                string sql = null;
                sql = "UPDATE chengzhong1 set shangchuan='未上传',beiyong1 = '" + SqlText(liushuihaol.Text) + "'";
                if (Form1denglu.main.liushuiguize == "dangri")
                {
                    sql = sql + ",jinxiaoliushui='" + SqlText(zidingliushui.Text) + "'";
                }
                else
                {
                    sql = sql + ",jinxiaoliushui='" + SqlText(jinxiaoneil.Text.Trim()) + "'";
                }
                // A gap of -250 marks the row 磅差过大, while a gap of 150 marks it 正常.
                if (Math.Abs(cha) > 200)
                {
                    sql += ",zhuangtai='磅差过大'";
                }
                else
                {
                    sql += ",zhuangtai='正常'";
                }
                sql = sql + ",baocunzhong='" + quzhong + "',bangcha='" + Convert.ToDouble(cha.ToString("f2")) + "',baocunshijian='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',shijiancha='" + shifenzhong + "' ";
                // No status filter here, so the row is overwritten even if it is already 正常.
                sql = sql + " where liushuihao='" + SqlText(Form1denglu.main.zidongliushui1) + "'";
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);

                // Clears both the zidong and zd pending fields for scale 1, but unlike
                // tuichuzidong1 it leaves the Gongsi copy untouched.
                Form1denglu.main.zidongliushui1 = "";
                Form1denglu.main.zidongzhong1 = 0;
                Form1denglu.main.zidongshijian1 = "";

                Form1denglu.main.zdzliang1 = 0;
                Form1denglu.main.zdliushui1 = "";
            }
            catch
            {

            }
        }

    }
}
