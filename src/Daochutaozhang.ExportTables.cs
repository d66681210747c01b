/*
 * Copies rows table by table from the database reached through Form1denglu.main.SQL into the one
 * reached through lianjiestring. Each source table is read whole with
 * AccessHelper.ExecuteDataTable and written back one INSERT per row with
 * AccessHelper.ExecuteNonQuery. Every value goes into the statement as a quoted literal: text
 * through zhuanyi, blank numbers and dates through daochushuzi and daochuriqi, or through plain
 * Convert calls that do no blank handling. The lookup-table methods share the jindu counter with
 * progressBar1 and label29, so the bar shows a running total across whichever of them run in turn,
 * while daochuchechehao keeps its own count and rescales the bar. Every method except
 * daochuchengzhong2 catches its own exception and shows it in a MessageBox, and daochupass
 * replaces the destination table instead of adding to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using System.Data.Odbc;

namespace JALBELIO
{
    public partial class Daochutaozhang : ImeForm
    {
        private ProgressBar progressBar1;
        /// <summary>
        /// Status line. Each table method writes which table it is copying into it, and
        /// daochuchechehao also writes how many rows remain.
        /// </summary>
        private Label label29;
        /// <summary>
        /// Running count of rows inserted by daochudanwei, the bei methods, daochuguige and
        /// daochupinming. None of them resets it, so each adds to the total left by those run
        /// before it, and the bar keeps climbing across tables.
        /// </summary>
        private int jindu;

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string zhuanyi(object zhi)
        {
            // Convert.ToString turns DBNull into an empty string. Doubling each quote keeps the
            // value inside its quoted SQL literal, so a'b is written as 'a''b'.
            return Convert.ToString(zhi).Replace("'", "''");
        }

        /// <summary>
        /// 导出的数字字段: 空的 (DBNull) 写 0, 与表里数字列的默认值一样
        /// </summary>
        private static double daochushuzi(object zhi)
        {
            return Convert.ToString(zhi) == "" ? 0 : Convert.ToDouble(zhi);
        }

        /// <summary>
        /// 导出的日期字段: 空的 (DBNull) 写 11-11-11 11:11:11, 与称重记录导出里空时间的写法一样
        /// </summary>
        private static DateTime daochuriqi(object zhi)
        {
            // Uses the same blank test as daochushuzi. The sentinel string is parsed by
            // Convert.ToDateTime each time a blank is met, and a non-blank value that is not a
            // date makes the conversion throw.
            return Convert.ToString(zhi) == "" ? Convert.ToDateTime("11-11-11 11:11:11") : Convert.ToDateTime(zhi);
        }

        /// <summary>
        /// 导出称重记录
        /// </summary>
        public void daochuchengzhong2()
        {
            // Any exception ends this whole table at the failing row. Rows already inserted stay
            // in the destination, and the exception is passed on to the caller.
            try
            {
                // The whole chengzhong2 table is read into memory before any insert, so rows added
                // to the source during the copy are not picked up.
                string shuju2 = "select liushuihao,zhongliang,chengzhongshijian,zhuangtai,chenghao,sibang,beiyong1,baocunzhong,bangcha,shijiancha,baocunshijian,beiyong2,beizhu,jinxiaoliushui,bianhao,gongsi,gengxinshijian,diqu,shangchuan from chengzhong2";
                DataTable dt_2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, shuju2);
                string chaxun;
                foreach (DataRow dr in dt_2.Rows)
                {
                    // The statement is rebuilt from scratch for every row. All 19 values are
                    // single-quoted, numbers included, in the same column order as the select.
                    chaxun = "insert into chengzhong2(liushuihao,zhongliang,chengzhongshijian,zhuangtai,chenghao,sibang,beiyong1,baocunzhong,bangcha,shijiancha,baocunshijian,beiyong2,beizhu,jinxiaoliushui,bianhao,gongsi,gengxinshijian,diqu,shangchuan)values";
                    // shijiancha goes through daochushuzi and then Convert.ToInt32, which rounds
                    // halves to even: 2.5 becomes 2, 3.5 becomes 4, and blank becomes 0. Dates use
                    // the fixed yyyy-MM-dd HH:mm:ss pattern, so a blank date is written as the
                    // sentinel in that layout.
                    chaxun = chaxun + "('" + zhuanyi(dr["liushuihao"]) + "','" +
                        daochushuzi(dr["zhongliang"]) + "','" +
                        daochuriqi(dr["chengzhongshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "','" +
                        zhuanyi(dr["zhuangtai"]) + "','" +
                        zhuanyi(dr["chenghao"]) + "','" +
                        zhuanyi(dr["sibang"]) + "','" +
                        zhuanyi(dr["beiyong1"]) + "','" +
                        daochushuzi(dr["baocunzhong"]) + "','" +
                        daochushuzi(dr["bangcha"]) + "','" +
                        Convert.ToInt32(daochushuzi(dr["shijiancha"])) + "','" +
                        daochuriqi(dr["baocunshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "','" +
                        zhuanyi(dr["beiyong2"]) + "','" +
                        zhuanyi(dr["beizhu"]) + "','" +
                        zhuanyi(dr["jinxiaoliushui"]) + "','" +
                        zhuanyi(dr["bianhao"]) + "','" +
                        zhuanyi(dr["gongsi"]) + "','" +
                        daochuriqi(dr["gengxinshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "','" +
                        zhuanyi(dr["diqu"]) + "','" +
                        zhuanyi(dr["shangchuan"]) + "')";
                    // One round trip per row. Unlike the lookup-table methods, this one neither
                    // advances jindu nor updates the bar or the label.
                    AccessHelper.ExecuteNonQuery(lianjiestring, chaxun);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 导出称重记录
        /// </summary>
        public void daochuchenghzhong1()
        {
            // Same copy as daochuchengzhong2, but for chengzhong1, and a failure is only shown to
            // the user. Rows before the failing one stay inserted, the rest are skipped, and the
            // caller carries on as if the table had finished.
            try
            {
                string shuju1 = "select liushuihao,zhongliang,chengzhongshijian,zhuangtai,chenghao,sibang,beiyong1,baocunzhong,bangcha,shijiancha,baocunshijian,beiyong2,beizhu,jinxiaoliushui,bianhao,gongsi,gengxinshijian,diqu,shangchuan from chengzhong1";
                DataTable dt_1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, shuju1);
                string chaxun;
                foreach (DataRow dr in dt_1.Rows)
                {
                    chaxun = "insert into chengzhong1(liushuihao,zhongliang,chengzhongshijian,zhuangtai,chenghao,sibang,beiyong1,baocunzhong,bangcha,shijiancha,baocunshijian,beiyong2,beizhu,jinxiaoliushui,bianhao,gongsi,gengxinshijian,diqu,shangchuan)values";
                    // Field handling matches daochuchengzhong2 exactly, so a column change has to
                    // be made in both selects and both INSERT statements.
                    chaxun = chaxun + "('" + zhuanyi(dr["liushuihao"]) + "','" +
                        daochushuzi(dr["zhongliang"]) + "','" +
                        daochuriqi(dr["chengzhongshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "','" +
                        zhuanyi(dr["zhuangtai"]) + "','" +
                        zhuanyi(dr["chenghao"]) + "','" +
                        zhuanyi(dr["sibang"]) + "','" +
                        zhuanyi(dr["beiyong1"]) + "','" +
                        daochushuzi(dr["baocunzhong"]) + "','" +
                        daochushuzi(dr["bangcha"]) + "','" +
                        Convert.ToInt32(daochushuzi(dr["shijiancha"])) + "','" +
                        daochuriqi(dr["baocunshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "','" +
                        zhuanyi(dr["beiyong2"]) + "','" +
                        zhuanyi(dr["beizhu"]) + "','" +
                        zhuanyi(dr["jinxiaoliushui"]) + "','" +
                        zhuanyi(dr["bianhao"]) + "','" +
                        zhuanyi(dr["gongsi"]) + "','" +
                        daochuriqi(dr["gengxinshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "','" +
                        zhuanyi(dr["diqu"]) + "','" +
                        zhuanyi(dr["shangchuan"]) + "')";
                    AccessHelper.ExecuteNonQuery(lianjiestring, chaxun);
                }
            }
            catch (Exception ee)
            {
                // ee.ToString() includes the exception type and stack trace; the method then
                // returns normally.
                MessageBox.Show(ee.ToString());
            }
        }
        /// <summary>
        /// 导出单位
        /// </summary>
        public  void daochudanwei()
        {
            try
            {
                // The status text is set once before the read and is not changed per row.
                label29.Text = "正在导出" + Form1denglu.main.danweiname + "...";
                // Values below are taken by position, dr[0] to dr[31], so this column order must
                // match the INSERT column list.
                string yuanbiao = "select danweiname,leibie,danweileibie,yukuan,yudun,zhujifu,liushui,guige,bei1,bei2,bei3,bei4,bei5,hetongliang,bennianleiji,pin1,pin2,pin3,pin4,pin5,pin6,dan1,dan2,dan3,dan4,dan5,dan6,gengxinshijian,gongsi,youdanjia,bianhao,diqu from danwei";
                DataTable biao = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, yuanbiao);
                string chaxun;
                foreach (DataRow dr in biao.Rows)
                {
                   // Every column goes through zhuanyi as text except dr[27], gengxinshijian,
                   // which Convert.ToDateTime reads directly. A DBNull there throws, the catch
                   // shows it, and the rows after it are not copied.
                   chaxun = "INSERT INTO danwei(danweiname,leibie,danweileibie,yukuan,yudun,zhujifu,liushui,guige,bei1,bei2,bei3,bei4,bei5,hetongliang,bennianleiji,pin1,pin2,pin3,pin4,pin5,pin6,dan1,dan2,dan3,dan4,dan5,dan6,gengxinshijian,gongsi,youdanjia,bianhao,diqu)values('" + zhuanyi(dr[0]) + "','" + zhuanyi(dr[1]) + "','" + zhuanyi(dr[2]) + "','" + zhuanyi(dr[3]) + "','" + zhuanyi(dr[4]) + "','" + zhuanyi(dr[5]) + "','" + zhuanyi(dr[6]) + "','" + zhuanyi(dr[7]) + "','" + zhuanyi(dr[8]) + "','" + zhuanyi(dr[9]) + "','" + zhuanyi(dr[10]) + "','" + zhuanyi(dr[11]) + "','" + zhuanyi(dr[12]) + "','" + zhuanyi(dr[13]) + "','" + zhuanyi(dr[14]) + "','" + zhuanyi(dr[15]) + "','" + zhuanyi(dr[16]) + "','" + zhuanyi(dr[17]) + "','" + zhuanyi(dr[18]) + "','" + zhuanyi(dr[19]) + "','" + zhuanyi(dr[20]) + "','" + zhuanyi(dr[21]) + "','" + zhuanyi(dr[22]) + "','" + zhuanyi(dr[23]) + "','" + zhuanyi(dr[24]) + "','" + zhuanyi(dr[25]) + "','" + zhuanyi(dr[26]) + "','" + Convert.ToDateTime(dr[27]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + zhuanyi(dr[28]) + "','" + zhuanyi(dr[29]) +  "','" + zhuanyi(dr[30]) + "','" + zhuanyi(dr[31]) + "')";
                    AccessHelper.ExecuteNonQuery(lianjiestring, chaxun);
                    jindu++;
                    // Setting Value above progressBar1.Maximum throws ArgumentOutOfRangeException,
                    // so Maximum is raised to the running total in jindu when it falls behind.
                    if (jindu > progressBar1.Maximum)
                    {
                        progressBar1.Maximum = jindu;
                    }
                    progressBar1.Value = jindu;

                }
                // Once the running total passes 2200, the bar is rescaled to 8000 to leave room
                // for later tables. For example, at jindu 2500 the bar reads 2500 of 8000. If
                // jindu is already above 8000, Maximum drops below the total and the next row's
                // check raises it again.
                if (jindu > 2200)
                {
                     progressBar1.Maximum = 8000;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }
        /// <summary>
        /// 导出bei7
        /// </summary>
        private  void daochubei7()
        {
            try
            {
                label29.Text = "正在导出" + Form1denglu.main.bei7name + "...";
                // bei7 uses its own bei7name and bei7leibie column names, unlike bei1, bei3, bei4
                // and bei5, which use name and leibie; the INSERT names the same columns.
                string yuanbiao = "select bei7name,bei7leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie from bei7";
                DataTable biao = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, yuanbiao);
                string chaxun;
                foreach (DataRow dr in biao.Rows)
                {
                    // dr[3] is gengxinshijian, read with Convert.ToDateTime, so a DBNull there
                    // stops the copy of this table at that row. jinchuleibie is taken by name but
                    // is also the eighth selected column.
                    chaxun = "INSERT INTO bei7(bei7name,bei7leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie)values('" + zhuanyi(dr[0]) + "','" + zhuanyi(dr[1]) + "','" + zhuanyi(dr[2]) + "','" + Convert.ToDateTime(dr[3]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + zhuanyi(dr[4]) + "','" + zhuanyi(dr[5]) + "','" + zhuanyi(dr[6]) + "','" + zhuanyi(dr["jinchuleibie"]) + "')";
                    AccessHelper.ExecuteNonQuery(lianjiestring, chaxun);
                    jindu++;
                    if (jindu > progressBar1.Maximum)
                    {
                        progressBar1.Maximum = jindu;
                    }
                    progressBar1.Value = jindu;

                }
                // Past 5000 rows in total, the bar is rescaled to 12000. The other bei methods,
                // daochuguige and daochupinming use 15000 for the same threshold.
                if (jindu > 5000)
                {
                    progressBar1.Maximum = 12000;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }
        /// <summary>
        /// 导出bei6
        /// </summary>
        private  void daochubei6()
        {
            try
            {
                label29.Text = "正在导出" + Form1denglu.main.bei6name + "...";
                string yuanbiao = "select bei6name,bei6leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie from bei6";
                DataTable biao = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, yuanbiao);
                string chaxun;
                foreach (DataRow dr in biao.Rows)
                {
                    // Same layout and conversions as daochubei7, with the bei6 column names.
                    chaxun = "INSERT INTO bei6(bei6name,bei6leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie)values('" + zhuanyi(dr[0]) + "','" + zhuanyi(dr[1]) + "','" + zhuanyi(dr[2]) + "','" + Convert.ToDateTime(dr[3]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + zhuanyi(dr[4]) + "','" + zhuanyi(dr[5]) + "','" + zhuanyi(dr[6]) + "','" + zhuanyi(dr["jinchuleibie"]) + "')";
                    AccessHelper.ExecuteNonQuery(lianjiestring, chaxun);
                    jindu++;
                    if (jindu > progressBar1.Maximum)
                    {
                        progressBar1.Maximum = jindu;
                    }
                    progressBar1.Value = jindu;

                }
                // Each of these methods that finishes with jindu above 5000 sets Maximum back to
                // 15000, even if rows had already raised it higher.
                if (jindu > 5000)
                {
                    progressBar1.Maximum = 15000;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }
        /// <summary>
        /// 导出bei5
        /// </summary>
        private  void daochubei5()
        {
            try
            {
                label29.Text = "正在导出" + Form1denglu.main.bei5name + "...";
                string yuanbiao = "select name,leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie from bei5";
                DataTable biao = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, yuanbiao);
                string chaxun;
                foreach (DataRow dr in biao.Rows)
                {
                    // The column list
                    // name,leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie is
                    // shared with bei4, bei3 and bei1; only the table name differs.
                    chaxun = "INSERT INTO bei5(name,leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie)values('" + zhuanyi(dr[0]) + "','" + zhuanyi(dr[1]) + "','" + zhuanyi(dr[2]) + "','" + Convert.ToDateTime(dr[3]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + zhuanyi(dr[4]) + "','" + zhuanyi(dr[5]) + "','" + zhuanyi(dr[6]) + "','" + zhuanyi(dr["jinchuleibie"]) + "')";
                    AccessHelper.ExecuteNonQuery(lianjiestring, chaxun);
                    jindu++;
                    if (jindu > progressBar1.Maximum)
                    {
                        progressBar1.Maximum = jindu;
                    }
                    progressBar1.Value = jindu;

                }
                if (jindu > 5000)
                {
                    progressBar1.Maximum = 15000;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }
        /// <summary>
        /// 导出bei4
        /// </summary>
        private  void daochubei4()
        {
            try
            {
                label29.Text = "正在导出" + Form1denglu.main.bei4name + "...";
                // Same select and conversions as daochubei5, so a DBNull gengxinshijian ends this
                // table at that row.
                string yuanbiao = "select name,leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie from bei4";
                DataTable biao = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, yuanbiao);
                string chaxun;
                foreach (DataRow dr in biao.Rows)
                {
                    chaxun = "INSERT INTO bei4(name,leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie)values('" + zhuanyi(dr[0]) + "','" + zhuanyi(dr[1]) + "','" + zhuanyi(dr[2]) + "','" + Convert.ToDateTime(dr[3]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + zhuanyi(dr[4]) + "','" + zhuanyi(dr[5]) + "','" + zhuanyi(dr[6]) + "','" + zhuanyi(dr["jinchuleibie"]) + "')";
                    AccessHelper.ExecuteNonQuery(lianjiestring, chaxun);
                    jindu++;
                    if (jindu > progressBar1.Maximum)
                    {
                        progressBar1.Maximum = jindu;
                    }
                    progressBar1.Value = jindu;

                }
                if (jindu > 5000)
                {
                    progressBar1.Maximum = 15000;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }
        /// <summary>
        /// 导出bei3
        /// </summary>
        private  void daochubei3()
        {
            try
            {
                label29.Text = "正在导出" + Form1denglu.main.bei3name + "...";
                string yuanbiao = "select name,leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie from bei3";
                DataTable biao = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, yuanbiao);
                string chaxun;
                foreach (DataRow dr in biao.Rows)
                {
                    // Values are placed by position, so an added column has to go into the select,
                    // the INSERT column list and the value list at the same place.
                    chaxun = "INSERT INTO bei3(name,leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie)values('" + zhuanyi(dr[0]) + "','" + zhuanyi(dr[1]) + "','" + zhuanyi(dr[2]) + "','" + Convert.ToDateTime(dr[3]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + zhuanyi(dr[4]) + "','" + zhuanyi(dr[5]) + "','" + zhuanyi(dr[6]) + "','" + zhuanyi(dr["jinchuleibie"]) + "')";
                    AccessHelper.ExecuteNonQuery(lianjiestring, chaxun);
                    jindu++;
                    if (jindu > progressBar1.Maximum)
                    {
                        progressBar1.Maximum = jindu;
                    }
                    progressBar1.Value = jindu;

                }
                if (jindu > 5000)
                {
                    progressBar1.Maximum = 15000;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }
        /// <summary>
        /// 导出bei2
        /// </summary>
        private  void daochubei2()
        {
            try
            {
                label29.Text = "正在导出" + Form1denglu.main.bei2name + "...";
                string yuanbiao = "select bei2name,bei2leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie from bei2";
                DataTable biao = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, yuanbiao);
                string chaxun;
                foreach (DataRow dr in biao.Rows)
                {
                    // Like daochubei7, bei2 has its own prefixed name columns, and values and
                    // dates are handled the same way.
                    chaxun = "INSERT INTO bei2(bei2name,bei2leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie)values('" + zhuanyi(dr[0]) + "','" + zhuanyi(dr[1]) + "','" + zhuanyi(dr[2]) + "','" + Convert.ToDateTime(dr[3]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + zhuanyi(dr[4]) + "','" + zhuanyi(dr[5]) + "','" + zhuanyi(dr[6]) + "','" + zhuanyi(dr["jinchuleibie"]) + "')";
                    AccessHelper.ExecuteNonQuery(lianjiestring, chaxun);
                    jindu++;
                    if (jindu > progressBar1.Maximum)
                    {
                        progressBar1.Maximum = jindu;
                    }
                    progressBar1.Value = jindu;

                }
                if (jindu > 5000)
                {
                    progressBar1.Maximum = 15000;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }
        /// <summary>
        /// 导出其他1
        /// </summary>
        private void daochubei1()
        {
            try
            {
                label29.Text = "正在导出" + Form1denglu.main.bei1name + "...";
                string yuanbiao = "select name,leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie from bei1";
                DataTable biao = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, yuanbiao);
                string chaxun;
                foreach (DataRow dr in biao.Rows)
                {
                    // Unlike the other bei methods, the last value is taken by position, dr[7]. It
                    // is jinchuleibie only because the select lists it eighth.
                    chaxun = "INSERT INTO bei1(name,leibie,zhujifu,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie)values('" +
                        zhuanyi(dr[0]) + "','" +
                        zhuanyi(dr[1]) + "','" +
                        zhuanyi(dr[2]) + "','" +
                        Convert.ToDateTime(dr[3]).ToString("yyyy-MM-dd HH:mm:ss") + "','" +
                        zhuanyi(dr[4]) + "','" +
                        zhuanyi(dr[5]) + "','" +
                        zhuanyi(dr[6]) + "','" +
                        zhuanyi(dr[7]) + "')";
                    AccessHelper.ExecuteNonQuery(lianjiestring, chaxun);
                    jindu++;
                    if (jindu > progressBar1.Maximum)
                    {
                        progressBar1.Maximum = jindu;
                    }
                    progressBar1.Value = jindu;

                }
                if (jindu > 5000)
                {
                    progressBar1.Maximum = 15000;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }
        /// <summary>
        /// 导出规格
        /// </summary>
        private void daochuguige()
        {
            try
            {
                label29.Text = "正在导出" + Form1denglu.main.guigename + "...";
                // jine and danjia are copied as text through zhuanyi; only yunfeijine is converted
                // to a number.
                string yuanbiao = "select name,leibie,jine,danjia,zhujifu,danjia2,danjia3,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie,yunfeijine from guige";
                DataTable biao = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, yuanbiao);
                string chaxun;
                foreach (DataRow dr in biao.Rows)
                {
                    chaxun = "INSERT INTO guige(name,leibie,jine,danjia,zhujifu,danjia2,danjia3,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie,yunfeijine)values('" +
                        zhuanyi(dr[0]) + "','" +
                        zhuanyi(dr[1]) + "','" +
                        zhuanyi(dr[2]) + "','" +
                        zhuanyi(dr[3]) + "','" +
                        zhuanyi(dr[4]) + "','" +
                        zhuanyi(dr[5]) + "','" +
                        zhuanyi(dr[6]) + "','" +
                        Convert.ToDateTime(dr[7]).ToString("yyyy-MM-dd HH:mm:ss") + "','" +
                        zhuanyi(dr[8]) + "','" +
                        zhuanyi(dr[9]) + "','" +
                        zhuanyi(dr[10]) + "','" +
                        zhuanyi(dr[11]) + "','" +
                         Convert.ToDouble(dr["yunfeijine"]) + "')";
                    AccessHelper.ExecuteNonQuery(lianjiestring, chaxun);
                    jindu++;
                    if (jindu > progressBar1.Maximum)
                    {
                        progressBar1.Maximum = jindu;
                    }
                    progressBar1.Value = jindu;

                }
                if (jindu > 5000)
                {
                    progressBar1.Maximum = 15000;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }
        /// <summary>
        /// 导出账号
        /// </summary>
        private void daochupass()
        {
            try {

                // Clearing the destination pass table makes the copy replace the old accounts
                // instead of adding to them. The source is read and every statement built before
                // the clear; if an insert then fails, the destination keeps only the rows written
                // so far.
                string sql = "DELETE FROM pass";
                // No progress is reported for this table: jindu and the bar are not touched.
                label29.Text = "正在导出帐户信息...";
                // 39 columns are read. dr[0] to dr[37] go through zhuanyi, and gengxinshijian, the
                // 39th, is read by name as a date.
                string yuanbiao = "select name,pass,shanchu,xiugai,zonghe,tongxun,beifen,bangdan,lingkou,yucun,baobiao,chaxun,shoufei,shezhi,dayinquan,beiquan1,beiquan2,yonghu,canshu,xiugaizhong,beiyongquan1,beiyongquan2,bianhao,gongsi,diqu,cangguan,fuhe,baoliu1,baoliu2,baoliu3,gaipizhong,gaikouzhong,tebie1,tebie2,tebie3,tebie4,tebie5,tebie6,gengxinshijian from pass";
                 DataTable biao = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, yuanbiao);
                List<string> yujus = new List<string>();
                string chaxun;
                foreach (DataRow dr in biao.Rows)
                {
                   chaxun = "INSERT INTO pass(name,pass,shanchu,xiugai,zonghe,tongxun,beifen,bangdan,lingkou,yucun,baobiao,chaxun,shoufei,shezhi,dayinquan,beiquan1,beiquan2,yonghu,canshu,xiugaizhong,beiyongquan1,beiyongquan2,bianhao,gongsi,diqu,cangguan,fuhe,baoliu1,baoliu2,baoliu3,gaipizhong,gaikouzhong,tebie1,tebie2,tebie3,tebie4,tebie5,tebie6,gengxinshijian)values('" + zhuanyi(dr[0]) + "','" + zhuanyi(dr[1]) + "','" + zhuanyi(dr[2]) + "','" + zhuanyi(dr[3]) + "','" + zhuanyi(dr[4]) + "','" + zhuanyi(dr[5]) + "','" + zhuanyi(dr[6]) + "','" + zhuanyi(dr[7]) + "','" + zhuanyi(dr[8]) + "','" + zhuanyi(dr[9]) + "','" + zhuanyi(dr[10]) + "','" + zhuanyi(dr[11]) + "','" + zhuanyi(dr[12]) + "',";
					chaxun = chaxun + "'" + zhuanyi(dr[13]) + "','" + zhuanyi(dr[14]) + "','" + zhuanyi(dr[15]) + "','" + zhuanyi(dr[16]) + "','" + zhuanyi(dr[17]) + "','" + zhuanyi(dr[18]) + "','" + zhuanyi(dr[19]) + "','" + zhuanyi(dr[20]) + "','" + zhuanyi(dr[21]) + "','" + zhuanyi(dr[22]) + "',";
					chaxun = chaxun + "'" + zhuanyi(dr[23]) + "','" + zhuanyi(dr[24]) + "','" + zhuanyi(dr[25]) + "','" + zhuanyi(dr[26]) + "','" + zhuanyi(dr[27]) + "','" + zhuanyi(dr[28]) + "','" + zhuanyi(dr[29]) + "','" + zhuanyi(dr[30]) + "','" + zhuanyi(dr[31]) + "','" + zhuanyi(dr[32]) + "',";
					chaxun = chaxun + "'" + zhuanyi(dr[33]) + "','" + zhuanyi(dr[34]) + "','" + zhuanyi(dr[35]) + "','" + zhuanyi(dr[36]) + "','" + zhuanyi(dr[37]) + "','" + Convert.ToDateTime(dr["gengxinshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "')";

                    // Statements are only collected here. A conversion failure, such as a DBNull
                    // gengxinshijian, throws before the DELETE runs and leaves the destination
                    // pass table as it was.
                    yujus.Add(chaxun);

                }
                // An empty source table still runs the DELETE, which leaves the destination pass
                // table empty.
                AccessHelper.ExecuteNonQuery(lianjiestring, sql);
                foreach (string yuju in yujus)
                {
                    AccessHelper.ExecuteNonQuery(lianjiestring, yuju);
                }

            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }


        }
        /// <summary>
        /// 导出品名
        /// </summary>
        private void daochupinming()
        {
            try
            {
                label29.Text = "正在导出" + Form1denglu.main.pinmingname + "...";
                // Of the 15 columns, dr[0] to dr[13] are copied as text, including the danjia
                // prices. gengxinshijian is read by name as a date, so a DBNull there ends the
                // copy of this table.
                string yuanbiao = "select leibie,pinmingname,pinmingleibie,pinmingdanjia,fangxi,koulv,zhujifu,guige,gongsi,bianhao,diqu,danzhong,danjia2,danjia3,gengxinshijian from pinming";
                DataTable biao = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, yuanbiao);
                string chaxun;
                foreach (DataRow dr in biao.Rows)
                {

                    // Values are placed by position from dr[0], so the select's column order must
                    // match the INSERT column list.
                    chaxun = "INSERT INTO pinming(leibie,pinmingname,pinmingleibie,pinmingdanjia,fangxi,koulv,zhujifu,guige,gongsi,bianhao,diqu,danzhong,danjia2,danjia3,gengxinshijian)values('" +
                        zhuanyi(dr[0]) + "','" +
                        zhuanyi(dr[1]) + "','" +
                        zhuanyi(dr[2]) + "','" +
                        zhuanyi(dr[3]) + "','" +
                        zhuanyi(dr[4]) + "','" +
                        zhuanyi(dr[5]) + "','" +
                        zhuanyi(dr[6]) + "','" +
                        zhuanyi(dr[7]) + "','" +
                        zhuanyi(dr[8]) + "','" +
                        zhuanyi(dr[9]) + "','" +
                        zhuanyi(dr[10]) + "','" +
                            zhuanyi(dr[11]) + "','" +
                            zhuanyi(dr[12]) + "','" +
                            zhuanyi(dr[13]) + "','" +
                            Convert.ToDateTime(dr["gengxinshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "')";
                    AccessHelper.ExecuteNonQuery(lianjiestring, chaxun);
                    jindu++;
                    if (jindu > progressBar1.Maximum)
                    {
                        progressBar1.Maximum = jindu;
                    }
                    progressBar1.Value = jindu;

                }
                // Same 5000-to-15000 rescale as the bei methods.
                if (jindu > 5000)
                {
                    progressBar1.Maximum = 15000;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }
        /// <summary>
        /// 导出车牌号
        /// </summary>
        public void daochuchechehao()
        {
            try
            {
                // yishicent counts rows inserted by this method only, and jindu is left alone. The
                // bar therefore runs up to chechehao's row count here instead of showing a running
                // total.
                int yishicent = 0;
                int zongtiaoshu = 0;
                try
                {
                    // The count comes from a separate query before the data is read. If rows are
                    // added between the two queries, Maximum is raised as yishicent passes it.
                    string zhilin = "select count(*) as tiaoshu from chechehao";
                    DataTable fentiao = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, zhilin);
                    foreach (DataRow dr in fentiao.Rows)
                    {
                        // count(*) returns a single row, so the loop just reads that one value.
                        zongtiaoshu = Convert.ToInt32(dr["tiaoshu"]);
                    }
                }
                catch
                {
                    // If counting fails, Maximum becomes 0 and is raised row by row below.
                    zongtiaoshu = 0;
                }
                // The bar is rescaled to this table's row count, and the first inserted row sets
                // Value to 1.
                progressBar1.Maximum = zongtiaoshu;
                string chaxun;
                // Values below are taken by column name, so the INSERT's own column list, not this
                // select's order, fixes where each value goes.
                string shuju15 = "select name,chehao,leibie,beizhu,bianhao,gongsi,diqu,zhujifu,liushuihao,kahaoepc,kahaopid,pizhong,danjia,yunfeidanjia,zhefangxishu,kou1,kou2,maozhongshangxian,jingzhongshangxian,beiyong11,beiyong22,beiyong33,pinming,danwei,guige,bei1,bei2,bei3,bei4,bei5,bei6,bei7,pizhongshijian,pizhongsibang,beiyong44,beiyong55,zhenghao from chechehao";
                DataTable dt_15 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, shuju15);
                foreach (DataRow dr in dt_15.Rows)
                {
                    #region 预存皮重导出
                    chaxun = "INSERT INTO chechehao(name,chehao,leibie,beizhu,bianhao,gongsi,diqu,zhujifu,liushuihao,kahaoepc,kahaopid,pizhong,danjia,yunfeidanjia,zhefangxishu,kou1,kou2,maozhongshangxian,jingzhongshangxian,beiyong11,beiyong22,beiyong33,pinming,danwei,guige,bei1,bei2,bei3,bei4,bei5,bei6,bei7,pizhongshijian,pizhongsibang,beiyong44,beiyong55,zhenghao)values('"
                                   + zhuanyi(dr["name"]) + "','"
                        +zhuanyi(dr["chehao"]) + "','"
                        +zhuanyi(dr["leibie"]) + "','"
                        +zhuanyi(dr["beizhu"]) + "','"
                        +zhuanyi(dr["bianhao"]) + "','"
                        +zhuanyi(dr["gongsi"]) + "','"
                        +zhuanyi(dr["diqu"]) + "','"
                        +zhuanyi(dr["zhujifu"]) + "',";
                    chaxun = chaxun + "'" + zhuanyi(dr["liushuihao"]) + "',";
                    chaxun = chaxun + "'" + zhuanyi(dr["kahaoepc"]) + "',";
                    chaxun = chaxun + "'" + zhuanyi(dr["kahaopid"]) + "',";
                    chaxun = chaxun + "'" + Convert.ToDouble(dr["pizhong"]) + "',";
                    chaxun = chaxun + "'" + Convert.ToDouble(dr["danjia"]) + "',";
                    chaxun = chaxun + "'" + Convert.ToDouble(dr["yunfeidanjia"]) + "',";
                    chaxun = chaxun + "'" + Convert.ToDouble(dr["zhefangxishu"]) + "',";
                    chaxun = chaxun + "'" + Convert.ToDouble(dr["kou1"]) + "',";
                    chaxun = chaxun + "'" + Convert.ToDouble(dr["kou2"]) + "',";
                    chaxun = chaxun + "'" + Convert.ToDouble(dr["maozhongshangxian"]) + "',";
                    chaxun = chaxun + "'" + Convert.ToDouble(dr["jingzhongshangxian"]) + "',";
                    chaxun = chaxun + "'" + Convert.ToDouble(dr["beiyong11"]) + "',";
                    chaxun = chaxun + "'" + Convert.ToDouble(dr["beiyong22"]) + "',";
                    chaxun = chaxun + "'" + Convert.ToDouble(dr["beiyong33"]) + "',";
                    chaxun = chaxun + "'" + zhuanyi(dr["pinming"]) + "',";
                    chaxun = chaxun + "'" + zhuanyi(dr["danwei"]) + "',";
                    chaxun = chaxun + "'" + zhuanyi(dr["guige"]) + "',";
                    chaxun = chaxun + "'" + zhuanyi(dr["bei1"]) + "',";
                    chaxun = chaxun + "'" + zhuanyi(dr["bei2"]) + "',";
                    chaxun = chaxun + "'" + zhuanyi(dr["bei3"]) + "',";
                    chaxun = chaxun + "'" + zhuanyi(dr["bei4"]) + "',";
                    chaxun = chaxun + "'" + zhuanyi(dr["bei5"]) + "',";
                    chaxun = chaxun + "'" + zhuanyi(dr["bei6"]) + "',";
                    chaxun = chaxun + "'" + zhuanyi(dr["bei7"]) + "',";
                    // pizhongshijian is the time the tare was stored. A plate with none gets the
                    // blank-time value 11-11-11 11:11:11.
                    chaxun = chaxun + "'" + daochuriqi(dr["pizhongshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "',";
                    chaxun = chaxun + "'" + zhuanyi(dr["pizhongsibang"]) + "',";
                    chaxun = chaxun + "'" + zhuanyi(dr["beiyong44"]) + "',";
                    chaxun = chaxun + "'" + zhuanyi(dr["beiyong55"]) + "',";
                    // The last value ends without a trailing comma, and the next line closes the
                    // VALUES list.
                    chaxun = chaxun + "'" + zhuanyi(dr["zhenghao"]) + "'";
                    chaxun = chaxun + ")";
                    AccessHelper.ExecuteNonQuery(lianjiestring, chaxun);
                    yishicent++;
                    if (yishicent > progressBar1.Maximum)
                    {
                        progressBar1.Maximum = yishicent;
                    }
                    progressBar1.Value = yishicent;
                    // Remaining is the earlier count minus the rows done. For example, a count of
                    // 100 shows 99 after the first row and 0 after the last; if 102 rows were
                    // read, it ends at -2.
                    label29.Text = "正在导出 预存皮重 ...剩余" + (zongtiaoshu - yishicent).ToString();
                    #endregion

                }
               
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }

        }

    }
}
