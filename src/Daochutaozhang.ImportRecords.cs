/*
 * Copies every row of six tables (yucunkuan, chengzhong2, chengzhong1, huayan, guige, danwei) from
 * the database reached through the lianjie connection string into the one at Form1denglu.main.SQL,
 * one table per method. Each method reads all source rows and runs a count query on the table's
 * key column in the target. It builds an UPDATE when that count is above zero and an INSERT
 * otherwise, with text values escaped by sqlzhuanyi. When the target string names the Jet 4.0 OLE
 * DB provider, each statement runs at once; for other targets four of the methods queue statements
 * in list fields and pass them to ExecuteSqlTran in groups. Progress goes to progressBar2, label33
 * and label34, and an exception ends a method in a message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace JALBELIO
{
    public partial class Daochutaozhang : ImeForm
    {
        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal. For example,
        /// O'Neil becomes O''Neil. Convert.ToString turns a null or DBNull value into an empty
        /// string, so such a column is written as ''.
        /// </summary>
        private static string sqlzhuanyi(object zhi)//转义单引号
        {
            return Convert.ToString(zhi).Replace("'", "''");
        }

        /// <summary>
        /// Upserts yucunkuan rows keyed on yucunliushui. When the target is not Jet, statements are
        /// queued in sqlstringyucunkuan and sent to ExecuteSqlTran once the list holds more than
        /// 300 entries. Progress is written before each statement is run or queued.
        /// </summary>
        public void updateyucunkuan(string lianjie)//更新预存款
        {

            try
            {
                // Counts the rows handled so far. It drives both the progress bar and the
                // remaining-count label.
                int daorujindu = 0;
                //先取得要导入的记录数
                int yaodaorushuliang = 0;
                // The source row count only sets the progress bar's range. If the count query
                // fails, the range becomes 0 and the import still goes on.
                try
                {

                    string sql3 = "select count(*) as tiaoshu from yucunkuan";
                    DataTable dt3 = AccessHelper.ExecuteDataTable(lianjie, sql3);
                    foreach (DataRow dr in dt3.Rows)
                    {
                        // count(*) returns a single row, so the loop keeps that one value. If
                        // there were several rows, the last one would win.
                        yaodaorushuliang = Convert.ToInt32(dr["tiaoshu"]);//要导入的记录数
                    }

                }
                catch { yaodaorushuliang = 0; }
                // Assigning a Value above this Maximum throws. The empty catch around the progress
                // update absorbs that, so a zero Maximum leaves the bar unchanged while rows are
                // still imported.
                progressBar2.Maximum = yaodaorushuliang;//设置进度条最大值

                // The column order here must match the INSERT below, which reads columns 0 to 21
                // by position and the last two by name. Reordering this list would put values into
                // the wrong columns.
                string sql = "select danwei,leibie,yucunliushui,bencicunkuan,shangciyue,tixing,cunkuanriqi,caozuoyuan,beizhu,biaozhi,yukuan,shifougengxin,shangchuan,bendiyuancheng,gengxinshijian,gongsi,bianhao,diqu,bencicundun,yudun,shangciyudun,tixingdun,pinming,kahao from yucunkuan";
                DataTable dt = AccessHelper.ExecuteDataTable(lianjie, sql);
                foreach (DataRow dr in dt.Rows)
                {
                    //检查本地库是否存在该记录
                    string sql2 = "select count(*) from yucunkuan where yucunliushui='" + sqlzhuanyi(dr["yucunliushui"]) + "'";
                    // This is one existence query against the target for every source row, matched
                    // on yucunliushui. Any count above zero selects the UPDATE branch.
                    int shuguai = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql2));
                    string sql1 = "";
                    if (shuguai > 0)
                    {

                        //update 
                        sql1 = "update yucunkuan set danwei='" + sqlzhuanyi(dr["danwei"]) + "',yukuan='" + Convert.ToDouble(dr["yukuan"]) + "',yudun='" + Convert.ToDouble(dr["yudun"]) + "',bencicunkuan='" + Convert.ToDouble(dr["bencicunkuan"]) + "',bencicundun='" + Convert.ToDouble(dr["bencicundun"]) + "'," +
                                        "shangciyue='" + Convert.ToDouble(dr["shangciyue"]) + "',shangciyudun='" + Convert.ToDouble(dr["shangciyudun"]) + "',tixing='" + Convert.ToDouble(dr["tixing"]) + "',tixingdun='" + Convert.ToDouble(dr["tixingdun"]) + "',cunkuanriqi='" + Convert.ToDateTime(dr["cunkuanriqi"]).ToString("yyyy-MM-dd HH:mm:ss") + "',caozuoyuan='" + sqlzhuanyi(dr["caozuoyuan"]) + "',beizhu='" + sqlzhuanyi(dr["beizhu"]) + "'," +
                                        "biaozhi='" + sqlzhuanyi(dr["biaozhi"]) + "',shifougengxin='" + sqlzhuanyi(dr["shifougengxin"]) + "',shangchuan='" + sqlzhuanyi(dr["shangchuan"]) + "',bendiyuancheng='" + sqlzhuanyi(dr["bendiyuancheng"]) + "',gengxinshijian='" + Convert.ToDateTime(dr["gengxinshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "',gongsi='" + sqlzhuanyi(dr["gongsi"]) + "',bianhao='" + sqlzhuanyi(dr["bianhao"]) + "',leibie='" + sqlzhuanyi(dr["leibie"]) + "'," +
                                        "diqu='" + sqlzhuanyi(dr["diqu"]) + "',pinming='" + sqlzhuanyi(dr["pinming"]) + "',kahao='" + sqlzhuanyi(dr["kahao"]) + "'";
                        // The key is only used in the WHERE clause and is never reassigned, so an
                        // existing row keeps its yucunliushui.
                        sql1 = sql1 + " where yucunliushui='" + sqlzhuanyi(dr["yucunliushui"]) + "'";
                    }
                    else
                    {
                        //insert
                        sql1 = "INSERT INTO yucunkuan(danwei,leibie,yucunliushui,bencicunkuan,shangciyue,tixing,cunkuanriqi,caozuoyuan,beizhu,biaozhi,yukuan,shifougengxin,shangchuan,bendiyuancheng,gengxinshijian,gongsi,bianhao,diqu,bencicundun,yudun,shangciyudun,tixingdun,pinming,kahao)values('" + sqlzhuanyi(dr[0]) + "','" + sqlzhuanyi(dr[1]) + "','" + sqlzhuanyi(dr[2]) + "','" + sqlzhuanyi(dr[3]) + "','" +
                                sqlzhuanyi(dr[4]) + "','" + sqlzhuanyi(dr[5]) + "','" + sqlzhuanyi(dr[6]) + "','" + sqlzhuanyi(dr[7]) + "','" +
                                sqlzhuanyi(dr[8]) + "','" + sqlzhuanyi(dr[9]) + "','" + sqlzhuanyi(dr[10]) + "','" + sqlzhuanyi(dr[11]) + "','" + sqlzhuanyi(dr[12]) + "','" +
                                sqlzhuanyi(dr[13]) + "','" + sqlzhuanyi(dr[14]) + "','" + sqlzhuanyi(dr[15]) + "','" + sqlzhuanyi(dr[16]) + "','" + sqlzhuanyi(dr[17]) + "','" +
                                sqlzhuanyi(dr[18]) + "','" + sqlzhuanyi(dr[19]) + "','" + sqlzhuanyi(dr[20]) + "','" + sqlzhuanyi(dr[21]) + "','" + sqlzhuanyi(dr["pinming"]) + "','" + sqlzhuanyi(dr["kahao"]) + "')";
                    }
                    // The progress update runs before the row's statement, so it shows the count
                    // before this row. With 10 rows, the last pass shows 剩余:1 and Value 9. If
                    // setting Value throws, label33 is skipped for that pass.
                    try
                    {
                        label34.Text = "剩余:" + (yaodaorushuliang - daorujindu).ToString();
                        progressBar2.Value = daorujindu;
                        label33.Text = "正在导入预存款...";
                    }
                    catch { }

                    //插入数据
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        // With Jet, each statement runs at once on its own, so a failure stops the
                        // import after the earlier rows have already been written.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1);
                        daorujindu++;

                    }
                    else
                    {
                        // sqlstringyucunkuan is a field, so it keeps its entries between calls.
                        // updateguige and updatedanwei add to and clear the same list.
                        sqlstringyucunkuan.Add(sql1);
                        daorujindu++;
                        // The list is sent only after it passes 300 entries, so the first batch
                        // holds 301 statements. After a flush the list is cleared and starts
                        // filling again.
                        if (sqlstringyucunkuan.Count > 300)
                        {
                            ExecuteSqlTran(sqlstringyucunkuan, Form1denglu.main.SQL);
                            sqlstringyucunkuan.Clear();
                        }
                    }
                }
            }
            catch (Exception m) { MessageBox.Show(m.ToString()); }
        }
        /// <summary>
        /// Same upsert as for batch 1, keyed on liushuihao in chengzhong2. Every statement runs at
        /// once whatever the provider, with no batching and no progress shown. The first failing row
        /// ends the import and its exception is shown in a message box.
        /// </summary>
        public void updatechengzhong2(string lianjie)//更新2批次称重
        {
            try
            {

                // Column names are read by name below, so this list and the statements built below
                // must name the same columns.
                string sql = "select liushuihao,zhongliang,chengzhongshijian,zhuangtai,chenghao,sibang,beiyong1,baocunzhong,bangcha,shijiancha,baocunshijian,beiyong2,beizhu,jinxiaoliushui,bianhao,gongsi,gengxinshijian,diqu,shangchuan from chengzhong2";
                DataTable dt = AccessHelper.ExecuteDataTable(lianjie, sql);
                foreach (DataRow dr in dt.Rows)
                {
                    //检查本地库是否存在该记录
                    string sql2 = "select count(*) from chengzhong2 where liushuihao='" + sqlzhuanyi(dr["liushuihao"]) + "'";
                    // A match on liushuihao in the target chooses UPDATE. A count of zero chooses
                    // INSERT.
                    int shuguai = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql2));
                    string sql1 = "";
                    if (shuguai > 0)
                    {
                        //update 
                        sql1 = "update chengzhong2 set zhongliang='" + Convert.ToDouble(dr["zhongliang"]) + "',chengzhongshijian='" + Convert.ToDateTime(dr["chengzhongshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "',zhuangtai='" + sqlzhuanyi(dr["zhuangtai"]) + "',chenghao='" + sqlzhuanyi(dr["chenghao"]) + "',sibang='" + sqlzhuanyi(dr["sibang"]) + "'," +
                                        "beiyong1='" + sqlzhuanyi(dr["beiyong1"]) + "',baocunzhong='" + Convert.ToDouble(dr["baocunzhong"]) + "',bangcha='" + Convert.ToDouble(dr["bangcha"]) + "',shijiancha='" + Convert.ToInt32(dr["shijiancha"]) + "',baocunshijian='" + Convert.ToDateTime(dr["baocunshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "',beiyong2='" + sqlzhuanyi(dr["beiyong2"]) + "'," +
                                        "beizhu='" + sqlzhuanyi(dr["beizhu"]) + "',jinxiaoliushui='" + sqlzhuanyi(dr["jinxiaoliushui"]) + "',bianhao='" + sqlzhuanyi(dr["bianhao"]) + "',gongsi='" + sqlzhuanyi(dr["gongsi"]) + "',gengxinshijian='" + Convert.ToDateTime(dr["gengxinshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "',diqu='" + sqlzhuanyi(dr["diqu"]) + "',shangchuan='" + sqlzhuanyi(dr["shangchuan"]) + "'";
                        // Only liushuihao stays out of the SET list, so it is the one column an
                        // update never changes.
                        sql1 = sql1 + " where liushuihao='" + sqlzhuanyi(dr["liushuihao"]) + "'";

                    }
                    else
                    {
                        //insert
                        sql1 = "insert into chengzhong2(liushuihao,zhongliang,chengzhongshijian,zhuangtai,chenghao,sibang,beiyong1,baocunzhong,bangcha,shijiancha,baocunshijian,beiyong2,beizhu,jinxiaoliushui,bianhao,gongsi,gengxinshijian,diqu,shangchuan)values" +
                               "('" + sqlzhuanyi(dr["liushuihao"]) + "','" + Convert.ToDouble(dr["zhongliang"]) + "','" + Convert.ToDateTime(dr["chengzhongshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + sqlzhuanyi(dr["zhuangtai"]) + "','" + sqlzhuanyi(dr["chenghao"]) + "','" + sqlzhuanyi(dr["sibang"]) + "','" + sqlzhuanyi(dr["beiyong1"]) + "','" + Convert.ToDouble(dr["baocunzhong"]) + "','" + Convert.ToDouble(dr["bangcha"]) + "','" + Convert.ToInt32(dr["shijiancha"]) + "','" + Convert.ToDateTime(dr["baocunshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + sqlzhuanyi(dr["beiyong2"]) + "','" + sqlzhuanyi(dr["beizhu"]) + "','" + sqlzhuanyi(dr["jinxiaoliushui"]) + "','" + sqlzhuanyi(dr["bianhao"]) + "','" + sqlzhuanyi(dr["gongsi"]) + "','" + Convert.ToDateTime(dr["gengxinshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + sqlzhuanyi(dr["diqu"]) + "','" + sqlzhuanyi(dr["shangchuan"]) + "')";
                    }

                    //插入数据
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1);

                }
            }
            catch (Exception m) { MessageBox.Show(m.ToString()); }
        }

        /// <summary>
        /// Upsert of chengzhong1 rows keyed on liushuihao. Every statement runs at once, with no
        /// batching and no progress. Any exception, such as a DBNull in a numeric or date column,
        /// ends the loop and is shown in a message box.
        /// </summary>
        public void updatechengzhong1(string lianjie)//更新1批次称重
        {
            try
            {

                // The table name and columns are the same as in updatechengzhong2; only
                // chengzhong1 is read and written.
                string sql = "select liushuihao,zhongliang,chengzhongshijian,zhuangtai,chenghao,sibang,beiyong1,baocunzhong,bangcha,shijiancha,baocunshijian,beiyong2,beizhu,jinxiaoliushui,bianhao,gongsi,gengxinshijian,diqu,shangchuan from chengzhong1";
                DataTable dt = AccessHelper.ExecuteDataTable(lianjie, sql);
                foreach (DataRow dr in dt.Rows)
                {
                    //检查本地库是否存在该记录
                    string sql2 = "select count(*) from chengzhong1 where liushuihao='" + sqlzhuanyi(dr["liushuihao"]) + "'";
                    // A separate existence query runs against the target for every source row.
                    int shuguai = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql2));
                    string sql1 = "";
                    if (shuguai > 0)
                    {
                        //update 
                        sql1 = "update chengzhong1 set zhongliang='" + Convert.ToDouble(dr["zhongliang"]) + "',chengzhongshijian='" + Convert.ToDateTime(dr["chengzhongshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "',zhuangtai='" + sqlzhuanyi(dr["zhuangtai"]) + "',chenghao='" + sqlzhuanyi(dr["chenghao"]) + "',sibang='" + sqlzhuanyi(dr["sibang"]) + "'," +
                                        "beiyong1='" + sqlzhuanyi(dr["beiyong1"]) + "',baocunzhong='" + Convert.ToDouble(dr["baocunzhong"]) + "',bangcha='" + Convert.ToDouble(dr["bangcha"]) + "',shijiancha='" + Convert.ToInt32(dr["shijiancha"]) + "',baocunshijian='" + Convert.ToDateTime(dr["baocunshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "',beiyong2='" + sqlzhuanyi(dr["beiyong2"]) + "'," +
                                        "beizhu='" + sqlzhuanyi(dr["beizhu"]) + "',jinxiaoliushui='" + sqlzhuanyi(dr["jinxiaoliushui"]) + "',bianhao='" + sqlzhuanyi(dr["bianhao"]) + "',gongsi='" + sqlzhuanyi(dr["gongsi"]) + "',gengxinshijian='" + Convert.ToDateTime(dr["gengxinshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "',diqu='" + sqlzhuanyi(dr["diqu"]) + "',shangchuan='" + sqlzhuanyi(dr["shangchuan"]) + "'";
                        // Rows already in the target are matched on liushuihao, and every other
                        // selected column is overwritten.
                        sql1 = sql1 + " where liushuihao='" + sqlzhuanyi(dr["liushuihao"]) + "'";

                    }
                    else
                    {
                        //insert
                        sql1 = "insert into chengzhong1(liushuihao,zhongliang,chengzhongshijian,zhuangtai,chenghao,sibang,beiyong1,baocunzhong,bangcha,shijiancha,baocunshijian,beiyong2,beizhu,jinxiaoliushui,bianhao,gongsi,gengxinshijian,diqu,shangchuan)values" +
                               "('" + sqlzhuanyi(dr["liushuihao"]) + "','" + Convert.ToDouble(dr["zhongliang"]) + "','" + Convert.ToDateTime(dr["chengzhongshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + sqlzhuanyi(dr["zhuangtai"]) + "','" + sqlzhuanyi(dr["chenghao"]) + "','" + sqlzhuanyi(dr["sibang"]) + "','" + sqlzhuanyi(dr["beiyong1"]) + "','" + Convert.ToDouble(dr["baocunzhong"]) + "','" + Convert.ToDouble(dr["bangcha"]) + "','" + Convert.ToInt32(dr["shijiancha"]) + "','" + Convert.ToDateTime(dr["baocunshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + sqlzhuanyi(dr["beiyong2"]) + "','" + sqlzhuanyi(dr["beizhu"]) + "','" + sqlzhuanyi(dr["jinxiaoliushui"]) + "','" + sqlzhuanyi(dr["bianhao"]) + "','" + sqlzhuanyi(dr["gongsi"]) + "','" + Convert.ToDateTime(dr["gengxinshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + sqlzhuanyi(dr["diqu"]) + "','" + sqlzhuanyi(dr["shangchuan"]) + "')";
                    }

                    //插入数据
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1);

                }
            }
            catch (Exception m) { MessageBox.Show(m.ToString()); }
        }


        /// <summary>
        /// Upserts huayan rows keyed on liushuihao, with progress shown on the shared bar and
        /// labels. Any exception ends the import and is shown in a message box.
        /// </summary>
        public void updatehuayan(string lianjie)//下载
        {
            // Upserts huayan rows keyed on liushuihao. For a non-Jet target the statements go
            // through sqlstringhuayan and are flushed both by size and on reaching the source row
            // count.
            try
            {
                //先取得要下载的记录数
                int yaoxiazaishuliang = 0;
                int daorujindu = 0;
                try
                {

                    // A failed count leaves yaoxiazaishuliang at 0. That also affects the final
                    // flush further down, which compares against this value.
                    string sql3 = "select count(*) as tiaoshu from huayan";
                    DataTable dt3 = AccessHelper.ExecuteDataTable(lianjie, sql3);
                    foreach (DataRow dr in dt3.Rows)
                    {
                        yaoxiazaishuliang = Convert.ToInt32(dr["tiaoshu"]);//要导入的记录数
                    }

                }
                catch { yaoxiazaishuliang = 0; }
                progressBar2.Maximum = yaoxiazaishuliang;//设置进度条最大值


                // select * returns every source column, but only the columns named below are
                // copied. A source table without one of those columns makes the row indexer throw
                // an ArgumentException.
                string sql = "select * from huayan";
                DataTable dt = AccessHelper.ExecuteDataTable(lianjie, sql);
                foreach (DataRow dr in dt.Rows)
                {

                    //检查本地化验库否存在该记录
                    string sql2 = "select count(*) from huayan where liushuihao='" + sqlzhuanyi(dr["liushuihao"]) + "'";
                    // The existence check matches the key on liushuihao in the target huayan
                    // table.
                    int shuguai = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql2));
                    string sql1 = "";
                    // In the UPDATE, riqi is written as yyyy-MM-dd HH:mm:ss. The INSERT writes
                    // riqi through DateTime.Parse followed by default string conversion, so its
                    // text follows the current culture's date format.
                    if (shuguai > 0)
                    {
                        //update 
                        sql1 = "update huayan set kahaoepc='" + sqlzhuanyi(dr["kahaoepc"]) + "',chehao='" + sqlzhuanyi(dr["chehao"]) + "',pinming='" + sqlzhuanyi(dr["pinming"]) + "',danwei='" + sqlzhuanyi(dr["danwei"]) + "',guige='" + sqlzhuanyi(dr["guige"]) + "'," +
                                        "bei1='" + sqlzhuanyi(dr["bei1"]) + "',bei2='" + sqlzhuanyi(dr["bei2"]) + "',bei3='" + sqlzhuanyi(dr["bei3"]) + "',bei4='" + sqlzhuanyi(dr["bei4"]) + "',bei5='" + sqlzhuanyi(dr["bei5"]) + "',bei6='" + sqlzhuanyi(dr["bei6"]) + "',bei7='" + sqlzhuanyi(dr["bei7"]) + "'," +
                                        "caozuoyuan='" + sqlzhuanyi(dr["caozuoyuan"]) + "',beiyong1='" + sqlzhuanyi(dr["beiyong1"]) + "',beiyong2='" + sqlzhuanyi(dr["beiyong2"]) + "',kou1='" + Convert.ToDouble(dr["kou1"]) + "',kou2='" + Convert.ToDouble(dr["kou2"]) + "',danjia='" + Convert.ToDouble(dr["danjia"]) + "',jine='" + Convert.ToDouble(dr["jine"]) + "'," +
                                        "yuanfa='" + Convert.ToDouble(dr["yuanfa"]) + "',yunfeidanjia='" + Convert.ToDouble(dr["yunfeidanjia"]) + "',yunfei='" + Convert.ToDouble(dr["yunfei"]) + "',riqi='" + Convert.ToDateTime(dr["riqi"]).ToString("yyyy-MM-dd HH:mm:ss") + "',dayincishu='" + Convert.ToInt32(dr["dayincishu"]) + "',biaoji='" + sqlzhuanyi(dr["biaoji"]) + "',bianhao='" + sqlzhuanyi(dr["bianhao"]) + "',gongsi='" + sqlzhuanyi(dr["gongsi"]) + "'," +
                                        "diqu='" + sqlzhuanyi(dr["diqu"]) + "',bangdanliushui='" + sqlzhuanyi(dr["bangdanliushui"]) + "',fujian1='" + Convert.ToDouble(dr["fujian1"]) + "',fujian2='" + Convert.ToDouble(dr["fujian2"]) + "',fujian3='" + Convert.ToDouble(dr["fujian3"]) + "',fujian4='" + Convert.ToDouble(dr["fujian4"]) + "',fujian5='" + Convert.ToDouble(dr["fujian5"]) + "',fujian6='" + Convert.ToDouble(dr["fujian6"]) + "',tiaoma='" + sqlzhuanyi(dr["tiaoma"]) + "',kahao='" + sqlzhuanyi(dr["kahao"]) + "'";
                        sql1 = sql1 + " where liushuihao='" + sqlzhuanyi(dr["liushuihao"]) + "'";

                    }
                    else
                    {
                        //insert
                        sql1 = "insert into huayan(liushuihao,kahaoepc,chehao,pinming,danwei,guige,bei1,bei2,bei3,bei4,bei5,bei6,bei7,caozuoyuan,beiyong1,beiyong2,kou1,kou2,danjia,jine,yuanfa,yunfeidanjia,yunfei,riqi,dayincishu,biaoji,bianhao,gongsi,diqu,bangdanliushui,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,tiaoma,kahao)values ";
                        sql1 = sql1 + "('" + sqlzhuanyi(dr["liushuihao"]) + "','" + sqlzhuanyi(dr["kahaoepc"]) + "','" + sqlzhuanyi(dr["chehao"]) + "','" + sqlzhuanyi(dr["pinming"]) + "','" + sqlzhuanyi(dr["danwei"]) + "',";
                        sql1 = sql1 + "'" + sqlzhuanyi(dr["guige"]) + "','" + sqlzhuanyi(dr["bei1"]) + "','" + sqlzhuanyi(dr["bei2"]) + "','" + sqlzhuanyi(dr["bei3"]) + "','" + sqlzhuanyi(dr["bei4"]) + "',";
                        sql1 = sql1 + "'" + sqlzhuanyi(dr["bei5"]) + "','" + sqlzhuanyi(dr["bei6"]) + "','" + sqlzhuanyi(dr["bei7"]) + "','" + sqlzhuanyi(dr["caozuoyuan"]) + "','" + sqlzhuanyi(dr["beiyong1"]) + "',";
                        sql1 = sql1 + "'" + sqlzhuanyi(dr["beiyong2"]) + "','" + Convert.ToDouble(dr["kou1"]) + "','" + Convert.ToDouble(dr["kou2"]) + "','" + Convert.ToDouble(dr["danjia"]) + "','" + Convert.ToDouble(dr["jine"]) + "','" + Convert.ToDouble(dr["yuanfa"]) + "','" + Convert.ToDouble(dr["yunfeidanjia"]) + "','" + Convert.ToDouble(dr["yunfei"]) + "','" + DateTime.Parse(dr["riqi"].ToString()) + "',";
                        sql1 = sql1 + "'" + Convert.ToInt32(dr["dayincishu"]) + "','" + sqlzhuanyi(dr["biaoji"]) + "','" + sqlzhuanyi(dr["bianhao"]) + "','" + sqlzhuanyi(dr["gongsi"]) + "','" + sqlzhuanyi(dr["diqu"]) + "','" + sqlzhuanyi(dr["bangdanliushui"]) + "','" + Convert.ToDouble(dr["fujian1"]) + "','" + Convert.ToDouble(dr["fujian2"]) + "','" + Convert.ToDouble(dr["fujian3"]) + "','" + Convert.ToDouble(dr["fujian4"]) + "','" + Convert.ToDouble(dr["fujian5"]) + "','" + Convert.ToDouble(dr["fujian6"]) + "',";
                        sql1 = sql1 + "'" + sqlzhuanyi(dr["tiaoma"]) + "','" + sqlzhuanyi(dr["kahao"]) + "'";
                        sql1 = sql1 + ")";
                    }
                    //插入数据
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        // With Jet each row's statement runs immediately, so progress here tracks
                        // rows that have actually been written.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1);
                        daorujindu++;

                    }
                    else
                    {
                        sqlstringhuayan.Add(sql1);
                        daorujindu++;
                        // A flush happens once the list passes 500 entries, so batches hold 501
                        // statements. The stray semicolon after this block is an empty statement.
                        if (sqlstringhuayan.Count > 500)
                        {
                            ExecuteSqlTran(sqlstringhuayan, Form1denglu.main.SQL);
                            sqlstringhuayan.Clear();
                        };
                        // This sends the remainder when the last counted row has been queued. For
                        // example, with 1200 rows, flushes happen at 501 and 1002, and the
                        // remaining 198 are sent here. If the count query gave 0, daorujindu is
                        // already 1 or more at this point, so this check never matches.
                        if (daorujindu == yaoxiazaishuliang)
                        {
                            // If the last row coincides with a size flush, for example at 501 rows
                            // in total, this call gets an empty list.
                            ExecuteSqlTran(sqlstringhuayan, Form1denglu.main.SQL);
                            sqlstringhuayan.Clear();
                        }
                    }
                    try
                    {
                        // Progress is updated after the increment, so the last pass shows 剩余:0 and
                        // a full bar.
                        label34.Text = "剩余:" + (yaoxiazaishuliang - daorujindu).ToString();
                        progressBar2.Value = daorujindu;
                        label33.Text = "正在导入化验结果...";
                    }
                    catch { }
                }
            }

            catch (Exception m) { MessageBox.Show(m.ToString()); }
        }
        /// <summary>
        /// Upserts guige rows keyed on name. It uses the daorujindu field rather than a local
        /// counter, and this method neither resets it nor sets progressBar2.Maximum.
        /// </summary>
        void updateguige(string lianjie)//更新规格
        {
            try
            {
                // The label shows the text held in Form1denglu.main.guigename rather than a fixed
                // table name.
                label33.Text = "正在导入  " + Form1denglu.main.guigename + " ...";
                string sql = "select name,leibie,jine,danjia,zhujifu,danjia2,danjia3,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie,yunfeijine from guige";
                DataTable dt = AccessHelper.ExecuteDataTable(lianjie, sql);
                foreach (DataRow dr in dt.Rows)
                {
                    //检查本地库是否存在该记录
                    string sql2 = "select count(*) from guige where name='" + sqlzhuanyi(dr["name"]) + "' ";
                    // The key is compared as text, so names that differ only in spacing count as
                    // different rows.
                    int shuguai = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql2));
                    string sql1 = "";
                    if (shuguai > 0)
                    {
                        //update 
                        sql1 = "update guige set leibie='" + sqlzhuanyi(dr["leibie"]) + "',jine='" + Convert.ToDouble(dr["jine"]) + "', danjia='" + Convert.ToDouble(dr["danjia"]) + "',zhujifu='" + sqlzhuanyi(dr["zhujifu"]) + "',danjia2='" + Convert.ToDouble(dr["danjia2"]) + "',danjia3='" + Convert.ToDouble(dr["danjia3"]) + "',gengxinshijian='" + Convert.ToDateTime(dr["gengxinshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "',gongsi='" + sqlzhuanyi(dr["gongsi"]) + "',bianhao='" + sqlzhuanyi(dr["bianhao"]) + "',diqu='" + sqlzhuanyi(dr["diqu"]) + "',jinchuleibie='" + sqlzhuanyi(dr["jinchuleibie"]) + "',yunfeijine='" + Convert.ToDouble(dr["yunfeijine"]) + "' where name='" + sqlzhuanyi(dr["name"]) + "'";
                    }
                    else
                    {
                        //insert
                        sql1 = "INSERT INTO guige(name,leibie,jine,danjia,zhujifu,danjia2,danjia3,gengxinshijian,gongsi,bianhao,diqu,jinchuleibie,yunfeijine)values('" + sqlzhuanyi(dr[0]) + "','" + sqlzhuanyi(dr[1]) + "','" + sqlzhuanyi(dr[2]) + "','" + sqlzhuanyi(dr[3]) + "','" + sqlzhuanyi(dr[4]) + "','" + sqlzhuanyi(dr[5]) + "','" + sqlzhuanyi(dr[6]) + "','" + Convert.ToDateTime(dr[7]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + sqlzhuanyi(dr[8]) + "','" + sqlzhuanyi(dr[9]) + "','" + sqlzhuanyi(dr[10]) + "','" + sqlzhuanyi(dr[11]) + "','" + Convert.ToDouble(dr["yunfeijine"]) + "')";
                    }
                    //插入数据
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        // daorujindu is incremented here without being reset by this method, so
                        // its value carries over from earlier changes to the field.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1);
                        daorujindu++;
                    }
                    else
                    {
                        // Statements join sqlstringyucunkuan, the same list used by
                        // updateyucunkuan and updatedanwei. Whatever another method left queued
                        // goes out in the same ExecuteSqlTran call.
                        sqlstringyucunkuan.Add(sql1);
                        daorujindu++;
                        if (sqlstringyucunkuan.Count > 300)
                        {
                            ExecuteSqlTran(sqlstringyucunkuan, Form1denglu.main.SQL);
                            sqlstringyucunkuan.Clear();
                        }
                    }
                    try
                    {
                        // Only the running count is shown, not a remaining figure. Setting Value
                        // past the bar's current Maximum throws, and the empty catch absorbs it.
                        label34.Text = daorujindu.ToString();
                        progressBar2.Value = daorujindu;
                    }
                    catch { }

                }
            }
            catch (Exception m) { MessageBox.Show(m.ToString()); }
        }
        /// <summary>
        /// Upserts danwei rows keyed on danweiname. It uses the same counter field, shared queue
        /// and 300-entry threshold as updateguige.
        /// </summary>
        void updatedanwei(string lianjie)//更新单位
        {
            try
            {
                // The label text comes from Form1denglu.main.danweiname.
                label33.Text = "正在导入  " + Form1denglu.main.danweiname + " ...";
                string sql = "select danweiname,leibie,danweileibie,yukuan,yudun,zhujifu,liushui,guige,bei1,bei2,bei3,bei4,bei5,hetongliang,bennianleiji,pin1,pin2,pin3,pin4,pin5,pin6,dan1,dan2,dan3,dan4,dan5,dan6,gengxinshijian,gongsi,youdanjia,bianhao,diqu from danwei";
                DataTable dt = AccessHelper.ExecuteDataTable(lianjie, sql);
                foreach (DataRow dr in dt.Rows)
                {
                    //检查本地库是否存在该记录
                    string sql2 = "select count(*) from danwei where danweiname='" + sqlzhuanyi(dr["danweiname"]) + "'";
                    // Every source row costs one existence query against the target, matched on
                    // danweiname.
                    int shuguai = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql2));
                    string sql1 = "";
                    if (shuguai > 0)
                    {
                        //update 
                        sql1 = "update danwei set danweileibie='" + sqlzhuanyi(dr["danweileibie"]) + "',yukuan= '" + Convert.ToDouble(dr["yukuan"]) + "',yudun='" + Convert.ToDouble(dr["yudun"]) + "',zhujifu='" + sqlzhuanyi(dr["zhujifu"]) + "',liushui='" + sqlzhuanyi(dr["liushui"]) + "',guige='" + sqlzhuanyi(dr["guige"]) + "',bei1='" + sqlzhuanyi(dr["bei1"]) + "',bei2='" + sqlzhuanyi(dr["bei2"]) + "',bei3='" + sqlzhuanyi(dr["bei3"]) + "',bei4='" + sqlzhuanyi(dr["bei4"]) + "',bei5='" + sqlzhuanyi(dr["bei5"]) + "',hetongliang= '" + Convert.ToDouble(dr["hetongliang"]) + "',bennianleiji='" + Convert.ToDouble(dr["bennianleiji"]) + "',pin1='" + sqlzhuanyi(dr["pin1"]) + "',pin2='" + sqlzhuanyi(dr["pin2"]) + "',pin3='" + sqlzhuanyi(dr["pin3"]) + "',pin4='" + sqlzhuanyi(dr["pin4"]) + "',pin5='" + sqlzhuanyi(dr["pin5"]) + "'," +
                                        "pin6='" + sqlzhuanyi(dr["pin6"]) + "',dan1='" + Convert.ToDouble(dr["dan1"]) + "',dan2='" + Convert.ToDouble(dr["dan2"]) + "',dan3='" + Convert.ToDouble(dr["dan3"]) + "',dan4='" + Convert.ToDouble(dr["dan4"]) + "',dan5='" + Convert.ToDouble(dr["dan5"]) + "',dan6='" + Convert.ToDouble(dr["dan6"]) + "',youdanjia='" + sqlzhuanyi(dr["youdanjia"]) + "',gengxinshijian='" + Convert.ToDateTime(dr["gengxinshijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "',gongsi='" + sqlzhuanyi(dr["gongsi"]) + "',bianhao='" + sqlzhuanyi(dr["bianhao"]) + "',leibie='" + sqlzhuanyi(dr["leibie"]) + "',diqu='" + sqlzhuanyi(dr["diqu"]) + "' where danweiname='" + sqlzhuanyi(dr["danweiname"]) + "'";

                    }
                    else
                    {
                        //insert
                    sql1 = "INSERT INTO danwei(danweiname,leibie,danweileibie,yukuan,yudun,zhujifu,liushui,guige,bei1,bei2,bei3,bei4,bei5,hetongliang,bennianleiji,pin1,pin2,pin3,pin4,pin5,pin6,dan1,dan2,dan3,dan4,dan5,dan6,gengxinshijian,gongsi,youdanjia,bianhao,diqu)values('" + sqlzhuanyi(dr[0]) + "','" + sqlzhuanyi(dr[1]) + "','" + sqlzhuanyi(dr[2]) + "','" + sqlzhuanyi(dr[3]) + "','" + sqlzhuanyi(dr[4]) + "','" + sqlzhuanyi(dr[5]) + "','" + sqlzhuanyi(dr[6]) + "','" + sqlzhuanyi(dr[7]) + "','" + sqlzhuanyi(dr[8]) + "','" + sqlzhuanyi(dr[9]) + "','" + sqlzhuanyi(dr[10]) + "','" + sqlzhuanyi(dr[11]) + "','" + sqlzhuanyi(dr[12]) + "','" + sqlzhuanyi(dr[13]) + "','" + sqlzhuanyi(dr[14]) + "','" + sqlzhuanyi(dr[15]) + "','" + sqlzhuanyi(dr[16]) + "','" + sqlzhuanyi(dr[17]) + "','" + sqlzhuanyi(dr[18]) + "','" + sqlzhuanyi(dr[19]) + "','" + sqlzhuanyi(dr[20]) + "','" + sqlzhuanyi(dr[21]) + "','" + sqlzhuanyi(dr[22]) + "','" + sqlzhuanyi(dr[23]) + "','" + sqlzhuanyi(dr[24]) + "','" + sqlzhuanyi(dr[25]) + "','" + sqlzhuanyi(dr[26]) + "','" + Convert.ToDateTime(dr[27]).ToString("yyyy-MM-dd HH:mm:ss") + "','" + sqlzhuanyi(dr[28]) + "','" + sqlzhuanyi(dr[29]) + "','" + sqlzhuanyi(dr[30]) + "','" + sqlzhuanyi(dr[31]) + "')";
                    }

                    //插入数据
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1);
                        daorujindu++;
                    }
                    else
                    {
                        // Queued statements are only sent once the list passes 300 entries.
                        // Entries still in the list at the end stay in the field for the next
                        // method that uses it.
                        sqlstringyucunkuan.Add(sql1);
                        daorujindu++;
                        if (sqlstringyucunkuan.Count > 300)
                        {
                            ExecuteSqlTran(sqlstringyucunkuan, Form1denglu.main.SQL);
                            sqlstringyucunkuan.Clear();
                        }
                    }
                    try
                    {
                        // The label shows the running count, whose value depends on how the field
                        // stood before this method ran.
                        label34.Text = daorujindu.ToString();
                        progressBar2.Value = daorujindu;
                    }
                    catch { }

                }
            }
            catch (Exception m) { MessageBox.Show(m.ToString()); }
        }
    }
}
