/*
 * Exports, restores and replays the voided weighing rows of the `chengzhong` table, those with
 * `wancheng = '4'`, for the partial form `shanchujilu`. `daochu1` builds a column list that
 * follows the settings on `Form1denglu.main`, runs it, adds a totals row and writes an .xls file
 * that it then opens. The restore handler moves every voided row with a positive `jingzhong` back
 * to `wancheng = '1'`, then refreshes this form and the main form through their `data()` methods.
 * The playback handler reads the selected row of `dataGridView1` and works out a time window for
 * each of the gross and tare readings. It passes those windows to one of two playback dialogs.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using System.Drawing.Printing;

using System.IO.Ports;
using System.Runtime;
using System.Diagnostics;


namespace JALBELIO
{
    public partial class shanchujilu : ImeForm
    {
        /// <summary>
        /// Exports the voided records (wancheng = '4') to an .xls file with a totals row, then
        /// opens it. The column list is built in full first and then trimmed with string Replace
        /// calls, so every fragment removed later must match, character for character, the text
        /// added here. That includes spacing such as "流水号 ," and "maozhong  as". A failed
        /// export is shown in a message.
        /// </summary>
        void daochu1()
        {
            // This try also catches failures in reading the settings, for example `Trim` on a null
            // `gongshikouzhong`, and reports them through the message at the end of the method.
            try
            {
                // The grid row count is only a gate here. The export queries the database again
                // and does not read the grid's contents.
                if (dgvInfo.Rows.Count <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("请先点[查询]出记录结果后，方可导出到Excel");
                    return;
                }

                string sql;

                // Each fragment ends with a comma so that the next fragment can be appended
                // directly. The alias names from the settings are joined into the SQL exactly as
                // configured.
                sql = ("select liushuihao as 流水号 ,zidingliushui as 流水编号,riqi as 日期,leixing as 类_型,jiesuan as 财务结算,diqu as 地区,quhao as 区号,gongsi as 公司简称,chehao as 车号 ,pinming as " + Form1denglu.main.pinmingname + ",danwei as " + Form1denglu.main.danweiname + ",guige as " + Form1denglu.main.guigename + ",bei1 as " + Form1denglu.main.bei1name + ",bei2 as " + Form1denglu.main.bei2name + ",");

                // This swap and the serial-column trimming below both depend on `suodingmaopi`,
                // but on different values, so the trimming never has to match the swapped text.
                if (Form1denglu.main.suodingmaopi == "1")
                {
                    sql = sql.Replace("zidingliushui as 流水编号", "jinxiaoliushui as 当日累计");
                }

                // In kg mode the weights are exported raw. Otherwise they are divided by 1000, so
                // a `maozhong` of 25000 exports as 25. The totals row applies the same scale
                // through `chu`.
                if (Form1denglu.main.kgdun == "kg")
                {
                    sql = sql + "maozhong  as " + Form1denglu.main.maozhongname + ",pizhong as " + Form1denglu.main.pizhongname + ",jingzhong as " + Form1denglu.main.jingzhongname + ",yuanfa as " + Form1denglu.main.yuanfaname + ",sunhao as " + Form1denglu.main.sunhaoname + ",danjia as " + Form1denglu.main.danjianame + ",feiyong2 as " + Form1denglu.main.danweinamexiao + ",kouhuokuan as " + Form1denglu.main.koukuanname + ",feiyong as " + Form1denglu.main.bangfeiname + ",shuifenkouzhong as 合同余额,shijikouliang as 总扣量,lingkou as " + Form1denglu.main.kouliangname + ",lingkou2 as " + Form1denglu.main.lingkou2name + ",shizhong as " + Form1denglu.main.shizhongname + ",";
                }
                else
                {
                    // This branch differs from the else branch only in also dividing `lingkou` by
                    // 1000. `chulingkou` in the totals block mirrors that choice.
                    if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                    {
                        sql = sql + "maozhong/1000  as " + Form1denglu.main.maozhongname + ",pizhong/1000 as " + Form1denglu.main.pizhongname + ",jingzhong/1000 as " + Form1denglu.main.jingzhongname + ",yuanfa/1000 as " + Form1denglu.main.yuanfaname + ",sunhao/1000 as " + Form1denglu.main.sunhaoname + ",danjia as " + Form1denglu.main.danjianame + ",feiyong2 as " + Form1denglu.main.danweinamexiao + ",kouhuokuan as " + Form1denglu.main.koukuanname + ",feiyong as " + Form1denglu.main.bangfeiname + ",shuifenkouzhong as 合同余额,shijikouliang/1000 as 总扣量,lingkou/1000 as " + Form1denglu.main.kouliangname + ",lingkou2 as " + Form1denglu.main.lingkou2name + ",shizhong/1000 as " + Form1denglu.main.shizhongname + ",";
                    }
                    else
                    {
                        sql = sql + "maozhong/1000  as " + Form1denglu.main.maozhongname + ",pizhong/1000 as " + Form1denglu.main.pizhongname + ",jingzhong/1000 as " + Form1denglu.main.jingzhongname + ",yuanfa/1000 as " + Form1denglu.main.yuanfaname + ",sunhao/1000 as " + Form1denglu.main.sunhaoname + ",danjia as " + Form1denglu.main.danjianame + ",feiyong2 as " + Form1denglu.main.danweinamexiao + ",kouhuokuan as " + Form1denglu.main.koukuanname + ",feiyong as " + Form1denglu.main.bangfeiname + ",shuifenkouzhong as 合同余额,shijikouliang/1000 as 总扣量,lingkou as " + Form1denglu.main.kouliangname + ",lingkou2 as " + Form1denglu.main.lingkou2name + ",shizhong/1000 as " + Form1denglu.main.shizhongname + ",";
                    }

                }

                // The tail of the list ends without a comma, so each optional block that follows
                // must start with one. Several columns added here, such as `jinedaxie`,
                // `erpdouble` and `yucunliushui`, are removed again by later Replace calls.
                sql = sql + "yunfeidanjia as " + Form1denglu.main.yundanjianame + ",yingjieyunfei as 应结" + Form1denglu.main.yunfeiname + ",kouyunfei as " + Form1denglu.main.kouyunfeiname + ",yunfeijine as " + Form1denglu.main.yunfeiname + ",zhefangxishu as " + Form1denglu.main.fangliangxishuname + ",fangliang as " + Form1denglu.main.fangliangname + ",bei3 as " + Form1denglu.main.bei3name + ",bei4 as " + Form1denglu.main.bei4name + ",bei5 as " + Form1denglu.main.bei5name + ",zhuangtai as 状态,jinedaxie,xiugaishijian as 修改时间,erpdouble,leijicheci as 当日车次,leijifang as 累计方数,leijizhong/1000 as 累计重量,leijijine as 累计金额,maozhongsibang as  " + Form1denglu.main.maozhongsibangname + ",pizhongsibang  as  " + Form1denglu.main.pizhongsibangname + ",maozhongshijian as " + Form1denglu.main.maoshijianname + ",pizhongshijian as " + Form1denglu.main.pishijianname + ",daxie as  大写,wancheng as 完成状态,yucunliushui,shangchuan as 远程联网";
                // Opens with a comma because the tail above has none. Each inner block ends with a
                // comma, and `baoguanyijian` closes the list so that " from" follows cleanly.
                if (Form1denglu.main.qiyongfujian == "1" || Form1denglu.main.qiyongfajian == "1")
                {
                    sql += ",";
                    // `qiyongfu1` and `qiyongfu2` are read only when the outer condition holds, so
                    // either flag alone adds nothing.
                    if (Form1denglu.main.qiyongfu1 == "1")
                    {
                            // Values are divided only when this reading is stored in kg and the
                            // display unit is 吨. For example, 1500 exports as 1.5; in every other
                            // case the value passes through unchanged.
                            if (Form1denglu.main.fu1danwei == "kg" && Form1denglu.main.kgdun == "吨")
                            {
                                sql += "fujian1/1000 as " + Form1denglu.main.fu1name + ",fujian2/1000 as 复检" + Form1denglu.main.fu1name + ",fujian3/1000 as 差异" + Form1denglu.main.fu1name + ",";
                            }
                            else
                            {
                                sql += "fujian1 as " + Form1denglu.main.fu1name + ",fujian2 as 复检" + Form1denglu.main.fu1name + ",fujian3 as 差异" + Form1denglu.main.fu1name + ",";
                            }
                    }
                    if (Form1denglu.main.qiyongfu2 == "1")
                    {
                            if (Form1denglu.main.fu2danwei == "kg" && Form1denglu.main.kgdun == "吨")
                            {
                                sql += "fujian4/1000 as " + Form1denglu.main.fu2name + ",fujian5/1000 as 复检" + Form1denglu.main.fu2name + ",fujian6/1000 as 差异" + Form1denglu.main.fu2name + ",";
                            }
                            else
                            {
                                sql += "fujian4 as " + Form1denglu.main.fu2name + ",fujian5 as 复检" + Form1denglu.main.fu2name + ",fujian6 as 差异" + Form1denglu.main.fu2name + ",";
                            }
                    }
                    // Same pattern as the two blocks above, using the `fajian` columns and their
                    // own unit setting.
                    if (Form1denglu.main.qiyongfajian == "1")
                    {

                            if (Form1denglu.main.fajiandanwei == "kg" && Form1denglu.main.kgdun == "吨")
                            {
                                sql += "fajian1/1000 as " + Form1denglu.main.fajianname + ",fajian2/1000 as 复检" + Form1denglu.main.fajianname + ",fajian3/1000 as 差异" + Form1denglu.main.fajianname + ",";
                            }
                            else
                            {
                                sql += "fajian1 as " + Form1denglu.main.fajianname + ",fajian2 as 复检" + Form1denglu.main.fajianname + ",fajian3 as 差异" + Form1denglu.main.fajianname + ",";
                            }
                    }

                    sql += "baoguanyijian as 保管意见";
                }

                // The filter on `wancheng = '4'` is what limits the export to voided records.
                sql = sql + " from chengzhong where wancheng = '4' ";

                // These columns are always dropped. Each fragment carries its leading comma, so
                // removing it leaves the surrounding list well formed.
                sql = sql.Replace(",jinedaxie", "");
                sql = sql.Replace(",erpdouble", "");
                sql = sql.Replace(",wancheng as 完成状态", "");
                sql = sql.Replace(",yucunliushui", "");

                // Replace on text that is no longer present returns the string unchanged. That is
                // why this block and the `qiyongyunfei` block can remove the same fragments
                // without conflict.
                if (Form1denglu.main.qiyongkouyunfei == "0")
                {
                    sql = sql.Replace(",yingjieyunfei as 应结" + Form1denglu.main.yunfeiname, "");
                    sql = sql.Replace(",kouyunfei as " + Form1denglu.main.kouyunfeiname, "");
                }
                // The 合同余额 column stays only when at least one of the two prepaid settings is on.
                if (Form1denglu.main.qiyongyucunkuan == "0" && Form1denglu.main.qiyongyucundun == "0")
                {
                    sql = sql.Replace(",shuifenkouzhong as 合同余额", "");
                }
                if (Form1denglu.main.qiyongyunfei == "0")
                {
                    sql = sql.Replace(",yingjieyunfei as 应结" + Form1denglu.main.yunfeiname, "");
                    sql = sql.Replace(",kouyunfei as " + Form1denglu.main.kouyunfeiname, "");
                    sql = sql.Replace(",yunfeijine as " + Form1denglu.main.yunfeiname, "");
                    sql = sql.Replace(",yunfeidanjia as " + Form1denglu.main.yundanjianame, "");
                }
                if (Form1denglu.main.qiyongjinchuhuo == "0")
                {
                    sql = sql.Replace(",leixing as 类_型", "");
                }

                sql = sql.Replace(",xiugaishijian as 修改时间", "");

                // The settlement column survives only when the feature is on and the user is 管理员
                // or [财务], or `yunxuchakan` is not "0".
                if (Form1denglu.main.qiyongcaiwujiesuan == "0")
                {
                    sql = sql.Replace(",jiesuan as 财务结算", "");
                }
                else
                {
                    if (Form1denglu.main.name != "管理员" && Form1denglu.main.name != "[财务]" && Form1denglu.main.yunxuchakan == "0")
                    {
                        sql = sql.Replace(",jiesuan as 财务结算", "");
                    }
                }

                // The three region columns are dropped together, and only when both conditions
                // hold.
                if (Form1denglu.main.shifoufuwuqi == "0" && Form1denglu.main.bei1xiao != "1")
                {
                    sql = sql.Replace(",diqu as 地区", "");
                    sql = sql.Replace(",quhao as 区号", "");
                    sql = sql.Replace(",gongsi as 公司简称", "");
                }
                // Under the rules "ziding" and "dangri" the `liushuihao` column goes; under any
                // other rule `zidingliushui` goes, so only one serial column remains. This
                // fragment has a trailing comma, not a leading one, because it is the first
                // column.
                if (Form1denglu.main.suodingmaopi == "0")
                {
                    if (Form1denglu.main.liushuiguize == "ziding")
                    {
                        sql = sql.Replace("liushuihao as 流水号 ,", "");
                    }
                    else if (Form1denglu.main.liushuiguize == "dangri")
                    {
                        sql = sql.Replace("liushuihao as 流水号 ,", "");
                    }
                    else
                    {
                        sql = sql.Replace("zidingliushui as 流水编号,", "");
                    }
                }
                // With statistics on, single columns are trimmed. With statistics off, the whole
                // run is removed in one Replace, which must match the text built above exactly,
                // including `leijizhong/1000`.
                if (Form1denglu.main.qiyongtongji == "1")
                {
                    if (Form1denglu.main.qiyongfangliang == "0")
                    {
                        sql = sql.Replace(",leijifang as 累计方数", "");
                    }
                    if (Form1denglu.main.kaiqishoufei == "0" && Form1denglu.main.qiyongdanjia != "1")
                    {
                        sql = sql.Replace(",leijijine as 累计金额", "");
                    }
                }
                else
                {
                    sql = sql.Replace(",leijicheci as 当日车次,leijifang as 累计方数,leijizhong/1000 as 累计重量,leijijine as 累计金额", "");
                    sql = sql.Replace(",leijicheci as 当日车次,leijifang as 累计方数,leijizhong as 累计重量,leijijine as 累计金额", "");
                }

                // Both fragments are removed as one string, which relies on the two columns being
                // adjacent in the order built above.
                if (Form1denglu.main.qiyongfangliang == "0")
                {
                    sql = sql.Replace(",zhefangxishu as " + Form1denglu.main.fangliangxishuname + ",fangliang as " + Form1denglu.main.fangliangname + "", "");
                }

                // Each optional column is removed by its own fragment, built from the same
                // configured alias used when the list was made.
                if (Form1denglu.main.qiyongbei1 == "0")
                {
                    sql = sql.Replace(",bei1 as " + Form1denglu.main.bei1name, "");
                }
                if (Form1denglu.main.qiyongguige == "0")
                {
                    sql = sql.Replace(",guige as " + Form1denglu.main.guigename, "");
                }
                if (Form1denglu.main.qiyongbei2 == "0")
                {
                    sql = sql.Replace(",bei2 as " + Form1denglu.main.bei2name, "");
                }
                if (Form1denglu.main.qiyongbei3 == "0")
                {
                    sql = sql.Replace(",bei3 as " + Form1denglu.main.bei3name, "");
                }
                if (Form1denglu.main.qiyongbei4 == "0")
                {
                    sql = sql.Replace(",bei4 as " + Form1denglu.main.bei4name, "");
                }
                if (Form1denglu.main.qiyongbei5 == "0")
                {
                    sql = sql.Replace(",bei5 as " + Form1denglu.main.bei5name, "");
                }
                if (Form1denglu.main.qiyongbei6 == "0")
                {
                    sql = sql.Replace(",bei6 as " + Form1denglu.main.bei6name, "");
                }
                if (Form1denglu.main.qiyongbei7 == "0")
                {
                    sql = sql.Replace(",bei7 as " + Form1denglu.main.bei7name, "");
                }
                // Two variants cover the raw text and the /1000 text. Only the one matching the
                // current unit mode is present, so the other Replace leaves the string unchanged.
                if (Form1denglu.main.qiyongyuanfa == "0" || Form1denglu.main.baobiaott != "销售")
                {
                    sql = sql.Replace(",yuanfa as " + Form1denglu.main.yuanfaname + ",sunhao as " + Form1denglu.main.sunhaoname + "", "");
                    sql = sql.Replace(",yuanfa/1000 as " + Form1denglu.main.yuanfaname + ",sunhao/1000 as " + Form1denglu.main.sunhaoname + "", "");
                }
                // The four variants cover the kg text, the ton text and the ton-with-相加 text.
                // Because these fragments include `lingkou2`, they must run before the
                // `qiyongkou2` removal below. Otherwise the shorter removal would break the match.
                if (Form1denglu.main.qiyonglingkou == "0")
                {
                    sql = sql.Replace(",shijikouliang as 总扣量,lingkou as " + Form1denglu.main.kouliangname + ",lingkou2 as " + Form1denglu.main.lingkou2name + ",shizhong as " + Form1denglu.main.shizhongname + "", "");
                    sql = sql.Replace(",shijikouliang/1000 as 总扣量,lingkou as " + Form1denglu.main.kouliangname + ",lingkou2 as " + Form1denglu.main.lingkou2name + ",shizhong/1000 as " + Form1denglu.main.shizhongname + "", "");
                    sql = sql.Replace(",shijikouliang/1000 as 总扣量,lingkou as " + Form1denglu.main.kouliangname + ",lingkou2 as " + Form1denglu.main.lingkou2name + ",shizhong/1000 as " + Form1denglu.main.shizhongname + "", "");
                    sql = sql.Replace(",shijikouliang/1000 as 总扣量,lingkou/1000 as " + Form1denglu.main.kouliangname + ",lingkou2 as " + Form1denglu.main.lingkou2name + ",shizhong/1000 as " + Form1denglu.main.shizhongname + "", "");
                }

                if (Form1denglu.main.qiyongkou2 == "0")
                {
                    sql = sql.Replace(",lingkou2 as " + Form1denglu.main.lingkou2name + "", "");
                }

                // The money columns go only when both the price and fee settings are off. The
                // `qiyongkouhuokuan` check below can still remove two of them on its own.
                if (Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.kaiqishoufei == "0")
                {
                    sql = sql.Replace(",danjia as " + Form1denglu.main.danjianame + "", "");
                    sql = sql.Replace(",feiyong as " + Form1denglu.main.bangfeiname + "", "");
                    sql = sql.Replace(",kouhuokuan as " + Form1denglu.main.koukuanname + "", "");
                    sql = sql.Replace(",feiyong2 as " + Form1denglu.main.danweinamexiao + "", "");
                }
                if (Form1denglu.main.qiyongkouhuokuan == "0")
                {
                    sql = sql.Replace(",kouhuokuan as " + Form1denglu.main.koukuanname + "", "");
                    sql = sql.Replace(",feiyong2 as " + Form1denglu.main.danweinamexiao + "", "");
                }
                if (Form1denglu.main.qiyongyuancheng == "0")
                {
                    sql = sql.Replace(",shangchuan as 远程联网", "");
                }

                // Hides the money and cumulative-amount columns from anyone other than 管理员 when
                // `bei1nei` contains "2". A null `bei1nei` throws into the outer catch.
                if (Form1denglu.main.bei1nei.Contains("2") && Form1denglu.main.name != "管理员")
                {
                    sql = sql.Replace(",danjia as " + Form1denglu.main.danjianame + "", "");
                    sql = sql.Replace(",feiyong as " + Form1denglu.main.bangfeiname + "", "");
                    sql = sql.Replace(",kouhuokuan as " + Form1denglu.main.koukuanname + "", "");
                    sql = sql.Replace(",feiyong2 as " + Form1denglu.main.danweinamexiao + "", "");
                    sql = sql.Replace(",leijijine as 累计金额", "");
                }

                // `CreateDirectory` also creates the parent folder when it is missing.
                if (!System.IO.Directory.Exists(@"D:\地磅软件导出EXCEL\作废数据导出"))
                {
                    System.IO.Directory.CreateDirectory(@"D:\地磅软件导出EXCEL\作废数据导出");
                }
                // Hiding the parent folder is optional, so any failure is ignored.
                try { System.IO.File.SetAttributes(@"D:\地磅软件导出EXCEL", System.IO.File.GetAttributes(@"D:\地磅软件导出EXCEL") | System.IO.FileAttributes.Hidden); }
                catch { }
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql.Replace("id,", ""));

                // The totals row has its own try. If building it fails, the file is still written,
                // just without the totals row.
                try
                {
                    //增加一行统计
                    DataRow dr = dt.NewRow();
                    string tongji;
                    // `chu` is 1 in kg mode and 1000 otherwise. `chulingkou` is 1000 only in ton
                    // mode with 相加, so a `sum(lingkou)` of 3000 totals 3 in that mode and 3000 in
                    // plain ton mode, matching how the column itself was exported.
                    double chu = Form1denglu.main.kgdun == "kg" ? 1 : 1000;
                    double chulingkou = (Form1denglu.main.kgdun != "kg" && Form1denglu.main.gongshikouzhong.Trim() == "相加") ? 1000 : 1;

                    // The totals cover every voided row in the table and are computed separately
                    // from the exported columns. The query returns a single row, so the loop body
                    // runs once.
                    tongji = "select count(*),sum(maozhong),sum(pizhong),sum(jingzhong),sum(shijikouliang),sum(lingkou),sum(shizhong),sum(feiyong),sum(yunfeijine),sum(yuanfa),sum(sunhao),sum(fangliang) from chengzhong where wancheng='4'";


                    DataTable dt2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, tongji);

                    foreach (DataRow dr2 in dt2.Rows)
                    {

                        // `dr[0]` is whichever column ended up first after trimming. The count is
                        // shown as text, for example "合计: 12 条".
                        dr[0] = "合计: " + Convert.ToDouble(dr2[0]) + " 条";
                        dr[Form1denglu.main.maozhongname] = Convert.ToDouble(dr2[1]) / chu;
                        dr[Form1denglu.main.pizhongname] = Convert.ToDouble(dr2[2]) / chu;
                        dr[Form1denglu.main.jingzhongname] = Convert.ToDouble(dr2[3]) / chu;
                        // Each of these is guarded because its column may have been trimmed away,
                        // in which case the DataTable indexer throws, or its sum may be DBNull.
                        // Either failure only leaves that one cell empty.
                        try { dr["总扣量"] = Convert.ToDouble(dr2[4]) / chu; } catch { }
                        try { dr[Form1denglu.main.kouliangname] = Convert.ToDouble(dr2[5]) / chulingkou; } catch { }
                        try { dr[Form1denglu.main.shizhongname] = Convert.ToDouble(dr2[6]) / chu; } catch { }
                        // The fee, freight and volume totals are money or volume values, so they
                        // are written without the weight divisor.
                        try { dr[Form1denglu.main.bangfeiname] = Convert.ToDouble(dr2[7]); } catch { }
                        try { dr[Form1denglu.main.yunfeiname] = Convert.ToDouble(dr2[8]); } catch { }
                        try { dr[Form1denglu.main.yuanfaname] = Convert.ToDouble(dr2[9]) / chu; } catch { }
                        try { dr[Form1denglu.main.sunhaoname] = Convert.ToDouble(dr2[10]) / chu; } catch { }
                        try { dr[Form1denglu.main.fangliangname] = Convert.ToDouble(dr2[11]); } catch { }

                    }
                    // The row is added after the loop. `AcceptChanges` then marks all rows as
                    // unchanged before the export.
                    dt.Rows.Add(dr);
                    dt.AcceptChanges();
                }
                catch { }

                {
                    {
                        // The name holds month, day, hour, minute and second but no year.
                        string filename = "作废导出" + DateTime.Now.ToString("MM.dd.HH.mm.ss");

                        //导出Excel
                        {
                            string filenamexls = filename;//作为excel文件名用
                            try
                            {
                                {
                                    string info = "数据导出日期:" + System.DateTime.Now.ToString("yyyy年MM月dd日 HH:mm");

                                    // The title text, including its leading spaces, and the date
                                    // line are passed to the exporter as they stand.
                                    NpoiToExcel.Export(dt, "                       作废数据", info, @"D:\地磅软件导出EXCEL\作废数据导出\" + filenamexls + ".xls", true);
                                    // The file is handed to `Process.Start` only if the exporter
                                    // actually produced it.
                                    if (System.IO.File.Exists(string.Format("{0}\\{1}", @"D:\地磅软件导出EXCEL\作废数据导出", filenamexls + ".xls")))
                                    {
                                        System.Diagnostics.Process.Start(string.Format("{0}\\{1}", @"D:\地磅软件导出EXCEL\作废数据导出", filenamexls + ".xls"));
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // This inner catch reports failures during writing or opening.
                                // Query failures reach the outer catch instead.
                                MessageBox.Show("导出Excel失败: " + ex.Message);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("导出Excel失败: " + ex.Message);
            }
        }

        /// <summary>
        /// Restores every voided row with a positive `jingzhong` in one UPDATE. Rows that hold only
        /// a gross or only a tare reading keep `wancheng = '4'` and must be restored one at a time.
        /// </summary>
        private void 字体颜色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("您确定要恢复全部已作废数据吗？净重全部自动恢复，单独的毛，皮需要手动单条点重新恢复", "重新恢复所有作废数据为正常状态！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // The guard checks the grid, not the database, so an empty grid blocks the restore
                // even if voided rows exist.
                if (dgvInfo.Rows.Count != 0)
                {
                    // While either prepaid contract mode is on, bulk restore is refused and the
                    // method returns before any update.
                    if (Form1denglu.main.qiyongyucundun == "1" || Form1denglu.main.qiyongyucunkuan == "1")
                    {
                        System.Windows.Forms.MessageBox.Show("启用了预存款合同状态下只允许单条恢复！");
                        return;
                    }

                    // Sets a fixed status text, `wancheng = '1'`, and a `fuyongshijian` stamp in
                    // yyyy-MM-dd HH:mm:ss form.
                    string sql = "UPDATE chengzhong set zhuangtai='作废后又恢复',wancheng='1',fuyongshijian ='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where jingzhong > 0 and wancheng = '4' ";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
                    // Both this form's grid and the main form's grid are reloaded, so each shows
                    // the restored rows.
                    data();
                    Form1denglu.main.data();
                }
                else
                { MessageBox.Show("没有作废数据可以恢复！"); }
            }
        }

        /// <summary>
        /// Reads the selected row of `dataGridView1` by fixed column positions: 0 serial, 3 status,
        /// 7 vehicle, 11 and 12 weights, 27 and 28 saved times. Reordering the grid columns changes
        /// what is read. Any parse or null failure ends in the empty catch without a message.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            try
            {
                string zhuangtai = dataGridView1[3, dataGridView1.CurrentCell.RowIndex].Value.ToString();

                double Datamaozhong = double.Parse(dataGridView1[11, dataGridView1.CurrentCell.RowIndex].Value.ToString());
                double Datapizhong = double.Parse(dataGridView1[12, dataGridView1.CurrentCell.RowIndex].Value.ToString());

                string Datamaodate = dataGridView1[27, dataGridView1.CurrentCell.RowIndex].Value.ToString();
                string Datapidate = dataGridView1[28, dataGridView1.CurrentCell.RowIndex].Value.ToString();

                // These caption strings go to the playback dialog with the gross and tare windows.
                string Datamaopaizhao = "流水号:" + dataGridView1[0, dataGridView1.CurrentCell.RowIndex].Value.ToString() + " " + Form1denglu.main.chehaoname + ":" + dataGridView1[7, dataGridView1.CurrentCell.RowIndex].Value.ToString() + " " + Form1denglu.main.maozhongname + ":" + Datamaozhong.ToString() + "  保存时间:" + Datamaodate;
                string Datapipaizhao = "流水号:" + dataGridView1[0, dataGridView1.CurrentCell.RowIndex].Value.ToString() + " " + Form1denglu.main.chehaoname + ":" + dataGridView1[7, dataGridView1.CurrentCell.RowIndex].Value.ToString() + " " + Form1denglu.main.pizhongname + ":" + Datapizhong.ToString() + "  保存时间:" + Datapidate;

                // The "2" variables receive each window's start. `Datamaodate` and `Datapidate`
                // are overwritten with each window's end.
                string Datamaodate2 = "";
                string Datapidate2 = "";

                // A status that is empty once "零" is removed uses the saved times, from 2 minutes
                // before to 3 minutes after each.
                if (zhuangtai.Replace("零", "").Trim().Length <= 0)
                {
                    // A window is built only for a reading whose weight is above zero, so an empty
                    // reading leaves its start blank.
                    if (Datamaozhong > 0)
                    {
                        DateTime diqu = (DateTime.Parse(Datamaodate));
                        Datamaodate2 = (diqu.AddMinutes(-2)).ToString("yyyy-MM-dd HH:mm:ss");
                        Datamaodate = (diqu.AddMinutes(3)).ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    if (Datapizhong > 0)
                    {
                        DateTime diqu2 = (DateTime.Parse(Datapidate));
                        Datapidate2 = (diqu2.AddMinutes(-2)).ToString("yyyy-MM-dd HH:mm:ss");
                        Datapidate = (diqu2.AddMinutes(3)).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
                else if (zhuangtai.Contains("重"))
                {
                    // The status text is parsed as the label 毛重 or 皮重 followed by a 19-character
                    // yyyy-MM-dd HH:mm:ss time, which is 21 characters for one reading. Length 42
                    // means both readings are present; length 21 means one.
                    if (zhuangtai.Trim().Length == 42)
                    {
                        try
                        {
                            // The start is two minutes before the status time. If that start is
                            // later than the saved time, a warning is shown and the end stays the
                            // unshifted saved time. For example, status 10:00:00 with saved
                            // 10:01:00 gives 09:58:00 to 10:04:00.
                            DateTime diqu = DateTime.Parse(zhuangtai.Substring(zhuangtai.IndexOf("毛重") + 2, 19));

                            Datamaodate2 = (diqu.AddMinutes(-2)).ToString("yyyy-MM-dd HH:mm:ss");

                            try
                            {
                                DateTime shouci = DateTime.Parse(Datamaodate);

                                if (diqu.AddMinutes(-2) > shouci)
                                {
                                    System.Windows.Forms.MessageBox.Show("注意" + Form1denglu.main.maozhongname + " 下磅时间节点可能有误！", "可能此条数据被修改过！");
                                }
                                else
                                {
                                    Datamaodate = (shouci).AddMinutes(3).ToString("yyyy-MM-dd HH:mm:ss");
                                }
                            }
                            catch { }

                            // The tare parse sits in the same try as the gross parse, so a failure
                            // in the gross part also skips the tare part.
                            DateTime diqu2 = DateTime.Parse(zhuangtai.Substring(zhuangtai.IndexOf("皮重") + 2, 19));

                            Datapidate2 = (diqu2.AddMinutes(-2)).ToString("yyyy-MM-dd HH:mm:ss");

                            try
                            {
                                DateTime shouci = DateTime.Parse(Datapidate);

                                if (diqu2.AddMinutes(-2) > shouci)
                                {
                                    System.Windows.Forms.MessageBox.Show("注意" + Form1denglu.main.pizhongname + " 下磅时间节点可能有误！", "可能此条数据被修改过！");
                                }
                                else
                                {
                                    Datapidate = (shouci).AddMinutes(3).ToString("yyyy-MM-dd HH:mm:ss");
                                }
                            }
                            catch { }
                        }
                        catch
                        { }
                    }
                    else if (zhuangtai.Trim().Length == 21)
                    {
                        try
                        {
                            // Only one label is checked here, with 毛重 taking precedence. The
                            // fallback below fills in the window for the other reading.
                            if (zhuangtai.Contains("毛重"))
                            {
                                DateTime diqu = DateTime.Parse(zhuangtai.Substring(zhuangtai.IndexOf("毛重") + 2, 19));

                                Datamaodate2 = (diqu.AddMinutes(-2)).ToString("yyyy-MM-dd HH:mm:ss");


                                try
                                {
                                    DateTime shouci = DateTime.Parse(Datamaodate);

                                    if (diqu.AddMinutes(-2) > shouci)
                                    {
                                        System.Windows.Forms.MessageBox.Show("注意" + Form1denglu.main.maozhongname + " 下磅时间节点可能有误！", "可能此条数据被修改过！");
                                    }
                                    else
                                    {
                                        Datamaodate = (shouci).AddMinutes(3).ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                }
                                catch { }
                            }
                            else if (zhuangtai.Contains("皮重"))
                            {
                                DateTime diqu2 = DateTime.Parse(zhuangtai.Substring(zhuangtai.IndexOf("皮重") + 2, 19));

                                Datapidate2 = (diqu2.AddMinutes(-2)).ToString("yyyy-MM-dd HH:mm:ss");

                                try
                                {
                                    DateTime shouci = DateTime.Parse(Datapidate);

                                    if (diqu2.AddMinutes(-2) > shouci)
                                    {
                                        System.Windows.Forms.MessageBox.Show("注意" + Form1denglu.main.pizhongname + " 下磅时间节点可能有误！", "可能此条数据被修改过！");
                                    }
                                    else
                                    {
                                        Datapidate = (shouci).AddMinutes(3).ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                }
                                catch { }
                            }
                        }
                        catch
                        { }
                    }
                }
                // This fallback covers statuses of other lengths, failed parses, and labels that
                // were not matched. It centers the window on the saved time, two minutes before to
                // three minutes after.
                if (Datamaodate2.Length == 0 && Datamaozhong > 0)
                {
                    DateTime shouci = DateTime.Parse(Datamaodate);

                    Datamaodate2 = (shouci.AddMinutes(-2)).ToString("yyyy-MM-dd HH:mm:ss");
                    Datamaodate = (shouci.AddMinutes(3)).ToString("yyyy-MM-dd HH:mm:ss");
                }
                if (Datapidate2.Length == 0 && Datapizhong > 0)
                {
                    DateTime shouci = DateTime.Parse(Datapidate);

                    Datapidate2 = (shouci.AddMinutes(-2)).ToString("yyyy-MM-dd HH:mm:ss");
                    Datapidate = (shouci.AddMinutes(3)).ToString("yyyy-MM-dd HH:mm:ss");
                }


                // `bei5xiao` selects the dialog class. Any value other than "0" or "1" opens
                // nothing. Both dialogs receive the same arguments in the same order, starts first
                // and then ends.
                if (Form1denglu.main.bei5xiao == "0")
                {
                    Luxianghuifanghk huifang = new Luxianghuifanghk(Datamaodate2, Datapidate2, Datamaodate, Datapidate, "zhujiemian", Datamaopaizhao, Datapipaizhao);
                    huifang.ShowDialog();
                }
                else if (Form1denglu.main.bei5xiao == "1")
                {
                    LuxianghuifangDh huifang = new LuxianghuifangDh(Datamaodate2, Datapidate2, Datamaodate, Datapidate, "zhujiemian", Datamaopaizhao, Datapipaizhao);
                    huifang.ShowDialog();
                }
            }
            catch
            { }
        }

    }
}
