/*
 * Brings a database up to the expected schema by running a fixed series of CREATE TABLE and ALTER
 * TABLE statements through AccessHelper.ExecuteNonQuery on the given connection string. Each
 * statement sits in its own try block with an empty or fallback catch, so a statement that throws
 * (for example, creating a table that already exists) is skipped and the sequence carries on. This
 * lets the method run again on a database that is already upgraded. When the connection string
 * names the Jet 4.0 provider, getdate() defaults are swapped for a fixed literal and the image
 * table and columns are left out. After all schema steps, the same two arguments are handed to
 * daoru1048.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace JALBELIO
{
    public partial class shujukuDAL
    {
        /// <summary>
        /// Makes a value safe to embed between single quotes in SQL text by doubling each quote, so
        /// "O'Neil" becomes "O''Neil". Convert.ToString turns a null object into an empty string,
        /// so a null setting is written as '' rather than throwing.
        /// </summary>
        private static string QuoteSqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Takes the target connection string plus laiyuan. laiyuan is not read here and is only
        /// passed on to daoru1048 at the end. Steps run in the order written, and no step's failure
        /// stops the ones after it.
        /// </summary>
        public void chuangjian1048(string connectstring, string laiyuan)
        {
            // Each table gets its own try so that one existing or rejected table does not prevent
            // the remaining tables from being created.
            try
            {
                string sql100 = @"CREATE TABLE [piliangdayin] (
[ID] int identity(1,1) primary key NOT NULL,
[liushuihao] nvarchar (20),
[chehao] nvarchar (16), 
[pinming] nvarchar (20),
[danwei] nvarchar (36),
[guige] nvarchar (20),
[bei1] nvarchar (20),
[maozhong] float default 0,
[pizhong] float default 0,
[kouzhong] float default 0,
[shizhong] float default 0,
[jine] float default 0,
[zongtiaoshu] int default 0,
[qizhishijian] nvarchar (60),
[caozuoren] nvarchar (10),
[shijian] datetime default '11-11-11',
[dayincishu] int default 0
)";

                // Any exception is swallowed, so nothing tells the caller whether piliangdayin was
                // created now, already existed, or failed for another reason.
                AccessHelper.ExecuteNonQuery(connectstring, sql100);
            }
            catch
            {
            }

            try
            {
                // yuzhuang declares most text columns NULL or gives them a default such as '_',
                // '0' or '未设置'. Inserts that omit those columns get the default rather than
                // failing.
                string sql100 = @"CREATE TABLE [yuzhuang] (
[ID] int identity(1,1) primary key NOT NULL,
[liushuihao] nvarchar (18) NULL,
[chehao] nvarchar (20) NULL,
[pinming] nvarchar (30) NULL,
[danwei] nvarchar (30) NULL,
[guige] nvarchar (30) NULL,
[bei1] nvarchar (30) NULL,
[bei2] nvarchar (30) NULL,
[bei3] nvarchar (30) NULL,
[pizhong] float default 0,
[riqi] datetime,
[maozhong] float default 0,
[danjia] float default 0,
[name] nvarchar (6),
[beiyong2] nvarchar (10) default '0',
[beiyong3] float default 0,
[xpdayincishu] float default 0,
[kahaoepc] nvarchar (32) default '_',
[bei4] nvarchar (30) NULL,
[bei5] nvarchar (30) NULL,
[bei6] nvarchar (30) NULL,
[bei7] nvarchar (30) NULL,
[gongsi] nvarchar (15) default '未设置',
[diqu] nvarchar (10) default '未设置',
[shangchuan] nvarchar (6) default '未上传',
[tiaoma] nvarchar(30) default '0',
[kahao] nvarchar(50) default '_'
)";

                AccessHelper.ExecuteNonQuery(connectstring, sql100);
            }
            catch
            {
            }

            try
            {
                // ribaobiao and ribaobiao1 share the same column list but are created in separate
                // try blocks. If one already exists, the other is still attempted, and changing
                // one definition does not change the other.
                string zhuheng8 = @"CREATE TABLE [ribaobiao] (
[ID] int identity(1,1) primary key NOT NULL,
[riqi] nvarchar (50),
[pinming] nvarchar (50), 
[danwei] nvarchar (30) default '0' , 
[cheshu] float default 0, 
[dangrikaipiao] float default 0,
[yuekaipiao] float default 0,
[shangrijieyu] float default 0,
[benrijieyu] float default 0,
[benrizhuanru] float default 0,
[beiyong] nvarchar (10) default '0',
[beiyong2] nvarchar (10) default '0',
[beiyong3] nvarchar (10) default '0',
[yunfeijine] float default 0,
[fangliang] float default 0,
[dangrifeiyong] float default 0,
[yuefeiyong] float default 0,
[benriyukuan] float default 0,
[shangriyukuan] float default 0,
[benricunkuan] float default 0
 )";
                AccessHelper.ExecuteNonQuery(connectstring, zhuheng8);
            }
            catch (Exception)
            {

            }

            try
            {
                string zhuheng8 = @"CREATE TABLE [ribaobiao1] (
[ID] int identity(1,1) primary key NOT NULL,
[riqi] nvarchar (50),
[pinming] nvarchar (50), 
[danwei] nvarchar (30) default '0' , 
[cheshu] float default 0, 
[dangrikaipiao] float default 0,
[yuekaipiao] float default 0,
[shangrijieyu] float default 0,
[benrijieyu] float default 0,
[benrizhuanru] float default 0,
[beiyong] nvarchar (10) default '0',
[beiyong2] nvarchar (10) default '0',
[beiyong3] nvarchar (10) default '0',
[yunfeijine] float default 0,
[fangliang] float default 0,
[dangrifeiyong] float default 0,
[yuefeiyong] float default 0,
[benriyukuan] float default 0,
[shangriyukuan] float default 0,
[benricunkuan] float default 0
 )";
                AccessHelper.ExecuteNonQuery(connectstring, zhuheng8);
            }
            catch (Exception)
            {

            }
            try
            {
                // huayan uses getdate() as the default for riqi. That text is rewritten below for
                // Jet connections before the statement runs.
                string sql23 = @"CREATE TABLE [huayan] (
[ID] int identity(1,1) primary key NOT NULL,
[liushuihao] nvarchar (20) default '_', 
[kahaoepc] nvarchar (32) default '_', 
[chehao] nvarchar (16) NULL, 
[pinming] nvarchar (25) default '_', 
[danwei] nvarchar (25) default '_', 
[guige] nvarchar (30) default '_', 
[bei1] nvarchar (30) default '_', 
[bei2] nvarchar (30) default '_', 
[bei3] nvarchar (30) default '_', 
[bei4] nvarchar (30) default '_', 
[bei5] nvarchar (30) default '_', 
[bei6] nvarchar (30) default '_',
[bei7] nvarchar (30) default '_',
[caozuoyuan] nvarchar (6) default '_',
[beiyong1] nvarchar (10) default '_',
[beiyong2] nvarchar (15) default '_',
[kou1] float default 0,
[kou2] float default 0,
[danjia] float default 0,
[jine] float default 0,
[yuanfa] float default 0,
[yunfeidanjia] float default 0,
[yunfei] float default 0,
[riqi] datetime default getdate(),
[dayincishu] int default 0,
[biaoji] nvarchar (5) NULL,
[bianhao] nvarchar (10) default '1',
[gongsi] nvarchar (15) default '未设置',
[diqu] nvarchar (10) default '未设置',
[bangdanliushui] nvarchar (20) default '_',
[fujian1] float default 0,
[fujian2] float default 0,
[fujian3] float default 0,
[fujian4] float default 0,
[fujian5] float default 0,
[fujian6] float default 0,
[tiaoma] nvarchar(30) default '0',
[kahao] nvarchar(50) default '_'
)";
                // Provider detection is a plain substring test on the connection string. A Jet
                // connection string written with different text for the provider would take the
                // getdate() path.
                if (connectstring.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                {
                    // The Replace only takes effect when the search text matches the CREATE
                    // statement character for character, including spacing and the trailing comma.
                    // If the riqi line above is edited, the swap silently stops happening.
                    sql23 = sql23.Replace("[riqi] datetime default getdate(),", "[riqi] datetime default '11-11-11 11:11:11',");
                }
                AccessHelper.ExecuteNonQuery(connectstring, sql23);
            }
            catch (Exception)
            {

            }
            try
            {
                // The key column of yucunkuanlinshi is named 编号 rather than ID, so queries against
                // this table must use that name. gengxinshijian defaults to getdate() and gets the
                // same Jet rewrite as huayan.
                string sql = @"CREATE TABLE [yucunkuanlinshi] ([编号] int identity(1,1) primary key NOT NULL,[danwei] nvarchar(36),[yukuan] float default 0,[yudun] float default 0,[bencicunkuan] float default 0,[bencicundun] float default 0,[shangciyue] float default 0,[shangciyudun] float default 0,[tixing] float default 0,[tixingdun] float default 0,[cunkuanriqi] datetime,[caozuoyuan] nvarchar(4),[beizhu] nvarchar(100),[biaozhi] nvarchar(5),[yucunliushui] nvarchar(7),[shifougengxin] nvarchar(2),[shangchuan] nvarchar(6) default '未上传',[bendiyuancheng] nvarchar(25),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[bianhao] nvarchar(2),[leibie] nvarchar(4),[diqu] nvarchar(10),[pinming] nvarchar(50))";
                if (connectstring.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                {
                    // This search text must also match the gengxinshijian definition in the
                    // statement above exactly, trailing comma included.
                    sql = sql.Replace("[gengxinshijian] datetime default getdate(),", "[gengxinshijian] datetime default '11-11-11 11:11:11',");
                }
                AccessHelper.ExecuteNonQuery(connectstring, sql);
            }
            catch (Exception)
            {

            }
            try
            {
                // In emphuayan, every field, including amounts and the print count, is stored as
                // nvarchar with text defaults. The table also carries the display labels (the
                // ...name columns) beside the data.
                string sql6 = @"CREATE TABLE [emphuayan] (
[ID] int identity(1,1) primary key NOT NULL,
[liushuihao] nvarchar (20) default '_', 
[kahaoepc] nvarchar (50) default '_', 
[chehao] nvarchar (16) NULL, 
[pinming] nvarchar (30) default '_', 
[danwei] nvarchar (30) default '_', 
[guige] nvarchar (30) default '_', 
[bei1] nvarchar (30) default '_', 
[bei2] nvarchar (30) default '_', 
[bei3] nvarchar (30) default '_', 
[bei4] nvarchar (30) default '_', 
[bei5] nvarchar (30) default '_', 
[bei6] nvarchar (30) default '_',
[bei7] nvarchar (30) default '_',
[kou1] nvarchar (30) default '_',
[kou2] nvarchar (30) default '_',
[danjia] nvarchar (30) default '_',
[jine] nvarchar (50) default '_',
[yuanfa] nvarchar (50) default '_',
[yunfeidanjia] nvarchar (50) default '_',
[yunfei] nvarchar (50) default '_',
[caozuoyuan] nvarchar (15) default '_',
[riqi] nvarchar (50) default '_',
[dayincishu] nvarchar (10) default '0',
[gongsiname] nvarchar (50) default '_',
[dianhua] nvarchar (50) default '_',
[beiyong1] nvarchar (50) default '_',
[beiyong2] nvarchar (50) default '_',
[biaoji] nvarchar (20) NULL,
[gongsi] nvarchar (50) default '未设置',
[diqu] nvarchar (50) default '未设置',
[kgdun] nvarchar (5) default 'kg',
[bianhao] nvarchar (10) default '1',
[chehaoname] nvarchar (6) default '_',
[pinmingname] nvarchar (6) default '_',
[danweiname] nvarchar (6) default '_',
[guigename] nvarchar (6) default '_',
[bei1name] nvarchar (6) default '_',
[bei2name] nvarchar (6) default '_',
[bei3name] nvarchar (6) default '_',
[bei4name] nvarchar (6) default '_',
[bei5name] nvarchar (6) default '_',
[bei6name] nvarchar (6) default '_',
[bei7name] nvarchar (6) default '_',
[danjianame] nvarchar (6) default '_',
[yunfeiname] nvarchar (6) default '_',
[yundanjianame] nvarchar (6) default '_',
[lingkou2name] nvarchar (6) default '_',
[kouliangname] nvarchar (6) default '_',
[yuanfaname] nvarchar (6) default '_',
[fujian1] nvarchar (20) default '_',
[fujian2] nvarchar (20) default '_',
[fujian3] nvarchar (20) default '_',
[fujian4] nvarchar (20) default '_',
[fujian5] nvarchar (20) default '_',
[fujian6] nvarchar (20) default '_',
[fa1name] nvarchar (10) default '_',
[fa2name] nvarchar (10) default '_',
[fa3name] nvarchar (10) default '_',
[fa4name] nvarchar (10) default '_',
[fa5name] nvarchar (10) default '_',
[fa6name] nvarchar (10) default '_',
[tiaoma] nvarchar(30) default '0',
[kahao] nvarchar(50) default '_'
)";
                AccessHelper.ExecuteNonQuery(connectstring, sql6);
            }
            catch
            {
                // Reached when creating emphuayan throws, such as when it already exists. Instead
                // of a new table, the label and company columns of the existing rows are refreshed
                // from the settings on Form1denglu.main. A failure here is swallowed as well.
                try
                {
                    // The UPDATE has no WHERE clause, so every row in emphuayan receives the same
                    // label values.
                    string sql7 = "UPDATE emphuayan set ";
                    sql7 = sql7 + "danjianame='" + QuoteSqlText(Form1denglu.main.danjianame) + "',";
                    sql7 = sql7 + "yuanfaname ='" + QuoteSqlText(Form1denglu.main.yuanfaname) + "',";
                    sql7 = sql7 + "chehaoname ='" + QuoteSqlText(Form1denglu.main.chehaoname) + "',";
                    sql7 = sql7 + "pinmingname ='" + QuoteSqlText(Form1denglu.main.pinmingname) + "',";
                    sql7 = sql7 + "danweiname = '" + QuoteSqlText(Form1denglu.main.danweiname) + "',";
                    sql7 = sql7 + "guigename ='" + QuoteSqlText(Form1denglu.main.guigename) + "',";
                    sql7 = sql7 + "bei1name ='" + QuoteSqlText(Form1denglu.main.bei1name) + "',";
                    sql7 = sql7 + "bei2name ='" + QuoteSqlText(Form1denglu.main.bei2name) + "',";
                    sql7 = sql7 + "bei3name ='" + QuoteSqlText(Form1denglu.main.bei3name) + "',";
                    sql7 = sql7 + "bei4name ='" + QuoteSqlText(Form1denglu.main.bei4name) + "',";
                    sql7 = sql7 + "bei5name ='" + QuoteSqlText(Form1denglu.main.bei5name) + "',";
                    sql7 = sql7 + "bei6name ='" + QuoteSqlText(Form1denglu.main.bei6name) + "',";
                    sql7 = sql7 + "bei7name ='" + QuoteSqlText(Form1denglu.main.bei7name) + "',";
                    sql7 = sql7 + "yunfeiname='" + QuoteSqlText(Form1denglu.main.yunfeiname) + "',";
                    sql7 = sql7 + "yundanjianame='" + QuoteSqlText(Form1denglu.main.yundanjianame) + "',";
                    sql7 = sql7 + "lingkou2name='" + QuoteSqlText(Form1denglu.main.lingkou2name) + "',";
                    sql7 = sql7 + "kouliangname='" + QuoteSqlText(Form1denglu.main.kouliangname) + "',";
                    // dianhua is filled from main.bdgeshijin, not from a field named after
                    // dianhua.
                    sql7 = sql7 + "dianhua='" + QuoteSqlText(Form1denglu.main.bdgeshijin) + "',";
                    // This is the only assignment without a trailing comma. To add another column
                    // after it, a comma must first be appended here, or the statement will not
                    // parse.
                    sql7 = sql7 + "gongsiname='" + QuoteSqlText(Form1denglu.main.gongsiname) + "'";
                    // This update runs against Form1denglu.main.strDSNbendi, not against the
                    // connectstring the rest of the method uses. It therefore reaches whichever
                    // database that setting names.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, sql7);
                }
                catch
                {

                }
            }
            try
            {
                // In huayanshezhi, every per-field column is nvarchar(2) with default '1', so a
                // newly inserted row starts with every flag set to '1'.
                string sql24 = @"CREATE TABLE [huayanshezhi] (
[id] int identity(1,1) primary key NOT NULL,
[gongsi] nvarchar (15) default '未设置',
[diqu] nvarchar (10) default '未设置', 
[pinming] nvarchar (2) default '1', 
[danwei] nvarchar (2) default '1', 
[guige] nvarchar (2) default '1', 
[bei1] nvarchar (2) default '1', 
[bei2] nvarchar (2) default '1', 
[bei3] nvarchar (2) default '1', 
[bei4] nvarchar (2) default '1', 
[bei5] nvarchar (2) default '1', 
[bei6] nvarchar (2) default '1', 
[bei7] nvarchar (2) default '1', 
[beiyong1] nvarchar (2) default '1', 
[beiyong2] nvarchar (2) default '1', 
[beiyong3] nvarchar (2) default '1', 
[beiyong4] nvarchar (2) default '1', 
[beiyong5] nvarchar (2) default '1', 
[kou1] nvarchar (2) default '1', 
[kou2] nvarchar (2) default '1', 
[danjia] nvarchar (2) default '1', 
[fangxi] nvarchar (2) default '1', 
[yuanfa] nvarchar (2) default '1',
[yunfeidanjia] nvarchar (2) default '1',
[fa1] nvarchar (2) default '1',
[fa2] nvarchar (2) default '1',
[fa3] nvarchar (2) default '1',
[fa4] nvarchar (2) default '1',
[fa5] nvarchar (2) default '1',
[fa6]  nvarchar (2) default '1',
[bianhao] nvarchar (10) default '1'

)";
                AccessHelper.ExecuteNonQuery(connectstring, sql24);
            }
            catch (Exception)
            {

            }
            try
            {
                // The excelshezhi columns are nvarchar(2) without defaults, so any column left out
                // of an insert holds NULL rather than a flag value.
                string sql = @"CREATE TABLE [excelshezhi] (
[ID] int identity(1,1) primary key NOT NULL,
[liushuihao] nvarchar (2),
[chehao] nvarchar (2),
[pinming] nvarchar (2),
[danwei] nvarchar (2),
[guige] nvarchar (2),
[bei1] nvarchar (2),
[bei2] nvarchar (2),
[bei3] nvarchar (2),
[bei4] nvarchar (2),
[bei5] nvarchar (2),
[bei6] nvarchar (2),
[bei7] nvarchar (2),
[maozhongshijian] nvarchar (2),
[pizhongshijian] nvarchar (2),
[maozhong] nvarchar (2),
[pizhong] nvarchar (2),
[jingzhong] nvarchar (2),
[danjia] nvarchar (2),
[feiyong] nvarchar (2),
[kou1] nvarchar (2),
[kou2] nvarchar (2),
[yunfeidanjia] nvarchar (2),
[kouyunfei] nvarchar (2),
[yunfeijine] nvarchar (2),
[yuanfa] nvarchar (2),
[sunhao] nvarchar (2),
[pizhongsibang] nvarchar (2),
[maozhongsibang] nvarchar (2),
[kahao] nvarchar (2),
[zhuangtai] nvarchar (2),
[daxie] nvarchar (2),
[caiwujiesuan] nvarchar (2),
[jiesuanriqi] nvarchar (2),
[jiesuanbeizhu] nvarchar (2),
[hetongyue] nvarchar (2),
[hetongyudun] nvarchar (2),
[fangliang] nvarchar (2),
[zhefangxishu] nvarchar (2),
[leiji] nvarchar (2),
[shizhong] nvarchar (2),
[zongkouliang] nvarchar (2)
) ";
                AccessHelper.ExecuteNonQuery(connectstring, sql);
            }
            catch
            {
            }

            // The image table and image columns below are only attempted for connection strings
            // that do not name the Jet 4.0 provider. Jet databases never receive them from this
            // method.
            if (!connectstring.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
            {
                try
                {
                    // tupian stores up to four mao and four pi images per liushuihao in separate
                    // image columns.
                    string tupian湖南0 = "CREATE TABLE [tupian] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(30),[mao1] image,[mao2] image,[mao3] image,[mao4] image,[pi1] image,[pi2] image,[pi3] image,[pi4] image)";
                    AccessHelper.ExecuteNonQuery(connectstring, tupian湖南0);
                }
                catch (Exception)
                {

                }
                try
                {

                    // Both ALTERs share one try, so if the chengzhong1 statement throws, such as
                    // when the columns already exist, the chengzhong2 statement is not run in this
                    // pass.
                    string AddTupian1 = "ALTER TABLE chengzhong1 ADD [zd1] image,[zd2] image,[zd3] image,[zd4] image";
                    AccessHelper.ExecuteNonQuery(connectstring, AddTupian1);
                    string AddTupian2 = "ALTER TABLE chengzhong2 ADD [zd1] image,[zd2] image,[zd3] image,[zd4] image";
                    AccessHelper.ExecuteNonQuery(connectstring, AddTupian2);
                }
                catch
                {
                }
            }

            try
            {
                // The two column changes on jinchuhuo are in separate try blocks, so a failure on
                // guobiaokouliang still lets guobiaokoujia be altered.
                string gai = "Alter TABLE jinchuhuo Alter COLUMN guobiaokouliang nvarchar(50) ";
                AccessHelper.ExecuteNonQuery(connectstring, gai);
            }
            catch
            {
            }
            try
            {
                // Same as above, widening guobiaokoujia to nvarchar(50); any error is ignored.
                string gai1 = "Alter TABLE jinchuhuo Alter COLUMN guobiaokoujia nvarchar(50) ";
                AccessHelper.ExecuteNonQuery(connectstring, gai1);
            }
            catch
            {
            }
            try
            {
                // tupian, xingming and dizhi are added to chechehao in a single statement. If it
                // throws, the exception is ignored and the method moves on to daoru1048.
                string gai1 = "alter table chechehao add tupian image,xingming nvarchar(30),dizhi nvarchar(50)";
                AccessHelper.ExecuteNonQuery(connectstring, gai1);
            }
            catch
            {
            }
            // Called unconditionally once every schema step has been tried, with the same
            // connection string and the otherwise unused laiyuan.
            daoru1048(connectstring, laiyuan);

        }

    }
}
