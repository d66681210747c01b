/*
 * Copies stored settings from another Access database into the database the running program uses,
 * for the Color table (updateColorbiao) and the Gongsi table (updateGongsibiao). Each method reads
 * every row of the source table through the connection string it is given. It builds several
 * UPDATE statements from that row's columns and runs them against the connection string held in
 * Form1denglu.main.SQL. Text values pass through EscapeSql before quoting, numeric and date
 * columns are converted first and written as quoted literals, and both methods report through
 * label33 and the shared daorujindu field shown on progressBar2.
 */
using Microsoft.Win32;
using System;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Daochutaozhang : ImeForm
    {
        /// <summary>
        /// Makes a value usable inside a single-quoted SQL literal by doubling each apostrophe, so
        /// it's becomes it''s and the quote no longer ends the literal early. A null argument comes
        /// back as null. Here every argument is the ToString of a row cell, and a DBNull cell gives
        /// an empty string, which stays empty and is written as ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 导入配置
        /// </summary>
        /// <param name="connectstring"></param>
        public void updateColorbiao(string connectstring)
        {
            // Reads the Color table from the source database named by connectstring and copies its
            // columns into the Color table of the program's own database. The status label is set
            // before any work, so it shows even if the read throws. When the source table has no
            // rows nothing is written and the progress bar is not moved.
            label33.Text = "正在导入 配置 ...";
            // All columns are selected because the statements below index the row by column name.
            // A column missing from the source makes the indexer throw outside the try blocks, so
            // the exception leaves this method and later rows are not processed.
            string sqlc = "select * from Color";
            DataTable dtesc = AccessHelper.ExecuteDataTable(connectstring, sqlc);
            // Each source row becomes four UPDATE statements. None has a WHERE clause, so each
            // sets the listed columns on every row of the target Color table. With more than one
            // source row, the values of the last row processed are the ones left behind.
            foreach (DataRow drc in dtesc.Rows)
            {
                // First batch: colour components, paths, image size, record and confirm colours,
                // smart-field lists and printing layout options. Every value, numbers included, is
                // placed between single quotes.
                string sqlupdate = "UPDATE Color set ";
                // The R, G and B columns come in triples (maozhongR, maozhongG, maozhongB and so
                // on) and are copied as their text, unchanged apart from quote doubling.
                sqlupdate += "maozhongR='" + EscapeSql(drc["maozhongR"].ToString()) + "',maozhongG='" + EscapeSql(drc["maozhongG"].ToString()) + "',maozhongB='" + EscapeSql(drc["maozhongB"].ToString()) + "',pizhongR='" + EscapeSql(drc["pizhongR"].ToString()) + "',pizhongG='" + EscapeSql(drc["pizhongG"].ToString()) + "',pizhongB='" + EscapeSql(drc["pizhongB"].ToString()) + "',beijingR='" + EscapeSql(drc["beijingR"].ToString()) + "',beijingG='" + EscapeSql(drc["beijingG"].ToString()) + "',beijingB='" + EscapeSql(drc["beijingB"].ToString()) + "',";
                sqlupdate += "zitimaoR='" + EscapeSql(drc["zitimaoR"].ToString()) + "',zitimaoG='" + EscapeSql(drc["zitimaoG"].ToString()) + "',zitimaoB='" + EscapeSql(drc["zitimaoB"].ToString()) + "',zitipiR='" + EscapeSql(drc["zitipiR"].ToString()) + "',zitipiG='" + EscapeSql(drc["zitipiG"].ToString()) + "',";
                // tupiandaxiao goes through Convert.ToInt32 instead of ToString, so a DBNull or
                // non-numeric value throws here, outside the try, and ends the import of this
                // table. A stored double of 12.6 would be written as 13.
                sqlupdate += "zitipiB='" + EscapeSql(drc["zitipiB"].ToString()) + "',tupianlujing='" + EscapeSql(drc["tupianlujing"].ToString()) + "',zhuomianlujing='" + EscapeSql(drc["zhuomianlujing"].ToString()) + "',bangdanlujing='" + EscapeSql(drc["bangdanlujing"].ToString()) + "',tupiandaxiao='" + Convert.ToInt32(drc["tupiandaxiao"]) + "',";
                sqlupdate += "shezhilujing='" + EscapeSql(drc["shezhilujing"].ToString()) + "',jiluR='" + EscapeSql(drc["jiluR"].ToString()) + "',quedingR='" + EscapeSql(drc["quedingR"].ToString()) + "',quedingG='" + EscapeSql(drc["quedingG"].ToString()) + "',quedingB='" + EscapeSql(drc["quedingB"].ToString()) + "',";
                sqlupdate += "zhinengziduannames='" + EscapeSql(drc["zhinengziduannames"].ToString()) + "',zhinenghanzimings='" + EscapeSql(drc["zhinenghanzimings"].ToString()) + "',zhinengshijiziduans='" + EscapeSql(drc["zhinengshijiziduans"].ToString()) + "',zhinengtaitou='" + EscapeSql(drc["zhinengtaitou"].ToString()) + "',ziR='" + EscapeSql(drc["ziR"].ToString()) + "',";
                sqlupdate += "ziG='" + EscapeSql(drc["ziG"].ToString()) + "',ziB='" + EscapeSql(drc["ziB"].ToString()) + "',qiyongkoulv='" + Convert.ToDouble(drc["qiyongkoulv"]) + "',yasuo='" + EscapeSql(drc["yasuo"].ToString()) + "',jiluG='" + EscapeSql(drc["jiluG"].ToString()) + "',";
                sqlupdate += "qiyongpaiche='" + EscapeSql(drc["qiyongpaiche"].ToString()) + "',paichedayinji='" + EscapeSql(drc["paichedayinji"].ToString()) + "',paichetaitou='" + EscapeSql(drc["paichetaitou"].ToString()) + "',paicheyangshi='" + EscapeSql(drc["paicheyangshi"].ToString()) + "',paichezidingyibangdan='" + EscapeSql(drc["paichezidingyibangdan"].ToString()) + "',";
                sqlupdate += "paichekuan='" + EscapeSql(drc["paichekuan"].ToString()) + "',paichegao='" + EscapeSql(drc["paichegao"].ToString()) + "',paicheleixing='" + EscapeSql(drc["paicheleixing"].ToString()) + "',qiyongpaichezidingyi='" + EscapeSql(drc["qiyongpaichezidingyi"].ToString()) + "',xiaopiaokuan='" + EscapeSql(drc["xiaopiaokuan"].ToString()) + "',";
                sqlupdate += "xiaopiaogao='" + EscapeSql(drc["xiaopiaogao"].ToString()) + "',xiaopiaoleixing='" + EscapeSql(drc["xiaopiaoleixing"].ToString()) + "',xiaopiaozidingyibangdan='" + EscapeSql(drc["xiaopiaozidingyibangdan"].ToString()) + "',qiyongxiaopiaozidingyi='" + EscapeSql(drc["qiyongxiaopiaozidingyi"].ToString()) + "',qiyongshurupizhong='" + EscapeSql(drc["qiyongshurupizhong"].ToString()) + "',";
                // chehaozuishao is another integer conversion. qijiankou closes the SET list,
                // which is why it has no trailing comma; any column added after it needs a leading
                // comma.
                sqlupdate += "chehaozuishao='" + Convert.ToInt32(drc["chehaozuishao"]) + "',quedingtishiR='" + EscapeSql(drc["quedingtishiR"].ToString()) + "',quedingtishiG='" + EscapeSql(drc["quedingtishiG"].ToString()) + "',quedingtishiB='" + EscapeSql(drc["quedingtishiB"].ToString()) + "',qijiankou='" + EscapeSql(drc["qijiankou"].ToString()) + "'";
                // Execution errors for this batch are swallowed, so a batch the target rejects
                // (for example over a column it lacks) is skipped and the next batch still runs.
                // Only the execution is guarded; building the string above it is not.
                try
                {
                    // Writes go to the main form's connection string, not to the connectstring
                    // parameter, which is only read from.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlupdate);
                }
                catch { }

                // Second batch: the kg and percentage adjustment settings, the numbered extra
                // fields 3 to 5, region, company and serial-number rules. It runs whether or not
                // the first batch succeeded.
                string sqlupdate2 = "UPDATE Color set ";
                // jiakoukg and jiankoukg are converted to Int32 and jiakoubai and jiankoubai to
                // Double. A DBNull in any of them throws before this statement is sent, even if
                // the first batch was already written.
                sqlupdate2 += "qijiakou='" + EscapeSql(drc["qijiakou"].ToString()) + "',jiakoukg='" + Convert.ToInt32(drc["jiakoukg"]) + "',jiakoubai='" + Convert.ToDouble(drc["jiakoubai"]) + "',jiankoubai='" + Convert.ToDouble(drc["jiankoubai"]) + "',jiankoukg='" + Convert.ToInt32(drc["jiankoukg"]) + "',";
                sqlupdate2 += "qiyongjia='" + EscapeSql(drc["qiyongjia"].ToString()) + "',qiyongjian='" + EscapeSql(drc["qiyongjian"].ToString()) + "',qiyongbei3='" + EscapeSql(drc["qiyongbei3"].ToString()) + "',qiyongbei4='" + EscapeSql(drc["qiyongbei4"].ToString()) + "',qiyongbei5='" + EscapeSql(drc["qiyongbei5"].ToString()) + "',";
                sqlupdate2 += "bei3bixu='" + EscapeSql(drc["bei3bixu"].ToString()) + "',bei4bixu='" + EscapeSql(drc["bei4bixu"].ToString()) + "',bei5bixu='" + EscapeSql(drc["bei5bixu"].ToString()) + "',bei3zhuji='" + EscapeSql(drc["bei3zhuji"].ToString()) + "',bei4zhuji='" + EscapeSql(drc["bei4zhuji"].ToString()) + "',";
                sqlupdate2 += "bei5zhuji='" + EscapeSql(drc["bei5zhuji"].ToString()) + "',bei3name='" + EscapeSql(drc["bei3name"].ToString()) + "',bei4name='" + EscapeSql(drc["bei4name"].ToString()) + "',bei5name='" + EscapeSql(drc["bei5name"].ToString()) + "',diqu='" + EscapeSql(drc["diqu"].ToString()) + "',";
                sqlupdate2 += "quhao='" + EscapeSql(drc["quhao"].ToString()) + "',gongsi='" + EscapeSql(drc["gongsi"].ToString()) + "',jingshiri='" + EscapeSql(drc["jingshiri"].ToString()) + "',yanlijingshi='" + EscapeSql(drc["yanlijingshi"].ToString()) + "',zidingliushui='" + EscapeSql(drc["zidingliushui"].ToString()) + "',";
                sqlupdate2 += "liushuiguize='" + EscapeSql(drc["liushuiguize"].ToString()) + "',qiangzhicoms='" + EscapeSql(drc["qiangzhicoms"].ToString()) + "',comsshijian='" + EscapeSql(drc["comsshijian"].ToString()) + "',shijianyujing='" + EscapeSql(drc["shijianyujing"].ToString()) + "',zengjiabei3='" + EscapeSql(drc["zengjiabei3"].ToString()) + "',";
                sqlupdate2 += "zengjiabei4='" + EscapeSql(drc["zengjiabei4"].ToString()) + "',zengjiabei5='" + EscapeSql(drc["zengjiabei5"].ToString()) + "',bei3xiala='" + EscapeSql(drc["bei3xiala"].ToString()) + "',bei4xiala='" + EscapeSql(drc["bei4xiala"].ToString()) + "',bei5xiala='" + EscapeSql(drc["bei5xiala"].ToString()) + "'";

                // As with the first batch, a failure here leaves earlier changes in place and
                // moves on to the next batch.
                try
                {
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlupdate2);
                }
                catch { }


                // Third batch: ordering and linking of the item fields, the two instrument and
                // port settings, control and mode options, default unit price and the service
                // start, end and server fields.
                string sqlupdate3 = "UPDATE Color set ";
                sqlupdate3 += "pinmingcixu='" + EscapeSql(drc["pinmingcixu"].ToString()) + "',danweicixu='" + EscapeSql(drc["danweicixu"].ToString()) + "',guigecixu='" + EscapeSql(drc["guigecixu"].ToString()) + "',bei1cixu='" + EscapeSql(drc["bei1cixu"].ToString()) + "',qiyongguanlian='" + EscapeSql(drc["qiyongguanlian"].ToString()) + "',";
                sqlupdate3 += "guanlianguige='" + EscapeSql(drc["guanlianguige"].ToString()) + "',guanlianbei1='" + EscapeSql(drc["guanlianbei1"].ToString()) + "',guanlianbei2='" + EscapeSql(drc["guanlianbei2"].ToString()) + "',guanlianbei3='" + EscapeSql(drc["guanlianbei3"].ToString()) + "',guanlianbei4='" + EscapeSql(drc["guanlianbei4"].ToString()) + "',";
                sqlupdate3 += "guanlianbei5='" + EscapeSql(drc["guanlianbei5"].ToString()) + "',yibiaoname='" + EscapeSql(drc["yibiaoname"].ToString()) + "',yibiaoname2='" + EscapeSql(drc["yibiaoname2"].ToString()) + "',coms='" + EscapeSql(drc["coms"].ToString()) + "',coms2='" + EscapeSql(drc["coms2"].ToString()) + "',";
                // botes and botes2 are parsed as integers, while xiaoshuweis and xiaoshuweis2 are
                // copied as text.
                sqlupdate3 += "xiaoshuweis='" + EscapeSql(drc["xiaoshuweis"].ToString()) + "',xiaoshuweis2='" + EscapeSql(drc["xiaoshuweis2"].ToString()) + "',botes='" + Convert.ToInt32(drc["botes"]) + "',botes2='" + Convert.ToInt32(drc["botes2"]) + "',danshuang='" + EscapeSql(drc["danshuang"].ToString()) + "',";
                sqlupdate3 += "qiyonghetong='" + EscapeSql(drc["qiyonghetong"].ToString()) + "',chaoxiansuoding='" + EscapeSql(drc["chaoxiansuoding"].ToString()) + "',xiugailiudang='" + EscapeSql(drc["xiugailiudang"].ToString()) + "',xiugaiyuanyin='" + EscapeSql(drc["xiugaiyuanyin"].ToString()) + "',kongzhiduankou='" + EscapeSql(drc["kongzhiduankou"].ToString()) + "',";
                sqlupdate3 += "moshi='" + EscapeSql(drc["moshi"].ToString()) + "',danshuangxiang='" + EscapeSql(drc["danshuangxiang"].ToString()) + "',morenfangxiang='" + EscapeSql(drc["morenfangxiang"].ToString()) + "',qiyongkongzhi='" + EscapeSql(drc["qiyongkongzhi"].ToString()) + "',xieruyichang='" + EscapeSql(drc["xieruyichang"].ToString()) + "',";
                sqlupdate3 += "morendanjia='" + Convert.ToDouble(drc["morendanjia"])  + "',shoufeimoshi2='" + EscapeSql(drc["shoufeimoshi2"].ToString()) + "',fuwukaishi='" + EscapeSql(drc["fuwukaishi"].ToString()) + "',fuwujieshu='" + EscapeSql(drc["fuwujieshu"].ToString()) + "',fuwuqi='" + EscapeSql(drc["fuwuqi"].ToString()) + "'";

                try
                {
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlupdate3);
                }
                catch { }

                // Fourth and last batch for the row: remote service settings, upload mode,
                // multi-price options, button and print-prompt texts, and lock options.
                string sqlupdate4 = "UPDATE Color set ";
                sqlupdate4 += "fuwiqiip='" + EscapeSql(drc["fuwiqiip"].ToString()) + "',qiyongyuancheng='" + EscapeSql(drc["qiyongyuancheng"].ToString()) + "',shangchuanmoshi='" + EscapeSql(drc["shangchuanmoshi"].ToString()) + "',fuwumima='" + EscapeSql(drc["fuwumima"].ToString()) + "',fuwubeiyong1='" + EscapeSql(drc["fuwubeiyong1"].ToString()) + "',";
                // fuwushujuliang is the only integer conversion in this batch; everything else is
                // copied as text.
                sqlupdate4 += "fuwubeiyong2='" + EscapeSql(drc["fuwubeiyong2"].ToString()) + "',fuwushujuliang='" + Convert.ToInt32(drc["fuwushujuliang"]) + "',shifoufuwuqi='" + EscapeSql(drc["shifoufuwuqi"].ToString()) + "',qiyongjinchuhuo='" + EscapeSql(drc["qiyongjinchuhuo"].ToString()) + "',duodanjia='" + EscapeSql(drc["duodanjia"].ToString()) + "',";
                sqlupdate4 += "kehuliandanjia='" + EscapeSql(drc["kehuliandanjia"].ToString()) + "',anniuming='" + EscapeSql(drc["anniuming"].ToString()) + "',dayintishi='" + EscapeSql(drc["dayintishi"].ToString()) + "',morenanniu='" + EscapeSql(drc["morenanniu"].ToString()) + "',yuzhuangdan='" + EscapeSql(drc["yuzhuangdan"].ToString()) + "',";
                sqlupdate4 += "guigeduodanjia='" + EscapeSql(drc["guigeduodanjia"].ToString()) + "',suodingmaopi='" + EscapeSql(drc["suodingmaopi"].ToString()) + "'";

                // The progress update sits inside the try after the statement, so it runs only
                // when this last batch succeeds. A failure here leaves the bar where it was, even
                // though earlier batches may already be applied.
                try
                {
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlupdate4);
                    // daorujindu is set to a fixed 60, not incremented, so each row sets the same
                    // value. updateGongsibiao sets the same field to 30.
                    daorujindu = 60;
                    // A ProgressBar throws when Value is outside its Minimum to Maximum range.
                    // This assignment is inside the try, so such an error would be swallowed like
                    // a failed statement.
                    progressBar2.Value = daorujindu;
                }
                catch { }
            }
        }
        /// <summary>
        /// 导入公司配置
        /// </summary>
        /// <param name="connetcstring"></param>
        public void updateGongsibiao(string connetcstring)
        {
            // Reads the Gongsi table from the source database named by connetcstring and copies
            // its columns into the Gongsi table of the program's own database, in three batches
            // per row. It follows the updateColorbiao pattern: no WHERE clause, so every target
            // row takes the source row's values. Conversion and column errors escape the method,
            // while execution errors are ignored batch by batch.
            label33.Text = "正在导入 设置  ...";
            string sqlc = "select * from Gongsi";
            // The source connection is used only for this read; every write below goes to
            // Form1denglu.main.SQL.
            DataTable dtesc =AccessHelper.ExecuteDataTable(connetcstring, sqlc);
            // One pass per source row. An empty source table writes nothing and leaves the
            // progress bar unchanged.
            foreach (DataRow drc in dtesc.Rows)
            {
                // First batch: company name, ticket format, plate region, timing values, the
                // fenduan and qian amounts, fee switches, display names of the weighing fields and
                // which optional fields are enabled.
                string sqlupdate = "UPDATE Gongsi set ";
                // xianzhishijian and qichushijian are integer conversions, so a DBNull in either
                // throws before anything for this row is written.
                sqlupdate += " gongsiname='" + EscapeSql(drc["gongsiname"].ToString()) + "',bangdangeshi='" + EscapeSql(drc["bangdangeshi"].ToString()) + "',chehaoshengfen='" + EscapeSql(drc["chehaoshengfen"].ToString()) + "',xianzhishijian='" + Convert.ToInt32(drc["xianzhishijian"]) + "',qichushijian='" + Convert.ToInt32(drc["qichushijian"]) + "',";
                sqlupdate += "morenbangdan='" + EscapeSql(drc["morenbangdan"].ToString()) + "',fenduan13='" + Convert.ToDouble(drc["fenduan13"]) + "',qian4='" + Convert.ToDouble(drc["qian4"]) + "',fenduan11='" + Convert.ToDouble(drc["fenduan11"]) + "',qian3='" + Convert.ToDouble(drc["qian3"]) + "',";
                sqlupdate += "fenduan9='" + Convert.ToDouble(drc["fenduan9"]) + "',qian2='" + Convert.ToDouble(drc["qian2"]) + "',fenduan7='" + Convert.ToDouble(drc["fenduan7"]) + "',bilishoufei='" + Convert.ToDouble(drc["bilishoufei"]) + "',";
                sqlupdate += " dianhua='" + EscapeSql(drc["dianhua"].ToString()) + "',jingzhongshoufei='" + EscapeSql(drc["jingzhongshoufei"].ToString()) + "',zongzhongshoufei='" + EscapeSql(drc["zongzhongshoufei"].ToString()) + "',kaiqishoufei='" + EscapeSql(drc["kaiqishoufei"].ToString()) + "',qiyonglingkou='" + EscapeSql(drc["qiyonglingkou"].ToString()) + "',";
                sqlupdate += "gongshikouzhong='" + EscapeSql(drc["gongshikouzhong"].ToString()) + "',zidongjiyi='" + EscapeSql(drc["zidongjiyi"].ToString()) + "',yunxujinebianji='" + EscapeSql(drc["yunxujinebianji"].ToString()) + "',zhuapai='" + EscapeSql(drc["zhuapai"].ToString()) + "',liushuihaoriqi='" + EscapeSql(drc["liushuihaoriqi"].ToString()) + "',chehaoname='" + EscapeSql(drc["chehaoname"].ToString()) + "',";
                sqlupdate += "pinmingname='" + EscapeSql(drc["pinmingname"].ToString()) + "',danweiname='" + EscapeSql(drc["danweiname"].ToString()) + "',danjianame='" + EscapeSql(drc["danjianame"].ToString()) + "',bei1name='" + EscapeSql(drc["bei1name"].ToString()) + "',maozhongname='" + EscapeSql(drc["maozhongname"].ToString()) + "',";
                sqlupdate += "pizhongname='" + EscapeSql(drc["pizhongname"].ToString()) + "',jingzhongname='" + EscapeSql(drc["jingzhongname"].ToString()) + "',shizhongname='" + EscapeSql(drc["shizhongname"].ToString()) + "',bangfeiname='" + EscapeSql(drc["bangfeiname"].ToString()) + "',kouliangname='" + EscapeSql(drc["kouliangname"].ToString()) + "',";
                // Only three assignments here. The string still ends with a comma because the next
                // line continues the same SET list.
                sqlupdate += "lingkou2name='" + EscapeSql(drc["lingkou2name"].ToString()) + "',qiyongkou2='" + EscapeSql(drc["qiyongkou2"].ToString()) + "',qiyongdanjia='" + EscapeSql(drc["qiyongdanjia"].ToString()) + "',";
                sqlupdate += "qiyongbei1='" + EscapeSql(drc["qiyongbei1"].ToString()) + "',qiyongshengfenzimu='" + EscapeSql(drc["qiyongshengfenzimu"].ToString()) + "',bei2name='" + EscapeSql(drc["bei2name"].ToString()) + "',qiyongbei2='" + EscapeSql(drc["qiyongbei2"].ToString()) + "',guigename='" + EscapeSql(drc["guigename"].ToString()) + "',";
                // dibuwenzi closes the SET list, so it has no trailing comma.
                sqlupdate += "qiyongguige='" + EscapeSql(drc["qiyongguige"].ToString()) + "',shipinlujing='" + EscapeSql(drc["shipinlujing"].ToString()) + "',jinexiaoshuwei='" + EscapeSql(drc["jinexiaoshuwei"].ToString()) + "',zhijiedanjia='" + EscapeSql(drc["zhijiedanjia"].ToString()) + "',kgdunshoufei='" + EscapeSql(drc["kgdunshoufei"].ToString()) + "',dibuwenzi='" + EscapeSql(drc["dibuwenzi"].ToString()) + "'";

                // As in the Color import, a failed batch is ignored and the remaining batches for
                // the row are still run.
                try
                {
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlupdate);
                }
                catch { }

                // Second batch: receipt printing options, the yilian through wulian columns,
                // volume and vehicle-type options, settlement and shift flags, further fee tiers,
                // and report and summary settings.
                string sqlupdate2 = "UPDATE Gongsi set ";
                sqlupdate2 += "qiyongxp='" + EscapeSql(drc["qiyongxp"].ToString()) + "',xpbangdan='" + EscapeSql(drc["xpbangdan"].ToString()) + "',taitou='" + EscapeSql(drc["taitou"].ToString()) + "',zidongxp='" + EscapeSql(drc["zidongxp"].ToString()) + "',zhongliangweishu='" + EscapeSql(drc["zhongliangweishu"].ToString()) + "',";
                sqlupdate2 += "renqing='" + EscapeSql(drc["renqing"].ToString()) + "',qiyongyucunkuan='" + EscapeSql(drc["qiyongyucunkuan"].ToString()) + "',yilian='" + EscapeSql(drc["yilian"].ToString()) + "',erlian='" + EscapeSql(drc["erlian"].ToString()) + "',sanlian='" + EscapeSql(drc["sanlian"].ToString()) + "',";
                sqlupdate2 += "silian='" + EscapeSql(drc["silian"].ToString()) + "',wulian='" + EscapeSql(drc["wulian"].ToString()) + "',jianbang='" + EscapeSql(drc["jianbang"].ToString()) + "',siji='" + EscapeSql(drc["siji"].ToString()) + "',baoguan='" + EscapeSql(drc["baoguan"].ToString()) + "',";
                sqlupdate2 += "duoci='" + EscapeSql(drc["duoci"].ToString()) + "',picibangdan='" + EscapeSql(drc["picibangdan"].ToString()) + "',pizhongcaozuo='" + EscapeSql(drc["pizhongcaozuo"].ToString()) + "',heixiazizhuapai='" + EscapeSql(drc["heixiazizhuapai"].ToString()) + "',xianshicishu='" + EscapeSql(drc["xianshicishu"].ToString()) + "',";
                sqlupdate2 += "fangliangname='" + EscapeSql(drc["fangliangname"].ToString()) + "',fangliangxishuname='" + EscapeSql(drc["fangliangxishuname"].ToString()) + "',qiyongfangliang='" + EscapeSql(drc["qiyongfangliang"].ToString()) + "',qiyongchexing='" + EscapeSql(drc["qiyongchexing"].ToString()) + "',qiyongtaoda='" + EscapeSql(drc["qiyongtaoda"].ToString()) + "',";
                sqlupdate2 += "qiyongcaiwujiesuan='" + EscapeSql(drc["qiyongcaiwujiesuan"].ToString()) + "',shangxiaban='" + EscapeSql(drc["shangxiaban"].ToString()) + "',renqing11='" + EscapeSql(drc["renqing11"].ToString()) + "',bixushoufei='" + EscapeSql(drc["bixushoufei"].ToString()) + "',";
                // fenduan19 is the only column not read from the source row. It takes
                // Form1denglu.main.fenduan19 from the running program, so the target ends up with
                // that value, not the imported one. The neighbouring fenduan columns are converted
                // from the row as usual.
                sqlupdate2 += "shijindanjia='" + EscapeSql(drc["shijindanjia"].ToString()) + "',fenduan15='" + Convert.ToDouble(drc["fenduan15"]) + "',fenduan17='" + Convert.ToDouble(drc["fenduan17"]) + "',fenduan19='" + Form1denglu.main.fenduan19 + "',fenduan21='" + Convert.ToDouble(drc["fenduan21"]) + "',";
                sqlupdate2 += "qian55='" + Convert.ToDouble(drc["qian55"]) + "',qian66='" + Convert.ToDouble(drc["qian66"]) + "',chongfu='" + EscapeSql(drc["chongfu"].ToString()) + "',qiyongbaobiao='" + EscapeSql(drc["qiyongbaobiao"].ToString()) + "',baobiaoyangshi='" + EscapeSql(drc["baobiaoyangshi"].ToString()) + "',";
                sqlupdate2 += "maozhongshoufei='" + EscapeSql(drc["maozhongshoufei"].ToString()) + "',fangweishu1='" + EscapeSql(drc["fangweishu1"].ToString()) + "',fangweishu2='" + EscapeSql(drc["fangweishu2"].ToString()) + "',fangshi='" + EscapeSql(drc["fangshi"].ToString()) + "',tongjifangshi='" + EscapeSql(drc["tongjifangshi"].ToString()) + "',";
                sqlupdate2 += "qiyongtongji='" + EscapeSql(drc["qiyongtongji"].ToString()) + "',a4zhengban='" + EscapeSql(drc["a4zhengban"].ToString()) + "',liushuiyangshi='" + EscapeSql(drc["liushuiyangshi"].ToString()) + "',chehaotaitou='" + EscapeSql(drc["chehaotaitou"].ToString()) + "',baoliuweishu='" + EscapeSql(drc["baoliuweishu"].ToString()) + "',";
                sqlupdate2 += "huizong1='" + EscapeSql(drc["huizong1"].ToString()) + "',huizong2='" + EscapeSql(drc["huizong2"].ToString()) + "',huizong3='" + EscapeSql(drc["huizong3"].ToString()) + "',huizong4='" + EscapeSql(drc["huizong4"].ToString()) + "',huizong5='" + EscapeSql(drc["huizong5"].ToString()) + "',";
                sqlupdate2 += "huizong6='" + EscapeSql(drc["huizong6"].ToString()) + "',yuanfaname='" + EscapeSql(drc["yuanfaname"].ToString()) + "',sunhaoname='" + EscapeSql(drc["sunhaoname"].ToString()) + "',qiyongyuanfa='" + EscapeSql(drc["qiyongyuanfa"].ToString()) + "',qiyongyucundun='" + EscapeSql(drc["qiyongyucundun"].ToString()) + "',";
                // yucunliushui is converted to Int32; the rest of this line is copied as text, and
                // huizong8 closes the list.
                sqlupdate2 += "yucunliushui='" + Convert.ToInt32(drc["yucunliushui"]) + "',baobiaotaitou8='" + EscapeSql(drc["baobiaotaitou8"].ToString()) + "',baobiaotaitou9='" + EscapeSql(drc["baobiaotaitou9"].ToString()) + "',huizong7='" + EscapeSql(drc["huizong7"].ToString()) + "',huizong8='" + EscapeSql(drc["huizong8"].ToString()) + "'";

                try
                {
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlupdate2);
                }
                catch { }

                // Third batch: remaining summary and report-heading fields, numbered extra fields,
                // start-up, input method and backup options, threshold and base-fee settings,
                // dropdown and add-item switches, and finally gongsi and diqu.
                string sqlupdate3 = "UPDATE Gongsi set ";
                sqlupdate3 += "huizong9='" + EscapeSql(drc["huizong9"].ToString()) + "',guanliankoulv='" + EscapeSql(drc["guanliankoulv"].ToString()) + "',pinming1='" + EscapeSql(drc["pinming1"].ToString()) + "',pinming2='" + EscapeSql(drc["pinming2"].ToString()) + "',pinming3='" + EscapeSql(drc["pinming3"].ToString()) + "',";
                // bei22 through bei66 are converted to Int32 while bei11 is copied as text, so
                // those five must be numeric in the source.
                sqlupdate3 += "xianshijine='" + EscapeSql(drc["xianshijine"].ToString()) + "',bei11='" + EscapeSql(drc["bei11"].ToString()) + "',bei22='" + Convert.ToInt32(drc["bei22"]) + "',bei33='" + Convert.ToInt32(drc["bei33"]) + "',bei44='" + Convert.ToInt32(drc["bei44"]) + "',";
                sqlupdate3 += "bei55='" + Convert.ToInt32(drc["bei55"]) + "',bei66='" + Convert.ToInt32(drc["bei66"]) + "',pinmingbixu='" + EscapeSql(drc["pinmingbixu"].ToString()) + "',zimu='" + EscapeSql(drc["zimu"].ToString()) + "',qian5='" + Convert.ToDouble(drc["qian5"]) + "',";
                sqlupdate3 += "maozhongsibangname='" + EscapeSql(drc["maozhongsibangname"].ToString()) + "',pizhongsibangname ='" + EscapeSql(drc["pizhongsibangname"].ToString()) + "',mingchengname='" + EscapeSql(drc["mingchengname"].ToString()) + "',baobiaotaitou1='" + EscapeSql(drc["baobiaotaitou1"].ToString()) + "',";
                sqlupdate3 += "baobiaotaitou2='" + EscapeSql(drc["baobiaotaitou2"].ToString()) + "',baobiaotaitou3='" + EscapeSql(drc["baobiaotaitou3"].ToString()) + "',baobiaotaitou4='" + EscapeSql(drc["baobiaotaitou4"].ToString()) + "',baobiaotaitou5='" + EscapeSql(drc["baobiaotaitou5"].ToString()) + "',";
                sqlupdate3 += "baobiaotaitou6='" + EscapeSql(drc["baobiaotaitou6"].ToString()) + "',baobiaotaitou7='" + EscapeSql(drc["baobiaotaitou7"].ToString()) + "',";
                sqlupdate3 += "qiyongyincang='" + EscapeSql(drc["qiyongyincang"].ToString()) + "',yincangtianshu='" + EscapeSql(drc["yincangtianshu"].ToString()) + "',banbenhao='" + EscapeSql(drc["banbenhao"].ToString()) + "',zidongyunxing='" + EscapeSql(drc["zidongyunxing"].ToString()) + "',danweibixu='" + EscapeSql(drc["danweibixu"].ToString()) + "',";
                // shurufa is an integer conversion in the middle of otherwise textual switches.
                sqlupdate3 += "beijingshezhi='" + EscapeSql(drc["beijingshezhi"].ToString()) + "',jinzhibeijing='" + EscapeSql(drc["jinzhibeijing"].ToString()) + "',zidongbaocun='" + EscapeSql(drc["zidongbaocun"].ToString()) + "',shurufa='" + Convert.ToInt32(drc["shurufa"]) + "',quanpingmu='" + EscapeSql(drc["quanpingmu"].ToString()) + "',";
                // zdtuishi1 is converted with Convert.ToDateTime and written with the pattern
                // yyyy-MM-dd HH:mm:ss (four-digit year, 24-hour clock) instead of the default date
                // text. fazhi and zdzliang1 are numeric conversions, and a DBNull in any of these
                // three throws here.
                sqlupdate3 += "jinzhishoudong='" + EscapeSql(drc["jinzhishoudong"].ToString()) + "',fazhi='" + Convert.ToDouble(drc["fazhi"]) + "',zdtuishi1='" + Convert.ToDateTime(drc["zdtuishi1"]).ToString("yyyy-MM-dd HH:mm:ss") + "',zdzliang1='" + Convert.ToDouble(drc["zdzliang1"]) + "',baodi11='" + EscapeSql(drc["baodi11"].ToString()) + "',";
                sqlupdate3 += "baodi12='" + EscapeSql(drc["baodi12"].ToString()) + "',baodifei1='" + EscapeSql(drc["baodifei1"].ToString()) + "',baodi21='" + EscapeSql(drc["baodi21"].ToString()) + "',baodi22='" + EscapeSql(drc["baodi22"].ToString()) + "',baodifei2='" + EscapeSql(drc["baodifei2"].ToString()) + "',";
                sqlupdate3 += "xiangling='" + EscapeSql(drc["xiangling"].ToString()) + "',xianglinglujing='" + EscapeSql(drc["xianglinglujing"].ToString()) + "',yihao='" + EscapeSql(drc["yihao"].ToString()) + "',erhao='" + EscapeSql(drc["erhao"].ToString()) + "',sihao='" + EscapeSql(drc["sihao"].ToString()) + "',";
                sqlupdate3 += "pingbirejian='" + EscapeSql(drc["pingbirejian"].ToString()) + "',pinmingxiala='" + EscapeSql(drc["pinmingxiala"].ToString()) + "',duojilianwang='" + EscapeSql(drc["duojilianwang"].ToString()) + "',bei1tanchu='" + EscapeSql(drc["bei1tanchu"].ToString()) + "',bei2tanchu='" + EscapeSql(drc["bei2tanchu"].ToString()) + "',";
                sqlupdate3 += "guigetanchu='" + EscapeSql(drc["guigetanchu"].ToString()) + "',riqigeshi='" + EscapeSql(drc["riqigeshi"].ToString()) + "',shujutongji='" + EscapeSql(drc["shujutongji"].ToString()) + "',xiankaleixing='" + EscapeSql(drc["xiankaleixing"].ToString()) + "',danshuangxuanzhong='" + EscapeSql(drc["danshuangxuanzhong"].ToString()) + "',";
                sqlupdate3 += "zdbeifen='" + EscapeSql(drc["zdbeifen"].ToString()) + "',qiyongwending='" + EscapeSql(drc["qiyongwending"].ToString()) + "',zidongqingchuxp='" + EscapeSql(drc["zidongqingchuxp"].ToString()) + "',xpdayinji='" + EscapeSql(drc["xpdayinji"].ToString()) + "',fupian2='" + Convert.ToDouble(drc["fupian2"]) + "',";
                sqlupdate3 += "fupian1='" + Convert.ToDouble(drc["fupian1"]) + "',zhengpian2='" + Convert.ToDouble(drc["zhengpian2"]) + "',zhengpian1='" + Convert.ToDouble(drc["zhengpian1"]) + "',danshuang='" + EscapeSql(drc["danshuang"].ToString()) + "',";
                sqlupdate3 += "yunxdayin='" + EscapeSql(drc["yunxdayin"].ToString()) + "',yunxuchakan='" + EscapeSql(drc["yunxuchakan"].ToString()) + "',qiehuan='" + EscapeSql(drc["qiehuan"].ToString()) + "',dayinguanbi='" + EscapeSql(drc["dayinguanbi"].ToString()) + "',baocunguanbi='" + EscapeSql(drc["baocunguanbi"].ToString()) + "',";
                sqlupdate3 += "zengjiapinming='" + EscapeSql(drc["zengjiapinming"].ToString()) + "',zengjiadanwei='" + EscapeSql(drc["zengjiadanwei"].ToString()) + "',zengjiaguige='" + EscapeSql(drc["zengjiaguige"].ToString()) + "',zengjiabei1='" + EscapeSql(drc["zengjiabei1"].ToString()) + "',zengjiabei2='" + EscapeSql(drc["zengjiabei2"].ToString()) + "',";
                sqlupdate3 += "guigexiala='" + EscapeSql(drc["guigexiala"].ToString()) + "',danweixiala='" + EscapeSql(drc["danweixiala"].ToString()) + "',bei1xiala='" + EscapeSql(drc["bei1xiala"].ToString()) + "',bei2xiala='" + EscapeSql(drc["bei2xiala"].ToString()) + "',kaijiqidong='" + EscapeSql(drc["kaijiqidong"].ToString()) + "',zidongdenglu='" + EscapeSql(drc["zidongdenglu"].ToString()) + "',";
                // wending is an integer conversion; beiyong1 to beiyong3 are copied as text.
                sqlupdate3 += "bianhao='" + EscapeSql(drc["bianhao"].ToString()) + "',beiyong2='" + EscapeSql(drc["beiyong2"].ToString()) + "',beiyong3='" + EscapeSql(drc["beiyong3"].ToString()) + "',wending='" + Convert.ToInt32(drc["wending"]) + "',xianshikgdun='" + EscapeSql(drc["xianshikgdun"].ToString()) + "',";
                sqlupdate3 += "zidongbeifen='" + EscapeSql(drc["zidongbeifen"].ToString()) + "',baocunshijian='" + EscapeSql(drc["baocunshijian"].ToString()) + "',beiyong1='" + EscapeSql(drc["beiyong1"].ToString()) + "',zhuanyongziduan='" + EscapeSql(drc["zhuanyongziduan"].ToString()) + "',";
                // gongsi and diqu are also written to Color by updateColorbiao, each from its own
                // source table. The space before diqu sits inside the SET list and does not change
                // the statement.
                sqlupdate3 += "gongsi='" + EscapeSql(drc["gongsi"].ToString()) + "', diqu='" + EscapeSql(drc["diqu"].ToString()) + "'";
                // Only this final statement's success moves the progress bar. Earlier batches for
                // the row may have been applied or skipped without any visible sign.
                try
                {
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlupdate3);
                    // Set to 30 here, while updateColorbiao sets the same field to 60. The value
                    // is fixed, so several source rows set it again without advancing it.
                    daorujindu = 30;
                    progressBar2.Value = daorujindu;
                }
                catch { }
            }
        }
    }
}
