/*
 * Builds a daily summary report from weighing records (chengzhong) and deposit records
 * (yucunkuan). It stages the results in the ribaobiao1 and ribaobiao tables and shows them in a
 * MaopiHuizong dialog. zhixingbaobiao picks one of two branches from flags on Form1denglu.main:
 * one keyed by pinming and danwei whose amounts are scaled by 1000, and one keyed by danwei alone
 * that keeps plain money amounts. Each branch empties both staging tables, fills ribaobiao1 from
 * the caller's query and from deposits in the range, inserts one ribaobiao row per distinct key,
 * and fills its columns with one update per figure. A grouped select over ribaobiao then feeds the
 * dialog; most steps sit in their own try with an empty catch, so a failed step is skipped
 * silently and later steps still run.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace JALBELIO
{
    /// <summary>
    /// Keeps no state besides sstime; all data lives in database tables reached through
    /// AccessHelper with the connection string Form1denglu.main.SQL.
    /// </summary>
    public class ribaobiaoDAL
    {
        /// <summary>
        /// Holds the earliest cunkuanriqi of the key being processed while it is compared with the
        /// end of the range; it is overwritten for every key.
        /// </summary>
        DateTime sstime;

        /// <summary>
        /// Doubles each single quote so the text can sit inside a '...' SQL literal, e.g. a'b
        /// becomes a''b. A null or DBNull value becomes an empty string, so such a key is matched
        /// as ''.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        //执行报表
        public void zhixingbaobiao(string chaxunyuju, DateTime kaishishijian, DateTime jieshushijian)
        {
            // Range condition appended right after a date column name in the queries below;
            // between includes both ends.
            string whitdt = "";
            // The Jet OLE DB provider wants date literals wrapped in #...#, while any other
            // connection string gets the same yyyy-MM-dd HH:mm:ss text in single quotes.
            if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
            {
                whitdt = " between #" + kaishishijian.ToString("yyyy-MM-dd HH:mm:ss") + "# and #" + jieshushijian.ToString("yyyy-MM-dd HH:mm:ss") + "#";
            }
            else
            {
                whitdt = "  between '" + kaishishijian.ToString("yyyy-MM-dd HH:mm:ss") + "' and '" + jieshushijian.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            }
            // Catches whatever the inner blocks let through; a failure before ShowDialog means no
            // report is shown.
            try
            {
                //如果有预存款则显示预存款各单位收入
                if (Form1denglu.main.qiyongyucundun == "1")
                {
                    string shanchusql;
                    try
                    {
                        // Both staging tables are emptied first because every later step inserts
                        // or updates without looking for rows from an earlier run. The two deletes
                        // share one try, so if the first fails the second is skipped.
                        shanchusql = "delete from ribaobiao";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, shanchusql);

                        string shanchusql2 = "delete from ribaobiao1";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, shanchusql2);
                    }
                    catch { }

                    string sql;
                    DataTable dt;
                    #region 获取当日凭证预存款收入
                    try
                    {
                        // The caller's query must return pinming, danwei, shijiliushui and
                        // yuekaipiao; shijiliushui is stored in the riqi column of ribaobiao1. The
                        // loop shares one try, so a row whose yuekaipiao cannot be converted stops
                        // the copy of that row and every later one.
                        dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, chaxunyuju);
                        foreach (DataRow dr in dt.Rows)
                        {
                            //写入预存款
                            string returnMsg = "insert into ribaobiao1 (pinming,danwei,riqi,yuekaipiao) values('" + SqlText(dr["pinming"]) + "','" + SqlText(dr["danwei"]) + "','" + SqlText(dr["shijiliushui"]) + "','" + Convert.ToDouble(dr["yuekaipiao"]) + "')";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, returnMsg);
                        }
                    }
                    catch { }
                    #endregion
                    #region 预存款流水号为0的表示未开凭证的需要只把单位写进去
                    // This runs only when the caller's query excludes serial number '0'. Units
                    // that made a deposit in the requested range are then added with only danwei
                    // filled, so they still get a report row.
                    if (chaxunyuju.Contains("and yucunliushui <> '0'"))
                    {
                        try
                        {//从预存款表里取出查询日期范围内的凭证
                            // Rows added from here carry only danwei, so pinming and yuekaipiao
                            // stay unset for them.
                            sql = "select danwei from yucunkuan where ";
                            sql = sql + " cunkuanriqi" + whitdt;
                            DataTable dtyucun = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                            foreach (DataRow dr in dtyucun.Rows)
                            {
                                // Each deposit in the range adds its own row, so a unit with
                                // several deposits appears several times; the distinct select
                                // below folds them into one key.
                                string yuecunkuan = "insert into ribaobiao1 (danwei) values('" + SqlText(dr["danwei"]) + "')";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yuecunkuan);
                            }
                        }
                        catch (Exception) { }
                    }
                    #endregion
                    #region 从凭证中插入天交易单位
                    try
                    {
                        // Units added only from deposits have no pinming; SqlText turns that into
                        // an empty string, so every later lookup for them matches pinming=''.
                        string danweisql = "select distinct danwei,pinming from ribaobiao1 group by danwei,pinming";//此时只含当日开了凭证的单位
                        DataTable dtdanwei = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, danweisql);
                        foreach (DataRow dr in dtdanwei.Rows)
                        {
                            // Each pair gets one report row here, and every update below finds it
                            // again with the same pinming and danwei filter.
                            string danweisql1 = "insert into ribaobiao(pinming,danwei)values('" + SqlText(dr["pinming"]) + "','" + SqlText(dr["danwei"]) + "')";//当日开了凭证的插入单位
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, danweisql1);

                            #region 插入车数、当日开凭证金额

                            // Counts completed weighings (wancheng='1') of the pair in the range
                            // and sums their shizhong; column 0 is the count and column 1 the sum.
                            string chache = "select count(*) as cheshu,sum(shizhong) as dangrikaipiao from chengzhong where wancheng='1' and " + "riqi" + whitdt + " and pinming='" + SqlText(dr["pinming"]) + "' and danwei='" + SqlText(dr["danwei"]) + "'";
                            double xinghao;
                            double cheshu1;

                            // Defaults for when the query yields no number: with no matching
                            // weighings the count is 0 and the sum is DBNull, so the sum
                            // conversion throws and dangrikaipiao is written as 0.
                            xinghao = 0;
                            cheshu1 = 0;
                            try
                            {
                                DataTable rabvat = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, chache);
                                foreach (DataRow dr1 in rabvat.Rows)
                                {
                                    // Separate try blocks let the count survive when the sum
                                    // cannot be converted, and the reverse.
                                    try
                                    {
                                        xinghao = Convert.ToDouble(dr1[1]);
                                    }
                                    catch { }
                                    try
                                    {
                                        cheshu1 = Convert.ToDouble(dr1[0]);
                                    }
                                    catch { }
                                    try
                                    {
                                        // Runs once per row of the aggregate result, which without
                                        // group by is a single row.
                                        string dangribao = "update ribaobiao set dangrikaipiao='" + xinghao + "',cheshu='" + cheshu1 + "' where pinming='" + SqlText(dr["pinming"]) + "' and danwei='" + SqlText(dr["danwei"]) + "'";
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, dangribao);
                                    }
                                    catch { }
                                }
                            }
                            catch { }

                            #endregion

                            #region 从预收款表里插入月开凭金额
                            try
                            {
                                // Adds up yuekaipiao over this pair's ribaobiao1 rows, so several
                                // vouchers for the same unit and product land in one figure; e.g.
                                // 1200 and 800 give 2000.
                                string yueinsert = "select sum(yuekaipiao) from ribaobiao1 where pinming='" + SqlText(dr["pinming"]) + "' and danwei='" + SqlText(dr["danwei"]) + "'";
                                double yuekaipiao = 0;
                                try
                                {
                                    yuekaipiao = Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, yueinsert));
                                }
                                catch { }
                                // yuekaipiao stays 0 when the pair has nothing to sum or the
                                // scalar cannot be converted.
                                string yuebaoustr = "update ribaobiao set yuekaipiao='" + yuekaipiao + "' where pinming='" + SqlText(dr["pinming"]) + "' and danwei='" + SqlText(dr["danwei"]) + "'";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yuebaoustr);
                            }
                            catch
                            { }

                            #endregion

                            double yucuncunkuan = 0;
                            #region 更新存款金额
                            try
                            {
                                // All deposits in the range are added up. With none, sum()
                                // returns DBNull, the conversion throws and the value stays 0. The
                                // ×1000 keeps this column in the same scale as the others, which
                                // the ton display divides by 1000.
                                string cunkuansql = "select sum(bencicundun) from yucunkuan where " + " cunkuanriqi" + whitdt + " and pinming='" + SqlText(dr["pinming"]) + "' and danwei='" + SqlText(dr["danwei"]) + "'";
                                try
                                {
                                    yucuncunkuan = Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, cunkuansql));
                                    yucuncunkuan = yucuncunkuan * 1000;
                                }
                                catch { }
                                string ribaocunkuan = "update ribaobiao set benrizhuanru='" + yucuncunkuan + "' where pinming='" + SqlText(dr["pinming"]) + "' and danwei='" + SqlText(dr["danwei"]) + "'";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, ribaocunkuan);
                            }
                            catch
                            { }
                            #endregion

                            #region 上日结余和本日结余的金额
                            double zshouzhong;
                            zshouzhong = 0;
                            try
                            {
                                // Same count as for cheshu; here it decides where the balances
                                // come from.
                                string beiju = "select count(*)  from chengzhong where wancheng='1' and  " + " riqi" + whitdt + "  and pinming='" + SqlText(dr["pinming"]) + "' and danwei='" + SqlText(dr["danwei"]) + "'";
                                int cishu;
                                cishu = 0;
                                try
                                {
                                    cishu = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, beiju));
                                }
                                catch { }
                                string semployeeid = "";//查询最后一条记录
                                double shuifenkouzhong = 0; //水分去重
                                double shizhong = 0;  //车重

                                try
                                {
                                    #region 上日结余和本日结余的金额
                                    // With weighings in the range, the latest one by riqi supplies
                                    // shizhong and shuifenkouzhong; if several rows come back, the
                                    // loop keeps the last row's values.
                                    if (cishu > 0)
                                    {
                                        semployeeid = "select top 1 shizhong,shuifenkouzhong from chengzhong where wancheng='1' and  " + " riqi" + whitdt + "  and pinming='" + SqlText(dr["pinming"]) + "' and danwei='" + SqlText(dr["danwei"]) + "' order by riqi desc";
                                        DataTable sheweisql1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, semployeeid);
                                        foreach (DataRow dr1 in sheweisql1.Rows)
                                        {

                                            // These conversions share the try at the top of the
                                            // block, so a DBNull in either column skips the
                                            // benrijieyu update for this pair and shangrijieyu is
                                            // written as 0.
                                            shizhong = Convert.ToDouble(dr1["shizhong"]);
                                            shuifenkouzhong = Convert.ToDouble(dr1["shuifenkouzhong"]);
                                            shuifenkouzhong = shuifenkouzhong * 1000;
                                        }
                                    }
                                    else//当日没有开票的取预存余额的
                                    {
                                        // Without weighings, the balance comes from the yudun of
                                        // this pair's deposit marked 正在执行, scaled by 1000 like the
                                        // other columns.
                                        semployeeid = "select yudun from yucunkuan where pinming='" + SqlText(dr["pinming"]) + "' and danwei='" + SqlText(dr["danwei"]) + "' and biaozhi='正在执行'";
                                        try
                                        {
                                            shuifenkouzhong = Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, semployeeid));
                                            shuifenkouzhong = shuifenkouzhong * 1000;
                                        }
                                        catch { }
                                    }

                                    // A zero balance also zeroes shizhong, so shangrijieyu becomes
                                    // 0 rather than the last load alone.
                                    if (shuifenkouzhong == 0)
                                    {
                                        shizhong = 0;
                                    }
                                    #endregion
                                    try
                                    {
                                        string jieyustr = "update ribaobiao set benrijieyu='" + shuifenkouzhong + "' where pinming='" + SqlText(dr["pinming"]) + "' and danwei='" + SqlText(dr["danwei"]) + "'";
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, jieyustr);
                                    }
                                    catch { }
                                    // Worked example: a latest weighing with shizhong 30000 and
                                    // shuifenkouzhong 20 gives benrijieyu 20000 and shangrijieyu
                                    // 50000, shown as 20 and 50 when not in kg mode.
                                    zshouzhong = shizhong + shuifenkouzhong;//当日收种金额用上一剩余结余加上今日的车重
                                    #region 第一次开预存款没有上余额
                                    try
                                    {
                                        // Earliest deposit date of this pair, found by ascending
                                        // order on cunkuanriqi.
                                        string jyushuzis = "select top 1 cunkuanriqi from yucunkuan where pinming='" + SqlText(dr["pinming"]) + "' and danwei='" + SqlText(dr["danwei"]) + "' order by cunkuanriqi"; //开存款那天
                                        int jyushucis = 0;
                                        sstime = Convert.ToDateTime(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, jyushuzis));
                                        jyushucis = DateTime.Compare(jieshushijian, sstime); //-1就说明当前的查询日期小于第一次开存款的日期
                                        // When the end of the range lies before the first deposit,
                                        // the previous balance is forced to 0. A failed lookup or
                                        // date conversion leaves zshouzhong as it was.
                                        if (jyushucis == -1)
                                        {
                                            zshouzhong = 0;
                                        }

                                    }
                                    catch { }
                                    #endregion
                                }
                                catch { }

                                // Written even after a failure above, holding 0 or whatever value
                                // zshouzhong had reached by then.
                                string shangrijie = "update ribaobiao set shangrijieyu='" + zshouzhong + "' where pinming='" + SqlText(dr["pinming"]) + "' and danwei='" + SqlText(dr["danwei"]) + "'";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, shangrijie);

                            }
                            catch { }
                            #endregion
                        }
                        try
                        {
                            // Only rows with a positive dangrikaipiao get the start date, without
                            // its time part. The rest keep riqi as inserted, so the final group by
                            // riqi lists them apart.
                            string datestr = "update ribaobiao set riqi='" + kaishishijian.ToString("yyyy-MM-dd") + "' where dangrikaipiao>0";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, datestr);
                        }
                        catch { }
                    }
                    catch { }
                    #endregion
                    string lastr;
                    lastr = "";
                    // In kg mode the sums are shown as stored; otherwise every amount except
                    // cheshu is divided by 1000.
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        // Grouping by danwei, pinming and riqi merges any duplicate report rows
                        // for the same key.
                        lastr = "select riqi,pinming,danwei,sum(cheshu) as cheshu,sum(dangrikaipiao) as dangrikaipiao,sum(yuekaipiao) as yuekaipiao ,sum(shangrijieyu) as shangrijieyu ,sum(benrijieyu) as benrijieyu ,sum(benrizhuanru) as benrizhuanru from ribaobiao group by danwei,pinming,riqi";
                    }
                    else
                    {
                        lastr = "select riqi,pinming,danwei,sum(cheshu) as cheshu,sum(dangrikaipiao)/1000 as dangrikaipiao,sum(yuekaipiao)/1000 as yuekaipiao ,sum(shangrijieyu)/1000 as shangrijieyu ,sum(benrijieyu)/1000 as benrijieyu ,sum(benrizhuanru)/1000 as benrizhuanru from ribaobiao group by danwei,pinming,riqi";
                    }
                    try
                    {
                        DataTable rabvatwe = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, lastr);
                        // The range is stored on Form1denglu.main with its time part before the
                        // dialog opens, unlike the date-only riqi column.
                        Form1denglu.main.qishiriqi = kaishishijian.ToString("yyyy-MM-dd HH:mm:ss");
                        Form1denglu.main.jieshuriqi = jieshushijian.ToString("yyyy-MM-dd HH:mm:ss ");
                        // The dialog gets the grouped table and the name shuiniribao; ShowDialog
                        // blocks until it is closed.
                        MaopiHuizong mj = new MaopiHuizong("shuiniribao", rabvatwe, "");
                        mj.ShowDialog();
                    }
                    catch { }
                }
                //如果有预存款则显示预存款各单位收入

                else if (Form1denglu.main.qiyongyucunkuan == "1")
                {
                    //删除表内数据
                    try
                    {
                        // Same reset as in the first branch; from here on every row is keyed by
                        // danwei alone.
                        string shanchu = "delete from ribaobiao";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, shanchu);
                        string shanchu1 = "delete from ribaobiao1";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, shanchu1);
                    }
                    catch (Exception)
                    { }

                    #region 获取当日凭证预存款收入
                    string sql;

                    DataTable dt;
                    try
                    {
                        // In this branch the caller's query must return danwei, shijiliushui and
                        // yuefeiyong; pinming is not read anywhere in it.
                        dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, chaxunyuju);
                        foreach (DataRow dr in dt.Rows)
                        {
                            //写入预存款
                            string returnMsg = "insert into ribaobiao1 (danwei,riqi,yuefeiyong) values('" + SqlText(dr["danwei"]) + "','" + SqlText(dr["shijiliushui"]) + "','" + Convert.ToDouble(dr["yuefeiyong"]) + "')";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, returnMsg);
                        }
                    }
                    catch (Exception) { }
                    #endregion

                    #region 预存款流水号为0的表示未开凭证的需要只把单位写进去
                    // Adds the same deposit-only units as the first branch, with danwei alone.
                    if (chaxunyuju.Contains("and yucunliushui <> '0'"))
                    {
                        try
                        {//从预存款表里取出查询日期范围内的凭证
                            sql = "select danwei from yucunkuan where ";
                            sql = sql + " cunkuanriqi" + whitdt;

                            DataTable dtyucun = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                            foreach (DataRow dr in dtyucun.Rows)
                            {
                                string yuecunkuan = "insert into ribaobiao1 (danwei) values('" + SqlText(dr["danwei"]) + "')";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yuecunkuan);
                            }
                        }
                        catch (Exception) { }
                    }
                    #endregion

                    #region 插入预存款各项和
                    try
                    {
                        // One report row per distinct danwei, whether it came from a voucher or
                        // only from a deposit.
                        string sqlsd = "select distinct danwei from ribaobiao1";
                        DataTable danweiadt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlsd);
                        foreach (DataRow dr in danweiadt.Rows)
                        {
                            string insertsqldanwei = "insert into ribaobiao(danwei)values('" + SqlText(dr["danwei"]) + "')";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, insertsqldanwei);

                            #region 插入今日发货车数和金额
                            // Counts the unit's completed weighings and sums their feiyong;
                            // amounts stay in money units with no ×1000.
                            string chezi = "select count(*) as cheshu,sum(feiyong) as dangrifeiyong from chengzhong where wancheng='1' and riqi" + whitdt + "  and danwei='" + SqlText(dr["danwei"]) + "'";
                            double daifei;
                            double cheshu1;

                            // Zero defaults cover a unit with no weighings, where sum(feiyong) is
                            // DBNull and its conversion throws.
                            daifei = 0;
                            cheshu1 = 0;
                            try
                            {
                                DataTable rabvat = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, chezi);
                                foreach (DataRow dr1 in rabvat.Rows)
                                {
                                    try
                                    {
                                        daifei = Convert.ToDouble(dr1[1]);
                                    }
                                    catch { }
                                    try
                                    {
                                        cheshu1 = Convert.ToDouble(dr1[0]);
                                    }
                                    catch { }
                                    try
                                    {
                                        // The update is keyed by danwei alone, matching the single
                                        // report row inserted for the unit.
                                        string dangribao = "update ribaobiao set dangrifeiyong='" + daifei + "',cheshu='" + cheshu1 + "' where danwei='" + SqlText(dr["danwei"]) + "'";
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, dangribao);
                                    }
                                    catch { }
                                }
                            }
                            catch { }
                            #endregion

                            #region 从预收款表里插入月货款金额
                            try
                            {
                                // Example: vouchers of 500 and 700 for one unit give yuefeiyong
                                // 1200; deposit-only rows add nothing because their yuefeiyong is
                                // unset.
                                string yueinsert = "select sum(yuefeiyong) from ribaobiao1 where danwei='" + SqlText(dr["danwei"]) + "'";
                                double yuefeiyong = 0;
                                try
                                {
                                    yuefeiyong = Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, yueinsert));
                                }
                                catch { }
                                string yuebaoustr = "update ribaobiao set yuefeiyong='" + yuefeiyong + "' where danwei='" + SqlText(dr["danwei"]) + "'";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yuebaoustr);
                            }
                            catch
                            { }
                            #endregion

                            #region 更新存款金额
                            double cunkuan;
                            cunkuan = 0;
                            try
                            {
                                // All deposit amounts in the range are added up, in money units.
                                // With none, sum() returns DBNull and the value stays 0.
                                string cunkuansql = "select sum(bencicunkuan) from yucunkuan where " + " cunkuanriqi" + whitdt + "  and danwei='" + SqlText(dr["danwei"]) + "'";
                                try
                                {
                                    cunkuan = Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, cunkuansql));
                                }
                                catch { }
                                string ribaocunkuan = "update ribaobiao set benricunkuan='" + cunkuan + "' where danwei='" + SqlText(dr["danwei"]) + "'";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, ribaocunkuan);
                            }
                            catch { }
                            #endregion

                            #region 上日余款和本日余款的金额
                            double zshouzhong2;
                            try
                            {
                                double shuifenkouzhong = 0; //水分去重
                                double feiyong = 0;

                                zshouzhong2 = 0;
                                shuifenkouzhong = 0;
                                // This count has no try of its own, so a failure here jumps to the
                                // outer catch and shangriyukuan is not written for the unit.
                                string bewce = "select count(*) from chengzhong where wancheng='1' and  " + "  riqi" + whitdt + " and danwei='" + SqlText(dr["danwei"]) + "'";
                                int bewceshi;
                                bewceshi = 0;
                                bewceshi = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, bewce));

                                string jk = "";
                                try
                                {
                                    if (bewceshi > 0) //判断该日新增车数是否大于0，大于说明有开发车，等于则取预存余额。
                                    {
                                        //上日余款加今日发车金额
                                        jk = "select top 1 feiyong,shuifenkouzhong from chengzhong where wancheng='1' and  " + "  riqi" + whitdt + " and danwei='" + SqlText(dr["danwei"]) + "' order by riqi desc";
                                        DataTable fcchss = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, jk);
                                        foreach (DataRow dr1 in fcchss.Rows)
                                        {
                                            // Unlike the first branch, shuifenkouzhong is taken as
                                            // it is, with no scaling.
                                            feiyong = Convert.ToDouble(dr1["feiyong"]);
                                            shuifenkouzhong = Convert.ToDouble(dr1["shuifenkouzhong"]);
                                        }
                                    }
                                    else
                                    {
                                        // Without weighings, the balance is the yukuan of the
                                        // unit's deposit marked 正在执行; a failed conversion leaves
                                        // it at 0.
                                        jk = "select yukuan from yucunkuan where danwei='" + SqlText(dr["danwei"]) + "' and biaozhi='正在执行'";
                                        try
                                        {
                                            shuifenkouzhong = Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, jk));
                                        }
                                        catch { }
                                    }
                                    // A zero balance drops feiyong too, giving a previous balance
                                    // of 0.
                                    if (shuifenkouzhong == 0)
                                    {
                                        feiyong = 0;
                                    }


                                    try
                                    {
                                        string zongchat = "update ribaobiao set benriyukuan='" + shuifenkouzhong + "' where danwei='" + SqlText(dr["danwei"]) + "'";
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, zongchat);
                                    }
                                    catch { }


                                    // Worked example: a latest feiyong of 300 and shuifenkouzhong
                                    // of 1700 give benriyukuan 1700 and shangriyukuan 2000.
                                    zshouzhong2 = feiyong + shuifenkouzhong; //今日发车余款

                                    #region 第一次开预存款没有上余额
                                    try
                                    {
                                        // Same first-deposit check as in the first branch, matched
                                        // by danwei only.
                                        string jyushuzis = "select top 1 cunkuanriqi from yucunkuan where  danwei='" + SqlText(dr["danwei"]) + "' order by cunkuanriqi"; //开存款那天
                                        int jyushucis = 0;
                                        sstime = Convert.ToDateTime(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, jyushuzis));
                                        jyushucis = DateTime.Compare(jieshushijian, sstime); //-1就说明当前的查询日期小于第一次开存款的日期
                                        if (jyushucis == -1)
                                        {
                                            zshouzhong2 = 0;
                                        }

                                    }
                                    catch { }
                                    #endregion

                                }
                                catch {


                                }
                                
                                // Written after the inner try, so it still holds 0 when the
                                // balance lookup failed before zshouzhong2 was set.
                                string shangrijie = "update ribaobiao set shangriyukuan='" + zshouzhong2 + "' where danwei='" + SqlText(dr["danwei"]) + "'";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, shangrijie);

                            }
                            catch { }
                            #endregion
                        }
                        #region 日期插入报表
                        try
                        {
                            // Rows with a positive dangrifeiyong get the start date; the others
                            // keep riqi as inserted.
                            string zhihi = "update ribaobiao set riqi='" + kaishishijian.ToString("yyyy-MM-dd") + "' where dangrifeiyong>0";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, zhihi);
                        }
                        catch { }
                        #endregion
                    }
                    catch
                    { }
                    #endregion

                    // Amounts are shown as stored, with no kg switch, grouped by danwei and riqi.
                    string lastr = "select riqi,danwei,sum(cheshu) as cheshu,sum(dangrifeiyong) as dangrifeiyong,sum(yuefeiyong) as yuefeiyong ,sum(shangriyukuan) as shangriyukuan ,sum(benriyukuan) as benriyukuan ,sum(benricunkuan) as benricunkuan from ribaobiao group by danwei,riqi";
                    try
                    {
                        DataTable rabvatwe = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, lastr);
                        // The range is stored as in the first branch, then the grouped table is
                        // shown under the name shuiniyucunkuan.
                        Form1denglu.main.qishiriqi = kaishishijian.ToString("yyyy-MM-dd HH:mm:ss");
                        Form1denglu.main.jieshuriqi = jieshushijian.ToString("yyyy-MM-dd HH:mm:ss");
                        MaopiHuizong mj = new MaopiHuizong("shuiniyucunkuan", rabvatwe, "");
                        mj.ShowDialog();
                    }
                    catch { }
                }
            }
            catch
            { }
        }
    }
}
