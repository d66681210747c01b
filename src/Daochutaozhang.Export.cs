/*
 * Exports weighing records (table chengzhong) in a chosen date and time range from the main
 * database into a separate .mdb file, and previews such a file before import. button3_Click counts
 * the rows in range, applies the row limit and confirmations, stores the target path in
 * wenjianjia, and prepares the working file daochuluing from the template under shezhi. It then
 * starts InsertData on a background thread. InsertData calls the daochu* methods in turn, inserts
 * each selected row through lianjiestring, stamps the export time, then copies the working file to
 * wenjianjia and deletes it; it reaches the controls only through UiCall. button4_Click opens a
 * chosen .mdb, checks its Gongsi level and version, and shows its row count, first and last times
 * and export stamp.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Data.OleDb;
using System.Diagnostics;

namespace JALBELIO
{
    public partial class Daochutaozhang : ImeForm
    {

        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        private static string SqlText(object value)
        {
            // Converts any value to text and doubles each single quote, so the result can sit
            // between quotes in the built SQL; for example it's becomes it''s. Convert.ToString
            // gives an empty string for null and DBNull, so such a column is written as ''.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 在界面线程上执行
        /// </summary>
        private void UiCall(MethodInvoker action)
        {
            // Invoke runs the delegate on the form's thread and blocks the caller until it
            // returns, so values a delegate assigns, such as cheHaoKu, are already set when the
            // worker's next line runs. On the form's own thread the delegate simply runs directly.
            if (InvokeRequired) Invoke(action); else action();
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        public void InsertData()
        {

            // This runs on a background thread started by button3_Click. Any exception ends the
            // export; the progress bar is hidden, the buttons are re-enabled and the error is
            // shown.
            try
            {



                // Control values are copied into these locals on the form's thread, because the
                // rest of this method runs on the worker thread and does not read the controls
                // itself.
                bool cheHaoKu = false;
                string ksText = "", jsText = "";
                UiCall(delegate
                {
                    this.Text = "正在导出数据!请耐心等待!";
                    cheHaoKu = checkBox1.Checked;
                    // Start and end are each a date picker's text joined to a time picker's text
                    // by a space. They are parsed further down, so text that does not parse throws
                    // and ends the export through the outer catch.
                    ksText = dateTimePicker1.Text + " " + dateTimePicker3.Text;
                    jsText = dateTimePicker2.Text + " " + dateTimePicker4.Text;

                    progressBar1.Visible = true;
                    try
                    {
                        // A fixed maximum is used while the table steps below run; it is replaced
                        // with SumCount once the weighing rows are fetched. A failure setting it
                        // is ignored.
                        progressBar1.Maximum = 3000;
                    }
                    catch { }
                });

                //全部公司信息
                try
                {
                    // Each step has its own catch that discards the error, so a failing step is
                    // skipped and the following steps still run; errors from these steps never
                    // reach the outer catch.
                    daochuGongsi();
                }
                catch (Exception ex)
                {
                }
                //密码
                try
                {
                    daochupass();
                }
                catch (Exception ex)
                {
                }
                //Color颜色表

                try
                {
                    daochuColor();
                }
                catch (Exception ex)
                {
                }
                //进出明细

                try
                {
                    daochujinchuhuo();
                }
                catch (Exception ex)
                {
                }

                //流水号明细
                try
                {
                    daochuliushuihao();
                }
                catch { }
                //品名明细
                try
                {
                    daochupinming();
                }
                catch (Exception ex)
                {
                }
                //单位明细
                try
                {
                    daochudanwei();
                }
                catch (Exception ex)
                {
                }

                // The optional steps run only when the matching setting on Form1denglu.main is
                // exactly the text "1"; any other value skips them.
                if (Form1denglu.main.qiyongguige == "1")
                {
                    //规格明细
                    try
                    {
                        daochuguige();
                    }
                    catch (Exception ex)
                    {
                    }

                }
                if (Form1denglu.main.qiyongbei1 == "1")
                {
                    //部门明细
                    try
                    {
                        daochubei1();
                    }
                    catch (Exception ex)
                    {
                    }
                }
                if (Form1denglu.main.qiyongbei2 == "1")
                {

                    //大区明细
                    try
                    {
                        daochubei2();
                    }
                    catch (Exception ex)
                    {
                    }
                }
                if (Form1denglu.main.qiyongbei3 == "1")
                {
                    //合同明细
                    try
                    {
                        daochubei3();
                    }
                    catch (Exception ex)
                    {
                    }
                }
                if (Form1denglu.main.qiyongbei4 == "1")
                {
                    try
                    {
                        daochubei4();
                    }
                    catch (Exception ex)
                    {
                    }
                }
                if (Form1denglu.main.qiyongbei5 == "1")
                {
                    //品种明细
                    try
                    {
                        daochubei5();
                    }
                    catch (Exception ex)
                    {
                    }
                }
                if (Form1denglu.main.qiyongbei6 == "1")
                {
                    //定性明细
                    try
                    {
                        daochubei6();
                    }
                    catch (Exception ex)
                    {
                    }
                }
                if (Form1denglu.main.qiyongbei7 == "1")
                {
                    try
                    {
                        daochubei7();
                    }
                    catch (Exception ex)
                    {
                    }
                }

                // Uses the checkbox value captured at the start rather than reading checkBox1 from
                // this thread.
                if (cheHaoKu)
                {
                    //车号库
                    try
                    {
                        daochuchechehao();
                    }
                    catch (Exception ex)
                    {
                    }
                }
                // Runs when either of the two settings differs from "0"; unlike the steps above,
                // any value other than "0" enables it.
                if (Form1denglu.main.qiyongyucunkuan != "0" || Form1denglu.main.qiyongyucundun != "0")
                {
                    try
                    {
                        daochuyucunkuan();
                    }
                    catch (Exception ex)
                    {
                    }
                }
                if (Form1denglu.main.qiyongxiaoshou != "0")
                {
                    //化验单
                    try
                    {
                        daochuhuayan();
                    }
                    catch (Exception ex)
                    {
                    }
                }





                //转所有称重数据

                //readerTime 第一个时间
                DateTime ksTime = Convert.ToDateTime(ksText);

                //readerTime 第二个时间
                DateTime jsTime = Convert.ToDateTime(jsText);




                string SqlC = "select * from chengzhong where ";
                // A Jet 4.0 connection needs date literals between # signs, while any other
                // provider gets them as quoted text. BETWEEN includes both ends, and this filter
                // matches the count query in button3_Click, so the selected rows line up with
                // SumCount.
                if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                {
                    SqlC = SqlC + " riqi between #" + ksTime.ToString("yyyy-MM-dd HH:mm:ss") + "# and #" + jsTime.ToString("yyyy-MM-dd HH:mm:ss") + "#";
                }
                else
                {
                    SqlC = SqlC + " riqi between '" + ksTime.ToString("yyyy-MM-dd HH:mm:ss") + "' and '" + jsTime.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                }

                // Rows are read from the main database named by Form1denglu.main.SQL and written
                // below through lianjiestring, the connection on which button3_Click emptied
                // chengzhong before starting this thread.
                DataTable dt_sql = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, SqlC);


                //导出数
                int i = 0;

                UiCall(delegate
                {
                    progressBar1.Visible = true;
                    try
                    {
                        // SumCount comes from the count query in button3_Click. Rows added or
                        // removed in the range since then only affect the bar; the finishing check
                        // below uses the rows actually selected.
                        progressBar1.Maximum = SumCount;
                    }
                    catch { progressBar1.Visible = false; }
                });

                // Fixed time written in place of each optional time column that is empty, because
                // the INSERT always supplies a formatted time for those columns; the string is
                // parsed with the current culture.
                DateTime ErrorTime = Convert.ToDateTime("11-11-11 11:11:11");

                foreach (DataRow dr in dt_sql.Rows)
                {

                    DateTime shangchuan_time;

                    // ToString on DBNull gives an empty string, so both null and empty values take
                    // the fixed time. A non-empty value that does not parse throws and ends the
                    // export.
                    if (dr["shangchuanshijian"].ToString() == "")
                    {
                        shangchuan_time = ErrorTime;
                    }
                    else
                    {
                        shangchuan_time = Convert.ToDateTime(dr["shangchuanshijian"]);
                    }



                    DateTime zuofei_time;

                    if (dr["zuofeishijian"].ToString() == "")
                    {
                        zuofei_time = ErrorTime;
                    }
                    else
                    {
                        zuofei_time = Convert.ToDateTime(dr["zuofeishijian"]);
                    }

                    DateTime fuyong_time;
                    if (dr["fuyongshijian"].ToString() == "")
                    {
                        fuyong_time = ErrorTime;
                    }
                    else
                    {
                        fuyong_time = Convert.ToDateTime(dr["fuyongshijian"]);
                    }

                    DateTime xiu_time;
                    if (dr["xiugaishijian"].ToString() == "")
                    {
                        xiu_time = ErrorTime;
                    }
                    else
                    {
                        xiu_time = Convert.ToDateTime(dr["xiugaishijian"]);
                    }


                    DateTime js_time;
                    // Same rule as above, with Convert.ToString used for the emptiness test.
                    if (Convert.ToString(dr["jiesuanriqi"]) == "")
                    {
                        js_time = ErrorTime;
                    }
                    else
                    {
                        js_time = Convert.ToDateTime(dr["jiesuanriqi"]);
                    }




                    // The column list and the value list below must stay in the same order and
                    // have the same length. Adding a column means adding its name here and its
                    // value at the matching position.
                    string crmsql = "INSERT INTO chengzhong(";

                    crmsql += "liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,";

                    crmsql += "riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,";
                    crmsql += "lingkou2, shizhong,danjia,bei1,feiyong2,bei2,guige,zhuangtai,zuofeishijian,fahuoyuan,fuyongshijian,zhenghao,jinedaxie,xiugaishijian,";

                    crmsql += "erpdouble,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,";
                    crmsql += "bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,leixing,bei6,bei7,shangchuan,jiesuan,jiesuanriqi,";
                    crmsql += "jiesuanbeizhu,shangchuanshijian,jinxiaoliushui,shuifenkouzhong,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,yunfeidaxie,shijiliushui,";
                    crmsql += "fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,fajian1,fajian2,fajian3,fajian4,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,baoguanyijian,bianhao,fuhe,cangguan,yifuhe,liuliang,";
                    crmsql += "liusunhao,beiyong1,beiyong2,zhuangxiefei,guoqiaofei,jiayoufei,xiuchefei,qitafei,tiaoma,kahao,jiesuanliushui,piciliushui)values(";
                    crmsql += "'" + SqlText(dr["liushuihao"]) + "','" + SqlText(dr["chehao"]) + "','" + SqlText(dr["pinming"]) + "','" + SqlText(dr["danwei"]) + "','" + Convert.ToDouble(dr["maozhong"]) + "','" + Convert.ToDouble(dr["pizhong"]) + "','" + Convert.ToDouble(dr["jingzhong"]) + "','" + SqlText(dr["maozhongsibang"]) + "','" + SqlText(dr["pizhongsibang"]) + "',";
                    // maozhongshijian, pizhongshijian and riqi have no empty fallback, so a null
                    // in any of them throws and the outer catch ends the export. Every time is
                    // written as yyyy-MM-dd HH:mm:ss.
                    crmsql += "'" + Convert.ToDateTime(dr["maozhongshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + Convert.ToDateTime(dr["pizhongshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + Convert.ToDateTime(dr["riqi"]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + SqlText(dr["daxie"]) + "','" + SqlText(dr["zhefangxishu"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["fangliang"]) + "','" + Convert.ToDouble(dr["feiyong"]) + "',";
                    crmsql += "'" + SqlText(dr["wancheng"]) + "','" + SqlText(dr["zhongliang"]) + "',";
                    crmsql += "'" + SqlText(dr["lingkoupinming"]) + "','" + Convert.ToDouble(dr["shijikouliang"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["lingkou"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["lingkou2"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["shizhong"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["danjia"]) + "',";
                    crmsql += "'" + SqlText(dr["bei1"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["feiyong2"]) + "',";

                    // zuofeishijian, fuyongshijian and xiugaishijian take the values prepared
                    // above, so empty source values arrive as the fixed time.
                    crmsql += "'" + SqlText(dr["bei2"]) + "','" + SqlText(dr["guige"]) + "','" + SqlText(dr["zhuangtai"]) + "','" + zuofei_time.ToString("yyyy-MM-dd HH:mm:ss") + "','" + SqlText(dr["fahuoyuan"]) + "','" + fuyong_time.ToString("yyyy-MM-dd HH:mm:ss") + "',";

                    crmsql += "'" + SqlText(dr["zhenghao"]) + "','" + SqlText(dr["jinedaxie"]) + "','" + xiu_time.ToString("yyyy-MM-dd HH:mm:ss") + "',";

                    crmsql += "'" + Convert.ToDouble(dr["erpdouble"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["leijicheci"]) + "','" + Convert.ToDouble(dr["leijifang"]) + "','" + Convert.ToDouble(dr["leijizhong"]) + "','" + Convert.ToDouble(dr["leijijine"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["yuanfa"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["sunhao"]) + "',";



                    crmsql += "'" + SqlText(dr["yucunliushui"]) + "',";
                    crmsql += "'" + SqlText(dr["bei3"]) + "',";
                    crmsql += "'" + SqlText(dr["bei4"]) + "',";
                    crmsql += "'" + SqlText(dr["bei5"]) + "',";
                    crmsql += "'" + SqlText(dr["pizhongyichang"]) + "',";
                    crmsql += "'" + SqlText(dr["yichangxinxi"]) + "',";
                    crmsql += "'" + SqlText(dr["diqu"]) + "',";
                    crmsql += "'" + SqlText(dr["quhao"]) + "',";
                    crmsql += "'" + SqlText(dr["gongsi"]) + "',";
                    crmsql += "'" + SqlText(dr["zidingliushui"]) + "',";
                    crmsql += "'" + SqlText(dr["leixing"]) + "',";
                    crmsql += "'" + SqlText(dr["bei6"]) + "',";

                    crmsql += "'" + SqlText(dr["bei7"]) + "',";

                    crmsql += "'" + SqlText(dr["shangchuan"]) + "',"; //上传网络

                    crmsql += "'" + SqlText(dr["jiesuan"]) + "',"; //结算
                    // jiesuanriqi here and shangchuanshijian below also use the prepared values,
                    // not the raw columns.
                    crmsql += "'" + js_time.ToString("yyyy-MM-dd HH:mm:ss") + "',"; //结算
                    crmsql += "'" + SqlText(dr["jiesuanbeizhu"]) + "',";  //结算

                    crmsql += "'" + shangchuan_time.ToString("yyyy-MM-dd HH:mm:ss") + "',";

                    crmsql += "'" + SqlText(dr["jinxiaoliushui"]) + "',";

                    crmsql += "'" + Convert.ToDouble(dr["shuifenkouzhong"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["yunfeidanjia"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["yingjieyunfei"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["yunfeijine"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["kouyunfei"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["kouhuokuan"]) + "',";
                    crmsql += "'" + SqlText(dr["yunfeidaxie"]) + "',";
                    crmsql += "'" + SqlText(dr["shijiliushui"]) + "',";




                    // From fujian1 to qitafei, numbers and text are interleaved in the same order
                    // as the column list; a swapped conversion would throw on text or write a
                    // number where text is expected.
                    crmsql += "'" + Convert.ToDouble(dr["fujian1"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["fujian2"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["fujian3"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["fujian4"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["fujian5"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["fujian6"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["fajian1"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["fajian2"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["fajian3"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["fajian4"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["beiyongjine"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["tebieshu1"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["tebieshu2"]) + "',";
                    crmsql += "'" + SqlText(dr["tebiewenzi"]) + "',";
                    crmsql += "'" + SqlText(dr["baoguanyijian"]) + "',";
                    crmsql += "'" + SqlText(dr["bianhao"]) + "',";
                    crmsql += "'" + SqlText(dr["fuhe"]) + "',";
                    crmsql += "'" + SqlText(dr["cangguan"]) + "',";
                    crmsql += "'" + SqlText(dr["yifuhe"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["liuliang"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["liusunhao"]) + "',";

                    crmsql += "'" + Convert.ToDouble(dr["beiyong1"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["beiyong2"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["zhuangxiefei"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["guoqiaofei"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["jiayoufei"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["xiuchefei"]) + "',";
                    crmsql += "'" + Convert.ToDouble(dr["qitafei"]) + "',";
                    crmsql += "'" + SqlText(dr["tiaoma"]) + "',";
                    crmsql += "'" + SqlText(dr["kahao"]) + "',";
                    crmsql += "'" + SqlText(dr["jiesuanliushui"]) + "',";
                    crmsql += "'" + SqlText(dr["piciliushui"]) + "')";

                    // Each row goes in by its own call. If a later row throws, the outer catch
                    // neither copies nor deletes the working file, and the next export in
                    // button3_Click empties its chengzhong table again.
                    AccessHelper.ExecuteNonQuery(lianjiestring, crmsql);



                    // The remaining count is shown before i is incremented: with SumCount 250, the
                    // first row shows 250 and the last shows 1.
                    UiCall(delegate { label29.Text = "正在导出 称重记录 ...剩余" + (SumCount - i); });
                    i++;
                    // i is read when the delegate runs, and since Invoke waits, it is the value
                    // just incremented. If more rows were selected than SumCount, setting Value
                    // above Maximum throws and the bar is hidden; with SumCount 100 and 101 rows,
                    // the 101st row hides it.
                    UiCall(delegate
                    {
                        try
                        {
                            progressBar1.Value = i;
                        }
                        catch { progressBar1.Visible = false; }
                    });

                    // The finishing work hangs on the row counter reaching the selected row count.
                    // Finishing means stamping the export time, copying the file, deleting the
                    // working copy and re-enabling the buttons. If any INSERT throws first, the
                    // outer catch ends the loop, re-enables the buttons and reports the error.
                    if (i == dt_sql.Rows.Count)
                    {

                        try
                        {
                            // The statement has no WHERE clause, so every row of xianshishezhi in
                            // the export file gets the time and the user name. button4_Click reads
                            // these two columns back when previewing a file. A failure here is
                            // ignored and the export continues.
                            string update_daochu = "update xianshishezhi set daochushijian='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daochuren='" + SqlText(Form1denglu.main.name) + "'";
                            AccessHelper.ExecuteNonQuery(lianjiestring, update_daochu);
                        }
                        catch { }

                        UiCall(delegate { progressBar1.Visible = false; });

                        // Overwrites any file already at the chosen path. A failure here goes to
                        // the outer catch, which leaves the working file in place.
                        File.Copy(daochuluing, wenjianjia, true);

                        UiCall(delegate
                        {
                            TopMost = false;
                            button3.Enabled = true;
                            button23.Enabled = true;
                            label29.Text = "";
                        });
                        // The message box is shown from the worker thread and blocks it until
                        // closed. The working file is therefore deleted, and the title updated,
                        // only after the user dismisses it; the buttons are already enabled by
                        // then.
                        MessageBox.Show("导出完毕!已成功导出到" + wenjianjia, "操作提示!");


                        // Removing the working file means the next export in button3_Click starts
                        // from a fresh copy of the template.
                        File.Delete(daochuluing);

                        UiCall(delegate
                        {
                            this.Text = "导出数据成功!";
                            label19.Text = "已成功将数据导出至:  " + wenjianjia;
                        });





                        try
                        {
                            // Opens the folder that holds the exported file; any failure is
                            // ignored because the export is already complete.
                            string FPath = System.IO.Path.GetDirectoryName(wenjianjia);
                            System.Diagnostics.Process.Start("explorer.exe", FPath);//打开文件夹
                        }
                        catch { }


                    }

                }

            }
            catch (Exception ex)
            {
                // Resets the same controls the success path resets, so another export can be
                // started. If the working file exists, it stays and is emptied of weighing rows by
                // the next export.
                UiCall(delegate
                {
                    progressBar1.Visible = false;
                    TopMost = false;
                    button3.Enabled = true;
                    button23.Enabled = true;
                    label29.Text = "";
                });
                MessageBox.Show("导出失败!" + ex.Message, "操作提示!");
            }
        }

        private void button3_Click(object sender, System.EventArgs e)
        {
            // The status text and the previous target path are cleared before any check, so an
            // attempt that stops early leaves no old path in wenjianjia.
            label19.Text = "";

            wenjianjia = "";



            // Only the two date pickers' values are compared; the time pickers are added when the
            // start and end are built below.
            if (dateTimePicker1.Value > dateTimePicker2.Value)
            {
                MessageBox.Show("起始时间应当小于结束时间!", "提示!");
                return;
            }

            //选择文件夹 文件

            //readerTime 第一个时间
            DateTime ksTime = Convert.ToDateTime(dateTimePicker1.Text + " " + dateTimePicker3.Text);

            //readerTime 第二个时间
            DateTime jsTime = Convert.ToDateTime(dateTimePicker2.Text + " " + dateTimePicker4.Text);




            try
            {


                //充值文件
                string A_daolu = Application.StartupPath + "\\shezhi\\db1.mdb";



                // Counts rows with the same range and date-literal rule that InsertData uses for
                // its select, so SumCount is the number of rows the worker is expected to insert.
                string SqlC = "select count(*) from chengzhong where ";
                if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                {
                    SqlC = SqlC + " riqi between #" + ksTime.ToString("yyyy-MM-dd HH:mm:ss") + "# and #" + jsTime.ToString("yyyy-MM-dd HH:mm:ss") + "#";
                }
                else
                {
                    SqlC = SqlC + " riqi between '" + ksTime.ToString("yyyy-MM-dd HH:mm:ss") + "' and '" + jsTime.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                }

                SumCount = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, SqlC));

                // With nothing in range, no file is prepared and no thread is started.
                if (SumCount == 0)
                {
                    MessageBox.Show("选定的日期范围内没有数据!请重新进行选择!", "操作提示!");
                    return;
                }


                if (Form1denglu.main.bianbhao == "B" && Form1denglu.main.bianbhao == "√")
                {
                }
                else
                {
                    // When crm is false and bianbhao is not "√", more than 100 rows are refused:
                    // 100 rows pass, while 101 stop here.
                    if (!Form1denglu.main.crm && Form1denglu.main.bianbhao != "√" && SumCount > 100)
                    {
                        MessageBox.Show("试用版本或没插上加密狗！不允许导出这么多条数据!!!!", "提示!没插上加密狗！");
                        return;
                    }
                }
                // JetKeyong must be true before any file work; otherwise its message JetTishi is
                // shown and nothing more happens.
                if (!AccessHelper.JetKeyong)
                {
                    MessageBox.Show(AccessHelper.JetTishi, "提示!");
                    return;
                }


                if (MessageBox.Show("确实要将时间范围是" + ksTime.ToString("yyyy-MM-dd HH:mm:ss") + "到" + jsTime.ToString("yyyy-MM-dd HH:mm:ss") + "的记录导出吗? 共[" + SumCount.ToString() + "]条", "询问!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //导出



                    SaveFileDialog daochu_dialog = new SaveFileDialog();

                    daochu_dialog.Filter = "数据库文件 (*.mdb)|*.mdb";



                    // daochubiaoshi is a field: once the naming below sets it, later exports from
                    // this form suggest the same name whatever their range.
                    if (daochubiaoshi.Length > 0)
                    {
                        daochu_dialog.FileName = daochubiaoshi + "导出套账.mdb";
                    }
                    else
                    {
                        try
                        {
                            // A name is suggested only when the start is the first of a month and
                            // the end is the last day of a month, detected by the end plus one day
                            // moving into a later month. For example, a start of 1 March and an
                            // end of 31 May in one year give 1 June; 6 is above 5, the months
                            // differ and the years match, so the name is the start as yyyy年MM月
                            // followed by -05月. Ranges fitting no case leave the name empty.
                            if (dateTimePicker1.Value.Day == 1)
                            {

                                DateTime qishi = dateTimePicker2.Value;
                                DateTime zuizhong = dateTimePicker2.Value.AddDays(1);
                                // The day after the end landing in January means the end is 31
                                // December. That case goes to the else branch, because month 1 is
                                // never greater than 12.
                                if (zuizhong.Month != 1)
                                {
                                    if (zuizhong.Month > qishi.Month)
                                    {
                                        if (dateTimePicker1.Value.Month != dateTimePicker2.Value.Month)
                                        {
                                            if (dateTimePicker1.Value.Year != dateTimePicker2.Value.Year)
                                            {
                                                daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年MM月") + "-" + dateTimePicker2.Value.ToString("yyyy年MM月");
                                                daochu_dialog.FileName = daochubiaoshi + "导出套账.mdb";
                                            }
                                            else
                                            {
                                                daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年MM月") + "-" + dateTimePicker2.Value.ToString("MM月");
                                                daochu_dialog.FileName = daochubiaoshi + "导出套账.mdb";
                                            }
                                        }
                                        else
                                        {
                                            // Start and end in the same month give a single month
                                            // name.
                                            daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年MM月");
                                            daochu_dialog.FileName = daochubiaoshi + "导出套账.mdb";
                                        }
                                    }
                                }
                                else
                                {


                                    // For an end of 31 December, the next day is in January of the
                                    // following year, so this test holds; a start of 1 December in
                                    // the same year yields yyyy年12月-12月.
                                    if (zuizhong.Year > qishi.Year && zuizhong.Month < qishi.Month)
                                    {
                                        if (dateTimePicker1.Value.Year != dateTimePicker2.Value.Year)
                                        {
                                            daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年MM月") + "-" + dateTimePicker2.Value.ToString("yyyy年MM月");
                                            daochu_dialog.FileName = daochubiaoshi + "导出套账.mdb";
                                        }
                                        else
                                        {
                                            daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年MM月") + "-" + dateTimePicker2.Value.ToString("MM月");
                                            daochu_dialog.FileName = daochubiaoshi + "导出套账.mdb";
                                        }
                                    }
                                }
                            }
                        }
                        catch { }


                    }


                    if (daochu_dialog.ShowDialog() == DialogResult.OK)
                    {

                        // wenjianjia is a field that InsertData reads as the final copy target.
                        wenjianjia = daochu_dialog.FileName;

                        // Any name containing .mdb anywhere is kept as it is; otherwise the
                        // extension is appended.
                        if (!wenjianjia.Contains(".mdb"))
                        {
                            wenjianjia = wenjianjia + ".mdb";
                        }

                        // An existing working file is reused after its chengzhong table is emptied
                        // through lianjiestring; other tables are not touched here.
                        if (File.Exists(daochuluing))
                        {
                            //清空


                            String deltiaoclean = "delete from chengzhong";

                            AccessHelper.ExecuteNonQuery(lianjiestring, deltiaoclean);




                        }
                        else
                        {

                            // Otherwise the template is copied into place and, after a one-second
                            // pause, emptied the same way. If the template is missing, no working
                            // file is prepared and the flow still goes on to the confirmation.
                            if (File.Exists(A_daolu))
                            {
                                File.Copy(A_daolu, daochuluing, true);
                                System.Threading.Thread.Sleep(1000);

                                if (File.Exists(daochuluing))
                                {
                                    //清空
                                    String deltiaoclean = "delete from chengzhong";
                                    AccessHelper.ExecuteNonQuery(lianjiestring, deltiaoclean);
                                }
                            }


                        }


                        // A second confirmation names the final path; answering No leaves the
                        // prepared working file in place with chengzhong empty.
                        if (MessageBox.Show("确定要将数据导出到 " + wenjianjia + "?", "询问!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {


                            try
                            {
                                // The buttons stay disabled and the form stays on top until
                                // InsertData re-enables them on success or failure.
                                button3.Enabled = false;
                                TopMost = true;
                                button23.Enabled = false;


                                // The export runs on a background thread so that this dialog is
                                // not blocked. InsertData passes its control updates back to this
                                // form's thread.
                                Thread InsertT = new Thread(new ThreadStart(InsertData));
                                //继续在此线程之上建立子线程进行操作
                                InsertT.IsBackground = true;
                                // IsBackground lets the process exit even if the export thread is
                                // still running.
                                InsertT.Start();
                            }
                            catch (Exception ex)
                            {
                            }
                        }

                    }








                }
            }
            catch (Exception ex)
            {
            }


        }


        private void button4_Click(object sender, System.EventArgs e)
        {
            // Import preview needs the same JetKeyong check as export before any file is opened.
            if (!AccessHelper.JetKeyong)
            {
                MessageBox.Show(AccessHelper.JetTishi, "提示!");
                return;
            }

            try
            {
                //选择导入路径
                OpenFileDialog dr = new OpenFileDialog();
                dr.Filter = "数据库文件|*.mdb";
                if (dr.ShowDialog() == DialogResult.OK)
                {
                    textBox1.Text = dr.FileName;

                    if (textBox1.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("导入路径不能为空!");
                        return;
                    }

                    if (!File.Exists(textBox1.Text.Trim()))
                    {
                        MessageBox.Show("文件路径不存在!");

                        return;
                    }

                    // Same loose test as the export path: the text only has to contain .mdb
                    // somewhere.
                    if (textBox1.Text.Contains(".mdb"))
                    {
                    }
                    else
                    {

                        MessageBox.Show("请选择正确的数据库文件!", "操作提示!");
                        return;
                    }

                    // Jet 4.0 connection string to the chosen file with a fixed database password;
                    // every query below uses it.
                    string daorulianjie = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + textBox1.Text + ";Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";


                    try
                    {



                        bool gstable = false;

                        // This connection is opened only so that GetTables can decide whether the
                        // file is accepted. If GetTables throws, gstable stays false and the file
                        // is rejected below; if opening fails, the catch after this block discards
                        // the error and nothing is shown.
                        OleDbConnection aConnection = new OleDbConnection(daorulianjie);

                        aConnection.Open();

                        try
                        {
                            gstable = GetTables(aConnection);
                        }
                        catch { }





                        aConnection.Close();
                        aConnection.Dispose();




                        double banben = 0;
                        String quanxian = "1";
                        if (gstable)
                        {
                            //表中包含公司表  gongsi

                            String shuju_gs = "select banbenhao,bianhao from Gongsi";

                            DataTable dt2 = AccessHelper.ExecuteDataTable(daorulianjie, shuju_gs);


                            // If Gongsi has several rows the last one wins. With none, banben
                            // stays 0 and quanxian stays "1", so the level check refuses the file
                            // unless sanhao is "99".
                            foreach (DataRow dr1 in dt2.Rows)
                            {


                                banben = Convert.ToDouble(dr1["banbenhao"].ToString());
                                quanxian = dr1["bianhao"].ToString();
                            }

                            //如果数据库软件版本等级是B
                            if (quanxian == "B" && Form1denglu.main.sanhao != "99")
                            {


                                label23.Text = "磅房软件插上[定制版][联网版]加密狗 高配用户 ,导出的数据才可以导入! 您使用的是 [标准版] 加密狗级别不够!";
                                MessageBox.Show("磅房软件插上[定制版][联网版]加密狗,导出的数据 才可以导入!", " 您使用的是 [标准版] 不允许导入! 加密狗级别不够");
                                return;
                            }


                            //如果数据库 等级不是 建议版本
                            if (quanxian != "√" && Form1denglu.main.sanhao != "99")
                            {
                                label23.Text = "磅房软件插上[定制版][联网版]加密狗,导出的数据 才可以导入!试用数据 不允许导入!";
                                MessageBox.Show("磅房软件插上[定制版][联网版]加密狗,导出的数据 才可以导入!试用数据 不允许导入!", "不允许导入!");
                                return;
                            }


                            label23.Text = "";



                            // The version must be at least 10.48: 10.48 passes, while 10.47 is
                            // refused and disables both buttons.
                            if (banben >= 10.48)
                            {

                                bool Go_Next;

                                // The warning is skipped when sanhao is "99". Answering No closes
                                // this form and nothing else is loaded.
                                if (Form1denglu.main.sanhao != "99")
                                {

                                    if (MessageBox.Show("您确定要导入套帐数据!将这台电脑的地磅软件做为防查帐的查询点么? (仅可查询 不可称重,修改,删除等)", "初次导入! 严重警告!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        Go_Next = true;
                                    }
                                    else
                                    {
                                        Go_Next = false;
                                        Close();
                                    }
                                }
                                else
                                {
                                    Go_Next = true;
                                }

                                if (Go_Next)
                                {

                                    // button5 and button22 are enabled for an accepted file, then
                                    // disabled again just below if it has no weighing rows.
                                    button5.Enabled = true;
                                    button22.Enabled = true;




                                    string count_sql = "select count(*) from chengzhong";
                                    daorucount = Convert.ToInt32(AccessHelper.ExecuteScalar(daorulianjie, count_sql));

                                    lab_daorucount.Text = daorucount.ToString();

                                    if (daorucount == 0)
                                    {
                                        button5.Enabled = false;
                                        button22.Enabled = false;
                                    }


                                    // Latest and earliest riqi are read by separate queries; a
                                    // failure in either leaves its label unchanged.
                                    try
                                    {
                                        //获得最后一条记录的时间
                                        string last_sql = "select top 1 riqi from chengzhong order by riqi desc ";

                                        lab_motiaotime.Text = Convert.ToDateTime(AccessHelper.ExecuteScalar(daorulianjie, last_sql)).ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    catch { }
                                    try
                                    {
                                        //获得第一条记录的时间
                                        String first_sql = "select top 1 riqi from chengzhong order by riqi asc ";

                                        lab_shoutiaotime.Text = Convert.ToDateTime(AccessHelper.ExecuteScalar(daorulianjie, first_sql)).ToString("yyyy-MM-dd HH:mm:ss");

                                    }
                                    catch { }


                                    try
                                    {
                                        //获得这些数据的导出时间

                                        String daochusj_sql = "select daochushijian,daochuren from xianshishezhi";

                                        DataTable dt_daochu = AccessHelper.ExecuteDataTable(daorulianjie, daochusj_sql);


                                        // Shows the export stamp that InsertData wrote; with
                                        // several rows, the last one is shown.
                                        foreach (DataRow dr1 in dt_daochu.Rows)
                                        {
                                            lab_daochutime.Text = dr1["daochushijian"].ToString();
                                            lab_daochuren.Text = dr1["daochuren"].ToString();

                                        }
                                    }
                                    catch { }


                                }







                            }
                            else
                            {
                                MessageBox.Show("此功能必须10.48以上版本才支持!", "操作提示!");
                                button5.Enabled = false;
                                button22.Enabled = false;
                                return;
                            }







                        }
                        else
                        {
                            // A file without the expected table is rejected and both import
                            // buttons are disabled.
                            MessageBox.Show("要导入的数据库是非法数据库!请重新选择正确的数据源!", "提示!");
                            button5.Enabled = false;
                            button22.Enabled = false;

                        }



                    }
                    catch (Exception ex)
                    {
                    }



                }


            }
            catch { }


        }


    }
}
