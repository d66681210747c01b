/*
 * Copies data from an Access backup file, named by the path in textBox1, into the program's main
 * database, whose connection string is Form1denglu.main.SQL. daorushuju first runs a fixed
 * sequence of table steps: companies, colours, goods, product names, units, specs, the enabled bei
 * tables, serial numbers, prepaid records, vehicle numbers and assay records. Each step is guarded
 * by its own try. It then sends any pending prepaid statements and walks the weighing records.
 * Each weighing record either updates the main-database row with the same liushuihao or is
 * inserted as a new row. Statements run at once when the main database is also Access and are
 * batched otherwise. SqlShuzi and SqlRiqi turn the backup's number and date fields into SQL
 * literals while those statements are built. When the last counted weighing row is written, the
 * company table is flagged, the running flags are cleared and the application restarts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Daochutaozhang : ImeForm
    {
        /// <summary>
        /// Holds the backup file path, which is placed after "Data Source=" in the Jet connection
        /// string. It must name a readable Access file before daorushuju is called.
        /// </summary>
        private TextBox textBox1;

        /// <summary>
        /// Used in two stages: first with a maximum of 3000 during the table steps, then with
        /// daorucount as the maximum while weighing rows are imported. It is hidden when a progress
        /// update throws or when the import ends.
        /// </summary>
        private ProgressBar progressBar2;
        /// <summary>
        /// Shows which stage is running and is cleared once the weighing import finishes.
        /// </summary>
        private Label label33;
        /// <summary>
        /// Shows how many weighing rows are left, computed as daorucount minus the rows processed
        /// so far, and is hidden at the end.
        /// </summary>
        private Label label34;
        /// <summary>
        /// Number of weighing rows the backup reports through a count query. It becomes the
        /// progress maximum and is the count at which the last batch is sent and the finishing
        /// steps run. If the count query fails, the field keeps whatever value it held before.
        /// </summary>
        private int daorucount;

        /// <summary>
        /// 备份记录里的数字字段写成SQL值: 空的 (DBNull 或 "") 写 0, 与表里数字列的默认值一样
        /// </summary>
        private static string SqlShuzi(object zhi)
        {
            return Convert.ToString(zhi) == "" ? "'0'" : "'" + Convert.ToDouble(zhi) + "'";
        }

        /// <summary>
        /// 备份记录里的日期字段写成SQL值 (yyyy-MM-dd HH:mm:ss): 空的 (如没作废、没结算的记录) 写 NULL
        /// </summary>
        private static string SqlRiqi(object zhi)
        {
            // An empty value gives the bare keyword NULL without quotes, so the column is left
            // empty. Any other value goes through Convert.ToDateTime and is quoted. A value that
            // cannot be read as a date throws, just as in SqlShuzi.
            return Convert.ToString(zhi) == "" ? "NULL" : "'" + Convert.ToDateTime(zhi).ToString("yyyy-MM-dd HH:mm:ss") + "'";
        }

        /// <summary>
        /// Runs on the calling thread in a fixed order: table steps, then the pending prepaid
        /// statements, then the weighing records. The last counted weighing row triggers the
        /// finishing steps and the restart.
        /// </summary>
        public void daorushuju()
        {
            // Opens the backup through the Jet 4.0 OLE DB provider. The same string is passed to
            // every step below and used for the two weighing queries against the backup.
            string oleConstr = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + textBox1.Text + ";Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";

            // Anything not caught by an inner step lands in the outer catch. That catch hides the
            // bar, shows the exception and stops the import.
            try
            {
            this.Text = "正在进行数据导入操作!需要一定时间,请耐心等候!";
            progressBar2.Visible = true;
            progressBar2.Maximum = 3000;

            #region//公司
            // Each step has its own try, so a failure in one table does not stop the steps after
            // it. Here and in the product-name step the exception is dropped without a message;
            // the other steps show it and carry on.
            try
            {
                updateGongsibiao(oleConstr);
            }
            catch (Exception)
            {
            }

            #endregion


            #region//颜色
            try
            {
                updateColorbiao(oleConstr);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            #endregion

            #region//进厂货
            try
            {
                updatejinchuhuo(oleConstr);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            #endregion


            #region//品名
            try
            {
                updatepinming(oleConstr);
            }
            catch
            {
            }
            #endregion 


            #region//单位
            try
            {
                updatedanwei(oleConstr);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            #endregion


            #region//规格
            try
            {
                updateguige(oleConstr);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            #endregion

            #region//备1
            try
            {
                // A bei step runs only when its enable flag on the main form is exactly "1". Any
                // other value, including an empty one, skips that table, and the same rule holds
                // for bei2 to bei7.
                if (Form1denglu.main.qiyongbei1 == "1")
                {
                    updatebei1(oleConstr);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            #endregion

            #region//备2
            try
            {
                if (Form1denglu.main.qiyongbei2 == "1")
                {
                    updatebei2(oleConstr);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            #endregion

            #region//备3
            try
            {
                if (Form1denglu.main.qiyongbei3 == "1")
                {
                    updatebei3(oleConstr);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            #endregion

            #region//备4
            try
            {
                if (Form1denglu.main.qiyongbei4 == "1")
                {
                    updatebei4(oleConstr);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            #endregion

            #region//备5
            try
            {
                if (Form1denglu.main.qiyongbei5 == "1")
                {
                    updatebei5(oleConstr);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            #endregion

            #region//备6
            try
            {
                if (Form1denglu.main.qiyongbei6 == "1")
                {
                    updatebei6(oleConstr);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            #endregion

            #region//备7
            try
            {
                if (Form1denglu.main.qiyongbei7 == "1")
                {
                    updatebei7(oleConstr);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            #endregion


            #region//流水号记录
            try
            {
                updateLiushuihaobiao(oleConstr);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            #endregion

            #region//预存款记录
            try
            {
            updateyucunkuan(oleConstr);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            #endregion


            #region//车号统计
            try
            {
                updatechechehao(oleConstr);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            #endregion

            #region//化验记录
            try
            {
                // Assay records are imported whenever the sales setting is anything other than
                // "0", so an empty value still enables this step.
                if (Form1denglu.main.qiyongxiaoshou != "0")
                {
                    updatehuayan(oleConstr);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            #endregion

            // Runs after every table step and before the weighing rows, so these statements reach
            // the main database in one ExecuteSqlTran call ahead of the weighing records. Clearing
            // the list afterwards keeps them from being sent a second time.
            if (sqlstringyucunkuan.Count > 0)//导完预存款 再额外加一次  看一次导的数据需要在加一次的数据
            {
                ExecuteSqlTran(sqlstringyucunkuan, Form1denglu.main.SQL);
                sqlstringyucunkuan.Clear();
            }
            #region//称重
            string sqlc;

            // If the count query fails, label33 may already show the weighing stage while
            // daorucount keeps its earlier value, and the import goes on.
            try
            {
                label33.Text = "正在导入  过磅记录 ...";

                sqlc = "select count(*) from chengzhong";

                daorucount = Convert.ToInt32(AccessHelper.ExecuteScalar(oleConstr, sqlc));//获取需要导入的数量
            }
            catch
            {
            }


            string sql = "select * from chengzhong";
            // Loads all weighing rows of the backup into memory at once. A failure here is not
            // caught locally and ends the import through the outer catch.
            DataTable dtc = AccessHelper.ExecuteDataTable(oleConstr, sql);
            progressBar2.Visible = true;
            // Maximum rejects negative values. If setting it throws, the bar is hidden and the
            // loop still runs.
            try
            {
                progressBar2.Maximum = daorucount;
            }
            catch
            {
                progressBar2.Visible = false;
            }

            int count = 0;

            string liushuihao;

            // The main database decides between UPDATE and INSERT for each backup row. Running the
            // import twice therefore updates matching rows rather than adding them again, as long
            // as liushuihao matches.
            foreach (DataRow rw in dtc.Rows)
            {
                // liushuihao holds the existence query text here, not the serial number. The query
                // counts main-database rows that carry the backup row's liushuihao.
                liushuihao = "select count(*) from chengzhong where liushuihao='" + SqlText(rw["liushuihao"]) + "'";

                int existing = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, liushuihao));

                string str = "";

                // liushuihao is the match key and is not in the SET list; every other listed
                // column is overwritten with the backup value. Empty numbers become 0 and empty
                // dates become NULL. A column added here must also be added to the INSERT branch.
                if (existing > 0)
                {
                    str = "update chengzhong set chehao='" + SqlText(rw["chehao"]) + "',pinming='" + SqlText(rw["pinming"]) + "',danwei='" + SqlText(rw["danwei"]) + "',maozhong=" + SqlShuzi(rw["maozhong"]) + ",pizhong=" + SqlShuzi(rw["pizhong"]) + ",jingzhong=" + SqlShuzi(rw["jingzhong"]) + ",maozhongsibang='" + SqlText(rw["maozhongsibang"]) + "',pizhongsibang='" + SqlText(rw["pizhongsibang"]) + "',";

                    // Dates are written in a fixed yyyy-MM-dd HH:mm:ss form, so the text does not
                    // depend on the machine's date settings; an empty date goes in as NULL, an empty number as 0.
                    str += "maozhongshijian=" + SqlRiqi(rw["maozhongshijian"]) + ",pizhongshijian=" + SqlRiqi(rw["pizhongshijian"]) + ",riqi=" + SqlRiqi(rw["riqi"]) + ",daxie='" + SqlText(rw["daxie"]) + "',zhefangxishu='" + SqlText(rw["zhefangxishu"]) + "',fangliang=" + SqlShuzi(rw["fangliang"]) + ",feiyong=" + SqlShuzi(rw["feiyong"]) + ",";

                    str += "wancheng='" + SqlText(rw["wancheng"]) + "',zhongliang='" + SqlText(rw["zhongliang"]) + "',lingkoupinming='" + SqlText(rw["lingkoupinming"]) + "',shijikouliang=" + SqlShuzi(rw["shijikouliang"]) + ",lingkou=" + SqlShuzi(rw["lingkou"]) + ",lingkou2=" + SqlShuzi(rw["lingkou2"]) + ",shizhong=" + SqlShuzi(rw["shizhong"]) + ",danjia=" + SqlShuzi(rw["danjia"]) + ",bei1='" + SqlText(rw["bei1"]) + "',feiyong2=" + SqlShuzi(rw["feiyong2"]) + ",bei2='" + SqlText(rw["bei2"]) + "',guige='" + SqlText(rw["guige"]) + "',";

                    str += "zhuangtai='" + SqlText(rw["zhuangtai"]) + "',zuofeishijian=" + SqlRiqi(rw["zuofeishijian"]) + ",fahuoyuan='" + SqlText(rw["fahuoyuan"]) + "',fuyongshijian=" + SqlRiqi(rw["fuyongshijian"]) + ",zhenghao='" + SqlText(rw["zhenghao"]) + "',jinedaxie='" + SqlText(rw["jinedaxie"]) + "',xiugaishijian=" + SqlRiqi(rw["xiugaishijian"]) + ",erpdouble=" + SqlShuzi(rw["erpdouble"]) + ",leijicheci=" + SqlShuzi(rw["leijicheci"]) + ",";

                    str += "leijifang=" + SqlShuzi(rw["leijifang"]) + ",leijizhong=" + SqlShuzi(rw["leijizhong"]) + ",leijijine=" + SqlShuzi(rw["leijijine"]) + ",yuanfa=" + SqlShuzi(rw["yuanfa"]) + ",sunhao=" + SqlShuzi(rw["sunhao"]) + ",yucunliushui='" + SqlText(rw["yucunliushui"]) + "',bei3='" + SqlText(rw["bei3"]) + "',bei4='" + SqlText(rw["bei4"]) + "',bei5='" + SqlText(rw["bei5"]) + "',pizhongyichang='" + SqlText(rw["pizhongyichang"]) + "',yichangxinxi='" + SqlText(rw["yichangxinxi"]) + "',diqu='" + SqlText(rw["diqu"]) + "',quhao='" + SqlText(rw["quhao"]) + "',";

                    str += "gongsi='" + SqlText(rw["gongsi"]) + "',zidingliushui='" + SqlText(rw["zidingliushui"]) + "',leixing='" + SqlText(rw["leixing"]) + "',bei6='" + SqlText(rw["bei6"]) + "',bei7='" + SqlText(rw["bei7"]) + "',shangchuan='" + SqlText(rw["shangchuan"]) + "',jiesuan='" + SqlText(rw["jiesuan"]) + "',jiesuanriqi=" + SqlRiqi(rw["jiesuanriqi"]) + ",jiesuanbeizhu='" + SqlText(rw["jiesuanbeizhu"]) + "',shangchuanshijian=" + SqlRiqi(rw["shangchuanshijian"]) + ",jinxiaoliushui='" + SqlText(rw["jinxiaoliushui"]) + "',shuifenkouzhong=" + SqlShuzi(rw["shuifenkouzhong"]) + ",";

                    str += "yunfeidanjia=" + SqlShuzi(rw["yunfeidanjia"]) + ",yingjieyunfei=" + SqlShuzi(rw["yingjieyunfei"]) + ",yunfeijine=" + SqlShuzi(rw["yunfeijine"]) + ",kouyunfei=" + SqlShuzi(rw["kouyunfei"]) + ",kouhuokuan=" + SqlShuzi(rw["kouhuokuan"]) + ",yunfeidaxie='" + SqlText(rw["yunfeidaxie"]) + "',shijiliushui='" + SqlText(rw["shijiliushui"]) + "',fujian1=" + SqlShuzi(rw["fujian1"]) + ",fujian2=" + SqlShuzi(rw["fujian2"]) + ",fujian3=" + SqlShuzi(rw["fujian3"]) + ",fujian4=" + SqlShuzi(rw["fujian4"]) + ",fujian5=" + SqlShuzi(rw["fujian5"]) + ",fujian6=" + SqlShuzi(rw["fujian6"]) + ",";

                    str += "fajian1=" + SqlShuzi(rw["fajian1"]) + ",fajian2=" + SqlShuzi(rw["fajian2"]) + ",fajian3=" + SqlShuzi(rw["fajian3"]) + ",fajian4=" + SqlShuzi(rw["fajian4"]) + ",beiyongjine=" + SqlShuzi(rw["beiyongjine"]) + ",tebieshu1=" + SqlShuzi(rw["tebieshu1"]) + ",tebieshu2=" + SqlShuzi(rw["tebieshu2"]) + ",tebiewenzi='" + SqlText(rw["tebiewenzi"]) + "',baoguanyijian='" + SqlText(rw["baoguanyijian"]) + "',bianhao='" + SqlText(rw["bianhao"]) + "',fuhe='" + SqlText(rw["fuhe"]) + "',cangguan='" + SqlText(rw["cangguan"]) + "',yifuhe='" + SqlText(rw["yifuhe"]) + "',liuliang=" + SqlShuzi(rw["liuliang"]) + ",liusunhao=" + SqlShuzi(rw["liusunhao"]) + ",";

                    str += "beiyong1=" + SqlShuzi(rw["beiyong1"]) + ",beiyong2=" + SqlShuzi(rw["beiyong2"]) + ",zhuangxiefei=" + SqlShuzi(rw["zhuangxiefei"]) + ",guoqiaofei=" + SqlShuzi(rw["guoqiaofei"]) + ",jiayoufei=" + SqlShuzi(rw["jiayoufei"]) + ",xiuchefei=" + SqlShuzi(rw["xiuchefei"]) + ",qitafei=" + SqlShuzi(rw["qitafei"]) + ",tiaoma='" + SqlText(rw["tiaoma"]) + "',kahao='" + SqlText(rw["kahao"]) + "',jiesuanliushui='" + SqlText(rw["jiesuanliushui"]) + "',piciliushui='" + SqlText(rw["piciliushui"]) + "' ";

                    str += " where liushuihao='" + SqlText(rw["liushuihao"]) + "'";
                }
                else
                {
                    // The column list and the values built below must keep the same order and
                    // count. Adding or removing a column on only one side shifts every later value
                    // into the wrong column or makes the statement fail.
                    str = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,";

                    str += "lingkou2, shizhong,danjia,bei1,feiyong2,bei2,guige,zhuangtai,zuofeishijian,fahuoyuan,fuyongshijian,zhenghao,jinedaxie,xiugaishijian,erpdouble,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,leixing,bei6,bei7,shangchuan,jiesuan,jiesuanriqi,jiesuanbeizhu,shangchuanshijian,jinxiaoliushui,shuifenkouzhong,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,yunfeidaxie,shijiliushui,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,fajian1,fajian2,fajian3,fajian4,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,baoguanyijian,bianhao,fuhe,cangguan,yifuhe,liuliang,liusunhao,beiyong1,beiyong2,zhuangxiefei,guoqiaofei,jiayoufei,xiuchefei,qitafei,tiaoma,kahao,jiesuanliushui,piciliushui)values(";

                    str += "'" + SqlText(rw["liushuihao"]) + "','" + SqlText(rw["chehao"]) + "','" + SqlText(rw["pinming"]) + "','" + SqlText(rw["danwei"]) + "'," + SqlShuzi(rw["maozhong"]) + "," + SqlShuzi(rw["pizhong"]) + "," + SqlShuzi(rw["jingzhong"]) + ",'" + SqlText(rw["maozhongsibang"]) + "','" + SqlText(rw["pizhongsibang"]) + "',";

                    str += SqlRiqi(rw["maozhongshijian"]) + "," + SqlRiqi(rw["pizhongshijian"]) + "," + SqlRiqi(rw["riqi"]) + ",'" + SqlText(rw["daxie"]) + "','" + SqlText(rw["zhefangxishu"]) + "'," + SqlShuzi(rw["fangliang"]) + "," + SqlShuzi(rw["feiyong"]) + ",";

                    str += "'" + SqlText(rw["wancheng"]) + "','" + SqlText(rw["zhongliang"]) + "','" + SqlText(rw["lingkoupinming"]) + "'," + SqlShuzi(rw["shijikouliang"]) + "," + SqlShuzi(rw["lingkou"]) + "," + SqlShuzi(rw["lingkou2"]) + "," + SqlShuzi(rw["shizhong"]) + "," + SqlShuzi(rw["danjia"]) + ",'" + SqlText(rw["bei1"]) + "'," + SqlShuzi(rw["feiyong2"]) + ",";

                    str += "'" + SqlText(rw["bei2"]) + "','" + SqlText(rw["guige"]) + "','" + SqlText(rw["zhuangtai"]) + "'," + SqlRiqi(rw["zuofeishijian"]) + ",'" + SqlText(rw["fahuoyuan"]) + "'," + SqlRiqi(rw["fuyongshijian"]) + ",'" + SqlText(rw["zhenghao"]) + "','" + SqlText(rw["jinedaxie"]) + "'," + SqlRiqi(rw["xiugaishijian"]) + "," + SqlShuzi(rw["erpdouble"]) + "," + SqlShuzi(rw["leijicheci"]) + ",";

                    str += SqlShuzi(rw["leijifang"]) + "," + SqlShuzi(rw["leijizhong"]) + "," + SqlShuzi(rw["leijijine"]) + "," + SqlShuzi(rw["yuanfa"]) + "," + SqlShuzi(rw["sunhao"]) + ",'" + SqlText(rw["yucunliushui"]) + "','" + SqlText(rw["bei3"]) + "','" + SqlText(rw["bei4"]) + "','" + SqlText(rw["bei5"]) + "','" + SqlText(rw["pizhongyichang"]) + "','" + SqlText(rw["yichangxinxi"]) + "','" + SqlText(rw["diqu"]) + "','" + SqlText(rw["quhao"]) + "',";
                    str += "'" + SqlText(rw["gongsi"]) + "','" + SqlText(rw["zidingliushui"]) + "','" + SqlText(rw["leixing"]) + "','" + SqlText(rw["bei6"]) + "','" + SqlText(rw["bei7"]) + "','" + SqlText(rw["shangchuan"]) + "','" + SqlText(rw["jiesuan"]) + "'," + SqlRiqi(rw["jiesuanriqi"]) + ",'" + SqlText(rw["jiesuanbeizhu"]) + "'," + SqlRiqi(rw["shangchuanshijian"]) + ",'" + SqlText(rw["jinxiaoliushui"]) + "'," + SqlShuzi(rw["shuifenkouzhong"]) + ",";

                    str += SqlShuzi(rw["yunfeidanjia"]) + "," + SqlShuzi(rw["yingjieyunfei"]) + "," + SqlShuzi(rw["yunfeijine"]) + "," + SqlShuzi(rw["kouyunfei"]) + "," + SqlShuzi(rw["kouhuokuan"]) + ",'" + SqlText(rw["yunfeidaxie"]) + "','" + SqlText(rw["shijiliushui"]) + "'," + SqlShuzi(rw["fujian1"]) + "," + SqlShuzi(rw["fujian2"]) + "," + SqlShuzi(rw["fujian3"]) + "," + SqlShuzi(rw["fujian4"]) + "," + SqlShuzi(rw["fujian5"]) + "," + SqlShuzi(rw["fujian6"]) + ",";

                    str += SqlShuzi(rw["fajian1"]) + "," + SqlShuzi(rw["fajian2"]) + "," + SqlShuzi(rw["fajian3"]) + "," + SqlShuzi(rw["fajian4"]) + "," + SqlShuzi(rw["beiyongjine"]) + "," + SqlShuzi(rw["tebieshu1"]) + "," + SqlShuzi(rw["tebieshu2"]) + ",'" + SqlText(rw["tebiewenzi"]) + "','" + SqlText(rw["baoguanyijian"]) + "','" + SqlText(rw["bianhao"]) + "','" + SqlText(rw["fuhe"]) + "','" + SqlText(rw["cangguan"]) + "','" + SqlText(rw["yifuhe"]) + "'," + SqlShuzi(rw["liuliang"]) + "," + SqlShuzi(rw["liusunhao"]) + ",";

                    str += SqlShuzi(rw["beiyong1"]) + "," + SqlShuzi(rw["beiyong2"]) + "," + SqlShuzi(rw["zhuangxiefei"]) + "," + SqlShuzi(rw["guoqiaofei"]) + "," + SqlShuzi(rw["jiayoufei"]) + "," + SqlShuzi(rw["xiuchefei"]) + "," + SqlShuzi(rw["qitafei"]) + ",'" + SqlText(rw["tiaoma"]) + "','" + SqlText(rw["kahao"]) + "','" + SqlText(rw["jiesuanliushui"]) + "','" + SqlText(rw["piciliushui"]) + "')";
                }

                // When the main database is also Access, each statement is sent on its own with no
                // batching. Any other main database receives the statements in ExecuteSqlTran
                // batches.
                if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                {
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, str);
                    count += 1;
                }
                else
                {
                    sqlstring.Add(str);//循环添加
                    count += 1;
                    // With daorucount 1200, batches go out at 500 and 1000, and the remaining 200
                    // are sent by the check below when count reaches 1200.
                    if (sqlstring.Count == 500)//满500条就执行一次  然后继续添加
                    {
                        ExecuteSqlTran(sqlstring, Form1denglu.main.SQL);
                        sqlstring.Clear();
                    }

                    // This check compares against daorucount, not the row total of dtc, so the
                    // leftover batch is sent only when count lands exactly on that value.
                    if (count == daorucount)//最后条数不够500条 就再执行一次
                    {
                        ExecuteSqlTran(sqlstring, Form1denglu.main.SQL);
                        sqlstring.Clear();
                    }
                }

                // Setting Value above Maximum throws, for example when the backup holds more rows
                // than the count query reported. The bar is then hidden and the loop continues.
                try
                {
                    label34.Text = "剩余:" + (daorucount - count).ToString();
                    progressBar2.Value = count;
                }
                catch
                {
                    progressBar2.Visible = false;
                }
                // The finishing steps sit inside the loop, so they run only on the row that brings
                // count to daorucount. When dtc has no rows, the loop body never runs and neither
                // do they.
                if (count == daorucount)//导完了执行一些操作 方便程序启动后简单判断
                {
                    progressBar2.Visible = false;

                    string str1 = "";
                    // The update has no where clause, so every row of gongsi gets sanhao '99' when
                    // crm is off and '0' when it is on.
                    if (!Form1denglu.main.crm)
                    {
                        str1 = "update gongsi set sanhao='99'";
                    }
                    else
                    {
                        str1 = "update gongsi set sanhao='0'";
                    }
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, str1);

                    TopMost = false;
                    MessageBox.Show("导入数据成功!", "操作提示!");
                    Text = "导入数据完成!";
                    label33.Text = "";
                    label34.Visible = false;

                    // The three running flags are cleared before Application.Restart, which closes
                    // this instance and starts a new one.
                    Form1denglu.main.bRunning = false;
                    Form1denglu.main.bRunning2 = false;
                    Form1denglu.main.bRunning3 = false;

                    System.Windows.Forms.Application.Restart();
                }
            }
            #endregion

            }
            catch (Exception ee)
            {
                // Statements still waiting in sqlstring at this point are not sent. An exception
                // in the middle of the loop therefore leaves only the batches, or single Access
                // statements, that already ran in the main database.
                progressBar2.Visible = false;
                MessageBox.Show(ee.ToString());
                return;
            }
        }
    }
}
