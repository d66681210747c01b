/*
 * Copies records from the database on the connection string Form1denglu.main.SQL into local tables
 * by calling ExecuteLocalInsert once per source row. Each method reads its rows with
 * AccessHelper.ExecuteDataTable, builds an INSERT column list, and passes the values in the same
 * order as that list. daochujinchuhuo combines ten columns from each source jinchuhuo row with the
 * settings held on Form1denglu.main. daochuyucunkuan and daochuhuayan first count their rows to
 * size progressBar1, then advance the bar and label29 after every insert. All three methods share
 * progressBar1, so a Maximum set by one method is still in place when the next one runs.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Media;//播放声音
using System.Reflection; //通过程序集和模块找到程序集
using System.IO.Ports;
namespace JALBELIO
{
    public partial class Daochutaozhang : JALBELIO.ImeForm
    {
        /// <summary>
        /// Writes the local jinchuhuo settings row. Only the connection-related columns
        /// (fuwuqinameip through bao6) come from the source table; every other column is taken from
        /// the in-memory settings on Form1denglu.main. One local insert is made per source row.
        /// Each of those inserts carries identical settings values and differs only in its ten
        /// trailing fields.
        /// </summary>
        public void daochujinchuhuo()
        {
            try
            {
                string sqlstring;
                // Only these ten columns are read because they are the only ones taken from the
                // source. The settings columns come from memory, so any values stored for them in
                // the source table are ignored.
                sqlstring = "select fuwuqinameip,shujukuname,pass,zhanghuname,bao1,bao2,bao3,bao4,bao5,bao6 from jinchuhuo";
                DataTable dt1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlstring);
                // If the source table is empty, nothing is inserted and the progress bar is not
                // touched. Two source rows produce two local rows with the same settings values.
                foreach (DataRow dr1 in dt1.Rows)
                {
                    // The column list is built in several pieces so it stays readable. Its order
                    // is the contract with the argument list below: a column added or moved here
                    // needs a value at the same position in the ExecuteLocalInsert call, or every
                    // later value lands in the wrong column.
                    sqlstring = "INSERT INTO jinchuhuo(pinmingjin,danweijin,guigejin,bei1jin,bei2jin,bei3jin,bei4jin,bei5jin,danjiajin,kou1jin,kou2jin,yuanfajin,fangxijin,pinmingxiao,danweixiao,guigexiao,bei1xiao,bei2xiao,bei3xiao,bei4xiao,bei5xiao,danjiaxiao,kou1xiao,kou2xiao,yuanfaxiao,fangxixiao,pinmingnei,danweinei,guigenei,bei1nei,bei2nei,bei3nei,bei4nei,bei5nei,danjianei,kou1nei,kou2nei,yuanfanei,fangxinei,morenxianshi,qiyongneidao,qiyongjinhuo,qiyongxiaoshou,qiyongyunfei,morenyunjia,yunfeixiaoshuwei,qiyongkouyunfei,yunfeiname,yundanjianame,yuanjiaquzheng,yunfeijin,yunfeixiao,yunfeinei,qiyongkoujia,kougjiagongshi,koujiajin,koujiaxiao,koujianei,chaoemoshi,qiyongkouhuokuan,kouhuokuanjin,kouhuokuanxiao,kouhuokuannei,kouyunfeijin,kouyunfeixiao,kouyunfeinei,koukuanname,chehaojin,chehaoxiao,chehaonei,guobiaokouliang,guobiaokoujia,qiyongbei6, qiyongbei7, bei6bixu, bei7bixu, guanlianbei6, guanlianbei7, bei6jin, bei6xiao, bei6nei, bei7jin, bei7xiao, bei7nei";
                    sqlstring += ",bei6xiala, bei7xiala,zengjiabei6,zengjiabei7,bei6name,bei7name,kouyunfeiname,bjingR,bjingG,bjingB,danweinamejin,danweinamexiao,danweinamenei,kuanmjin,kuanmxiao,morenbdjin,morenbdxiao,morenbdnei,bdleixjin,bdleixiao,bdleixnei,bdgeshijin,bdgeshixiao,bdgeshinei,bdkuanjin,bdkuanxiao,bdkuannei,bdangaojin,bdangaoxiao,bdangaonei,jianbangjin,jianbangxiao,jianbangnei,baoguanjin,baoguanxiao,baoguannei,sijijin,sijixiao,sijinei";
                    sqlstring += ",yilianjin,yilianxiao,yiliannei,erlianjin,erlianxiao,erliannei,sanlianjin,sanlianxiao,sanliannei,silianjin,silianxiao,siliannei,wulianjin,wulianxiao,wuliannei,picibdjin,picibdxiao,picibdnei,taitoujin,taitouxiao,taitounei,dibujin,dibuxiao,dibunei,liushuiysjin,liushuiysxiao,liushuiysnei,qiyongfujian,qiyongfajian,qiyongfu1,qiyongfu2,fu1name,fu2name,fu1danwei,fu2danwei,fu1gongshi,fu2gongshi,fujianbaocun,fujianpins,fajianname,fajiandanwei,fajianpiancha,fajianbaocun,fujianjin,fujianchu,fajianjin,fajianchu";
                    sqlstring += ",pincijin,pincixiao,pincinei,dancijin,dancixiao,dancinei,guicijin,guicixiao,guicinei";
                    sqlstring += ",bei1cijin,bei1cixiao,bei1cinei,zhijiejingzhong,chaoxianbaocun,qiyongchaoxian,buxushezhi,buxudiaoyong";
                    sqlstring += ",bili,beifenlujing,guobiao,shuliangy,qiyongfuhe,fuhepinming,fuhecanshu,fuhedayin,rengongname,qiyongrengong,rengonggongshi,rengongche,rengongdun,rengongjin,rengongxiao,rengongnei,guigenamejin,guigenamexiao,guigenamenei,bei1namejin,bei1namexiao,bei1namenei,chehaozhuji,gongsi,diqu,qiyongtaoda,bianhao,shangchuantupian,heixiazishangchuan,bei2namejin,bei3namejin,bei4namejin,bei5namejin,bei6namejin,bei7namejin,tongdao4,tongdao3,tongdao2,tongdao1,qiyongyingpan,yingpanip,ypadmin,yppass,bei6namenei,bei6namexiao,bei7namenei,bei7namexiao,fuwuqinameip,shujukuname,pass,zhanghuname,bao1,bao2,bao3,bao4,bao5,bao6)";
                    // Arguments follow the column list one for one. Two positions are literals
                    // instead of settings fields: guicinei (just after guicixiao) and bianhao
                    // (just after qiyongtaoda) both receive the string "1". The last ten arguments
                    // are read by name from the current source row. ToString turns a database null
                    // into an empty string.
                    ExecuteLocalInsert(sqlstring, Form1denglu.main.pinmingjin,
                        Form1denglu.main.danweijin,
                        Form1denglu.main.guigejin,
                        Form1denglu.main.bei1jin,
                        Form1denglu.main.bei2jin,
                        Form1denglu.main.bei3jin,
                        Form1denglu.main.bei4jin,
                        Form1denglu.main.bei5jin,
                        Form1denglu.main.danjiajin,
                        Form1denglu.main.kou1jin,
                        Form1denglu.main.kou2jin,
                        Form1denglu.main.yuanfajin,
                        Form1denglu.main.fangxijin,
                        Form1denglu.main.pinmingxiao,
                        Form1denglu.main.danweixiao,
                        Form1denglu.main.guigexiao,
                        Form1denglu.main.bei1xiao,
                        Form1denglu.main.bei2xiao,
                        Form1denglu.main.bei3xiao,
                        Form1denglu.main.bei4xiao,
                        Form1denglu.main.bei5xiao,
                        Form1denglu.main.danjiaxiao,
                        Form1denglu.main.kou1xiao,
                        Form1denglu.main.kou2xiao,
                        Form1denglu.main.yuanfaxiao,
                        Form1denglu.main.fangxixiao,
                        Form1denglu.main.pinmingnei,
                        Form1denglu.main.danweinei,
                        Form1denglu.main.guigenei,
                        Form1denglu.main.bei1nei,
                        Form1denglu.main.bei2nei,
                        Form1denglu.main.bei3nei,
                        Form1denglu.main.bei4nei,
                        Form1denglu.main.bei5nei,
                        Form1denglu.main.danjianei,
                        Form1denglu.main.kou1nei,
                        Form1denglu.main.kou2nei,
                        Form1denglu.main.yuanfanei,
                        Form1denglu.main.fangxinei,
                        Form1denglu.main.morenxianshi,
                        Form1denglu.main.qiyongneidao,
                        Form1denglu.main.qiyongjinhuo,
                        Form1denglu.main.qiyongxiaoshou,
                        Form1denglu.main.qiyongyunfei,
                        Form1denglu.main.morenyunjia,
                        Form1denglu.main.yunfeixiaoshuwei,
                        Form1denglu.main.qiyongkouyunfei,
                        Form1denglu.main.yunfeiname,
                        Form1denglu.main.yundanjianame,
                        Form1denglu.main.yuanjiaquzheng,
                        Form1denglu.main.yunfeijin,
                        Form1denglu.main.yunfeixiao,
                        Form1denglu.main.yunfeinei,
                        Form1denglu.main.qiyongkoujia,
                        Form1denglu.main.kougjiagongshi,
                        Form1denglu.main.koujiajin,
                        Form1denglu.main.koujiaxiao,
                        Form1denglu.main.koujianei,
                        Form1denglu.main.chaoemoshi,
                        Form1denglu.main.qiyongkouhuokuan,
                        Form1denglu.main.kouhuokuanjin,
                        Form1denglu.main.kouhuokuanxiao,
                        Form1denglu.main.kouhuokuannei,
                        Form1denglu.main.kouyunfeijin,
                        Form1denglu.main.kouyunfeixiao,
                        Form1denglu.main.kouyunfeinei,
                        Form1denglu.main.koukuanname,
                        Form1denglu.main.chehaojin,
                        Form1denglu.main.chehaoxiao,
                        Form1denglu.main.chehaonei, Form1denglu.main.guobiaokouliang, Form1denglu.main.guobiaokoujia,
                        Form1denglu.main.qiyongbei6,
                        Form1denglu.main.qiyongbei7,
                        Form1denglu.main.bei6bixu,
                        Form1denglu.main.bei7bixu,
                        Form1denglu.main.guanlianbei6,
                        Form1denglu.main.guanlianbei7,
                        Form1denglu.main.bei6jin,
                        Form1denglu.main.bei6xiao,
                        Form1denglu.main.bei6nei,
                        Form1denglu.main.bei7jin,
                        Form1denglu.main.bei7xiao,
                        Form1denglu.main.bei7nei,
                        Form1denglu.main.bei6xiala,
                        Form1denglu.main.bei7xiala,
                        Form1denglu.main.zengjiabei6,
                        Form1denglu.main.zengjiabei7,
                        Form1denglu.main.bei6name,
                        Form1denglu.main.bei7name,
                        Form1denglu.main.kouyunfeiname,
                        Form1denglu.main.bjingR,
                        Form1denglu.main.bjingG,
                        Form1denglu.main.bjingB,
                        Form1denglu.main.danweinamejin,
                        Form1denglu.main.danweinamexiao,
                        Form1denglu.main.danweinamenei,
                        Form1denglu.main.kuanmjin,
                        Form1denglu.main.kuanmxiao,
                        Form1denglu.main.morenbdjin,
                        Form1denglu.main.morenbdxiao,
                        Form1denglu.main.morenbdnei,
                        Form1denglu.main.bdleixjin,
                        Form1denglu.main.bdleixiao,
                        Form1denglu.main.bdleixnei,
                        Form1denglu.main.bdgeshijin,
                        Form1denglu.main.bdgeshixiao,
                        Form1denglu.main.bdgeshinei,
                        Form1denglu.main.bdkuanjin,
                        Form1denglu.main.bdkuanxiao,
                        Form1denglu.main.bdkuannei,
                        Form1denglu.main.bdangaojin,
                        Form1denglu.main.bdangaoxiao,
                        Form1denglu.main.bdangaonei,
                        Form1denglu.main.jianbangjin,
                        Form1denglu.main.jianbangxiao,
                        Form1denglu.main.jianbangnei,
                        Form1denglu.main.baoguanjin,
                        Form1denglu.main.baoguanxiao,
                        Form1denglu.main.baoguannei,
                        Form1denglu.main.sijijin,
                        Form1denglu.main.sijixiao,
                        Form1denglu.main.sijinei,
                        Form1denglu.main.yilianjin,
                        Form1denglu.main.yilianxiao,
                        Form1denglu.main.yiliannei,
                        Form1denglu.main.erlianjin,
                        Form1denglu.main.erlianxiao,
                        Form1denglu.main.erliannei,
                        Form1denglu.main.sanlianjin,
                        Form1denglu.main.sanlianxiao,
                        Form1denglu.main.sanliannei,
                        Form1denglu.main.silianjin,
                        Form1denglu.main.silianxiao,
                        Form1denglu.main.siliannei,
                        Form1denglu.main.wulianjin,
                        Form1denglu.main.wulianxiao,
                        Form1denglu.main.wuliannei,
                        Form1denglu.main.picibdjin,
                        Form1denglu.main.picibdxiao,
                        Form1denglu.main.picibdnei,
                        Form1denglu.main.taitoujin,
                        Form1denglu.main.taitouxiao,
                        Form1denglu.main.taitounei,
                        Form1denglu.main.dibujin,
                        Form1denglu.main.dibuxiao,
                        Form1denglu.main.dibunei,
                        Form1denglu.main.liushuiysjin,
                        Form1denglu.main.liushuiysxiao,
                        Form1denglu.main.liushuiysnei,
                        Form1denglu.main.qiyongfujian,
                        Form1denglu.main.qiyongfajian,
                        Form1denglu.main.qiyongfu1,
                        Form1denglu.main.qiyongfu2,
                        Form1denglu.main.fu1name,
                        Form1denglu.main.fu2name,
                        Form1denglu.main.fu1danwei,
                        Form1denglu.main.fu2danwei,
                        Form1denglu.main.fu1gongshi,
                        Form1denglu.main.fu2gongshi,
                        Form1denglu.main.fujianbaocun,
                        Form1denglu.main.fujianpins,
                        Form1denglu.main.fajianname,
                        Form1denglu.main.fajiandanwei,
                        Form1denglu.main.fajianpiancha,
                        Form1denglu.main.fajianbaocun,
                        Form1denglu.main.fujianjin,
                        Form1denglu.main.fujianchu,
                        Form1denglu.main.fajianjin,
                        Form1denglu.main.fajianchu,
                        Form1denglu.main.pincijin,
                        Form1denglu.main.pincixiao,
                        Form1denglu.main.pincinei,
                        Form1denglu.main.dancijin,
                        Form1denglu.main.dancixiao,
                        Form1denglu.main.dancinei,
                        Form1denglu.main.guicijin,
                        Form1denglu.main.guicixiao,
                        "1", Form1denglu.main.bei1cijin,
                        Form1denglu.main.bei1cixiao, Form1denglu.main.bei1cinei,
                        Form1denglu.main.zhijiejingzhong,
                        Form1denglu.main.chaoxianbaocun,
                        Form1denglu.main.qiyongchaoxian,
                        Form1denglu.main.buxushezhi,
                        Form1denglu.main.buxudiaoyong,
                        Form1denglu.main.bili,
                        Form1denglu.main.beifenlujing,
                        Form1denglu.main.guobiao,
                        Form1denglu.main.shuliangy,
                        Form1denglu.main.qiyongfuhe,
                        Form1denglu.main.fuhepinming,
                        Form1denglu.main.fuhecanshu,
                        Form1denglu.main.fuhedayin,
                        Form1denglu.main.rengongname,
                        Form1denglu.main.qiyongrengong,
                        Form1denglu.main.rengonggongshi,
                        Form1denglu.main.rengongche,
                        Form1denglu.main.rengongdun,
                        Form1denglu.main.rengongjin,
                        Form1denglu.main.rengongxiao,
                        Form1denglu.main.rengongnei,
                        Form1denglu.main.guigenamejin,
                        Form1denglu.main.guigenamexiao,
                        Form1denglu.main.guigenamenei,
                        Form1denglu.main.bei1namejin,
                        Form1denglu.main.bei1namexiao,
                        Form1denglu.main.bei1namenei,
                        Form1denglu.main.chehaozhuji,
                        Form1denglu.main.gongsi,
                        Form1denglu.main.diqu,
                        Form1denglu.main.qiyongtaoda,
                        "1",
                        Form1denglu.main.shangchuantupian,
                        Form1denglu.main.heixiazishangchuan,
                        Form1denglu.main.bei2name,
                        Form1denglu.main.bei3name,
                        Form1denglu.main.bei4name,
                        Form1denglu.main.bei5name,
                        Form1denglu.main.bei6name,
                        Form1denglu.main.bei7name,
                        Form1denglu.main.tongdao4,
                        Form1denglu.main.tongdao3,
                        Form1denglu.main.tongdao2,
                        Form1denglu.main.tongdao1,
                        Form1denglu.main.qiyongyingpan,
                        Form1denglu.main.yingpanip,
                        Form1denglu.main.ypadmin,
                        Form1denglu.main.yppass,
                        Form1denglu.main.bei6namenei,
                        Form1denglu.main.bei6namexiao,
                        Form1denglu.main.bei7namenei,
                        Form1denglu.main.bei7namexiao,
                        dr1["fuwuqinameip"].ToString(),
                        dr1["shujukuname"].ToString(),
                        dr1["pass"].ToString(),
                        dr1["zhanghuname"].ToString(),
                        dr1["bao1"].ToString(),
                        dr1["bao2"].ToString(),
                        dr1["bao3"].ToString(),
                        dr1["bao4"].ToString(),
                        dr1["bao5"].ToString(),
                        dr1["bao6"].ToString());
                    // The progress value is fixed at 90 rather than counted per row, so it reads
                    // the same after one row as after several. Assigning 90 needs
                    // progressBar1.Maximum to be at least 90. The other methods here set Maximum
                    // to their own row counts, so calling this after one of them with fewer rows
                    // makes the assignment throw, and the catch below reports it.
                    this.jindu = 90;
                    this.progressBar1.Value = this.jindu;
                }
            }
            catch (Exception ee)
            {
                // Any failure, from the query, an insert or the progress bar, ends the loop. The
                // full exception text is shown, and no later rows are attempted. Rows already
                // inserted are not undone by this method.
                MessageBox.Show(ee.ToString());
            }
        }
        /// <summary>
        /// Exports every yucunkuan row into the local yucunkuan table. A row count is taken first
        /// so the progress bar and the remaining-count label can track the copy.
        /// </summary>
        public void daochuyucunkuan()
        {
            try
            {
                // jishu counts rows inserted so far. zongshu holds the expected total from the
                // count query and is used both as the bar's Maximum and to work out how many rows
                // remain.
                int jishu = 0;
                int zongshu = 0;
                string sqlstring;
                // The count gets its own try so that a failed count does not stop the export.
                // Instead zongshu falls back to 0 and the copy continues with a bar that grows as
                // rows arrive.
                try
                {
                    sqlstring = "select count(*) as tiaoshu from yucunkuan";
                    DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlstring);
                    foreach (DataRow dr in dt.Rows)
                    {
                        // count(*) returns a single row, so this loop assigns zongshu once. If it
                        // ever ran more than once, the last row would win.
                        zongshu = Convert.ToInt32(dr["tiaoshu"]);
                    }
                }
                catch { zongshu = 0; }
                // Maximum must be set before any Value is assigned, because the bar rejects a
                // Value above Maximum.
                this.progressBar1.Maximum = zongshu;
                // The first 22 columns are read back by index in the insert call below, so their
                // order here must match the insert column list exactly. Only pinming and kahao are
                // read by name.
                sqlstring = "select danwei,leibie,yucunliushui,bencicunkuan,shangciyue,tixing,cunkuanriqi,caozuoyuan,beizhu,biaozhi,yukuan,shifougengxin,shangchuan,bendiyuancheng,gengxinshijian,gongsi,bianhao,diqu,bencicundun,yudun,shangciyudun,tixingdun,pinming,kahao from yucunkuan";
                DataTable dt1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlstring);
                foreach (DataRow dr1 in dt1.Rows)
                {
                    // Same 24 columns in the same order as the select. dr1[0] fills danwei, and so
                    // on through dr1[21], which fills tixingdun.
                    sqlstring = "INSERT INTO yucunkuan(danwei,leibie,yucunliushui,bencicunkuan,shangciyue,tixing,cunkuanriqi,caozuoyuan,beizhu,biaozhi,yukuan,shifougengxin,shangchuan,bendiyuancheng,gengxinshijian,gongsi,bianhao,diqu,bencicundun,yudun,shangciyudun,tixingdun,pinming,kahao)";
                    // Values pass through ToString unchanged, so numbers and dates go to the local
                    // table in their string form. A database null becomes an empty string.
                    // Reordering the select without also reordering this list shifts the indexed
                    // values into the wrong columns.
                    ExecuteLocalInsert(sqlstring, dr1[0].ToString(), dr1[1].ToString(), dr1[2].ToString(), dr1[3].ToString(), dr1[4].ToString(), dr1[5].ToString(), dr1[6].ToString(), dr1[7].ToString(), dr1[8].ToString(), dr1[9].ToString(), dr1[10].ToString(), dr1[11].ToString(), dr1[12].ToString(), dr1[13].ToString(), dr1[14].ToString(), dr1[15].ToString(), dr1[16].ToString(), dr1[17].ToString(), dr1[18].ToString(), dr1[19].ToString(), dr1[20].ToString(), dr1[21].ToString(), dr1["pinming"].ToString(), dr1["kahao"].ToString());
                    jishu++;
                    // The count can be lower than the rows actually read, for example 0 after a
                    // failed count or when rows were added between the two queries. Raising
                    // Maximum to jishu keeps the following Value assignment in range.
                    if (jishu > this.progressBar1.Maximum)
                    {
                        this.progressBar1.Maximum = jishu;
                    }
                    this.progressBar1.Value = jishu;
                    // Remaining is the count minus rows done. With 3 counted rows, the label reads
                    // 2 after the first insert and 0 after the last. If the count fell back to 0,
                    // the first row shows -1 and the number keeps falling.
                    this.label29.Text = "正在导出 预存款记录 ...剩余" + (zongshu - jishu).ToString();
                }
            }
            catch (Exception ee)
            {
                // A failure inside the loop ends the export at that row and shows the exception.
                // Earlier inserts stay in place.
                MessageBox.Show(ee.ToString());
            }
        }
        /// <summary>
        /// Exports every huayan row into the local huayan table. It counts rows and tracks progress
        /// the same way as the yucunkuan export, but it reads every column by name and passes
        /// numeric and date fields through conversion helpers.
        /// </summary>
        public void daochuhuayan()
        {
            try
            {
                int jishu = 0;
                int zongshu = 0;
                string sqlstring;
                try
                {
                    // A failed count again falls back to 0, leaving the bar to grow one row at a
                    // time through the check in the loop.
                    sqlstring = "select count(*) as tiaoshu from huayan";
                    DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlstring);
                    foreach (DataRow dr in dt.Rows)
                    {
                        zongshu = Convert.ToInt32(dr["tiaoshu"]);
                    }
                }
                catch { zongshu = 0; }
                // This overwrites any Maximum left by an earlier export. For example, after the
                // yucunkuan export reached 500, a huayan count of 20 resets the bar to a 0–20
                // range.
                this.progressBar1.Maximum = zongshu;
                // The select is built in pieces purely for length. Because the insert reads each
                // column by name, the order here does not need to match the insert list.
                sqlstring = "select liushuihao,kahaoepc,chehao,pinming,danwei,";
                sqlstring += "guige,bei1,bei2,bei3,bei4,";
                sqlstring += "bei5,bei6,bei7,caozuoyuan,beiyong1,";
                sqlstring += "beiyong2,kou1,kou2,danjia,jine,yuanfa,yunfeidanjia,yunfei,riqi,";
                sqlstring += "dayincishu,biaoji,bianhao,gongsi,diqu,bangdanliushui,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,tiaoma,kahao from huayan";
                DataTable dt1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlstring);
                foreach (DataRow dr1 in dt1.Rows)
                {
                    // The insert column order must match the order of the values passed below,
                    // since the values are bound by position against this list.
                    sqlstring = "insert into huayan(liushuihao,kahaoepc,chehao,pinming,danwei,guige,bei1,bei2,bei3,bei4,bei5,bei6,bei7,caozuoyuan,beiyong1,beiyong2,kou1,kou2,danjia,jine,yuanfa,yunfeidanjia,yunfei,riqi,dayincishu,biaoji,bianhao,gongsi,diqu,bangdanliushui,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,tiaoma,kahao)";
                    // Text columns go through ToString, so nulls become empty strings. The amount,
                    // price, deduction, freight and fujian columns go through daochushuzi, and
                    // riqi goes through daochuriqi. dayincishu is additionally run through
                    // Convert.ToInt32, so a value that cannot be converted throws and ends the
                    // export at this row.
                    ExecuteLocalInsert(sqlstring, dr1["liushuihao"].ToString(), dr1["kahaoepc"].ToString(), dr1["chehao"].ToString(), dr1["pinming"].ToString(), dr1["danwei"].ToString(),
                        dr1["guige"].ToString(), dr1["bei1"].ToString(), dr1["bei2"].ToString(), dr1["bei3"].ToString(), dr1["bei4"].ToString(),
                        dr1["bei5"].ToString(), dr1["bei6"].ToString(), dr1["bei7"].ToString(), dr1["caozuoyuan"].ToString(), dr1["beiyong1"].ToString(),
                        dr1["beiyong2"].ToString(), daochushuzi(dr1["kou1"]), daochushuzi(dr1["kou2"]),
                        daochushuzi(dr1["danjia"]), daochushuzi(dr1["jine"]), daochushuzi(dr1["yuanfa"]),
                        daochushuzi(dr1["yunfeidanjia"]), daochushuzi(dr1["yunfei"]), daochuriqi(dr1["riqi"]),
                        Convert.ToInt32(daochushuzi(dr1["dayincishu"])), dr1["biaoji"].ToString(), dr1["bianhao"].ToString(), dr1["gongsi"].ToString(),
                        dr1["diqu"].ToString(), dr1["bangdanliushui"].ToString(), daochushuzi(dr1["fujian1"]), daochushuzi(dr1["fujian2"]),
                        daochushuzi(dr1["fujian3"]), daochushuzi(dr1["fujian4"]), daochushuzi(dr1["fujian5"]), daochushuzi(dr1["fujian6"]),
                        dr1["tiaoma"].ToString(), dr1["kahao"].ToString());
                    // Counts only rows whose insert returned without throwing. A throw skips this
                    // line and leaves the loop.
                    jishu++;
                    // Raising Maximum here, before Value is set, covers a fallback count of 0 or
                    // rows added after the count was taken.
                    if (jishu > this.progressBar1.Maximum)
                    {
                        this.progressBar1.Maximum = jishu;
                    }
                    this.progressBar1.Value = jishu;
                    // Shows the count minus rows done, such as 19 after the first of 20 rows. It
                    // goes negative if more rows are copied than were counted.
                    this.label29.Text = "正在导出 化验记录 ...剩余" + (zongshu - jishu).ToString();
                }
            }
            catch (Exception ee)
            {
                // Reports the full exception text. Rows inserted before the failure are left in
                // the local table, and the remaining rows are not copied.
                MessageBox.Show(ee.ToString());
            }
        }
    }
}
