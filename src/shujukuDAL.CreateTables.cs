/*
 * Builds the application's database schema by sending a fixed series of CREATE TABLE statements,
 * one per table, to the database named by the connection string. Each statement sits in its own
 * try block whose catch drops the exception, so a statement that throws never stops the ones after
 * it. The caller is never told about a failure, except for the Color table, whose error text goes
 * to a message box. No table declares a foreign key, and the method issues only CREATE statements,
 * never ALTER or DROP. A table already present therefore keeps whatever columns it had, and the
 * method holds no state between calls.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class shujukuDAL
    {
        /// <summary>
        /// Takes the connection string and passes it unchanged to every
        /// AccessHelper.ExecuteNonQuery call below; nothing here opens, holds or closes a
        /// connection itself. There is no check on connectstring, so whatever AccessHelper does
        /// with a null or empty value, any exception it raises is swallowed here, except for Color.
        /// Tables are created in source order, and because none references another, blocks can be
        /// reordered freely.
        /// </summary>
        public void CreatTable(string connectstring)
        {
            // Like every block below, this try covers both building the SQL text and running it,
            // so an exception from either is caught by the same empty handler.
            try
            {
                // Every column besides ID is nvarchar(2), so each value written to excelshezhi has
                // to fit in two characters. There are 41 such columns, from liushuihao to
                // zongkouliang. The \r\n pieces only split the text for reading; to the SQL parser
                // they are whitespace. The last column line has no trailing comma, so a column
                // appended after it needs one added.
                string s1 = "CREATE TABLE [excelshezhi] (\r\n" +
                    "[ID] int identity(1,1) primary key NOT NULL,\r\n" +
                    "[liushuihao] nvarchar (2),\r\n" +
                    "[chehao] nvarchar (2),\r\n" +
                    "[pinming] nvarchar (2),\r\n" +
                    "[danwei] nvarchar (2),\r\n" +
                    "[guige] nvarchar (2),\r\n" +
                    "[bei1] nvarchar (2),\r\n" +
                    "[bei2] nvarchar (2),\r\n" +
                    "[bei3] nvarchar (2),\r\n" +
                    "[bei4] nvarchar (2),\r\n" +
                    "[bei5] nvarchar (2),\r\n" +
                    "[bei6] nvarchar (2),\r\n" +
                    "[bei7] nvarchar (2),\r\n" +
                    "[maozhongshijian] nvarchar (2),\r\n" +
                    "[pizhongshijian] nvarchar (2),\r\n" +
                    "[maozhong] nvarchar (2),\r\n" +
                    "[pizhong] nvarchar (2),\r\n" +
                    "[jingzhong] nvarchar (2),\r\n" +
                    "[danjia] nvarchar (2),\r\n" +
                    "[feiyong] nvarchar (2),\r\n" +
                    "[kou1] nvarchar (2),\r\n" +
                    "[kou2] nvarchar (2),\r\n" +
                    "[yunfeidanjia] nvarchar (2),\r\n" +
                    "[kouyunfei] nvarchar (2),\r\n" +
                    "[yunfeijine] nvarchar (2),\r\n" +
                    "[yuanfa] nvarchar (2),\r\n" +
                    "[sunhao] nvarchar (2),\r\n" +
                    "[pizhongsibang] nvarchar (2),\r\n" +
                    "[maozhongsibang] nvarchar (2),\r\n" +
                    "[kahao] nvarchar (2),\r\n" +
                    "[zhuangtai] nvarchar (2),\r\n" +
                    "[daxie] nvarchar (2),\r\n" +
                    "[caiwujiesuan] nvarchar (2),\r\n" +
                    "[jiesuanriqi] nvarchar (2),\r\n" +
                    "[jiesuanbeizhu] nvarchar (2),\r\n" +
                    "[hetongyue] nvarchar (2),\r\n" +
                    "[hetongyudun] nvarchar (2),\r\n" +
                    "[fangliang] nvarchar (2),\r\n" +
                    "[zhefangxishu] nvarchar (2),\r\n" +
                    "[leiji] nvarchar (2),\r\n" +
                    "[shizhong] nvarchar (2),\r\n" +
                    "[zongkouliang] nvarchar (2)\r\n" +
                    ") ";
                // Any exception from this call lands in the empty catch below and is discarded, so
                // nothing records whether excelshezhi exists afterwards; the method moves on to
                // piliangdayin either way.
                AccessHelper.ExecuteNonQuery(connectstring, s1);

            }
            catch
            { }

            // For exceptions derived from Exception, the bare catch and the catch (Exception) used
            // in the blocks below behave the same: both discard what was thrown.
            try
            {
                // piliangdayin mixes text columns of set widths with float columns and int columns
                // that default to 0. A row inserted with only text values therefore reads 0, not
                // NULL, in maozhong through jine, zongtiaoshu and dayincishu. shijian defaults to
                // a fixed string literal rather than the current time, so every row inserted
                // without it gets that same value. The extra space after the chehao comma is
                // ignored by the parser.
                String s9 = "CREATE TABLE [piliangdayin] (\r\n" +
                    "[ID] int identity(1,1) primary key NOT NULL,\r\n" +
                    "[liushuihao] nvarchar (20),\r\n" +
                    "[chehao] nvarchar (16), \r\n" +
                    "[pinming] nvarchar (20),\r\n" +
                    "[danwei] nvarchar (20),\r\n" +
                    "[guige] nvarchar (20),\r\n" +
                    "[bei1] nvarchar (20),\r\n" +
                    "[maozhong] float default 0,\r\n" +
                    "[pizhong] float default 0,\r\n" +
                    "[kouzhong] float default 0,\r\n" +
                    "[shizhong] float default 0,\r\n" +
                    "[jine] float default 0,\r\n" +
                    "[zongtiaoshu] int default 0,\r\n" +
                    "[qizhishijian] nvarchar (60),\r\n" +
                    "[caozuoren] nvarchar (10),\r\n" +
                    "[shijian] datetime default '11-11-11',\r\n" +
                    "[dayincishu] int default 0\r\n" +
                    ")";
                // Executed as soon as the piliangdayin text is complete; a throw here skips
                // nothing but this table.
                AccessHelper.ExecuteNonQuery(connectstring, s9);
            }
            catch
            { }
            //消息的总表
            try
            {
                // jiquanxiaoxi keeps its whole definition on one line. Its two datetime columns
                // behave differently: fabushijian has no default and stays NULL unless supplied,
                // while chulishijian defaults to getdate(), the time of the insert. neirong and
                // chuliyijian are 249 wide, and bianhao is nvarchar(2), the width bianhao has in
                // most tables here.
                String s11 = "CREATE TABLE [jiquanxiaoxi] ([ID] int identity(1,1) primary key NOT NULL,[xiaoxiliushui] nvarchar(40),[neirong] nvarchar(249),[fabushijian] datetime,[faburen] nvarchar(10),[fabugongsi] nvarchar(15),[chulishijian] datetime default getdate(),[chuliren] nvarchar(5),[chuliyijian] nvarchar(249),[beiyong11] nvarchar(10),[beiyong22] nvarchar(10),[gongsi] nvarchar(15),[diqu] nvarchar(10),[shangchuan] nvarchar(4),[bianhao] nvarchar(2))";
                // The statement goes to AccessHelper.ExecuteNonQuery as plain text with no
                // parameters; nothing in it depends on input, so it is the same on every call.
                AccessHelper.ExecuteNonQuery(connectstring, s11);
            }
            catch (Exception)
            {
            }

            // gongsiliebiao block, same try/discard shape as above.
            try
            {
                // The four ftp columns of gongsiliebiao all default to the same fixed text, so a
                // new row holds that text rather than NULL until overwritten, and a NULL test will
                // not find an unset row. The table also carries a second set of columns suffixed 2
                // (diqu2, quhao2, gongsi2) with the same widths as the first set: 10, 10 and 15.
                // zongshu is a float defaulting to 0, and gengxinshijian defaults to the insert
                // time.
                String s10 = "CREATE TABLE [gongsiliebiao] ([ID] int identity(1,1) primary key NOT NULL,[diqu] nvarchar(10),[quhao] nvarchar(10),[gongsi] nvarchar(15),[weitiaoshijian] datetime,[gengxinshijian] datetime default getdate(),[zongshu] float default 0,[liushuihao] nvarchar(30),[bianhao] nvarchar(2),[diqu2] nvarchar(10),[quhao2] nvarchar(10),[gongsi2] nvarchar(15),[ftpServerIP] nvarchar(30) DEFAULT '未设置',[ftpUser] nvarchar(30) DEFAULT '未设置',[ftpPassword] nvarchar(30) DEFAULT '未设置',[ftpwwwcom] nvarchar(30) DEFAULT '未设置')";
                // A failure to create gongsiliebiao is dropped, and the bei tables are still
                // attempted.
                AccessHelper.ExecuteNonQuery(connectstring, s10);
            }
            catch (Exception)
            {
            }
            //bei1
            try
            {
                // bei1 through bei7 are seven tables with nearly the same shape but not the same
                // column names. bei1, bei3, bei4 and bei5 call their first two columns name and
                // leibie, while bei2, bei6 and bei7 prefix them with the table name, as in
                // bei2name and bei2leibie. One query therefore cannot serve all seven by swapping
                // only the table name. bei1's zhujifu is 4 wide and its gongsi is 15.
                String s12 = "CREATE TABLE [bei1] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(30),[leibie] nvarchar(12),[zhujifu] nvarchar(4),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(4))";
                // Runs the bei1 statement; any exception is dropped and bei2 is tried next.
                AccessHelper.ExecuteNonQuery(connectstring, s12);
            }
            catch (Exception)
            {
            }
            //bei2
            try
            {
                // Besides the prefixed names, bei2 sets zhujifu to 50 instead of bei1's 4 and
                // jinchuleibie to 5 instead of 4. Values taken from bei2 can therefore be too long
                // for the same columns in bei1. gongsi is 15 here, as in bei1.
                String s13 = "CREATE TABLE [bei2] ([ID] int identity(1,1) primary key NOT NULL,[bei2name] nvarchar(30),[bei2leibie] nvarchar(12),[zhujifu] nvarchar(50),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(5))";
                // Runs bei2's statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s13);
            }
            catch (Exception)
            {
            }
            //bei3
            try
            {
                // bei3 has exactly bei4's definition. Compared with bei1, it widens zhujifu to 10
                // and gongsi to 20, and it keeps the unprefixed name and leibie columns.
                String s14 = "CREATE TABLE [bei3] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(30),[leibie] nvarchar(12),[zhujifu] nvarchar(10),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(20),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(4))";
                // Runs bei3's statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s14);
            }
            catch (Exception)
            {
            }
            //bei4
            try
            {
                // bei4 has the same columns, order and widths as bei3, so a row can be copied
                // between the two column for column.
                String s15 = "CREATE TABLE [bei4] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(30),[leibie] nvarchar(12),[zhujifu] nvarchar(10),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(20),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(4))";
                // Runs bei4's statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s15);
            }
            catch (Exception)
            {
            }
            //bei5
            try
            {
                // bei5 starts with bei3's columns and appends four float columns, danjia, danjia2,
                // fengding and fengding2, all defaulting to 0. It is the only bei table with
                // numeric columns besides ID.
                String s16 = "CREATE TABLE [bei5] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(30),[leibie] nvarchar(12),[zhujifu] nvarchar(10),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(20),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(4),[danjia] float default 0,[danjia2] float default 0,[fengding] float default 0,[fengding2] float default 0)";
                // Runs bei5's statement; this block uses the bare catch, and failure is swallowed
                // all the same.
                AccessHelper.ExecuteNonQuery(connectstring, s16);
            }
            catch
            { }
            //bei6
            try
            {
                // bei6 uses the prefixed names (bei6name, bei6leibie) but otherwise matches bei3's
                // widths: zhujifu 10, gongsi 20, jinchuleibie 4.
                String s17 = "CREATE TABLE [bei6] ([ID] int identity(1,1) primary key NOT NULL,[bei6name] nvarchar(30),[bei6leibie] nvarchar(12),[zhujifu] nvarchar(10),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(20),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(4))";
                // Runs bei6's statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s17);
            }
            catch (Exception)
            {
            }
            //bei7
            try
            {
                // bei7 has the same layout as bei6, with its names prefixed bei7.
                String s18 = "CREATE TABLE [bei7] ([ID] int identity(1,1) primary key NOT NULL,[bei7name] nvarchar(30),[bei7leibie] nvarchar(12),[zhujifu] nvarchar(10),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(20),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(4))";
                // Runs bei7's statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s18);
            }
            catch (Exception)
            {
            }
            //chaoxian
            try
            {
                // chaoxianxinxi has one numeric column, shangxian, a float defaulting to 0. Its
                // chehao width of 16 matches the chehao column of piliangdayin, chengzhong,
                // cheliangxinxi, chechehao and emp, so values move between those tables without
                // overflow. xinxishijian has no default, while gengxinshijian takes the insert
                // time.
                String s19 = "CREATE TABLE [chaoxianxinxi] ([ID] int identity(1,1) primary key NOT NULL,[leibie] nvarchar(8),[chehao] nvarchar(16),[shangxian] float default 0,[beizhu] nvarchar(20),[xinxishijian] datetime,[lururen] nvarchar(5),[bianhao] nvarchar(2),[gongsi] nvarchar(15),[diqu] nvarchar(10),[gengxinshijian] datetime default getdate())";
                // Runs the chaoxianxinxi statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s19);
            }
            catch (Exception)
            {
            }
            //chechehao
            try
            {
                // chechehao has eleven float columns defaulting to 0, an image column tupian, and
                // two last columns, xingming and dizhi, written without brackets and without
                // defaults. Many text columns default to '_', and liushuihao, kahaoepc and
                // kahaopid default to '0', so those columns are NULL only if NULL is written
                // explicitly. pizhongshijian has no default and stays NULL until set. gongsi and
                // diqu get a fixed text default.
                String s20 = "CREATE TABLE [chechehao] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(21),[leibie] nvarchar(12),[beizhu] nvarchar(15),[bianhao] nvarchar(6),[gongsi] nvarchar(15) default '未设置',[diqu] nvarchar(10) default '未设置',[zhujifu] nvarchar(5),[chehao] nvarchar(16) default '_',[liushuihao] nvarchar(30) default '0',[kahaoepc] nvarchar(50) default '0',[kahaopid] nvarchar(50) default '0',[pizhong] float default 0,[danjia] float default 0,[yunfeidanjia] float default 0,[zhefangxishu] float default 0,[kou1] float default 0,[kou2] float default 0,[maozhongshangxian] float default 0,[jingzhongshangxian] float default 0,[beiyong11] float default 0,[beiyong22] float default 0,[beiyong33] float default 0,[pinming] nvarchar(30) default '_',[danwei] nvarchar(36) default '_',[guige] nvarchar(30) default '_',[bei1] nvarchar(30) default '_',[bei2] nvarchar(30) default '_',[bei3] nvarchar(30) default '_',[bei4] nvarchar(30) default '_',[bei5] nvarchar(30) default '_',[bei6] nvarchar(30) default '_',[bei7] nvarchar(30) default '_',[pizhongshijian] datetime,[pizhongsibang] nvarchar(5) default '_',[beiyong44] nvarchar(10) default '_',[beiyong55] nvarchar(20) default '_',[zhenghao] nvarchar(12) default '_',[kahao] nvarchar(50) default '_',[tupian] image,xingming nvarchar(30),dizhi nvarchar(50))";
                // Runs the chechehao statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s20);
            }
            catch
            { }


            //chehao
            try
            {
                // chehao names its identity column [编号] rather than ID, so a query that selects or
                // orders by ID fails on this table. c0 through c36 are 37 columns of width 2 each,
                // followed by bianhao at width 1.
                String s21 = "CREATE TABLE [chehao] ([编号] int identity(1,1) primary key NOT NULL,[c0] nvarchar(2),[c1] nvarchar(2),[c2] nvarchar(2),[c3] nvarchar(2),[c4] nvarchar(2),[c5] nvarchar(2),[c6] nvarchar(2),[c7] nvarchar(2),[c8] nvarchar(2),[c9] nvarchar(2),[c10] nvarchar(2),[c11] nvarchar(2),[c12] nvarchar(2),[c13] nvarchar(2),[c14] nvarchar(2),[c15] nvarchar(2),[c16] nvarchar(2),[c17] nvarchar(2),[c18] nvarchar(2),[c19] nvarchar(2),[c20] nvarchar(2),[c21] nvarchar(2),[c22] nvarchar(2),[c23] nvarchar(2),[c24] nvarchar(2),[c25] nvarchar(2),[c26] nvarchar(2),[c27] nvarchar(2),[c28] nvarchar(2),[c29] nvarchar(2),[c30] nvarchar(2),[c31] nvarchar(2),[c32] nvarchar(2),[c33] nvarchar(2),[c34] nvarchar(2),[c35] nvarchar(2),[c36] nvarchar(2),[bianhao] nvarchar(1))";
                // Runs the chehao statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s21);
            }
            catch
            { }

            //cheliangxinxi
            try
            {
                // cheliangxinxi repeats chehao, pinming, danwei and guige at the widths chengzhong
                // gives them (16, 30, 36, 30), so values from a chengzhong row fit here unchanged.
                // xinxishijian defaults to the insert time.
                String s22 = "CREATE TABLE [cheliangxinxi] ([ID] int identity(1,1) primary key NOT NULL,[chehao] nvarchar(16),[pinming] nvarchar(30),[danwei] nvarchar(36),[guige] nvarchar(30),[xinxishijian] datetime default getdate(),[bianhao] nvarchar(2))";
                // Runs the cheliangxinxi statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s22);
            }
            catch (Exception)
            {
            }
            //chenghao
            try
            {
                // chenghao is the smallest table in the method: the identity column plus two short
                // text columns, 15 and 10 wide.
                String s23 = "CREATE TABLE [chenghao] ([ID] int identity(1,1) primary key NOT NULL,[chenghaoname] nvarchar(15),[chenghaoleibie] nvarchar(10))";
                // Runs the chenghao statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s23);
            }
            catch (Exception)
            {
            }
            //chengzhong
            try
            {
                // chengzhong's definition is built in four parts appended in order. Each of the
                // first three ends in a comma and the next opens with a column: part one ends with
                // [shijikouliang] float default 0, and part two opens with [lingkou]. Only the
                // last part closes the list, so a column added mid-way must keep the separating
                // commas intact. zhefangxishu and zhongliang here are text columns whose default
                // is written as the number 0.
                String s24 = "CREATE TABLE [chengzhong] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(20),[chehao] nvarchar(16),[pinming] nvarchar(30),[danwei] nvarchar(36),[maozhong] float default 0,[pizhong] float default 0,[jingzhong] float default 0,[maozhongsibang] nvarchar(5),[pizhongsibang] nvarchar(5),[maozhongshijian] datetime,[pizhongshijian] datetime,[riqi] datetime,[daxie] nvarchar(30),[zhefangxishu] nvarchar(15) default 0,[fangliang] float default 0,[feiyong] float default 0,[wancheng] nvarchar(1),[zhongliang] nvarchar(8) default 0,[lingkoupinming] nvarchar(5),[shijikouliang] float default 0,";
                // The second part gives zuofeishijian, fuyongshijian, xiugaishijian and
                // jiesuanriqi the same fixed datetime literal as default, and shangchuanshijian
                // gets it in the next part, so none of them starts as NULL. zhuangtai and
                // shangchuan get fixed text defaults. diqu, quhao and gongsi are 10, 30 and 15
                // wide here.
                s24 = s24 + "[lingkou] float default 0,[lingkou2] float default 0,[shizhong] float default 0,[danjia] float default 0,[bei1] nvarchar(30),[feiyong2] float default 0,[bei2] nvarchar(30),[guige] nvarchar(30),[zhuangtai] nvarchar(10) default '正常',[zuofeishijian] datetime default '11-11-11 11:11:11',[fahuoyuan] nvarchar(8),[fuyongshijian] datetime default '11-11-11 11:11:11',[zhenghao] nvarchar(22),[jinedaxie] nvarchar(30),[xiugaishijian] datetime default '11-11-11 11:11:11',[erpdouble] float default 0,[leijicheci] float default 0,[leijifang] float default 0,[leijizhong] float default 0,[leijijine] float default 0,[yuanfa] float default 0,[sunhao] float default 0,[yucunliushui] nvarchar(8),[bei3] nvarchar(30),[bei4] nvarchar(30),[bei5] nvarchar(30),[pizhongyichang] nvarchar(2),[yichangxinxi] nvarchar(240),[diqu] nvarchar(10),[quhao] nvarchar(30),[gongsi] nvarchar(15),[zidingliushui] nvarchar(20),[leixing] nvarchar(4),[bei6] nvarchar(30),[bei7] nvarchar(30),[shangchuan] nvarchar(7) default '未上传',[jiesuan] nvarchar(6),[jiesuanriqi] datetime default '11-11-11 11:11:11',[jiesuanbeizhu] nvarchar(50),";
                // The third part is all float columns defaulting to 0 apart from shangchuanshijian
                // and jinxiaoliushui, and it ends with a comma so the fourth part can continue the
                // list.
                s24 = s24 + "[shangchuanshijian] datetime default '11-11-11 11:11:11',[jinxiaoliushui] nvarchar(20),[shuifenkouzhong] float default 0,[yunfeidanjia] float default 0,[yingjieyunfei] float default 0,[yunfeijine] float default 0,[kouyunfei] float default 0,[kouhuokuan] float default 0,";
                // The fourth part has the floats fujian1 to fujian6, fajian1 to fajian4, and
                // zhuangxiefei through qitafei, all defaulting to 0. It ends with jiesuan1,
                // jiesuan2 and weijiesuan before the closing parenthesis. tiaoma, kahao,
                // jiesuanliushui and piciliushui carry text defaults, and bianhao is nvarchar(20),
                // wider than the 2 most tables use.
                s24 = s24 + "[yunfeidaxie] nvarchar(50),[shijiliushui] nvarchar(20),[fujian1] float default 0,[fujian2] float default 0,[fujian3] float default 0,[fujian4] float default 0,[fujian5] float default 0,[fujian6] float default 0,[fajian1] float default 0,[fajian2] float default 0,[fajian3] float default 0,[fajian4] float default 0,[beiyongjine] float default 0,[tebieshu1] float default 0,[tebieshu2] float default 0,[tebiewenzi] nvarchar(10),[baoguanyijian] nvarchar(30),[bianhao] nvarchar(20),[fuhe] nvarchar(6),[cangguan] nvarchar(6),[yifuhe] nvarchar(1),[liuliang] float default 0,[liusunhao] float default 0,[beiyong1] float default 0,[beiyong2] float default 0,[zhuangxiefei] float default 0,[guoqiaofei] float default 0,[jiayoufei] float default 0,[xiuchefei] float default 0,[qitafei] float default 0,[tiaoma] nvarchar(30) default '0',[kahao] nvarchar(50) default '_',[jiesuanliushui] nvarchar(20) default '_',[piciliushui] nvarchar(20) default '_',[danjia2] float default 0,[jine2] float default 0,[danjia3] float default 0,[jine3] float default 0,[kou3] float default 0,[kou4] float default 0,[ankou] float default 0,[jiesuan1] float default 0,[jiesuan2] float default 0,[weijiesuan] float default 0)";
                // chengzhong is created first, and the next line reuses the same finished string
                // for chengzhong3, so both sit in this one try block. If this call throws, control
                // jumps straight to the catch and chengzhong3 is not attempted in this run,
                // whether or not it exists yet.
                AccessHelper.ExecuteNonQuery(connectstring, s24);
                // chengzhong3: the altered copies Jiabangdan saves (假磅单), with the columns of chengzhong
                AccessHelper.ExecuteNonQuery(connectstring, s24.Replace("[chengzhong]", "[chengzhong3]"));
            }
            catch
            { }
            //chengzhong1
            try
            {
                // chengzhong1 and chengzhong2 have identical column lists, differing only in table
                // name. The four image columns zd1 to zd4 hold binary data. shijiancha is an int
                // defaulting to 0, while beiyong2 is text with the number 0 as its default.
                // baocunshijian defaults to the same fixed datetime literal as chengzhong's
                // columns, while gengxinshijian takes the insert time.
                String s25 = "CREATE TABLE [chengzhong1] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(20),[zhongliang] float default 0,[chengzhongshijian] datetime,[zhuangtai] nvarchar(10),[chenghao] nvarchar(2),[sibang] nvarchar(5),[beiyong1] nvarchar(20),[baocunzhong] float default 0,[bangcha] float default 0,[shijiancha] int default 0,[baocunshijian] datetime default '11-11-11 11:11:11',[beiyong2] nvarchar(5) default 0,[beizhu] nvarchar(50),[jinxiaoliushui] nvarchar(20),[bianhao] nvarchar(2),[gongsi] nvarchar(15),[gengxinshijian] datetime default getdate(),[diqu] nvarchar(10),[shangchuan] nvarchar(6) default '未上传',[zd1] image,[zd2] image,[zd3] image,[zd4] image)";
                // Runs the chengzhong1 statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s25);
            }
            catch
            { }

            //chengzho2
            try
            {
                // Unlike chengzhong3, this table is not derived from another string, so a change
                // to chengzhong1's definition has to be copied here by hand to keep the two alike.
                String s26 = "CREATE TABLE [chengzhong2] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(20),[zhongliang] float default 0,[chengzhongshijian] datetime,[zhuangtai] nvarchar(10),[chenghao] nvarchar(2),[sibang] nvarchar(5),[beiyong1] nvarchar(20),[baocunzhong] float default 0,[bangcha] float default 0,[shijiancha] int default 0,[baocunshijian] datetime default '11-11-11 11:11:11',[beiyong2] nvarchar(5) default 0,[beizhu] nvarchar(50),[jinxiaoliushui] nvarchar(20),[bianhao] nvarchar(2),[gongsi] nvarchar(15),[gengxinshijian] datetime default getdate(),[diqu] nvarchar(10),[shangchuan] nvarchar(6) default '未上传',[zd1] image,[zd2] image,[zd3] image,[zd4] image)";
                // Runs the chengzhong2 statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s26);
            }
            catch
            { }

            //color

            try
            {
                // Color is built from five appended parts, like chengzhong. Its colour settings
                // are stored as R, G and B text columns, nvarchar(10) each, rather than numbers,
                // so code reading them has to parse the text. jiluB is the one member of these
                // triples at width 50. This first part ends with a comma after jiluB.
                String s27 = "CREATE TABLE [Color] ([ID] int identity(1,1) primary key NOT NULL,[maozhongR] nvarchar(10),[maozhongG] nvarchar(10),[maozhongB] nvarchar(10),[pizhongR] nvarchar(10),[pizhongG] nvarchar(10),[pizhongB] nvarchar(10),[beijingR] nvarchar(10),[beijingG] nvarchar(10),[beijingB] nvarchar(10),[zitimaoR] nvarchar(10),[zitimaoG] nvarchar(10),[zitimaoB] nvarchar(10),[zitipiR] nvarchar(10),[zitipiG] nvarchar(10),[zitipiB] nvarchar(10),[jiluR] nvarchar(10),[jiluG] nvarchar(10),[jiluB] nvarchar(50),";
                // Second part: the path columns are 200 to 240 wide and the four zhineng columns
                // 254, the widest text in Color. The numeric columns here are qiyongkoulv,
                // chehaozuishao, jiakoukg, jiakoubai, jiankoubai and jiankoukg, all defaulting to
                // 0. Most other columns in this part are one or two characters wide.
                s27 = s27 + "[jilutishiR] nvarchar(10),[jilutishiG] nvarchar(10),[jilutishiB] nvarchar(10),[quedingR] nvarchar(10),[quedingG] nvarchar(10),[quedingB] nvarchar(10),[quedingtishiR] nvarchar(10),[quedingtishiG] nvarchar(10),[quedingtishiB] nvarchar(10),[tupiandaxiao] nvarchar(12),[tupianlujing] nvarchar(200),[zhuomianlujing] nvarchar(200),[bangdanlujing] nvarchar(200),[shezhilujing] nvarchar(240),[zhinengziduannames] nvarchar(254),[zhinenghanzimings] nvarchar(254),[zhinengshijiziduans] nvarchar(254),[zhinengtaitou] nvarchar(254),[ziR] nvarchar(10),[ziG] nvarchar(10),[ziB] nvarchar(10),[qiyongkoulv] float default 0,[yasuo] nvarchar(2),[qiyongpaiche] nvarchar(2),[paichedayinji] nvarchar(150),[paichetaitou] nvarchar(50),[paicheyangshi] nvarchar(20),[paichezidingyibangdan] nvarchar(80),[paichekuan] nvarchar(10),[paichegao] nvarchar(10),[paicheleixing] nvarchar(10),[qiyongpaichezidingyi] nvarchar(2),[xiaopiaokuan] nvarchar(10),[xiaopiaogao] nvarchar(10),[xiaopiaoleixing] nvarchar(10),[xiaopiaozidingyibangdan] nvarchar(80),[qiyongxiaopiaozidingyi] nvarchar(2),[qiyongshurupizhong] nvarchar(2),[chehaozuishao] int default 0,[qijiankou] nvarchar(2),[qijiakou] nvarchar(2),[jiakoukg] int default 0,[jiakoubai] float default 0,[jiankoubai] float default 0,[jiankoukg] int default 0,[qiyongjia] nvarchar(2),[qiyongjian] nvarchar(2),[qiyongbei3] nvarchar(1),[qiyongbei4] nvarchar(1),[qiyongbei5] nvarchar(1),[bei3bixu] nvarchar(1),[bei4bixu] nvarchar(1),[bei5bixu] nvarchar(1),[bei3zhuji] nvarchar(1),[bei4zhuji] nvarchar(1),[bei5zhuji] nvarchar(1),[bei3name] nvarchar(4),[bei4name] nvarchar(4),[bei5name] nvarchar(4),[diqu] nvarchar(10),[quhao] nvarchar(10),[gongsi] nvarchar(15),[jingshiri] nvarchar(10),[yanlijingshi] nvarchar(10),[qiangzhicoms] nvarchar(10),[comsshijian] nvarchar(10),";
                // Third part: fuwukaishi and fuwujieshu are datetime columns without defaults, so
                // they stay NULL until written, while gengxinshijian defaults to the insert time.
                // botes and botes2 are ints and morendanjia is a float, all defaulting to 0. The
                // part ends with the image columns ziding1 to ziding3 and a comma.
                s27 = s27 + "[shijianyujing] nvarchar(10),[zidingliushui] nvarchar(10),[liushuiguize] nvarchar(10),[bei3xiala] nvarchar(2),[bei4xiala] nvarchar(2),[bei5xiala] nvarchar(2),[zengjiabei3] nvarchar(2),[zengjiabei4] nvarchar(2),[zengjiabei5] nvarchar(2),[pinmingcixu] nvarchar(1),[danweicixu] nvarchar(1),[guigecixu] nvarchar(1),[bei1cixu] nvarchar(1),[guanlianguige] nvarchar(1),[guanlianbei1] nvarchar(1),[guanlianbei2] nvarchar(1),[guanlianbei3] nvarchar(1),[guanlianbei4] nvarchar(1),[guanlianbei5] nvarchar(1),[qiyongguanlian] nvarchar(1),[yibiaoname] nvarchar(50),[yibiaoname2] nvarchar(50),[coms] nvarchar(50),[coms2] nvarchar(50),[xiaoshuweis] nvarchar(50),[xiaoshuweis2] nvarchar(50),[botes] int default 0,[botes2] int default 0,[danshuang] nvarchar(2),[qiyonghetong] nvarchar(2),[chaoxiansuoding] nvarchar(2),[xiugailiudang] nvarchar(2),[xiugaiyuanyin] nvarchar(2),[kongzhiduankou] nvarchar(12),[moshi] nvarchar(1),[danshuangxiang] nvarchar(250),[qiyongkongzhi] nvarchar(1),[morenfangxiang] nvarchar(15),[suodingmaopi] nvarchar(1),[xieruyichang] nvarchar(1),[morendanjia] float default 0,[shoufeimoshi2] nvarchar(2),[qiyongyuancheng] nvarchar(2),[shangchuanmoshi] nvarchar(2),[fuwukaishi] datetime,[fuwujieshu] datetime,[fuwuqi] nvarchar(20),[fuwiqiip] nvarchar(50),[fuwumima] nvarchar(30),[fuwushujuliang] int default 0,[fuwubeiyong1] nvarchar(50),[fuwubeiyong2] nvarchar(50),[gengxinshijian] datetime default getdate(),[shifoufuwuqi] nvarchar(2),[qiyongjinchuhuo] nvarchar(2),[duodanjia] nvarchar(2),[kehuliandanjia] nvarchar(2),[anniuming] nvarchar(5),[morenanniu] nvarchar(5),[dayintishi] nvarchar(2),[yuzhuangdan] nvarchar(5),[crm2] nvarchar(2),[guigeduodanjia] nvarchar(2),[dayinmoshi] nvarchar(15),[dayinji1] nvarchar(240),[dayinji2] nvarchar(240),[bianhao] nvarchar(2),[ziding1] image,[ziding2] image,[ziding3] image,";
                // The fourth part is four nvarchar(4) columns ending in a comma, so the fifth part
                // continues the same list.
                s27 = s27 + "[qiyongkou3] nvarchar(4),[qiyongkou4] nvarchar(4),[qiyongdanjia2] nvarchar(4),[qiyongdanjia3] nvarchar(4),";
                // The fifth part closes the statement. Its name columns default to fixed text,
                // haikangxieyi and the four beiyongX columns default to the text '0', and
                // ankouliang is a float defaulting to 0. Because these defaults are declared, a
                // row inserted with only earlier columns still has values here.
                s27 = s27 + "[kou3name] nvarchar(6) default '扣三',[kou4name] nvarchar(6) default '扣四',[danjia2name] nvarchar(6) default '单价',[danjia3name] nvarchar(6) default '单价',[jine2name] nvarchar(6) default '金额',[jine3name] nvarchar(6) default '金额',[haikangxieyi] nvarchar(8) default '0',[beiyongX1] nvarchar(8) default '0',[beiyongX2] nvarchar(8) default '0',[beiyongX3] nvarchar(8) default '0',[beiyongX4] nvarchar(8) default '0',[ankouliang] float default 0)";

                // Runs only after all five parts are joined; a part missing its comma or closing
                // bracket makes the whole Color statement fail, and that failure is the one this
                // method reports.
                AccessHelper.ExecuteNonQuery(connectstring, s27);
            }
            catch (Exception ex)
            {
                // Color is the only table whose failure is shown. The full exception text plus a
                // fixed suffix goes to a modal message box, so the method waits on this line until
                // the box is closed, then continues with danwei. The box appears again on every
                // call in which this statement throws.
                MessageBox.Show(ex.ToString() + "   1934行");
            }

            // danwei block; from here on, failures are again silent.
            try
            {
                // danwei has six text columns pin1 to pin6, 25 wide, beside six floats dan1 to
                // dan6 defaulting to 0. yukuan, yudun, hetongliang, bennianleiji and qianyueyukuan
                // are also floats defaulting to 0. Its kahao column is 250 wide, against 20 in the
                // kahao table.
                String s28 = "CREATE TABLE [danwei] ([ID] int identity(1,1) primary key NOT NULL,[danweiname] nvarchar(30),[danweileibie] nvarchar(18),[yukuan] float default 0,[yudun] float default 0,[zhujifu] nvarchar(12),[liushui] nvarchar(5),[guige] nvarchar(30),[bei1] nvarchar(30),[bei2] nvarchar(30),[bei3] nvarchar(30),[bei4] nvarchar(30),[bei5] nvarchar(30),[hetongliang] float default 0,[bennianleiji] float default 0,[pin1] nvarchar(25),[pin2] nvarchar(25),[pin3] nvarchar(25),[pin4] nvarchar(25),[pin5] nvarchar(25),[pin6] nvarchar(25),[dan1] float default 0,[dan2] float default 0,[dan3] float default 0,[dan4] float default 0,[dan5] float default 0,[dan6] float default 0,[youdanjia] nvarchar(2),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[bianhao] nvarchar(2),[leibie] nvarchar(4),[diqu] nvarchar(10),[qianyueyukuan] float default 0,[kahao] nvarchar(250))";
                // Runs the danwei statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s28);
            }
            catch
            { }
            // denglurizhi block, same try/discard shape.
            try
            {
                // denglurizhi has two datetime columns without defaults, dengluriqi and
                // tuichuriqi, and ten float columns defaulting to 0. Its name column is 5 wide,
                // while pass.name is 6.
                String s29 = "CREATE TABLE [denglurizhi] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(5),[dengluriqi] datetime,[tuichuriqi] datetime,[cheshu] float default 0,[gongzuoxiaoshi] float default 0,[jine] float default 0,[qita] float default 0,[beizhu] nvarchar(30),[zhuangtai] nvarchar(6),[pizhongjine] float default 0,[hejijine] float default 0,[bianhao] nvarchar(2),[gongsi] nvarchar(15),[diqu] nvarchar(10),[kouhuokuan] float default 0,[feiyong2] float default 0,[beiyongjine1] float default 0,[beiyongjine2] float default 0)";
                // Runs the denglurizhi statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s29);
            }
            catch (Exception)
            {
            }
            //emp

            try
            {
                // emp holds many of the same columns as chengzhong, but all as text. maozhong,
                // pizhong and jingzhong are nvarchar(14) here against float in chengzhong, and the
                // shijian columns are nvarchar(20) against datetime. A chengzhong value has to be
                // turned into text to go here, and a 15-character weight string will not fit
                // maozhong. emp also holds many short label columns ending in name, 4 to 6 wide.
                String s30 = "CREATE TABLE [emp] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(20),[chehao] nvarchar(16),[pinming] nvarchar(30),[danwei] nvarchar(36),[maozhong] nvarchar(14),[pizhong] nvarchar(14),[jingzhong] nvarchar(14),[maozhongsibang] nvarchar(6),[pizhongsibang] nvarchar(6),[maozhongshijian] nvarchar(20),[pizhongshijian] nvarchar(20),[riqi] nvarchar(20),[daxie] nvarchar(30),[gongsiname] nvarchar(25),[feiyong] nvarchar(50),[dianhua] nvarchar(30),[lingkoubiaoti1] nvarchar(6),[lingkoubiaoti2] nvarchar(6),[zhongliang] nvarchar(12),[lingkoupinming] nvarchar(12),[shijikouliang] nvarchar(12),[lingkou] nvarchar(12),[shizhong] nvarchar(16),[chehaoname] nvarchar(4),[pinmingname] nvarchar(4),[danweiname] nvarchar(4),[danjianame] nvarchar(5),[bei1name] nvarchar(5),[maozhongname] nvarchar(4),[pizhongname] nvarchar(4),[jingzhongname] nvarchar(4),[shizhongname] nvarchar(4),[mingchengname] nvarchar(4),[maozhongsibangname] nvarchar(6),[pizhongsibangname] nvarchar(6),[kouliangname] nvarchar(4),[bangfeiname] nvarchar(4),[danjia] nvarchar(12),[bei1] nvarchar(30),[feiyong2] nvarchar(50),";
                // Second part of emp: dibuwenzi is 252 wide and yichangxinxi 250. The part ends
                // with a comma after zidingliushui so the third part continues the list.
                s30 = s30 + "[bei2] nvarchar(30),[guige] nvarchar(30),[bei2name] nvarchar(4),[guigename] nvarchar(4),[bilishoufei] nvarchar(5),[dibuwenzi] nvarchar(252),[jinedaxie] nvarchar(30),[kgdun] nvarchar(2),[dayincishu] nvarchar(4),[ruchangshijian] nvarchar(30),[chuchangshijian] nvarchar(30),[zhefangxishu] nvarchar(15),[fangliang] nvarchar(15),[fangliangxishuname] nvarchar(4),[fangliangname] nvarchar(4),[paichetaitou] nvarchar(50),[taitou] nvarchar(50),[lingkou2] nvarchar(30),[kou2name] nvarchar(4),[leijicheci] nvarchar(20),[leijifang] nvarchar(20),[leijizhong] nvarchar(20),[leijijine] nvarchar(20),[noduan] nvarchar(5),[nochang] nvarchar(5),[yuanfa] nvarchar(10),[sunhao] nvarchar(10),[sunhaoname] nvarchar(4),[yuanfaname] nvarchar(50),[bei3name] nvarchar(4),[bei4name] nvarchar(4),[bei5name] nvarchar(4),[bei3] nvarchar(30),[bei4] nvarchar(30),[bei5] nvarchar(30),[diqu] nvarchar(10),[quhao] nvarchar(10),[gongsi] nvarchar(15),[yichangxinxi] nvarchar(250),[zidingliushui] nvarchar(30),";
                // The third part ends with five columns written without brackets (liuliang,
                // liusunhao, beiyong1, beiyong2, zhuangxiefei), which the parser accepts because
                // those names need no quoting. Four columns, guoqiaofei to qitafei, default to the
                // text '0'. bianhao is nvarchar(20) as in chengzhong, and emplianwang below
                // repeats this column set with some different widths.
                s30 = s30 + "[baozhuangname] nvarchar(4),[bei6] nvarchar(50),[bei7] nvarchar(50),[zuofeishijian] nvarchar(50),[xiugaishijian] nvarchar(50),[fuyongshijian] nvarchar(50),[jiesuan] nvarchar(6),[yilian] nvarchar(30),[erlian] nvarchar(30),[sanlian] nvarchar(30),[silian] nvarchar(30),[wulian] nvarchar(30),[siji] nvarchar(6),[jianbang] nvarchar(6),[baoguan] nvarchar(6),[leixing] nvarchar(5),[shuifenkoujia] nvarchar(10),[shuifenkouliang] nvarchar(50),[shuifenkoujine] nvarchar(50),[yunfeidanjia] nvarchar(20),[yingjieyunfei] nvarchar(50),[yunfeijine] nvarchar(30),[kouyunfei] nvarchar(30),[yunfeidaxie] nvarchar(50),[dangqianriqi] nvarchar(50),[fujian1] nvarchar(50),[fujian2] nvarchar(50),[beiyongjine] nvarchar(50),[fujian3] nvarchar(50),[fujian4] nvarchar(50),[fujian5] nvarchar(50),[fujian6] nvarchar(50),[tebieshu1] nvarchar(50),[tebieshu2] nvarchar(50),[fajian1] nvarchar(20),[fajian2] nvarchar(20),[fajian3] nvarchar(20),[fajian4] nvarchar(20),[tebiewenzi] nvarchar(20),[baoguanyijian] nvarchar(50),[yundanjianame] nvarchar(5),[yunfeiname] nvarchar(5),[koujianame] nvarchar(5),[koukuanname] nvarchar(8),[kouhuokuan] nvarchar(20),[bei6name] nvarchar(5),[bei7name] nvarchar(5),[shuifenkouzhong] nvarchar(20),[kouyunfeiname] nvarchar(5),[jiesuanbeizhu] nvarchar(150),[jiesuanriqi] nvarchar(30),[jinxiaoliushui] nvarchar(20),[shijiliushui] nvarchar(20),[danweinamejin] nvarchar(6),[danweinamexiao] nvarchar(6),[danweinamenei] nvarchar(240),[kuanmjin] nvarchar(6),[kuanmxiao] nvarchar(6),[fu1name] nvarchar(50),[fu2name] nvarchar(50),[fu1danwei] nvarchar(50),[fu2danwei] nvarchar(50),[fajianname] nvarchar(50),[fajiandanwei] nvarchar(50),[fuhe] nvarchar(20),[cangguan] nvarchar(20),[rengongname] nvarchar(10),[bianhao] nvarchar(20),[fangliangdanwei] nvarchar(2),[hetongyue] nvarchar(50),liuliang nvarchar(30),liusunhao nvarchar(30),beiyong1 nvarchar(30),beiyong2 nvarchar(30),zhuangxiefei nvarchar(30),[guoqiaofei] nvarchar (50) default '0',[jiayoufei] nvarchar (50) default '0',[xiuchefei] nvarchar (50) default '0',[qitafei] nvarchar (50) default '0',[tiaoma] nvarchar(30) default '0',[kahao] nvarchar(50) default '_')";
                // Runs the emp statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s30);
            }
            catch
            { }

            ///emp2
            try
            {
                // emp2 is a short text-only table. Its gongsi is 18 wide rather than the 15 most
                // tables use, and its pici is 11 wide.
                String s31 = "CREATE TABLE [emp2] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(20),[pici] nvarchar(11),[pinming] nvarchar(30),[danwei] nvarchar(36),[maozhong] nvarchar(14),[liushui] nvarchar(20),[dangqianriqi] nvarchar(20),[gongsi] nvarchar(18),[taitou] nvarchar(15),[bianhao] nvarchar(2))";
                // Runs the emp2 statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s31);
            }
            catch (Exception)
            {
            }

            //gongsi

            try
            {
                // Gongsi is built from five appended parts. This first one mixes two-character
                // text columns with the int columns xianzhishijian, qichushijian and shurufa.
                // bilishoufei and the fenduan/qian columns are floats defaulting to 0. zdtuishi1
                // and zdtuishi2 are datetime columns with no default, and mainSQL is 255 wide.
                String s32 = "CREATE TABLE [Gongsi] ([ID] int identity(1,1) primary key NOT NULL,[gongsiname] nvarchar(25),[bangdangeshi] nvarchar(50),[chehaoshengfen] nvarchar(5),[xianzhishijian] int default 0,[qichushijian] int default 0,[pinmingbixu] nvarchar(2),[zimu] nvarchar(4),[zidongyunxing] nvarchar(2),[kaiqishoufei] nvarchar(2),[danweibixu] nvarchar(2),[beijingshezhi] nvarchar(2),[jinzhibeijing] nvarchar(2),[zidongbaocun] nvarchar(2),[morenbangdan] nvarchar(20),[shurufa] int default 0,[quanpingmu] nvarchar(2),[bilishoufei] float default 0,[fenduan7] float default 0,[qian2] float default 0,[fenduan9] float default 0,[qian3] float default 0,[fenduan11] float default 0,[qian4] float default 0,[fenduan13] float default 0,[qian5] float default 0,[dianhua] nvarchar(30),[jinzhishoudong] nvarchar(2),[mainSQL] nvarchar(255),[wending] nvarchar(5),[fazhi] nvarchar(8),[zdtuishi1] datetime,[zdzliang1] float default 0,[zdliushui1] nvarchar(21),[zhuangtaiwenzi] nvarchar(151),[zdtuishi2] datetime,[zdzliang2] float default 0,[zdliushui2] nvarchar(50),[baodi11] nvarchar(6),[baodi12] nvarchar(6),[baodifei1] nvarchar(6),[baodi21] nvarchar(6),[baodi22] nvarchar(6),";
                // Second part: mostly two-character text and four-character name columns, with
                // zuida the only int. xianglinglujing (242), shipinlujing (180) and rootname (150)
                // are the long text columns.
                s32 = s32 + "[baodifei2] nvarchar(6),[jingzhongshoufei] nvarchar(2),[zongzhongshoufei] nvarchar(2),[zuida] int default 0,[zidongbeifen] nvarchar(2),[huifushijian] nvarchar(25),[suodingshijian] nvarchar(20),[qiyonglingkou] nvarchar(2),[gongshikouzhong] nvarchar(50),[zidongjiyi] nvarchar(2),[yunxujinebianji] nvarchar(2),[shipin] nvarchar(2),[zhuapai] nvarchar(2),[baocunshijian] nvarchar(3),[deltime] nvarchar(20),[liushuihaoriqi] nvarchar(2),[maopiriqi] nvarchar(2),[chehaoname] nvarchar(4),[pinmingname] nvarchar(4),[danweiname] nvarchar(4),[danjianame] nvarchar(5),[bei1name] nvarchar(5),[maozhongsibangname] nvarchar(6),[pizhongsibangname] nvarchar(6),[maozhongname] nvarchar(4),[pizhongname] nvarchar(4),[jingzhongname] nvarchar(4),[shizhongname] nvarchar(4),[bangfeiname] nvarchar(4),[mingchengname] nvarchar(4),[kouliangname] nvarchar(4),[lingkou2name] nvarchar(4),[qiyongkou2] nvarchar(2),[qiyongdanjia] nvarchar(2),[qiyongbei1] nvarchar(2),[xiangling] nvarchar(2),[xianglinglujing] nvarchar(242),[qiyongshengfenzimu] nvarchar(2),[bei2name] nvarchar(4),[qiyongbei2] nvarchar(2),[guigename] nvarchar(4),[qiyongguige] nvarchar(2),[gongshi] nvarchar(50),[shipinlujing] nvarchar(180),[lushu] nvarchar(2),[yihao] nvarchar(2),[erhao] nvarchar(2),[sanhao] nvarchar(2),[sihao] nvarchar(2),[beiyong1] nvarchar(2),[beiyong2] nvarchar(10),[beiyong3] nvarchar(100),[rootname] nvarchar(150),[shujutongji] nvarchar(2),[riqigeshi] nvarchar(10),[jinexiaoshuwei] nvarchar(2),[guigetanchu] nvarchar(2),[bei1tanchu] nvarchar(2),[bei2tanchu] nvarchar(2),[kgdun] nvarchar(2),[xianshikgdun] nvarchar(2),[zhijiedanjia] nvarchar(2),[kgdunshoufei] nvarchar(2),[dibuwenzi] nvarchar(252),";
                // Third part: zhengpian1, zhengpian2, fupian1 and fupian2 are floats defaulting to
                // 0, and pici is an int defaulting to 0. The seven baobiaotaitou columns are 32
                // wide each.
                s32 = s32 + "[xiankaleixing] nvarchar(2),[danshuang] nvarchar(2),[zhengpian1] float default 0,[zhengpian2] float default 0,[fupian1] float default 0,[fupian2] float default 0,[pici] int default 0,[qiyongxp] nvarchar(2),[xpdayinji] nvarchar(50),[xpbangdan] nvarchar(20),[taitou] nvarchar(50),[zidongxp] nvarchar(2),[zidongqingchuxp] nvarchar(2),[zhongliangweishu] nvarchar(2),[renqing] nvarchar(2),[qiyongwending] nvarchar(2),[zdbeifen] nvarchar(1),[danshuangxuanzhong] nvarchar(2),[qiyongyucunkuan] nvarchar(2),[baobiaotaitou1] nvarchar(32),[baobiaotaitou2] nvarchar(32),[baobiaotaitou3] nvarchar(32),[baobiaotaitou4] nvarchar(32),[baobiaotaitou5] nvarchar(32),[baobiaotaitou6] nvarchar(32),[baobiaotaitou7] nvarchar(32),[banbenhao] nvarchar(5),[pinmingtanchu] nvarchar(2),[danweitanchu] nvarchar(2),[guigebixu] nvarchar(2),[bei1bixu] nvarchar(2),[bei2bixu] nvarchar(2),[danjitanchu] nvarchar(2),[yunxuyucun] nvarchar(1),[yilian] nvarchar(8),[erlian] nvarchar(8),[sanlian] nvarchar(8),[silian] nvarchar(8),[wulian] nvarchar(8),[jianbang] nvarchar(6),[siji] nvarchar(6),[baoguan] nvarchar(6),";
                // Fourth part: bei22 to bei66 are ints defaulting to 0 while bei11 is text.
                // fenduan15 to fenduan21 plus qian55 and qian66 are floats defaulting to 0.
                // jiechumima is 12 wide.
                s32 = s32 + "[duoci] nvarchar(1),[picibangdan] nvarchar(15),[pizhongcaozuo] nvarchar(1),[heixiazizhuapai] nvarchar(1),[bei11] nvarchar(10),[bei22] int default 0,[bei33] int default 0,[bei44] int default 0,[bei55] int default 0,[bei66] int default 0,[xianshicishu] nvarchar(2),[fangliangname] nvarchar(4),[fangliangxishuname] nvarchar(4),[qiyongfangliang] nvarchar(2),[qiyonglingdan] nvarchar(2),[qiyongchexing] nvarchar(2),[qiyongtaoda] nvarchar(2),[qiyongyincang] nvarchar(2),[yincangtianshu] nvarchar(4),[jiechumima] nvarchar(12),[qiyongcaiwujiesuan] nvarchar(2),[zhuanyongziduan] nvarchar(12),[shangxiaban] nvarchar(2),[ldshuruzhongliang] nvarchar(2),[ldxianshidanjia] nvarchar(2),[ldjineshuru] nvarchar(2),[yunxdayin] nvarchar(2),[yunxuchakan] nvarchar(2),[qiehuan] nvarchar(2),[dayinguanbi] nvarchar(2),[baocunguanbi] nvarchar(2),[xiugaidanjia] nvarchar(2),[zengjiapinming] nvarchar(2),[zengjiadanwei] nvarchar(2),[zengjiaguige] nvarchar(2),[zengjiabei1] nvarchar(2),[zengjiabei2] nvarchar(2),[guigexiala] nvarchar(2),[danweixiala] nvarchar(2),[bei1xiala] nvarchar(2),[bei2xiala] nvarchar(2),[pinmingxiala] nvarchar(2),[renqing11] nvarchar(2),[bixushoufei] nvarchar(2),[shijindanjia] nvarchar(2),[fenduan15] float default 0,[fenduan17] float default 0,[fenduan19] float default 0,[fenduan21] float default 0,[qian55] float default 0,[qian66] float default 0,[chongfu] nvarchar(2),[qiyongbaobiao] nvarchar(2),[baobiaoyangshi] nvarchar(20),[maozhongshoufei] nvarchar(2),[kaijiqidong] nvarchar(2),[zidongdenglu] nvarchar(2),[fangweishu1] nvarchar(2),[fangweishu2] nvarchar(2),[fangshi] nvarchar(2),";
                // The last part closes the list. gongsi here is nvarchar(50), wider than in other
                // tables, and the five haobang columns take 255 characters each. yucunliushui is
                // an int defaulting to 0, whereas chengzhong's yucunliushui is nvarchar(8), so
                // values moving between them change type.
                s32 = s32 + "[qiyongxiugai] nvarchar(2),[tongjifangshi] nvarchar(20),[qiyongtongji] nvarchar(2),[a4zhengban] nvarchar(10),[liushuifangshi] nvarchar(2),[liushuiyangshi] nvarchar(2),[chehaotaitou] nvarchar(50),[baoliuweishu] nvarchar(2),[huizong1] nvarchar(32),[huizong2] nvarchar(32),[huizong3] nvarchar(32),[huizong4] nvarchar(32),[huizong5] nvarchar(32),[huizong6] nvarchar(32),[yuanfaname] nvarchar(4),[sunhaoname] nvarchar(4),[qiyongyuanfa] nvarchar(2),[qiyongyucundun] nvarchar(2),[yucunliushui] int default 0,[yihaobang] nvarchar(255),[erhaobang] nvarchar(255),[sanhaobang] nvarchar(255),[sihaobang] nvarchar(255),[wuhaobang] nvarchar(255),[yihaoname] nvarchar(10),[erhaoname] nvarchar(10),[sanhaoname] nvarchar(10),[sihaoname] nvarchar(10),[wuhaoname] nvarchar(10),[duojilianwang] nvarchar(2),[xitongshijian] nvarchar(20),[baobiaotaitou8] nvarchar(32),[baobiaotaitou9] nvarchar(32),[huizong7] nvarchar(32),[huizong8] nvarchar(32),[huizong9] nvarchar(32),[guanliankoulv] nvarchar(1),[pinming1] nvarchar(50),[pinming2] nvarchar(50),[pinming3] nvarchar(50),[xianshijine] nvarchar(2),[pingbirejian] nvarchar(2),[diqu] nvarchar(10),[bianhao] nvarchar(2),[gongsi] nvarchar(50))";
                // Runs the Gongsi statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s32);
            }
            catch
            { }

            //guige
            try
            {
                // guige has the floats jine, danjia, danjia2, danjia3 and yunfeijine, all
                // defaulting to 0. jinchuleibie is 20 wide with a text default of '0', unlike the
                // 4-character jinchuleibie without default in the bei tables.
                String s33 = "CREATE TABLE [guige] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(22),[leibie] nvarchar(12),[jine] float default 0,[danjia] float default 0,[zhujifu] nvarchar(4),[danjia2] float default 0,[danjia3] float default 0,[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(20) default '0',[yunfeijine] float default 0)";
                // Runs the guige statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s33);
            }
            catch
            { }

            // jinchuhuo block.
            try
            {
                // jinchuhuo is built from four appended parts. This first part ends with a comma
                // after yppass.
                string s34 = "CREATE TABLE [jinchuhuo] ([ID] int identity(1,1) primary key NOT NULL,[shangchuantupian] nvarchar(2),[heixiazishangchuan] nvarchar(2),[bei7namejin] nvarchar(4),[bei7namexiao] nvarchar(4),[bei7namenei] nvarchar(4),[bei6namenei] nvarchar(4),[bei6namexiao] nvarchar(4),[bei6namejin] nvarchar(4),[bei5namejin] nvarchar(4),[qiyongyingpan] nvarchar(4),[yppass] nvarchar(30),";
                // Second part: tongdao1 to tongdao4 and most ci columns are ints defaulting to 0,
                // but guicinei is a float. guobiao (float) and bili (int) also default to 0. Many
                // columns come in jin, xiao and nei triples, yet widths inside a triple can
                // differ: guigenamejin is 4 while guigenamexiao is 240.
                s34 = s34 + "[bei4namejin] nvarchar(4),[ypadmin] nvarchar(30),[yingpanip] nvarchar(30),[bei3namejin] nvarchar(4),[tongdao1] int default 0,[tongdao2] int default 0,[tongdao3] int default 0,[tongdao4] int default 0,[bei2namejin] nvarchar(4),[chehaozhuji] nvarchar(2),[bei1namejin] nvarchar(4),[bei1namexiao] nvarchar(4),[bei1namenei] nvarchar(15),[guigenamejin] nvarchar(4),[guigenamexiao] nvarchar(240),[guigenamenei] nvarchar(240),[rengongjin] nvarchar(2),[rengongnei] nvarchar(2),[rengongxiao] nvarchar(2),[rengongname] nvarchar(4),[qiyongrengong] nvarchar(2),[rengonggongshi] nvarchar(2),[rengongche] nvarchar(10),[rengongdun] nvarchar(10),[fuhepinming] nvarchar(2),[fuhecanshu] nvarchar(2),[fuhedayin] nvarchar(2),[qiyongfuhe] nvarchar(2),[diqu] nvarchar(10),[fuwuqinameip] nvarchar(50),[shujukuname] nvarchar(50),[pass] nvarchar(50),[zhanghuname] nvarchar(50),[bao1] nvarchar(2),[bao2] nvarchar(2),[bao3] nvarchar(4),[bao4] nvarchar(4),[bao5] nvarchar(10),[bao6] nvarchar(10),[beifenlujing] nvarchar(250),[shuliangy] nvarchar(2),[guobiao] float default 0,[bili] int default 0,[zhijiejingzhong] nvarchar(2),[chaoxianbaocun] nvarchar(2),[qiyongchaoxian] nvarchar(2),[buxushezhi] nvarchar(2),[buxudiaoyong] nvarchar(2),[pincijin] int default 0,[pincixiao] int default 0,[pincinei] int default 0,[dancijin] int default 0,[dancixiao] int default 0,[dancinei] int default 0,[guicijin] int default 0,[guicixiao] int default 0,[guicinei] float default 0,[bei1cijin] int default 0,[bei1cixiao] int default 0,[bei1cinei] int default 0,[gongsi] nvarchar(15),[fujianjin] nvarchar(2),[fujianchu] nvarchar(2),[fajianjin] nvarchar(2),[fajianchu] nvarchar(2),[qiyongfujian] nvarchar(2),[qiyongfajian] nvarchar(2),[qiyongfu1] nvarchar(2),[qiyongfu2] nvarchar(2),[fu1name] nvarchar(4),[fu2name] nvarchar(4),[fu1danwei] nvarchar(6),[fu2danwei] nvarchar(6),[fu1gongshi] nvarchar(2),[fu2gongshi] nvarchar(2),[fujianbaocun] nvarchar(2),[fujianpins] nvarchar(100),[fajianname] nvarchar(4),[fajiandanwei] nvarchar(2),[fajianpiancha] nvarchar(10),[fajianbaocun] nvarchar(2),[qiyongtaoda] nvarchar(2),[liushuiysjin] nvarchar(2),[liushuiysxiao] nvarchar(2),[liushuiysnei] nvarchar(2),[picibdjin] nvarchar(13),[picibdxiao] nvarchar(13),[picibdnei] nvarchar(13),[taitoujin] nvarchar(20),[taitouxiao] nvarchar(20),[taitounei] nvarchar(20),[dibujin] nvarchar(50),[dibuxiao] nvarchar(50),[dibunei] nvarchar(150),[jianbangjin] nvarchar(6),[jianbangxiao] nvarchar(6),[jianbangnei] nvarchar(6),[baoguanjin] nvarchar(6),[baoguanxiao] nvarchar(6),[baoguannei] nvarchar(6),[sijijin] nvarchar(6),[sijixiao] nvarchar(6),[sijinei] nvarchar(6),[yilianjin] nvarchar(8),[yilianxiao] nvarchar(8),[yiliannei] nvarchar(8),[erlianjin] nvarchar(120),[erlianxiao] nvarchar(8),[erliannei] nvarchar(8),";
                // Third part: the bdkuan and bdangao triples are floats defaulting to 0, and
                // everything else is text. The part ends with a comma after kougjiagongshi.
                s34 = s34 + "[sanlianjin] nvarchar(120),[sanlianxiao] nvarchar(120),[sanliannei] nvarchar(8),[silianjin] nvarchar(8),[silianxiao] nvarchar(8),[siliannei] nvarchar(8),[wulianjin] nvarchar(120),[wulianxiao] nvarchar(25),[wuliannei] nvarchar(25),[morenbdjin] nvarchar(18),[morenbdxiao] nvarchar(18),[morenbdnei] nvarchar(18),[bdleixjin] nvarchar(6),[bdleixiao] nvarchar(6),[bdleixnei] nvarchar(100),[bdkuanjin] float default 0,[bdkuanxiao] float default 0,[bdkuannei] float default 0,[bdangaojin] float default 0,[bdangaoxiao] float default 0,[bdangaonei] float default 0,[bdgeshijin] nvarchar(30),[bdgeshixiao] nvarchar(30),[bdgeshinei] nvarchar(30),[kuanmjin] nvarchar(5),[kuanmxiao] nvarchar(5),[danweinamejin] nvarchar(4),[danweinamexiao] nvarchar(6),[danweinamenei] nvarchar(240),[bjingR] nvarchar(4),[bjingG] nvarchar(4),[bjingB] nvarchar(4),[qiyongkouhuokuan] nvarchar(2),[kouyunfeiname] nvarchar(5),[bei6name] nvarchar(5),[bei7name] nvarchar(5),[qiyongbei6] nvarchar(2),[qiyongbei7] nvarchar(2),[bei6bixu] nvarchar(2),[bei7bixu] nvarchar(2),[guanlianbei6] nvarchar(2),[guanlianbei7] nvarchar(2),[bei6jin] nvarchar(2),[bei6xiao] nvarchar(2),[bei6nei] nvarchar(2),[bei7jin] nvarchar(2),[bei7xiao] nvarchar(2),[bei7nei] nvarchar(2),[bei6xiala] nvarchar(2),[bei7xiala] nvarchar(2),[zengjiabei6] nvarchar(2),[zengjiabei7] nvarchar(2),[guobiaokouliang] nvarchar(50),[guobiaokoujia] nvarchar(50),[chehaojin] nvarchar(2),[chehaoxiao] nvarchar(2),[chehaonei] nvarchar(2),[koukuanname] nvarchar(5),[qiyongkouyunfei] nvarchar(2),[kouhuokuanjin] nvarchar(2),[kouhuokuanxiao] nvarchar(2),[kouhuokuannei] nvarchar(2),[kouyunfeijin] nvarchar(2),[kouyunfeixiao] nvarchar(2),[kouyunfeinei] nvarchar(2),[chaoemoshi] nvarchar(2),[yunfeijin] nvarchar(2),[yunfeinei] nvarchar(2),[yunfeixiao] nvarchar(2),[koujiajin] nvarchar(2),[koujiaxiao] nvarchar(2),[koujianei] nvarchar(2),[qiyongkoujia] nvarchar(2),[kougjiagongshi] nvarchar(2),";
                // The fourth part closes jinchuhuo with long runs of two-character columns named
                // by a field plus a jin, xiao or nei suffix, then bianhao.
                s34 = s34 + "[koujianame] nvarchar(5),[qiyongyunfei] nvarchar(2),[morenyunjia] nvarchar(10),[yunfeixiaoshuwei] nvarchar(2),[yuanjiaquzheng] nvarchar(2),[yunfeiname] nvarchar(4),[yundanjianame] nvarchar(4),[morenxianshi] nvarchar(4),[qiyongneidao] nvarchar(2),[qiyongxiaoshou] nvarchar(2),[qiyongjinhuo] nvarchar(2),[pinmingjin] nvarchar(2),[danweijin] nvarchar(2),[guigejin] nvarchar(2),[bei1jin] nvarchar(2),[bei2jin] nvarchar(2),[bei3jin] nvarchar(2),[bei4jin] nvarchar(2),[bei5jin] nvarchar(2),[danjiajin] nvarchar(2),[kou1jin] nvarchar(2),[kou2jin] nvarchar(2),[fangxijin] nvarchar(2),[yuanfajin] nvarchar(2),[pinmingxiao] nvarchar(2),[danweixiao] nvarchar(2),[guigexiao] nvarchar(2),[bei1xiao] nvarchar(2),[bei2xiao] nvarchar(2),[bei3xiao] nvarchar(2),[bei4xiao] nvarchar(2),[bei5xiao] nvarchar(2),[danjiaxiao] nvarchar(2),[kou1xiao] nvarchar(2),[kou2xiao] nvarchar(2),[fangxixiao] nvarchar(2),[yuanfaxiao] nvarchar(2),[pinmingnei] nvarchar(2),[danweinei] nvarchar(2),[guigenei] nvarchar(2),[bei1nei] nvarchar(2),[bei2nei] nvarchar(2),[bei3nei] nvarchar(2),[bei4nei] nvarchar(2),[bei5nei] nvarchar(2),[danjianei] nvarchar(2),[kou1nei] nvarchar(2),[kou2nei] nvarchar(2),[fangxinei] nvarchar(2),[yuanfanei] nvarchar(2),[bianhao] nvarchar(2))";
                // Runs the jinchuhuo statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s34);
            }
            catch
            { }
            //pinming
            try
            {
                // pinming has six floats defaulting to 0 (pinmingdanjia, koulv, fangxi, danjia2,
                // danjia3, danzhong). gengxinshijian defaults to the insert time, and pinmingname
                // is 25 wide against 30 for the pinming column of chengzhong.
                String s35 = "CREATE TABLE [pinming] ([ID] int identity(1,1) primary key NOT NULL,[pinmingname] nvarchar(25),[pinmingleibie] nvarchar(15),[pinmingdanjia] float default 0,[koulv] float default 0,[fangxi] float default 0,[zhujifu] nvarchar(4),[guige] nvarchar(30),[danjia2] float default 0,[danjia3] float default 0,[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[bianhao] nvarchar(2),[leibie] nvarchar(4),[danzhong] float default 0,[diqu] nvarchar(10))";
                // Runs the pinming statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s35);
            }
            catch (Exception)
            {
            }
            //kahao
            try
            {
                // kahao pairs a danwei of width 36, the danwei width of chengzhong, with a kahao
                // of width 20. chechehao, chengzhong and emp hold kahao at width 50, so a value
                // from those can be too long for this table.
                String s36 = "CREATE TABLE [kahao] ([ID] int identity(1,1) primary key NOT NULL,[danwei] nvarchar(36),[kahao] nvarchar(20),[beizhu] nvarchar(8))";
                // Runs the kahao statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s36);
            }
            catch (Exception)
            {
            }
            //qita
            try
            {
                // qita has five floats defaulting to 0: jingzhongpiancha and the
                // bangdangao/bangdankuan pairs for xiao and nei. Everything else is text, and the
                // xiao and nei groups are 50 wide each.
                String s37 = "CREATE TABLE [qita] ([ID] int identity(1,1) primary key NOT NULL,[gongsi] nvarchar(15),[zhijiejingzhong] nvarchar(2),[qiyongchaoxian] nvarchar(2),[chaoxianbaocun] nvarchar(2),[buxudiaoyong] nvarchar(2),[buxushezhi] nvarchar(2),[jingzhongpiancha] float default 0,[morenbangdanxiao] nvarchar(50),[yilianxiao] nvarchar(50),[erlianxiao] nvarchar(50),[sanlianxiao] nvarchar(50),[silianxiao] nvarchar(50),[wulianxiao] nvarchar(50),[taitouxiao] nvarchar(50),[dibuwenzixiao] nvarchar(50),[bangdanleixingxiao] nvarchar(50),[bangdangeshixiao] nvarchar(50),[bangdangaoxiao] float default 0,[bangdankuanxiao] float default 0,[morenbangdannei] nvarchar(50),[bangdangeshinei] nvarchar(50),[yiliannei] nvarchar(50),[erliannei] nvarchar(50),[sanliannei] nvarchar(50),[siliannei] nvarchar(50),[wuliannei] nvarchar(50),[taitounei] nvarchar(50),[dibuwenzinei] nvarchar(50),[bangdanleixingnei] nvarchar(50),[bangdankuannei] float default 0,[bangdangaonei] float default 0,[bianhao] nvarchar(2))";
                // Runs the qita statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s37);
            }
            catch
            { }

            //pass
            try
            {
                // pass is split into two appended parts. Most of its columns are two-character
                // text, and xiugaizhong, beiyongquan1 and beiyongquan2 are only one character.
                // From gaipizhong onward each column defaults to the text '0', so rows inserted
                // without them read '0'. The earlier permission-style columns have no default.
                String s38 = "CREATE TABLE [pass] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(6),[pass] nvarchar(20),[shanchu] nvarchar(2),[xiugai] nvarchar(2),[zonghe] nvarchar(2),[tongxun] nvarchar(2),[beifen] nvarchar(2),[bangdan] nvarchar(2),[lingkou] nvarchar(2),[yucun] nvarchar(2),[baobiao] nvarchar(2),[chaxun] nvarchar(2),[shoufei] nvarchar(2),[shezhi] nvarchar(2),[dayinquan] nvarchar(2),[beiquan1] nvarchar(2),[beiquan2] nvarchar(2),[yonghu] nvarchar(2),[canshu] nvarchar(2),[xiugaizhong] nvarchar(1),[beiyongquan1] nvarchar(1),[beiyongquan2] nvarchar(1),[bianhao] nvarchar(2),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[diqu] nvarchar(10),[cangguan] nvarchar(2),[fuhe] nvarchar(2),[baoliu1] nvarchar(2),[baoliu2] nvarchar(2),[baoliu3] nvarchar(2),[gaipizhong] nvarchar(2) default '0',";
                // Second part: gaikouzhong and the six tebie columns, all defaulting to '0', then
                // the closing parenthesis.
                s38 = s38 + "[gaikouzhong] nvarchar(2) default '0',[tebie1] nvarchar(2) default '0',[tebie2] nvarchar(2) default '0',[tebie3] nvarchar(2) default '0',[tebie4] nvarchar(2) default '0',[tebie5] nvarchar(2) default '0',[tebie6] nvarchar(2) default '0')";
                // Runs the pass statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s38);
            }
            catch (Exception)
            {
            }
            //liushuihao

            try
            {
                // liushuihao mixes int columns defaulting to 0 with text columns. jinshi is
                // nvarchar(50) while its neighbours xiaoshi, neishi and zuidashi are ints. The
                // table ends with five image columns, ziding1 to ziding5.
                String s39 = "CREATE TABLE [liushuihao] ([ID] int identity(1,1) primary key NOT NULL,[zuida] int default 0,[liushuihao] nvarchar(20),[liushuihao2] nvarchar(20),[yucunliushui] int default 0,[pingzhengbianhao] int default 0,[jinliu] int default 0,[xiaoliu] int default 0,[neiliu] int default 0,[jinshi] nvarchar(50),[xiaoshi] int default 0,[neishi] int default 0,[zuidashi] int default 0,[xitongshijian] nvarchar(20),[bianhao] nvarchar(2),[gongsi] nvarchar(15),[diqu] nvarchar(10),[ziding1] image,[ziding2] image,[ziding3] image,[ziding4] image,[ziding5] image)";
                // Runs the liushuihao statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s39);
            }
            catch (Exception)
            {
            }
            //yucunkuan
            try
            {
                // yucunkuan uses [编号] as its identity column, like chehao and zhineng. Its last
                // eleven columns are written without brackets, and qianyueren, chongzhileibie and
                // qianyuebeizhu are declared NULL explicitly. qianyueriqi defaults to the insert
                // time, kahao to '0' and linshizhanghu to '_'.
                String s40 = "CREATE TABLE [yucunkuan] ([编号] int identity(1,1) primary key NOT NULL,[danwei] nvarchar(36),[yukuan] float default 0,[yudun] float default 0,[bencicunkuan] float default 0,[bencicundun] float default 0,[shangciyue] float default 0,[shangciyudun] float default 0,[tixing] float default 0,[tixingdun] float default 0,[cunkuanriqi] datetime,[caozuoyuan] nvarchar(6),[beizhu] nvarchar(100),[biaozhi] nvarchar(5),[yucunliushui] nvarchar(7),[shifougengxin] nvarchar(2),[shangchuan] nvarchar(6) default '未上传',[bendiyuancheng] nvarchar(25),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[bianhao] nvarchar(2),[leibie] nvarchar(4),[diqu] nvarchar(10),[pinming] nvarchar (25) default '默认',[kahao] nvarchar(250) default '0',yuduntixing float default 0,yukuantixing float default 0,linshizhanghu nvarchar(30) default '_',qianyuejine float default 0,qianyueyukuan float default 0,qianyueriqi datetime default getdate(),qianyueren nvarchar (5) NULL,shangciqyyue float default 0,qianyuetixing float default 0,chongzhileibie nvarchar (5) NULL,qianyuebeizhu nvarchar (50) NULL)";
                // Runs the yucunkuan statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s40);
            }
            catch
            { }
            // yucunkuanlinshi block.
            try
            {
                // yucunkuanlinshi repeats yucunkuan's columns up to diqu with the same widths and
                // defaults, then differs. Its pinming is nvarchar(50) with no default instead of
                // 25 with a text default, and it has no kahao, tixing or qianyue columns. A full
                // yucunkuan row cannot be copied into it without dropping columns.
                String s41234321 = "CREATE TABLE [yucunkuanlinshi] ([编号] int identity(1,1) primary key NOT NULL,[danwei] nvarchar(36),[yukuan] float default 0,[yudun] float default 0,[bencicunkuan] float default 0,[bencicundun] float default 0,[shangciyue] float default 0,[shangciyudun] float default 0,[tixing] float default 0,[tixingdun] float default 0,[cunkuanriqi] datetime,[caozuoyuan] nvarchar(6),[beizhu] nvarchar(100),[biaozhi] nvarchar(5),[yucunliushui] nvarchar(7),[shifougengxin] nvarchar(2),[shangchuan] nvarchar(6) default '未上传',[bendiyuancheng] nvarchar(25),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[bianhao] nvarchar(2),[leibie] nvarchar(4),[diqu] nvarchar(10),[pinming] nvarchar(50))";
                // Runs the yucunkuanlinshi statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s41234321);
            }
            catch
            { }


            //xiaopiao
            try
            {
                // xiaopiao holds xpriqi as datetime without default and zhongliang as a float
                // defaulting to 0. Its pici is 6 wide, while emp2.pici is 11 wide and Gongsi.pici
                // is an int.
                String s42 = "CREATE TABLE [xiaopiao] ([ID] int identity(1,1) primary key NOT NULL,[liushui] nvarchar(15),[liushuihao] nvarchar(20),[xpriqi] datetime,[pici] nvarchar(6),[zhongliang] float default 0,[danwei] nvarchar(36),[pinming] nvarchar(30),[bianhao] nvarchar(2))";
                // Runs the xiaopiao statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s42);
            }
            catch (Exception)
            {
            }

            //zhineng
            try
            {
                // zhineng uses [编号] as its identity column. Almost every other column is text of
                // width 1 or 2, apart from diqu and gongsi. bei4 is 4 wide while bei1 to bei3 and
                // bei5 are 1.
                String s43 = "CREATE TABLE [zhineng] ([编号] int identity(1,1) primary key NOT NULL,[diqu] nvarchar(10),[gongsi] nvarchar(15),[liushuihao] nvarchar(1),[riqi] nvarchar(1),[chehao] nvarchar(1),[pinming] nvarchar(1),[danwei] nvarchar(1),[guige] nvarchar(1),[bei1] nvarchar(1),[bei2] nvarchar(1),[bei3] nvarchar(1),[bei4] nvarchar(4),[bei5] nvarchar(1),[maozhong] nvarchar(1),[pizhong] nvarchar(1),[jingzhong] nvarchar(1),[lingkou] nvarchar(1),[shizhong] nvarchar(1),[danjia] nvarchar(1),[jine] nvarchar(1),[maozhongsibang] nvarchar(1),[pizhongsibang] nvarchar(1),[zhefangxishu] nvarchar(1),[fangliang] nvarchar(1),[ssss] nvarchar(1),[pizhongjine] nvarchar(2),[zhuangtai] nvarchar(2),[lingkou2] nvarchar(2),[zongkou] nvarchar(2),[yuliu1] nvarchar(2),[yuliu2] nvarchar(2),[yuliu3] nvarchar(2),[yuliu4] nvarchar(2),[yuliu5] nvarchar(2),[bei6] nvarchar(2),[bei7] nvarchar(2),[xiugaishijian] nvarchar(2),[zuofeishijian] nvarchar(2),[huifushijian] nvarchar(2),[leixing] nvarchar(2),[jiesuan] nvarchar(2),[shuifenkoujia] nvarchar(2),[shuifenkouliang] nvarchar(2),[shuifenkoujine] nvarchar(2),[yunfeidanjia] nvarchar(2),[yingjieyunfei] nvarchar(2),[yunfeijine] nvarchar(2),[kouyunfei] nvarchar(2),[kouhuokuan] nvarchar(2),[bianhao] nvarchar(1))";
                // Runs the zhineng statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s43);
            }
            catch (Exception)
            {
            }

            //lingkoujiegou
            try
            {
                // lingkoujiegou stores zhongliang as nvarchar(5) text, so it has to be converted
                // before arithmetic, and only five characters fit: '123.4' fits but '1234.5' does
                // not.
                String s44 = "CREATE TABLE [lingkoujiegou] ([ID] int identity(1,1) primary key NOT NULL,[lingkouwu] nvarchar(4),[zhongliang] nvarchar(5),[danwei] nvarchar(2),[bianhao] nvarchar(2))";
                // Runs the lingkoujiegou statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s44);
            }
            catch (Exception)
            {
            }
            //zhoushu
            try
            {
                // zhoushu has the name, leibie and jine columns that open guige, with name
                // narrower at 15 against guige's 22.
                String s45 = "CREATE TABLE [zhoushu] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(15),[leibie] nvarchar(12),[jine] float default 0,[bianhao] nvarchar(2))";
                // Runs the zhoushu statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s45);
            }
            catch (Exception)
            {
            }

            //Jihao

            try
            {
                // Jihaohuizong pairs shizhong and feiyong with shizhong22 and feiyong22, four
                // floats defaulting to 0, under a bei4 text of width 20. chengzhong gives bei4 a
                // width of 30.
                String s46 = "CREATE TABLE [Jihaohuizong] ([ID] int identity(1,1) primary key NOT NULL,[bei4] nvarchar(20),[shizhong] float default 0,[feiyong] float default 0,[shizhong22] float default 0,[feiyong22] float default 0,[bianhao] nvarchar(2))";
                // Runs the Jihaohuizong statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s46);
            }
            catch (Exception)
            {
            }
            //emplianwang

            try
            {
                // emplianwang is built from three parts and carries emp's columns, all text, in
                // nearly the same order, but several widths differ. yilian to wulian are 50 here
                // against 30 in emp, and siji, jianbang and baoguan are 8 against 6. fu1name is 20
                // against 50, and bianhao is 2 against 20.
                String s47 = "CREATE TABLE [emplianwang] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(20),[chehao] nvarchar(16),[pinming] nvarchar(30),[danwei] nvarchar(36),[maozhong] nvarchar(14),[pizhong] nvarchar(14),[jingzhong] nvarchar(14),[maozhongsibang] nvarchar(6),[pizhongsibang] nvarchar(6),[maozhongshijian] nvarchar(20),[pizhongshijian] nvarchar(20),[riqi] nvarchar(20),[daxie] nvarchar(30),[gongsiname] nvarchar(25),[feiyong] nvarchar(50),[dianhua] nvarchar(30),[lingkoubiaoti1] nvarchar(6),";
                // The second part covers lingkoubiaoti2 to yichangxinxi, mostly at emp's widths,
                // and ends in a comma so the third part continues the list.
                s47 = s47 + "[lingkoubiaoti2] nvarchar(6),[zhongliang] nvarchar(12),[lingkoupinming] nvarchar(12),[shijikouliang] nvarchar(12),[lingkou] nvarchar(12),[shizhong] nvarchar(16),[chehaoname] nvarchar(4),[pinmingname] nvarchar(4),[danweiname] nvarchar(4),[danjianame] nvarchar(5),[bei1name] nvarchar(5),[maozhongname] nvarchar(4),[pizhongname] nvarchar(4),[jingzhongname] nvarchar(4),[shizhongname] nvarchar(4),[mingchengname] nvarchar(4),[maozhongsibangname] nvarchar(6),[pizhongsibangname] nvarchar(6),[kouliangname] nvarchar(4),[bangfeiname] nvarchar(4),[danjia] nvarchar(12),[bei1] nvarchar(30),[feiyong2] nvarchar(50),[bei2] nvarchar(30),[guige] nvarchar(30),[bei2name] nvarchar(4),[guigename] nvarchar(4),[bilishoufei] nvarchar(5),[dibuwenzi] nvarchar(252),[jinedaxie] nvarchar(30),[kgdun] nvarchar(2),[dayincishu] nvarchar(4),[ruchangshijian] nvarchar(30),[chuchangshijian] nvarchar(30),[zhefangxishu] nvarchar(15),[fangliang] nvarchar(15),[fangliangxishuname] nvarchar(4),[fangliangname] nvarchar(4),[paichetaitou] nvarchar(50),[taitou] nvarchar(50),[lingkou2] nvarchar(30),[kou2name] nvarchar(4),[leijicheci] nvarchar(20),[leijifang] nvarchar(20),[leijizhong] nvarchar(20),[leijijine] nvarchar(20),[noduan] nvarchar(5),[nochang] nvarchar(5),[yuanfa] nvarchar(10),[sunhao] nvarchar(10),[sunhaoname] nvarchar(4),[yuanfaname] nvarchar(50),[bei3name] nvarchar(4),[bei4name] nvarchar(4),[bei5name] nvarchar(4),[bei3] nvarchar(30),[bei4] nvarchar(30),[bei5] nvarchar(30),[diqu] nvarchar(10),[quhao] nvarchar(10),[gongsi] nvarchar(15),[yichangxinxi] nvarchar(250),";
                // The third part closes the list. Its tail, from liuliang to kahao, is written as
                // in emp, including the columns without brackets and the '0' and '_' text
                // defaults.
                s47 = s47 + "[zidingliushui] nvarchar(30),[baozhuangname] nvarchar(4),[bei6] nvarchar(50),[bei7] nvarchar(50),[zuofeishijian] nvarchar(50),[xiugaishijian] nvarchar(50),[fuyongshijian] nvarchar(50),[jiesuan] nvarchar(6),[yilian] nvarchar(50),[erlian] nvarchar(50),[sanlian] nvarchar(50),[silian] nvarchar(50),[wulian] nvarchar(50),[siji] nvarchar(8),[jianbang] nvarchar(8),[baoguan] nvarchar(8),[leixing] nvarchar(5),[shuifenkoujia] nvarchar(50),[shuifenkouliang] nvarchar(50),[shuifenkoujine] nvarchar(50),[yunfeidanjia] nvarchar(50),[yingjieyunfei] nvarchar(50),[yunfeijine] nvarchar(50),[kouyunfei] nvarchar(50),[yunfeidaxie] nvarchar(50),[dangqianriqi] nvarchar(50),[fujian1] nvarchar(50),[fujian2] nvarchar(50),[beiyongjine] nvarchar(50),[fujian3] nvarchar(50),[fujian4] nvarchar(50),[fujian5] nvarchar(50),[fujian6] nvarchar(50),[tebieshu1] nvarchar(50),[tebieshu2] nvarchar(50),[fajian1] nvarchar(50),[fajian2] nvarchar(50),[fajian3] nvarchar(50),[fajian4] nvarchar(50),[tebiewenzi] nvarchar(50),[baoguanyijian] nvarchar(50),[yunfeiname] nvarchar(5),[yundanjianame] nvarchar(5),[koujianame] nvarchar(5),[koukuanname] nvarchar(7),[kouhuokuan] nvarchar(20),[bei6name] nvarchar(6),[bei7name] nvarchar(6),[shuifenkouzhong] nvarchar(20),[kouyunfeiname] nvarchar(5),[jiesuanbeizhu] nvarchar(150),[jiesuanriqi] nvarchar(30),[jinxiaoliushui] nvarchar(20),[shijiliushui] nvarchar(20),[danweinamejin] nvarchar(6),[danweinamexiao] nvarchar(6),[danweinamenei] nvarchar(240),[kuanmjin] nvarchar(6),[kuanmxiao] nvarchar(6),[fu1name] nvarchar(20),[fu2name] nvarchar(20),[fu1danwei] nvarchar(10),[fu2danwei] nvarchar(20),[fajianname] nvarchar(10),[fajiandanwei] nvarchar(10),[fuhe] nvarchar(20),[cangguan] nvarchar(20),[rengongname] nvarchar(10),[bianhao] nvarchar(2),[fangliangdanwei] nvarchar(2),[hetongyue] nvarchar(50),liuliang nvarchar(30),liusunhao nvarchar(30),beiyong1 nvarchar(30),beiyong2 nvarchar(30),zhuangxiefei nvarchar(30),[guoqiaofei] nvarchar (50) default '0',[jiayoufei] nvarchar (50) default '0',[xiuchefei] nvarchar (50) default '0',[qitafei] nvarchar (50) default '0',[tiaoma] nvarchar(30) default '0',[kahao] nvarchar(50) default '_')";
                // Runs the emplianwang statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s47);
            }
            catch
            { }
            // kehupinming block.
            try
            {
                // kehupinming has 51 float columns, pin0 to pin50, all defaulting to 0, then four
                // more floats: zongzhong, jinezong, cheshu and yunfeizong. A row inserted with
                // only danwei reads zero in all 55 numeric columns.
                String s48 = "CREATE TABLE [kehupinming] ([ID] int identity(1,1) primary key NOT NULL,[danwei] nvarchar(36),[pin0] float default 0,[pin1] float default 0,[pin2] float default 0,[pin3] float default 0,[pin4] float default 0,[pin5] float default 0,[pin6] float default 0,[pin7] float default 0,[pin8] float default 0,[pin9] float default 0,[pin10] float default 0,[pin11] float default 0,[pin12] float default 0,[pin13] float default 0,[pin14] float default 0,[pin15] float default 0,[pin16] float default 0,[pin17] float default 0,[pin18] float default 0,[pin19] float default 0,[pin20] float default 0,[pin21] float default 0,[pin22] float default 0,[pin23] float default 0,[pin24] float default 0,[pin25] float default 0,[pin26] float default 0,[pin27] float default 0,[pin28] float default 0,[pin29] float default 0,[pin30] float default 0,[pin31] float default 0,[pin32] float default 0,[pin33] float default 0,[pin34] float default 0,[pin35] float default 0,[pin36] float default 0,[pin37] float default 0,[pin38] float default 0,[pin39] float default 0,[pin40] float default 0,[pin41] float default 0,[pin42] float default 0,[pin43] float default 0,[pin44] float default 0,[pin45] float default 0,[pin46] float default 0,[pin47] float default 0,[pin48] float default 0,[pin49] float default 0,[pin50] float default 0,[zongzhong] float default 0,[jinezong] float default 0,[cheshu] float default 0,[yunfeizong] float default 0,[bianhao] nvarchar(2))";
                // Runs the kehupinming statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s48);
            }
            catch (Exception)
            {
            }
            //tupian

            try
            {
                // tupian keys eight image columns (mao1 to mao4, pi1 to pi4) by a liushuihao text
                // of width 30. No constraint makes liushuihao unique or ties it to another table,
                // so several rows may share one value.
                String s49 = "CREATE TABLE [tupian] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(30),[mao1] image,[mao2] image,[mao3] image,[mao4] image,[pi1] image,[pi2] image,[pi3] image,[pi4] image)";
                // Runs the tupian statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s49);
            }
            catch (Exception)
            {
            }

            //ribao
            try
            {
                // ribaobiao and ribaobiao1 below are defined alike apart from the table name. riqi
                // is text of width 50, not datetime, so ordering by it follows string order: '2-1'
                // sorts after '10-1'. The table has 13 float columns defaulting to 0, and danwei
                // and the beiyong columns default to the text '0'.
                String s50 = "CREATE TABLE [ribaobiao] (\r\n" +
                    "[ID] int identity(1,1) primary key NOT NULL,\r\n" +
                    "[riqi] nvarchar (50),\r\n" +
                    "[pinming] nvarchar (50), \r\n" +
                    "[danwei] nvarchar (30) default '0' , \r\n" +
                    "[cheshu] float default 0, \r\n" +
                    "[dangrikaipiao] float default 0,\r\n" +
                    "[yuekaipiao] float default 0,\r\n" +
                    "[shangrijieyu] float default 0,\r\n" +
                    "[benrijieyu] float default 0,\r\n" +
                    "[benrizhuanru] float default 0,\r\n" +
                    "[beiyong] nvarchar (10) default '0',\r\n" +
                    "[beiyong2] nvarchar (10) default '0',\r\n" +
                    "[beiyong3] nvarchar (10) default '0',\r\n" +
                    "[yunfeijine] float default 0,\r\n" +
                    "[fangliang] float default 0,\r\n" +
                    "[dangrifeiyong] float default 0,\r\n" +
                    "[yuefeiyong] float default 0,\r\n" +
                    "[benriyukuan] float default 0,\r\n" +
                    "[shangriyukuan] float default 0,\r\n" +
                    "[benricunkuan] float default 0\r\n" +
                    " )";
                // Runs the ribaobiao statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s50);
            }
            catch (Exception)
            {
            }

            //ribao1
            try
            {
                // Same definition as ribaobiao, so an edit to one has to be repeated here to keep
                // them alike.
                String aass = "CREATE TABLE [ribaobiao1] (\r\n" +
                    "[ID] int identity(1,1) primary key NOT NULL,\r\n" +
                    "[riqi] nvarchar (50),\r\n" +
                    "[pinming] nvarchar (50), \r\n" +
                    "[danwei] nvarchar (30) default '0' , \r\n" +
                    "[cheshu] float default 0, \r\n" +
                    "[dangrikaipiao] float default 0,\r\n" +
                    "[yuekaipiao] float default 0,\r\n" +
                    "[shangrijieyu] float default 0,\r\n" +
                    "[benrijieyu] float default 0,\r\n" +
                    "[benrizhuanru] float default 0,\r\n" +
                    "[beiyong] nvarchar (10) default '0',\r\n" +
                    "[beiyong2] nvarchar (10) default '0',\r\n" +
                    "[beiyong3] nvarchar (10) default '0',\r\n" +
                    "[yunfeijine] float default 0,\r\n" +
                    "[fangliang] float default 0,\r\n" +
                    "[dangrifeiyong] float default 0,\r\n" +
                    "[yuefeiyong] float default 0,\r\n" +
                    "[benriyukuan] float default 0,\r\n" +
                    "[shangriyukuan] float default 0,\r\n" +
                    "[benricunkuan] float default 0\r\n" +
                    " )";
                // Runs the ribaobiao1 statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, aass);
            }
            catch (Exception)
            {
            }
            //huayan
            try
            {
                // huayan stores kou1 through yunfei and fujian1 to fujian6 as floats defaulting to
                // 0, and riqi as a datetime defaulting to the insert time. Most text columns
                // default to '_', while chehao and biaoji are declared NULL with no default.
                // bianhao defaults to '1' and is 10 wide, and kahaoepc is 32 wide against 50 in
                // chechehao.
                String s51 = "CREATE TABLE [huayan] (\r\n" +
                    "[ID] int identity(1,1) primary key NOT NULL,\r\n" +
                    "[liushuihao] nvarchar (20) default '_', \r\n" +
                    "[kahaoepc] nvarchar (32) default '_', \r\n" +
                    "[chehao] nvarchar (16) NULL, \r\n" +
                    "[pinming] nvarchar (25) default '_', \r\n" +
                    "[danwei] nvarchar (25) default '_', \r\n" +
                    "[guige] nvarchar (30) default '_', \r\n" +
                    "[bei1] nvarchar (30) default '_', \r\n" +
                    "[bei2] nvarchar (30) default '_', \r\n" +
                    "[bei3] nvarchar (30) default '_', \r\n" +
                    "[bei4] nvarchar (30) default '_', \r\n" +
                    "[bei5] nvarchar (30) default '_', \r\n" +
                    "[bei6] nvarchar (30) default '_',\r\n" +
                    "[bei7] nvarchar (30) default '_',\r\n" +
                    "[caozuoyuan] nvarchar (6) default '_',\r\n" +
                    "[beiyong1] nvarchar (10) default '_',\r\n" +
                    "[beiyong2] nvarchar (15) default '_',\r\n" +
                    "[kou1] float default 0,\r\n" +
                    "[kou2] float default 0,\r\n" +
                    "[danjia] float default 0,\r\n" +
                    "[jine] float default 0,\r\n" +
                    "[yuanfa] float default 0,\r\n" +
                    "[yunfeidanjia] float default 0,\r\n" +
                    "[yunfei] float default 0,\r\n" +
                    "[riqi] datetime default getdate(),\r\n" +
                    "[dayincishu] int default 0,\r\n" +
                    "[biaoji] nvarchar (5) NULL,\r\n" +
                    "[bianhao] nvarchar (10) default '1',\r\n" +
                    "[gongsi] nvarchar (15) default '未设置',\r\n" +
                    "[diqu] nvarchar (10) default '未设置',\r\n" +
                    "[bangdanliushui] nvarchar (20) default '_',\r\n" +
                    "[fujian1] float default 0,\r\n" +
                     "[fujian2] float default 0,\r\n" +
                     "[fujian3] float default 0,\r\n" +
                     "[fujian4] float default 0,\r\n" +
                     "[fujian5] float default 0,\r\n" +
                     "[fujian6] float default 0,\r\n" +
                      "[tiaoma] nvarchar(30) default '0',\r\n" +
                    "[kahao] nvarchar(50) default '_'\r\n" +
                    ")";
                // Runs the huayan statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s51);
            }
            catch
            { }


            //emphuayan
            try
            {
                // emphuayan repeats huayan's data columns as text: kou1 to yunfei and fujian1 to
                // fujian6 default to '_' instead of 0, riqi is nvarchar(50), and dayincishu
                // defaults to '0'. It adds label columns chehaoname to yuanfaname and fa1name to
                // fa6name, plus gongsiname, dianhua and kgdun. The name s51 can be reused because
                // each try block is its own scope.
                String s51 = "CREATE TABLE [emphuayan] (\r\n" +
                    "[ID] int identity(1,1) primary key NOT NULL,\r\n" +
                    "[liushuihao] nvarchar (20) default '_', \r\n" +
                    "[kahaoepc] nvarchar (50) default '_', \r\n" +
                    "[chehao] nvarchar (16) NULL, \r\n" +
                    "[pinming] nvarchar (30) default '_', \r\n" +
                    "[danwei] nvarchar (30) default '_', \r\n" +
                    "[guige] nvarchar (30) default '_', \r\n" +
                    "[bei1] nvarchar (30) default '_', \r\n" +
                    "[bei2] nvarchar (30) default '_', \r\n" +
                    "[bei3] nvarchar (30) default '_', \r\n" +
                    "[bei4] nvarchar (30) default '_', \r\n" +
                    "[bei5] nvarchar (30) default '_', \r\n" +
                    "[bei6] nvarchar (30) default '_',\r\n" +
                    "[bei7] nvarchar (30) default '_',\r\n" +
                    "[kou1] nvarchar (30) default '_',\r\n" +
                    "[kou2] nvarchar (30) default '_',\r\n" +
                    "[danjia] nvarchar (30) default '_',\r\n" +
                    "[jine] nvarchar (50) default '_',\r\n" +
                    "[yuanfa] nvarchar (50) default '_',\r\n" +
                    "[yunfeidanjia] nvarchar (50) default '_',\r\n" +
                    "[yunfei] nvarchar (50) default '_',\r\n" +
                    "[caozuoyuan] nvarchar (15) default '_',\r\n" +
                    "[riqi] nvarchar (50) default '_',\r\n" +
                    "[dayincishu] nvarchar (10) default '0',\r\n" +
                    "[gongsiname] nvarchar (50) default '_',\r\n" +
                    "[dianhua] nvarchar (50) default '_',\r\n" +
                    "[beiyong1] nvarchar (50) default '_',\r\n" +
                    "[beiyong2] nvarchar (50) default '_',\r\n" +
                    "[biaoji] nvarchar (20) NULL,\r\n" +
                    "[gongsi] nvarchar (50) default '未设置',\r\n" +
                    "[diqu] nvarchar (50) default '未设置',\r\n" +
                    "[kgdun] nvarchar (5) default 'kg',\r\n" +
                    "[bianhao] nvarchar (10) default '1',\r\n" +
                    "[chehaoname] nvarchar (6) default '_',\r\n" +
                    "[pinmingname] nvarchar (6) default '_',\r\n" +
                    "[danweiname] nvarchar (6) default '_',\r\n" +
                    "[guigename] nvarchar (6) default '_',\r\n" +
                    "[bei1name] nvarchar (6) default '_',\r\n" +
                    "[bei2name] nvarchar (6) default '_',\r\n" +
                    "[bei3name] nvarchar (6) default '_',\r\n" +
                    "[bei4name] nvarchar (6) default '_',\r\n" +
                    "[bei5name] nvarchar (6) default '_',\r\n" +
                    "[bei6name] nvarchar (6) default '_',\r\n" +
                    "[bei7name] nvarchar (6) default '_',\r\n" +
                    "[danjianame] nvarchar (6) default '_',\r\n" +
                    "[yunfeiname] nvarchar (6) default '_',\r\n" +
                    "[yundanjianame] nvarchar (6) default '_',\r\n" +
                    "[lingkou2name] nvarchar (6) default '_',\r\n" +
                    "[kouliangname] nvarchar (6) default '_',\r\n" +
                    "[yuanfaname] nvarchar (6) default '_',\r\n" +
                      "[fujian1] nvarchar (20) default '_',\r\n" +
                     "[fujian2] nvarchar (20) default '_',\r\n" +
                     "[fujian3] nvarchar (20) default '_',\r\n" +
                     "[fujian4] nvarchar (20) default '_',\r\n" +
                     "[fujian5] nvarchar (20) default '_',\r\n" +
                     "[fujian6] nvarchar (20) default '_',\r\n" +
                    "[fa1name] nvarchar (10) default '_',\r\n" +
                     "[fa2name] nvarchar (10) default '_',\r\n" +
                     "[fa3name] nvarchar (10) default '_',\r\n" +
                     "[fa4name] nvarchar (10) default '_',\r\n" +
                      "[fa5name] nvarchar (10) default '_',\r\n" +
                     "[fa6name] nvarchar (10) default '_',\r\n" +
                      "[tiaoma] nvarchar(30) default '0',\r\n" +
                    "[kahao] nvarchar(50) default '_'\r\n" +
                    ")";
                // Runs the emphuayan statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s51);
            }
            catch
            { }

            //yuzhuang
            try
            {
                // yuzhuang declares its text columns NULL explicitly. pizhong, maozhong, danjia,
                // beiyong3 and xpdayincishu are floats defaulting to 0, and riqi is a datetime
                // with no default. gongsi, diqu and shangchuan carry fixed text defaults, and
                // liushuihao is 18 wide, narrower than chengzhong's 20.
                String s52 = "CREATE TABLE [yuzhuang] (\r\n" +
                    "[ID] int identity(1,1) primary key NOT NULL,\r\n" +
                    "[liushuihao] nvarchar (18) NULL,\r\n" +
                    "[chehao] nvarchar (20) NULL,\r\n" +
                    "[pinming] nvarchar (30) NULL,\r\n" +
                    "[danwei] nvarchar (30) NULL,\r\n" +
                    "[guige] nvarchar (30) NULL,\r\n" +
                    "[bei1] nvarchar (30) NULL,\r\n" +
                    "[bei2] nvarchar (30) NULL,\r\n" +
                    "[bei3] nvarchar (30) NULL,\r\n" +
                    "[pizhong] float default 0,\r\n" +
                    "[riqi] datetime,\r\n" +
                    "[maozhong] float default 0,\r\n" +
                    "[danjia] float default 0,\r\n" +
                    "[name] nvarchar (6),\r\n" +
                    "[beiyong2] nvarchar (10) default '0',\r\n" +
                    "[beiyong3] float default 0,\r\n" +
                    "[xpdayincishu] float default 0,\r\n" +
                    "[kahaoepc] nvarchar (32) default '_',\r\n" +
                    "[bei4] nvarchar (30) NULL,\r\n" +
                    "[bei5] nvarchar (30) NULL,\r\n" +
                    "[bei6] nvarchar (30) NULL,\r\n" +
                    "[bei7] nvarchar (30) NULL,\r\n" +
                    "[gongsi] nvarchar (15) default '未设置',\r\n" +
                    "[diqu] nvarchar (10) default '未设置',\r\n" +
                    "[shangchuan] nvarchar (6) default '未上传',\r\n" +
                     "[tiaoma] nvarchar(30) default '0',\r\n" +
                    "[kahao] nvarchar(50) default '_'\r\n" +
                    ")";
                // Runs the yuzhuang statement; failure is swallowed.
                AccessHelper.ExecuteNonQuery(connectstring, s52);
            }
            catch
            { }
            //huayanset
            try
            {
                // huayanshezhi names its identity column id in lower case, unlike the ID of other
                // tables. Every column except gongsi, diqu and bianhao is nvarchar(2) defaulting
                // to '1', so a freshly inserted row reads '1' in all of them. The closing
                // parenthesis comes from a separate literal after a blank line, which is still
                // part of the same concatenation.
                String s53 = "CREATE TABLE [huayanshezhi] (\r\n" +
                    "[id] int identity(1,1) primary key NOT NULL,\r\n" +
                    "[gongsi] nvarchar (15) default '未设置',\r\n" +
                    "[diqu] nvarchar (10) default '未设置', \r\n" +
                    "[pinming] nvarchar (2) default '1', \r\n" +
                    "[danwei] nvarchar (2) default '1', \r\n" +
                    "[guige] nvarchar (2) default '1', \r\n" +
                    "[bei1] nvarchar (2) default '1', \r\n" +
                    "[bei2] nvarchar (2) default '1', \r\n" +
                    "[bei3] nvarchar (2) default '1', \r\n" +
                    "[bei4] nvarchar (2) default '1', \r\n" +
                    "[bei5] nvarchar (2) default '1', \r\n" +
                    "[bei6] nvarchar (2) default '1', \r\n" +
                    "[bei7] nvarchar (2) default '1', \r\n" +
                    "[beiyong1] nvarchar (2) default '1', \r\n" +
                    "[beiyong2] nvarchar (2) default '1', \r\n" +
                    "[beiyong3] nvarchar (2) default '1', \r\n" +
                    "[beiyong4] nvarchar (2) default '1', \r\n" +
                    "[beiyong5] nvarchar (2) default '1', \r\n" +
                    "[kou1] nvarchar (2) default '1', \r\n" +
                     "[kou2] nvarchar (2) default '1', \r\n" +
                    "[danjia] nvarchar (2) default '1', \r\n" +
                    "[fangxi] nvarchar (2) default '1', \r\n" +
                    "[yuanfa] nvarchar (2) default '1',\r\n" +
                        "[yunfeidanjia] nvarchar (2) default '1',\r\n" +
                        "[fa1] nvarchar (2) default '1',\r\n" +
                        "[fa2] nvarchar (2) default '1',\r\n" +
                        "[fa3] nvarchar (2) default '1',\r\n" +
                        "[fa4] nvarchar (2) default '1',\r\n" +
                        "[fa5] nvarchar (2) default '1',\r\n" +
                       "[fa6]  nvarchar (2) default '1',\r\n" +
                        "[bianhao] nvarchar (10) default '1'\r\n" +

                    "\r\n)";
                // This is the last statement; once any exception from it is discarded, the method
                // returns with nothing that tells the caller which tables were created.
                AccessHelper.ExecuteNonQuery(connectstring, s53);
            }
            catch (Exception)
            {
            }

        }
    }
}
