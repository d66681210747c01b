/*
 * Copies two tables row by row from a database reached through a passed-in connection string into
 * the one reached through Form1denglu.main.SQL. Rows are read with AccessHelper.ExecuteDataTable
 * and written with AccessHelper.ExecuteNonQuery. updatejinchuhuo turns each jinchuhuo row into six
 * UPDATE statements built as text, while updateLiushuihaobiao sends one UPDATE per liushuihao row,
 * and EscapeSql prepares the text values for both. Both methods share the daorujindu field and
 * progressBar2: the first sets the counter to 90, the second adds one per row and moves the bar's
 * Maximum with it, so what the bar shows depends on which runs first. updatejinchuhuo lets
 * exceptions reach its caller, while updateLiushuihaobiao shows them and returns normally.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Imaging;

namespace JALBELIO
{
    public partial class Daochutaozhang : ImeForm
    {
        /// <summary>
        /// Turns a cell value into text that fits inside a single-quoted SQL literal by doubling
        /// each apostrophe, so a'b becomes a''b and the quote cannot end the literal early.
        /// Convert.ToString returns an empty string for null and DBNull, so an empty cell is
        /// written as ''.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 导入进货桌账表格数据
        /// </summary>
        public void updatejinchuhuo(string connectstring)
        {
            // Reads every row and column of jinchuhuo through the connection string passed in, but
            // all the writes below go through Form1denglu.main.SQL. The source and target are
            // therefore separate connections.
            string abc = "select * from jinchuhuo";
            DataTable ds = AccessHelper.ExecuteDataTable(connectstring, abc);
            // Each of the six strings holds one UPDATE that covers its own slice of the table's
            // columns. A row's data is written in six separate round trips, in order from update1
            // to update6.
            string update1;
            string update2;
            string update3;
            string update4;
            string update5;
            string update6;
            // None of the statements has a WHERE clause, so each one sets its columns on every row
            // of the target jinchuhuo. With several source rows, each later row overwrites the
            // earlier one and the last row's values are the ones left. With zero source rows
            // nothing is written and the progress bar is not touched.
            foreach (DataRow row in ds.Rows)
            {
                update1 = @"UPDATE jinchuhuo set ";
                // Each text value goes through EscapeSql and is wrapped in quotes. The DataRow
                // indexer throws ArgumentException if the source table lacks a named column, so
                // both tables need every column listed here.
                update1 = update1 + "pinmingjin='" + EscapeSql(row["pinmingjin"]) + "',danweijin='" + EscapeSql(row["danweijin"]) + "',guigejin='" + EscapeSql(row["guigejin"]) + "',bei1jin='" + EscapeSql(row["bei1jin"]) + "', bei2jin ='"
                     + EscapeSql(row["bei2jin"]) + "', bei3jin ='" + EscapeSql(row["bei3jin"]) + "', bei4jin ='" + EscapeSql(row["bei4jin"]) + "',bei5jin='" + EscapeSql(row["bei5jin"]) + "',danjiajin='" + EscapeSql(row["danjiajin"]) + "',";
                update1 = update1 + "kou1jin='" + EscapeSql(row["kou1jin"]) + "', kou2jin ='" + EscapeSql(row["kou2jin"])
                      + "',yuanfajin='" + EscapeSql(row["yuanfajin"]) + "',fangxijin='" + EscapeSql(row["fangxijin"]) + "',pinmingxiao='" + EscapeSql(row["pinmingxiao"]) + "',";
                update1 = update1 + "danweixiao='" + EscapeSql(row["danweixiao"]) + "',guigexiao='" + EscapeSql(row["guigexiao"])
                      + "',bei1xiao='" + EscapeSql(row["bei1xiao"]) + "',bei2xiao='" + EscapeSql(row["bei2xiao"]) + "',bei3xiao='" + EscapeSql(row["bei3xiao"]) + "',";
                update1 = update1 + "bei4xiao='" + EscapeSql(row["bei4xiao"]) + "',danjiaxiao='" + EscapeSql(row["danjiaxiao"]) + "', kou1xiao='" + EscapeSql(row["kou1xiao"]) + "',kou2xiao='" + EscapeSql(row["kou2xiao"]) + "',";
                update1 = update1 + "yuanfaxiao='" + EscapeSql(row["yuanfaxiao"]) + "',fangxixiao='" + EscapeSql(row["fangxixiao"]) + "', pinmingnei='" + EscapeSql(row["pinmingnei"]) + "',danweinei='" + EscapeSql(row["danweinei"]) + "',guigenei='" + EscapeSql(row["guigenei"])
                                                         + "'";
                // Each of the six statements has its own catch, which passes a failure on to the
                // caller. Statements already run for that row stay applied.
                try
                {
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, update1);
                }
                catch
                {
                    // A bare throw rethrows the same exception with its original stack trace. It
                    // also ends the foreach, so later source rows are not processed.
                    throw;
                }

                update2 = @"UPDATE jinchuhuo set ";
                // The second slice starts with the bei1nei to bei5nei columns, continuing where
                // update1 stopped at guigenei. Each piece must end with "'," except the last,
                // which closes with a single quote and no comma.
                update2 = update2 + "bei1nei='" + EscapeSql(row["bei1nei"]) + "',bei2nei='" + EscapeSql(row["bei2nei"]) + "',bei3nei='" + EscapeSql(row["bei3nei"]) + "',bei4nei='" + EscapeSql(row["bei4nei"]) + "',bei5nei='" + EscapeSql(row["bei5nei"]) + "',";
                update2 = update2 + "danjianei='" + EscapeSql(row["danjianei"]) + "',kou1nei='" + EscapeSql(row["kou1nei"]) + "',kou2nei='" + EscapeSql(row["kou2nei"])
                     + "',yuanfanei='" + EscapeSql(row["yuanfanei"]) + "',fangxinei='" + EscapeSql(row["fangxinei"]) + "',";
                update2 = update2 + "morenxianshi='" + EscapeSql(row["morenxianshi"]) + "',qiyongneidao='" + EscapeSql(row["qiyongneidao"]) + "',qiyongjinhuo='" + EscapeSql(row["qiyongjinhuo"]) + "',qiyongxiaoshou='" + EscapeSql(row["qiyongxiaoshou"]) + "',qiyongyunfei='" + EscapeSql(row["qiyongyunfei"]) + "',";
                update2 = update2 + "morenyunjia='" + EscapeSql(row["morenyunjia"]) + "',yunfeixiaoshuwei='" + EscapeSql(row["yunfeixiaoshuwei"]) + "',qiyongkouyunfei='" + EscapeSql(row["qiyongkouyunfei"])
                     + "',yunfeiname='" + EscapeSql(row["yunfeiname"]) + "',yundanjianame='" + EscapeSql(row["yundanjianame"]) + "',";
                update2 = update2 + "yuanjiaquzheng='" + EscapeSql(row["yuanjiaquzheng"]) + "',yunfeijin='" + EscapeSql(row["yunfeijin"]) + "',yunfeixiao='" + EscapeSql(row["yunfeixiao"]) + "',yunfeinei='" + EscapeSql(row["yunfeinei"]) + "',qiyongkoujia='" + EscapeSql(row["qiyongkoujia"]) + "',";
                update2 = update2 + "kougjiagongshi='" + EscapeSql(row["kougjiagongshi"]) + "',koujiajin='" + EscapeSql(row["koujiajin"])
                      + "',koujiaxiao='" + EscapeSql(row["koujiaxiao"]) + "',koujianei ='" + EscapeSql(row["koujianei"]) + "',chaoemoshi='" + EscapeSql(row["chaoemoshi"]) + "',";
                update2 = update2 + "qiyongkouhuokuan='" + EscapeSql(row["qiyongkouhuokuan"]) + "',kouhuokuanjin='"
                      + EscapeSql(row["kouhuokuanjin"]) + "',kouhuokuanxiao='" + EscapeSql(row["kouhuokuanxiao"]) + "',kouhuokuannei='" + EscapeSql(row["kouhuokuannei"]) + "',kouyunfeijin='" + EscapeSql(row["kouyunfeijin"])
                                                         + "'";

                try
                {
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, update2);
                }
                catch
                {
                    throw;
                }
                update3 = @"UPDATE jinchuhuo set ";
                update3 = update3 + "kouyunfeixiao='" + EscapeSql(row["kouyunfeixiao"]) + "',kouyunfeinei='" + EscapeSql(row["kouyunfeinei"]) + "',koukuanname='" + EscapeSql(row["koukuanname"]) + "',chehaojin ='" + EscapeSql(row["chehaojin"]) + "',chehaoxiao='" + EscapeSql(row["chehaoxiao"]) + "',";
                update3 = update3 + "chehaonei='" + EscapeSql(row["chehaonei"]) + "',guobiaokouliang='" + EscapeSql(row["guobiaokouliang"]) + "',guobiaokoujia='" + EscapeSql(row["guobiaokoujia"]) + "',qiyongbei6='" + EscapeSql(row["qiyongbei6"]) + "',qiyongbei7='" + EscapeSql(row["qiyongbei7"]) + "',";
                update3 = update3 + "bei6bixu='" + EscapeSql(row["bei6bixu"]) + "',bei7bixu='" + EscapeSql(row["bei7bixu"]) + "',guanlianbei6='" + EscapeSql(row["guanlianbei6"]) + "',guanlianbei7='" + EscapeSql(row["guanlianbei7"]) + "',bei6jin='" + EscapeSql(row["bei6jin"]) + "',";
                update3 = update3 + "bei6xiao='" + EscapeSql(row["bei6xiao"]) + "',bei6nei='" + EscapeSql(row["bei6nei"])
                      + "',bei7jin ='" + EscapeSql(row["bei7jin"]) + "',bei7nei ='" + EscapeSql(row["bei7nei"]) + "',";
                update3 = update3 + "bei6xiala='" + EscapeSql(row["bei6xiala"]) + "',bei7xiala='" + EscapeSql(row["bei7xiala"]) + "',zengjiabei6='" + EscapeSql(row["zengjiabei6"]) + "',zengjiabei7='" + EscapeSql(row["zengjiabei7"])
                      + "', bei6name='" + EscapeSql(row["bei6name"]) + "',";
                update3 = update3 + "bei7name='" + EscapeSql(row["bei7name"]) + "',kouyunfeiname='" + EscapeSql(row["kouyunfeiname"]) + "',bjingR='" + EscapeSql(row["bjingR"]) + "', bjingG='" + EscapeSql(row["bjingG"])
                    + "',bjingB ='" + EscapeSql(row["bjingB"]) + "',";
                // The final literal closes the quote of kuanmxiao and adds no trailing comma,
                // which keeps the SET list valid.
                update3 = update3 + "danweinamejin='" + EscapeSql(row["danweinamejin"]) + "',danweinamexiao='" + EscapeSql(row["danweinamexiao"]) + "',kuanmjin ='" + EscapeSql(row["kuanmjin"]) + "',kuanmxiao='" + EscapeSql(row["kuanmxiao"]) + @"'";
                try
                {
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, update3);
                }
                catch
                {
                    throw;
                }
                update4 = @"UPDATE jinchuhuo set ";
                update4 = update4 + "morenbdjin='" + EscapeSql(row["morenbdjin"]) + "',morenbdxiao='" + EscapeSql(row["morenbdxiao"]) + "',morenbdnei='" + EscapeSql(row["morenbdnei"]) + "', bdleixjin ='" + EscapeSql(row["bdleixjin"]) + "',bdleixiao='" + EscapeSql(row["bdleixiao"])
                    + "',";
                update4 = update4 + "bdleixnei='" + EscapeSql(row["bdleixnei"]) + "',bdgeshijin='" + EscapeSql(row["bdgeshijin"]) + "',bdgeshixiao='" + EscapeSql(row["bdgeshixiao"])
                    + "',bdgeshinei='" + EscapeSql(row["bdgeshinei"]) + "',bdkuanjin='" + EscapeSql(row["bdkuanjin"]) + "',";
                update4 = update4 + "bdkuanxiao ='" + Convert.ToDouble(row["bdkuanxiao"]) + "',bdkuannei ='" + Convert.ToDouble(row["bdkuannei"])
                      + "',bdangaojin='" + Convert.ToDouble(row["bdangaojin"]) + "',bdangaoxiao='" + Convert.ToDouble(row["bdangaoxiao"]) + "',bdangaonei='" + Convert.ToDouble(row["bdangaonei"]) + "',";
                update4 = update4 + "jianbangjin='" + EscapeSql(row["jianbangjin"]) + "',jianbangxiao='" + EscapeSql(row["jianbangxiao"])
                      + "',jianbangnei='" + EscapeSql(row["jianbangnei"]) + "',baoguanjin='" + EscapeSql(row["baoguanjin"]) + "',baoguanxiao='" + EscapeSql(row["baoguanxiao"]) + "',";
                update4 = update4 + "baoguannei='" + EscapeSql(row["baoguannei"]) + "',sijijin ='" + EscapeSql(row["sijijin"])
                     + "', sijixiao='" + EscapeSql(row["sijixiao"]) + "',sijinei='" + EscapeSql(row["sijinei"]) + "', yilianjin='" + EscapeSql(row["yilianjin"]) + "',";
                update4 = update4 + " yilianxiao='" + EscapeSql(row["yilianxiao"]) + "',yiliannei ='" + EscapeSql(row["yiliannei"])
                      + "',erlianjin='" + EscapeSql(row["erlianjin"]) + "', erlianxiao='" + EscapeSql(row["erlianxiao"]) + "',erliannei='" + EscapeSql(row["erliannei"]) + "',";
                // silianjin and silianxiao end this slice. siliannei, which belongs with them, is
                // written first in update5.
                update4 = update4 + "sanlianjin ='" + EscapeSql(row["sanlianjin"]) + "',sanlianxiao='" + EscapeSql(row["sanlianxiao"])
                      + "',sanliannei='" + EscapeSql(row["sanliannei"]) + "',silianjin ='" + EscapeSql(row["silianjin"]) + "', silianxiao='" + EscapeSql(row["silianxiao"]) + "'";
                try
                {
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, update4);
                }
                catch
                {
                    throw;
                }
                update5 = @"UPDATE jinchuhuo set ";
                update5 = update5 + "siliannei='" + EscapeSql(row["siliannei"]) + "',wulianjin='"
                      + EscapeSql(row["wulianjin"]) + "',wulianxiao='" + EscapeSql(row["wulianxiao"]) + "',wuliannei='" + EscapeSql(row["wuliannei"]) + "',picibdjin='" + EscapeSql(row["picibdjin"]) + "',";
                update5 = update5 + "picibdxiao='" + EscapeSql(row["picibdxiao"]) + "',picibdnei='" + EscapeSql(row["picibdnei"]) + "',taitoujin='"
                      + EscapeSql(row["taitoujin"]) + "',taitouxiao='" + EscapeSql(row["taitouxiao"]) + "',taitounei='" + EscapeSql(row["taitounei"]) + "',";
                update5 = update5 + "dibujin='" + EscapeSql(row["dibujin"]) + "',dibuxiao='" + EscapeSql(row["dibuxiao"])
                      + "',liushuiysjin='" + EscapeSql(row["liushuiysjin"]) + "',liushuiysxiao='" + EscapeSql(row["liushuiysxiao"]) + "',";
                update5 = update5 + "liushuiysnei='" + EscapeSql(row["liushuiysnei"]) + "',qiyongfujian='" + EscapeSql(row["qiyongfujian"]) + "',qiyongfajian='" + EscapeSql(row["qiyongfajian"]) + "',qiyongfu1='" + EscapeSql(row["qiyongfu1"]) + "',qiyongfu2='" + EscapeSql(row["qiyongfu2"]) + "',";
                update5 = update5 + "fu1name='" + EscapeSql(row["fu1name"]) + "',fu2name='" + EscapeSql(row["fu2name"]) + "',fu1danwei='" + EscapeSql(row["fu1danwei"]) + "',fu2danwei='" + EscapeSql(row["fu2danwei"]) + "',fu1gongshi='" + EscapeSql(row["fu1gongshi"]) + "',";
                update5 = update5 + "fu2gongshi='" + EscapeSql(row["fu2gongshi"]) + "',fujianbaocun='" + EscapeSql(row["fujianbaocun"]) + "',fujianpins='" + EscapeSql(row["fujianpins"]) + "',fajianname='" + EscapeSql(row["fajianname"]) + "',fajiandanwei='" + EscapeSql(row["fajiandanwei"]) + "',";
                // This statement ends with fajianchu and a closing quote. Any column added here
                // needs a comma before it, or the SQL will not parse.
                update5 = update5 + "fajianpiancha ='" + EscapeSql(row["fajianpiancha"]) + "',fajianbaocun='" + EscapeSql(row["fajianbaocun"])
                      + "',fujianjin='" + EscapeSql(row["fujianjin"]) + "',fujianchu='" + EscapeSql(row["fujianchu"]) + "',fajianjin='" + EscapeSql(row["fajianjin"]) + "',fajianchu ='" + EscapeSql(row["fajianchu"]) + "'";
                try
                {
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, update5);
                }
                catch
                {
                    throw;
                }
                update6 = @"UPDATE jinchuhuo set ";
                // Convert.ToInt32 accepts numbers and numeric strings. It rounds a fraction to the
                // nearest whole number, with halves going to the even one, so 2.5 is written as 2
                // and 3.5 as 4. A DBNull cell throws InvalidCastException and non-numeric text
                // throws FormatException.
                update6 = update6 + "pincijin='" + Convert.ToInt32(row["pincijin"]) + "',pincixiao='" + Convert.ToInt32(row["pincixiao"])
                      + "',pincinei='" + Convert.ToInt32(row["pincinei"]) + "',dancijin='" + Convert.ToInt32(row["dancijin"]) + "',";
                update6 = update6 + "dancixiao ='" + Convert.ToInt32(row["dancixiao"]) + "',dancinei='" + Convert.ToInt32(row["dancinei"])
                      + "',guicijin='" + Convert.ToInt32(row["guicijin"]) + "',guicixiao='" + Convert.ToInt32(row["guicixiao"]) + "',guicinei='" + Convert.ToDouble(row["guicinei"]) + "',bei1cijin='" + Convert.ToInt32(row["bei1cijin"]) + "',bei1cixiao='" + Convert.ToInt32(row["bei1cixiao"]) + "', bei1cinei='" + Convert.ToInt32(row["bei1cinei"]) + "',";
                update6 = update6 + "zhijiejingzhong='" + EscapeSql(row["zhijiejingzhong"]) + "',chaoxianbaocun='"
                      + EscapeSql(row["chaoxianbaocun"]) + "',qiyongchaoxian='" + EscapeSql(row["qiyongchaoxian"]) + "',buxushezhi='" + EscapeSql(row["buxushezhi"]) + "', buxudiaoyong='" + EscapeSql(row["buxudiaoyong"]) + "',";
                // bili goes through the same integer rounding, and guobiao keeps its fraction as a
                // double formatted with the current culture.
                update6 = update6 + " bili='" + Convert.ToInt32(row["bili"]) + "',beifenlujing='" + EscapeSql(row["beifenlujing"])
                      + "',guobiao='" + Convert.ToDouble(row["guobiao"]) + "',shuliangy='" + EscapeSql(row["shuliangy"]) + "',qiyongfuhe='" + EscapeSql(row["qiyongfuhe"]) + "',";
                update6 = update6 + "fuhepinming='" + EscapeSql(row["fuhepinming"]) + "',fuhecanshu='" + EscapeSql(row["fuhecanshu"])
                      + "',fuhedayin='" + EscapeSql(row["fuhedayin"]) + "',rengongname='" + EscapeSql(row["rengongname"]) + "',qiyongrengong='" + EscapeSql(row["qiyongrengong"]) + "',";
                update6 = update6 + "rengonggongshi='" + EscapeSql(row["rengonggongshi"]) + "',rengongche='" + EscapeSql(row["rengongche"])
                      + "',rengongdun='" + EscapeSql(row["rengongdun"]) + "',rengongjin='" + EscapeSql(row["rengongjin"]) + "',rengongxiao='" + EscapeSql(row["rengongxiao"]) + "',rengongnei='" + EscapeSql(row["rengongnei"]) + "',";
                update6 = update6 + "guigenamejin='" + EscapeSql(row["guigenamejin"]) + "',bei1namejin='" + EscapeSql(row["bei1namejin"])
                      + "',";
                // This piece spans several continuation lines. Each closing "'," must pair with
                // the next column's opening "='" for the statement to stay valid.
                update6 = update6 + "bei1namexiao='" + EscapeSql(row["bei1namexiao"]) + "',bei1namenei='" + EscapeSql(row["bei1namenei"])
                      + "',chehaozhuji='" + EscapeSql(row["chehaozhuji"])
                      + "',gongsi='" + EscapeSql(row["gongsi"])
                      + "',diqu ='" + EscapeSql(row["diqu"])
                      + "',qiyongtaoda='" + EscapeSql(row["qiyongtaoda"])
                      + "',shangchuantupian='" + EscapeSql(row["shangchuantupian"])
                      + "',heixiazishangchuan='" + EscapeSql(row["heixiazishangchuan"])
                      + "',";
                update6 = update6 + "bei2namejin='" + EscapeSql(row["bei2namejin"])
                    + "',bei3namejin='" + EscapeSql(row["bei3namejin"])
                    + "',bei4namejin='" + EscapeSql(row["bei4namejin"])
                    + "',bei5namejin='" + EscapeSql(row["bei5namejin"])
                    + "',bei6namejin='" + EscapeSql(row["bei6namejin"])
                    + "',bei7namejin='" + EscapeSql(row["bei7namejin"])
                    + "'";
                try
                {
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, update6);
                    // The counter is set to the fixed value 90 after each row's last statement
                    // succeeds, not raised per row. The bar shows the same point whether one row
                    // or many were copied.
                    daorujindu = 90;
                    // ProgressBar throws ArgumentOutOfRangeException when Value falls outside
                    // Minimum to Maximum. This line therefore needs a Maximum of at least 90, and
                    // such a failure would be rethrown by the catch below.
                    progressBar2.Value = daorujindu;
                }
                catch
                {
                    throw;
                }


            }

        }

        /// <summary>
        /// Copies each liushuihao row from the lianjie connection into the target with one UPDATE
        /// per row. Unlike updatejinchuhuo, it handles every exception itself, so a caller cannot
        /// tell success from failure except through label33 and the message box.
        /// </summary>
        public void updateLiushuihaobiao(string lianjie)
        {
            try
            {

                // The status label is changed before any work starts. If the import fails the
                // catch below replaces this text with the error.
                label33.Text = "正在导入  流水号 ...";
                // The read sits inside the try, so a failing query or connection is reported the
                // same way as a failing write.
                string abc = "select * from liushuihao";
                DataTable ds = AccessHelper.ExecuteDataTable(lianjie, abc);
                string updateliushuibiao;
                foreach (DataRow row in ds.Rows)
                {
                    // This statement has no WHERE clause either, so every row of the target
                    // liushuihao receives the values, and the last source row's values remain. The
                    // count columns go through Convert.ToInt32 and throw on DBNull or non-numeric
                    // text, which ends the import through the catch below.
                    updateliushuibiao = "update liushuihao set " + @"zuida='" + Convert.ToInt32(row["zuida"]) + "',liushuihao='"
                         + EscapeSql(row["liushuihao"]) + "',liushuihao2='" + EscapeSql(row["liushuihao2"]) + "',yucunliushui='"
                         + Convert.ToInt32(row["yucunliushui"]) + "',";
                    updateliushuibiao = updateliushuibiao + "pingzhengbianhao='" + Convert.ToInt32(row["pingzhengbianhao"]) + "',jinliu='"
                         + Convert.ToInt32(row["jinliu"]) + "',xiaoliu='" + Convert.ToInt32(row["xiaoliu"]) + "',neiliu='" + Convert.ToInt32(row["neiliu"]) + "',jinshi='" + EscapeSql(row["jinshi"]) + "',";
                    updateliushuibiao = updateliushuibiao + "xiaoshi='" + Convert.ToInt32(row["xiaoshi"])
                         + "',neishi='" + Convert.ToInt32(row["neishi"]) + "',zuidashi='" + Convert.ToInt32(row["zuidashi"]) + "',xitongshijian='" + EscapeSql(row["xitongshijian"]) + "',bianhao='" + EscapeSql(row["bianhao"]) + "',gongsi='"
                         + EscapeSql(row["gongsi"]) + "',diqu='" + EscapeSql(row["diqu"]) + "'";

                    // This call is not wrapped on its own. A failure here ends the loop, the outer
                    // catch reports it, and the rows after it are not imported.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, updateliushuibiao);
                    // The counter rises by one per copied row and Maximum is set to the new count,
                    // so Maximum tracks it. Starting from 90 with three rows, for example, both
                    // end at 93. Value is not changed here.
                    daorujindu++;
                    progressBar2.Maximum = daorujindu;

                }
                // After the loop, a counter above 3900 widens Maximum to 5200. A count of 3950
                // leaves Maximum at 5200 rather than 3950, while a count of 3900 or less keeps
                // Maximum equal to the count.
                if (daorujindu > 3900)
                {
                    progressBar2.Maximum = 5200;
                }

            }
            catch (Exception ex)
            {
                // This overwrites the status text set at the start. The exception is not rethrown,
                // so rows already written stay in the target and the method returns as if it had
                // finished.
                label33.Text = "导入  流水号 失败";
                MessageBox.Show(ex.Message);
            }
        }
    }
}
