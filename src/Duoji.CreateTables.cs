/*
 * Builds the SQL Server schema for the application over one connection, then seeds a single
 * settings row. After the connection opens, a fixed sequence of CREATE TABLE statements runs in
 * order, and the seed INSERT into gongsiliebiao runs last with FTP values taken from three text
 * boxes. Some statements are unguarded: their failure jumps to the outer catch and stops the whole
 * sequence. Others sit in their own try blocks, whose failure is ignored or shown in a message box
 * before the next table is tried. No transaction wraps the work, so every table created before a
 * failure stays in the database.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;//引用命名空间
namespace JALBELIO
{
    public partial class Duoji : ImeForm
    {
        //创建数据库
        void chuangjianshujuku(string strDSN1)
        {

            // One connection serves every statement in the method. The try/finally below closes it
            // on every path, including when a CREATE fails partway through.
            SqlConnection con = new SqlConnection(strDSN1);
            // A malformed connection string makes the SqlConnection constructor above throw before
            // this try is entered, so that error reaches the caller with no message box and no
            // finally. Everything from Open onward runs in this try without a transaction, and
            // each CREATE takes effect on its own.
            try
            {
                // The connection string is passed in by the caller, so the target database must
                // already exist and the login must hold CREATE TABLE rights in dbo. If Open fails,
                // control goes straight to the outer catch and no table is created.
                con.Open();                      
                //创建公司列表表
                string sql = "CREATE TABLE [dbo].[gongsiliebiao] ([ID] int identity(1,1) primary key NOT NULL,[diqu] nvarchar(10),[quhao] nvarchar(10),[gongsi] nvarchar(15),[weitiaoshijian] datetime,[gengxinshijian] datetime default getdate(),[zongshu] float,[liushuihao] nvarchar(30),[bianhao] nvarchar(2),[diqu2] nvarchar(10),[quhao2] nvarchar(10),[gongsi2] nvarchar(15),[ftpServerIP] nvarchar(30) DEFAULT '未设置',[ftpUser] nvarchar(30) DEFAULT '未设置',[ftpPassword] nvarchar(30) DEFAULT '未设置',[ftpwwwcom] nvarchar(30) DEFAULT '未设置')";
                // gongsiliebiao and the next several tables are created without their own
                // try/catch. If any of them already exists or fails, the error goes to the outer
                // catch, and every later statement is skipped, including the seed insert and the
                // success message.
                SqlCommand myCommand = new SqlCommand(sql, con);
                // The creation order matters: a failure here stops the whole run. A database that
                // already holds this table therefore gets none of the remaining tables from this
                // method.
                myCommand.ExecuteNonQuery();
              
                //创建备一表
                string sql1 = "CREATE TABLE [dbo].[bei1] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(30),[leibie] nvarchar(12),[zhujifu] nvarchar(4),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(4))";
                // Like gongsiliebiao, this CREATE is unguarded. A failure here ends the method in
                // the outer catch.
                SqlCommand myCommand1 = new SqlCommand(sql1, con);
                // ExecuteNonQuery returns -1 for DDL statements like these, and every call here
                // discards the result, so success is signalled only by the absence of an
                // exception. Each command keeps SqlCommand's default 30-second timeout. A CREATE
                // that waits longer than that throws and ends the run in the outer catch.
                myCommand1.ExecuteNonQuery();

                //创建备二表
                string sqlbei2 = "CREATE TABLE [dbo].[bei2] ([ID] int identity(1,1) primary key NOT NULL,[bei2name] nvarchar(30),[bei2leibie] nvarchar(12),[zhujifu] nvarchar(50),[gengxinshijian] datetime default getdate()," +
                    "[gongsi] nvarchar(15),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(5))";
                // bei2 uses the column names bei2name and bei2leibie, and zhujifu is nvarchar(50)
                // here. bei1, bei3, bei4 and bei5 use name/leibie and a shorter zhujifu. Code that
                // reads these tables generically must allow for the different column names.
                SqlCommand myCommand2 = new SqlCommand(sqlbei2, con);
                // bei2 is the only bei table whose jinchuleibie is nvarchar(5); bei1 and bei3 to
                // bei7 use nvarchar(4). A value that fits bei2.jinchuleibie can therefore be one
                // character too long for the other six.
                myCommand2.ExecuteNonQuery();
                //创建备三表
                string sql3 = "CREATE TABLE [dbo].[bei3] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(30),[leibie] nvarchar(12),[zhujifu] nvarchar(10),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(20),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(4))";
                // bei3, bei4 and bei5 share one layout: name, leibie, zhujifu(10), gongsi(20).
                SqlCommand myCommand3 = new SqlCommand(sql3, con);
                // The bei3, bei4 and bei5 statements differ only in the table name. A column
                // change meant for all three has to be made in each literal separately.
                myCommand3.ExecuteNonQuery();
                //创建备四表
                string sql4 = "CREATE TABLE [dbo].[bei4] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(30),[leibie] nvarchar(12),[zhujifu] nvarchar(10),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(20),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(4))";
                SqlCommand myCommand4 = new SqlCommand(sql4, con);
                // Reaching this line means gongsiliebiao and bei1 to bei3 were all created in this
                // run. Had any of them thrown, control would already be in the outer catch.
                myCommand4.ExecuteNonQuery();
                //创建备五表
                string sql5 = "CREATE TABLE [dbo].[bei5] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(30),[leibie] nvarchar(12),[zhujifu] nvarchar(10),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(20),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(4))";
                SqlCommand myCommand5 = new SqlCommand(sql5, con);
                // Example of the partial state left behind: if this bei5 CREATE fails, the
                // database keeps gongsiliebiao and bei1 to bei4. A second call then fails at
                // gongsiliebiao first, so bei5 and every table after it are not added by calling
                // this method again.
                myCommand5.ExecuteNonQuery();
                //创建备六表
                string sql6 = "CREATE TABLE [dbo].[bei6] ([ID] int identity(1,1) primary key NOT NULL,[bei6name] nvarchar(30),[bei6leibie] nvarchar(12),[zhujifu] nvarchar(10),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(20),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(4))";
                // bei6 and bei7 follow the bei2 naming (bei6name/bei6leibie, bei7name/bei7leibie)
                // but keep zhujifu at nvarchar(10).
                SqlCommand myCommand6 = new SqlCommand(sql6, con);
                // bei6 pairs its prefixed column names with gongsi at nvarchar(20), like bei3 to
                // bei5, rather than the nvarchar(15) of bei1 and bei2. Company names longer than
                // 15 characters fit here but not in those two tables.
                myCommand6.ExecuteNonQuery();
                //创建备七表
                string sql7 = "CREATE TABLE [dbo].[bei7] ([ID] int identity(1,1) primary key NOT NULL,[bei7name] nvarchar(30),[bei7leibie] nvarchar(12),[zhujifu] nvarchar(10),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(20),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(4))";
                SqlCommand myCommand7 = new SqlCommand(sql7, con);
                // bei7 is the last of the seven bei tables. After it the sequence moves on to the
                // limit and vehicle tables, still with no inner try.
                myCommand7.ExecuteNonQuery();
                //创建超限信息表
                string chaoxian = "CREATE TABLE [dbo].[chaoxianxinxi] ([ID] int identity(1,1) primary key NOT NULL,[leibie] nvarchar(8),[chehao] nvarchar(11),[shangxian] float,[beizhu] nvarchar(20),[xinxishijian] datetime,[lururen] nvarchar(5),[bianhao] nvarchar(2),[gongsi] nvarchar(15),[diqu] nvarchar(10),[gengxinshijian] datetime default getdate())";
                // Still unguarded. A failure on chaoxianxinxi also prevents chechehao, chehao and
                // all later tables.
                SqlCommand chaoxiancommand = new SqlCommand(chaoxian, con);
                // chaoxianxinxi has two time columns. xinxishijian has no default and stays NULL
                // unless a writer supplies it, while gengxinshijian fills from getdate() at insert
                // time. shangxian is float, so limit values are stored as numbers rather than
                // text.
                chaoxiancommand.ExecuteNonQuery();   
                //创建车辆号表
                string sql11 = "CREATE TABLE [chechehao] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(21),[leibie] nvarchar(12),[beizhu] nvarchar(15)," +
                    "[bianhao] nvarchar(6),[gongsi] nvarchar(15) default '未设置',[diqu] nvarchar(10) default '未设置',[zhujifu] nvarchar(5),[chehao] nvarchar(15) default '_'," +
                    "[liushuihao] nvarchar(30) default '0',[kahaoepc] nvarchar(50) default '0',[kahaopid] nvarchar(50) default '0',[pizhong] float default 0,[danjia] float default 0," +
                    "[yunfeidanjia] float default 0,[zhefangxishu] float default 0,[kou1] float default 0,[kou2] float default 0," +
                    "[maozhongshangxian] float default 0,[jingzhongshangxian] float default 0,[beiyong11] float default 0,[beiyong22] float default 0,[beiyong33] float default 0,[pinming] nvarchar(30) default '_'," +
                    "[danwei] nvarchar(36) default '_',[guige] nvarchar(30) default '_',[bei1] nvarchar(30) default '_',[bei2] nvarchar(30)default '_',[bei3] nvarchar(30)default '_'," +
                    "[bei4] nvarchar(30)default '_',[bei5] nvarchar(30)default '_',[bei6] nvarchar(30)default '_',[bei7] nvarchar(30)default '_',[pizhongshijian] datetime,[pizhongsibang] nvarchar(5)default '_'," +
                    "[beiyong44] nvarchar(10)default '_',[beiyong55] nvarchar(20)default '_',[zhenghao] nvarchar(12) default '_' ,[kahao] nvarchar(50) default '0')";
                // This statement is unguarded, so it belongs to the abort-on-failure group.
                SqlCommand myCommand11 = new SqlCommand(sql11, con);
                // chechehao has no dbo prefix, so SQL Server creates it in the connecting login's
                // default schema, which is dbo only for logins set up that way. Many of its
                // columns default to '_', '0' or 0, so a row inserted with only name filled still
                // carries those placeholders. beizhu, leibie, bianhao, zhujifu and pizhongshijian
                // have no default and stay NULL.
                myCommand11.ExecuteNonQuery();
                //创建车号表
                string sql12 = "CREATE TABLE [dbo].[chehao] ([编号] int identity(1,1) primary key NOT NULL,[c0] nvarchar(2),[c1] nvarchar(2),[c2] nvarchar(2),[c3] nvarchar(2),[c4] nvarchar(2),[c5] nvarchar(2)," +
                    "[c6] nvarchar(2),[c7] nvarchar(2),[c8] nvarchar(2),[c9] nvarchar(2),[c10] nvarchar(2),[c11] nvarchar(2),[c12] nvarchar(2),[c13] nvarchar(2),[c14] nvarchar(2),[c15] nvarchar(2)," +
                    "[c16] nvarchar(2),[c17] nvarchar(2),[c18] nvarchar(2),[c19] nvarchar(2),[c20] nvarchar(2),[c21] nvarchar(2),[c22] nvarchar(2),[c23] nvarchar(2),[c24] nvarchar(2),[c25] nvarchar(2) ," +
                    "[c26] nvarchar(2),[c27] nvarchar(2),[c28] nvarchar(2),[c29] nvarchar(2),[c30] nvarchar(2),[c31] nvarchar(2),[c32] nvarchar(2),[c33] nvarchar(2),[c34] nvarchar(2),[c35] nvarchar(2),[c36] nvarchar(2),[bianhao] nvarchar(1))";
                // This statement is unguarded. It fails the whole run if chehao already exists.
                SqlCommand myCommand12 = new SqlCommand(sql12, con);
                // chehao is keyed by [编号] rather than ID. It holds 37 two-character slots, c0
                // through c36, plus a one-character bianhao, so code that addresses slots by index
                // must stay within 0 to 36.
                myCommand12.ExecuteNonQuery();
                //创建车辆信息表
                string cheliangxinxi = "CREATE TABLE [dbo].[cheliangxinxi] ([ID] int identity(1,1) primary key NOT NULL,[chehao] nvarchar(11),[pinming] nvarchar(30),[danwei] nvarchar(36),[guige] nvarchar(30),[xinxishijian] datetime default getdate(),[bianhao] nvarchar(2))";
                // This statement is unguarded as well.
                SqlCommand cheliang = new SqlCommand(cheliangxinxi, con);
                // cheliangxinxi keeps chehao at nvarchar(11), the same width used by chaoxianxinxi
                // and chengzhong, while chechehao.chehao allows nvarchar(15). A plate value longer
                // than 11 characters taken from chechehao does not fit here.
                cheliang.ExecuteNonQuery();   
                //创建承号表
                string sql13 = "CREATE TABLE [dbo].[chenghao] ([ID] int identity(1,1) primary key NOT NULL,[chenghaoname] nvarchar(15),[chenghaoleibie] nvarchar(10))";
                // chenghao is the last unguarded table before the weighing tables. From chengzhong
                // on, most CREATE statements are wrapped separately.
                SqlCommand myCommand13 = new SqlCommand(sql13, con);
                // Once this call returns, all thirteen unguarded tables so far exist:
                // gongsiliebiao, bei1 to bei7, chaoxianxinxi, chechehao, chehao, cheliangxinxi and
                // chenghao. From here on, a failure no longer necessarily stops the run.
                myCommand13.ExecuteNonQuery();
                //创建称重表
                try
                {
                    // chengzhong is the main weighing table. Status text defaults to '正常' and the
                    // upload flag to '未上传'. zhefangxishu and zhongliang are nvarchar with a
                    // numeric default of 0, which SQL Server stores as the string '0'.
                    string sql7addzhuangtai = "CREATE TABLE [chengzhong] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(20),[chehao] nvarchar(11),[pinming] nvarchar(30),[danwei] nvarchar(36),[maozhong] float default 0,[pizhong] float default 0,[jingzhong] float default 0,[maozhongsibang] nvarchar(5),[pizhongsibang] nvarchar(5),[maozhongshijian] datetime,[pizhongshijian] datetime,[riqi] datetime,[daxie] nvarchar(30),[zhefangxishu] nvarchar(15) default 0,[fangliang] float default 0,[feiyong] float default 0,[wancheng] nvarchar(1),[zhongliang] nvarchar(8) default 0,[lingkoupinming] nvarchar(5),[shijikouliang] float default 0,";
                    // The fragment before this one ends with shijikouliang's comma, and this one
                    // ends with jiesuanbeizhu's. Each += extends the same column list, so a
                    // dropped comma or fragment makes the whole CREATE invalid. The empty catch
                    // then hides that syntax error just as it hides an already existing table.
                    sql7addzhuangtai += "[lingkou] float default 0,[lingkou2] float default 0,[shizhong] float default 0,[danjia] float default 0,[bei1] nvarchar(30),[feiyong2] float default 0,[bei2] nvarchar(30),[guige] nvarchar(30),[zhuangtai] nvarchar(10) default '正常',[zuofeishijian] datetime,[fahuoyuan] nvarchar(8),[fuyongshijian] datetime,[zhenghao] nvarchar(22),[jinedaxie] nvarchar(30),[xiugaishijian] datetime,[erpdouble] float default 0,[leijicheci] float default 0,[leijifang] float default 0,[leijizhong] float default 0,[leijijine] float default 0,[yuanfa] float default 0,[sunhao] float default 0,[yucunliushui] nvarchar(8),[bei3] nvarchar(30),[bei4] nvarchar(30),[bei5] nvarchar(30),[pizhongyichang] nvarchar(2),[yichangxinxi] nvarchar(240),[diqu] nvarchar(10),[quhao] nvarchar(30),[gongsi] nvarchar(15),[zidingliushui] nvarchar(20),[leixing] nvarchar(4),[bei6] nvarchar(30),[bei7] nvarchar(30),[shangchuan] nvarchar(7) default '未上传',[jiesuan] nvarchar(6),[jiesuanriqi] datetime,[jiesuanbeizhu] nvarchar(50),";
                    // Weight, cost and freight columns such as maozhong, pizhong, jingzhong,
                    // yunfeijine and kouhuokuan default to 0 as floats, so a fresh row sums as 0
                    // rather than NULL. Columns without a default, such as riqi, maozhongshijian
                    // and jiesuanriqi, stay NULL until written.
                    sql7addzhuangtai += "[shangchuanshijian] datetime default getdate(),[jinxiaoliushui] nvarchar(20),[shuifenkouzhong] float default 0,[yunfeidanjia] float default 0,[yingjieyunfei] float default 0,[yunfeijine] float default 0,[kouyunfei] float default 0,[kouhuokuan] float default 0,";
                    // This last fragment closes the column list with ')' after kahao. tiaoma and
                    // kahao default to the string '0' here, as they do in yuzhuang, emp and
                    // emplianwang.
                    sql7addzhuangtai += "[yunfeidaxie] nvarchar(50),[shijiliushui] nvarchar(20),[fujian1] float default 0,[fujian2] float default 0,[fujian3] float default 0,[fujian4] float default 0,[fujian5] float default 0,[fujian6] float default 0,[fajian1] float default 0,[fajian2] float default 0,[fajian3] float default 0,[fajian4] float default 0,[beiyongjine] float default 0,[tebieshu1] float default 0,[tebieshu2] float default 0,[tebiewenzi] nvarchar(10),[baoguanyijian] nvarchar(30),[bianhao] nvarchar(20),[fuhe] nvarchar(6),[cangguan] nvarchar(6),[yifuhe] nvarchar(1),[liuliang] float default 0,[liusunhao] float default 0,[beiyong1] float default 0,[beiyong2] float default 0,[zhuangxiefei] float default 0,[guoqiaofei] float default 0,[jiayoufei] float default 0,[xiuchefei] float default 0,[qitafei] float default 0,[tiaoma] nvarchar(30) default '0',[kahao] nvarchar(50) default '0')";
                    // Any failure of this CREATE is swallowed by the empty catch below, and the
                    // rest of the schema is still built.
                    SqlCommand chengzhongcommandaddzhuangtai = new SqlCommand(sql7addzhuangtai, con);
                    // chengzhong has no dbo prefix, so it lands in the login's default schema.
                    // Because catch { } takes every exception type, an existing chengzhong, a
                    // syntax slip or a permission error all look the same: nothing is shown, and
                    // the code moves on to chengzhong1.
                    chengzhongcommandaddzhuangtai.ExecuteNonQuery();
                }
                catch { }


                //创建称重副表
                try
                {
                    // chengzhong1 and chengzhong2 share one column layout and are created in
                    // separate try blocks, so the failure of one does not stop the other.
                    string shifuchengzhong1 = "CREATE TABLE [dbo].[chengzhong1] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(20),[zhongliang] float,[chengzhongshijian] datetime,[zhuangtai] nvarchar(10),[chenghao] nvarchar(2)," +
                                          "[sibang] nvarchar(5),[beiyong1] nvarchar(20),[baocunzhong] float,[bangcha] float,[shijiancha] int,[baocunshijian] datetime,[beiyong2] nvarchar(5),[beizhu] nvarchar(50),[jinxiaoliushui] nvarchar(20),[bianhao] nvarchar(2),[gongsi] nvarchar(15),[gengxinshijian] datetime default getdate(),[diqu] nvarchar(10),[shangchuan] nvarchar(6))";
                    // In this layout shijiancha is int, while bangcha, baocunzhong and zhongliang
                    // are float. chenghao here is nvarchar(2), and shangchuan has no default,
                    // unlike the upload flag in chengzhong.
                    SqlCommand chengzhongshifucommand1 = new SqlCommand(shifuchengzhong1, con);
                    // Whether this succeeds or fails, control reaches chengzhong2, and neither
                    // outcome is reported to the user.
                    chengzhongshifucommand1.ExecuteNonQuery();
                }
                catch { }
                // This is the second of the two identical tables.
                try
                {
                    // The chengzhong2 literal matches chengzhong1 except for the table name, so a
                    // layout change must be made in both strings.
                    string shifuchengzhong2 = "CREATE TABLE [dbo].[chengzhong2] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(20),[zhongliang] float,[chengzhongshijian] datetime,[zhuangtai] nvarchar(10),[chenghao] nvarchar(2)," +
                                          "[sibang] nvarchar(5),[beiyong1] nvarchar(20),[baocunzhong] float,[bangcha] float,[shijiancha] int,[baocunshijian] datetime,[beiyong2] nvarchar(5),[beizhu] nvarchar(50),[jinxiaoliushui] nvarchar(20),[bianhao] nvarchar(2),[gongsi] nvarchar(15),[gengxinshijian] datetime default getdate(),[diqu] nvarchar(10),[shangchuan] nvarchar(6))";
                    SqlCommand chengzhongshifucommand2 = new SqlCommand(shifuchengzhong2, con);
                    // An error here is swallowed as well. The Color statement that follows is
                    // unguarded again, so the abort-on-failure behaviour resumes after this block.
                    chengzhongshifucommand2.ExecuteNonQuery();
                }
                catch { }
                //创建color表
                string color = "CREATE TABLE [dbo].[Color] ([ID] int identity(1,1) primary key NOT NULL,[maozhongR] nvarchar(10),[maozhongG] nvarchar(10),[maozhongB] nvarchar(10),[pizhongR] nvarchar(10),[pizhongG] nvarchar(10),[pizhongB] nvarchar(10),[beijingR] nvarchar(10)," +
                                      "[beijingG] nvarchar(10),[beijingB] nvarchar(10),[zitimaoR] nvarchar(10),[zitimaoG] nvarchar(10),[zitimaoB] nvarchar(10),[zitipiR] nvarchar(10),[zitipiG] nvarchar(10),[zitipiB] nvarchar(10),[jiluR] nvarchar(10),[jiluG] nvarchar(10),[jiluB] nvarchar(50),";
                // The DDL is assembled by concatenation across several statements. Each fragment
                // except the last must end with a comma, and the last one closes the column list
                // with ')'. Dropping a trailing comma breaks the whole CREATE.
                color += "[jilutishiR] nvarchar(10),[jilutishiG] nvarchar(10),[jilutishiB] nvarchar(10),[quedingR] nvarchar(10),[quedingG] nvarchar(10),[quedingB] nvarchar(10),[quedingtishiR] nvarchar(10),[quedingtishiG] nvarchar(10),[quedingtishiB] nvarchar(10)," +
                         "[tupiandaxiao] nvarchar(12),[tupianlujing] nvarchar(200),[zhuomianlujing] nvarchar(200),[bangdanlujing] nvarchar(200),[shezhilujing] nvarchar(240),[zhinengziduannames] nvarchar(254),[zhinenghanzimings] nvarchar(254),[zhinengshijiziduans] nvarchar(254),[zhinengtaitou] nvarchar(254),[ziR] nvarchar(10),[ziG] nvarchar(10)," +
                         "[ziB] nvarchar(10),[qiyongkoulv] float,[yasuo] nvarchar(2),[qiyongpaiche] nvarchar(2),[paichedayinji] nvarchar(150),[paichetaitou] nvarchar(50),[paicheyangshi] nvarchar(20),[paichezidingyibangdan] nvarchar(80),[paichekuan] nvarchar(10),[paichegao] nvarchar(10),[paicheleixing] nvarchar(10),[qiyongpaichezidingyi] nvarchar(2)," +
                         "[xiaopiaokuan] nvarchar(10),[xiaopiaogao] nvarchar(10),[xiaopiaoleixing] nvarchar(10),[xiaopiaozidingyibangdan] nvarchar(80),[qiyongxiaopiaozidingyi] nvarchar(2),[qiyongshurupizhong] nvarchar(2),[chehaozuishao] int,[qijiankou] nvarchar(2),[qijiakou] nvarchar(2),[jiakoukg] int,[jiakoubai] float,[jiankoubai] float,[jiankoukg] int,[qiyongjia] nvarchar(2)," +
                         "[qiyongjian] nvarchar(2),[qiyongbei3] nvarchar(1),[qiyongbei4] nvarchar(1),[qiyongbei5] nvarchar(1),[bei3bixu] nvarchar(1),[bei4bixu] nvarchar(1),[bei5bixu] nvarchar(1),[bei3zhuji] nvarchar(1),[bei4zhuji] nvarchar(1),[bei5zhuji] nvarchar(1),[bei3name] nvarchar(4),[bei4name] nvarchar(4),[bei5name] nvarchar(4),[diqu] nvarchar(10)," +
                         "[quhao] nvarchar(10),[gongsi] nvarchar(15),[jingshiri] nvarchar(10),[yanlijingshi] nvarchar(10),[qiangzhicoms] nvarchar(10),[comsshijian] nvarchar(10),";
                // This fragment continues the column list started by the previous += and ends with
                // the closing ')' after the three image columns, ziding1 to ziding3. Those columns
                // hold binary data, take no default and start NULL.
                color += "[shijianyujing] nvarchar(10),[zidingliushui] nvarchar(10),[liushuiguize] nvarchar(10),[bei3xiala] nvarchar(2),[bei4xiala] nvarchar(2),[bei5xiala] nvarchar(2),[zengjiabei3] nvarchar(2),[zengjiabei4] nvarchar(2),[zengjiabei5] nvarchar(2),[pinmingcixu] nvarchar(1),[danweicixu] nvarchar(1),[guigecixu] nvarchar(1),[bei1cixu] nvarchar(1)," +
                        "[guanlianguige] nvarchar(1),[guanlianbei1] nvarchar(1),[guanlianbei2] nvarchar(1),[guanlianbei3] nvarchar(1),[guanlianbei4] nvarchar(1),[guanlianbei5] nvarchar(1),[qiyongguanlian] nvarchar(1),[yibiaoname] nvarchar(50),[yibiaoname2] nvarchar(50),[coms] nvarchar(50),[coms2] nvarchar(50),[xiaoshuweis] nvarchar(50)," +
                        "[xiaoshuweis2] nvarchar(50),[botes] int,[botes2] int,[danshuang] nvarchar(2),[qiyonghetong] nvarchar(2),[chaoxiansuoding] nvarchar(2),[xiugailiudang] nvarchar(2),[xiugaiyuanyin] nvarchar(2),[kongzhiduankou] nvarchar(12),[moshi] nvarchar(1),[danshuangxiang] nvarchar(8),[qiyongkongzhi] nvarchar(1),[morenfangxiang] nvarchar(15),[suodingmaopi] nvarchar(1)," +
                        "[xieruyichang] nvarchar(1),[morendanjia] float,[shoufeimoshi2] nvarchar(2),[qiyongyuancheng] nvarchar(2),[shangchuanmoshi] nvarchar(2),[fuwukaishi] datetime,[fuwujieshu] datetime,[fuwuqi] nvarchar(20),[fuwiqiip] nvarchar(50),[fuwumima] nvarchar(30),[fuwushujuliang] int,[fuwubeiyong1] nvarchar(50),[fuwubeiyong2] nvarchar(50),[gengxinshijian] datetime default getdate()," +
                        "[shifoufuwuqi] nvarchar(2),[qiyongjinchuhuo] nvarchar(2),[duodanjia] nvarchar(2),[kehuliandanjia] nvarchar(2),[anniuming] nvarchar(5),[morenanniu] nvarchar(5),[dayintishi] nvarchar(2),[yuzhuangdan] nvarchar(5),[crm2] nvarchar(2),[guigeduodanjia] nvarchar(2),[dayinmoshi] nvarchar(15),[dayinji1] nvarchar(240),[dayinji2] nvarchar(240),[bianhao] nvarchar(2),[ziding1] image,[ziding2] image,[ziding3] image)";

                // Color is created outside any inner try. A failure here reaches the outer catch
                // and skips danwei, pass and everything after them.
                SqlCommand colorcommand = new SqlCommand(color, con);
                // gengxinshijian is Color's only default. All other columns, including numeric
                // settings such as qiyongkoulv, jiakoukg, jiakoubai and chehaozuishao, start NULL
                // in a new row, so readers of this table must handle NULL settings.
                colorcommand.ExecuteNonQuery();
                //创建单位表
                string sql14 = "CREATE TABLE [dbo].[danwei] ([ID] int identity(1,1) primary key NOT NULL,[danweiname] nvarchar(22),[danweileibie] nvarchar(18),[yukuan] float,[yudun] float,[zhujifu] nvarchar(12),[liushui] nvarchar(5),[guige] nvarchar(30)," +
                    "[bei1] nvarchar(30),[bei2] nvarchar(30),[bei3] nvarchar(30),[bei4] nvarchar(30),[bei5] nvarchar(30),[hetongliang] float,[bennianleiji] float,[pin1] nvarchar(25),[pin2] nvarchar(25),[pin3] nvarchar(25),[pin4] nvarchar(25),[pin5] nvarchar(25),[pin6] nvarchar(25),[dan1] float,[dan2] float,[dan3] float,[dan4] float,[dan5] float,[dan6] float,[youdanjia] nvarchar(2),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[bianhao] nvarchar(2),[leibie] nvarchar(4),[diqu] nvarchar(10))";
                // danwei is unguarded too. It holds per-customer balances (yukuan, yudun) and six
                // name/price pairs, pin1..pin6 with dan1..dan6.
                SqlCommand myCommand14 = new SqlCommand(sql14, con);
                // pin1 to pin6 pair by index with dan1 to dan6, for example pin3 with dan3. None
                // of these slots has a default, so unused ones stay NULL. A failure here reaches
                // the outer catch and skips every table below together with the seed row.
                myCommand14.ExecuteNonQuery();
                //创建登录日志
                try
                {
                    // denglurizhi stores name as nvarchar(5), one character narrower than
                    // pass.name at nvarchar(6). A six-character user name therefore fits pass but
                    // not this log table.
                    string sql15 = "CREATE TABLE [dbo].[denglurizhi] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(5),[dengluriqi] datetime,[tuichuriqi] datetime,[cheshu] float,[gongzuoxiaoshi] float,[jine] float,[qita] float,[beizhu] nvarchar(30),[zhuangtai] nvarchar(6),[pizhongjine] float,[hejijine] float,[bianhao] nvarchar(2),[gongsi] nvarchar(15),[diqu] nvarchar(10))";
                    SqlCommand myCommand15 = new SqlCommand(sql15, con);
                    // A failure here is swallowed, and the run continues with emp.
                    myCommand15.ExecuteNonQuery();
                }
                catch { }
                //创建emp表
                try
                {
                    // emp and emplianwang store every field as text, including weights and
                    // amounts. Values must be formatted as strings before they are written.
                    string sqlemp = "CREATE TABLE [emp] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(20),[chehao] nvarchar(11),[pinming] nvarchar(30),[danwei] nvarchar(36),[maozhong] nvarchar(14),[pizhong] nvarchar(14),[jingzhong] nvarchar(14),[maozhongsibang] nvarchar(6),[pizhongsibang] nvarchar(6),[maozhongshijian] nvarchar(20),[pizhongshijian] nvarchar(20),[riqi] nvarchar(20),[daxie] nvarchar(30),[gongsiname] nvarchar(25),[feiyong] nvarchar(50),[dianhua] nvarchar(30),[lingkoubiaoti1] nvarchar(6),[lingkoubiaoti2] nvarchar(6),[zhongliang] nvarchar(12),[lingkoupinming] nvarchar(12),[shijikouliang] nvarchar(12),[lingkou] nvarchar(12),[shizhong] nvarchar(16),[chehaoname] nvarchar(4),[pinmingname] nvarchar(4),[danweiname] nvarchar(4),[danjianame] nvarchar(5),[bei1name] nvarchar(5),[maozhongname] nvarchar(4),[pizhongname] nvarchar(4),[jingzhongname] nvarchar(4),[shizhongname] nvarchar(4),[mingchengname] nvarchar(4),[maozhongsibangname] nvarchar(6),[pizhongsibangname] nvarchar(6),[kouliangname] nvarchar(4),[bangfeiname] nvarchar(4),[danjia] nvarchar(12),[bei1] nvarchar(30),[feiyong2] nvarchar(50),";
                    sqlemp += "[bei2] nvarchar(30),[guige] nvarchar(30),[bei2name] nvarchar(4),[guigename] nvarchar(4),[bilishoufei] nvarchar(5),[dibuwenzi] nvarchar(252),[jinedaxie] nvarchar(30),[kgdun] nvarchar(2),[dayincishu] nvarchar(4),[ruchangshijian] nvarchar(30),[chuchangshijian] nvarchar(30),[zhefangxishu] nvarchar(15),[fangliang] nvarchar(15),[fangliangxishuname] nvarchar(4),[fangliangname] nvarchar(4),[paichetaitou] nvarchar(50),[taitou] nvarchar(50),[lingkou2] nvarchar(30),[kou2name] nvarchar(4),[leijicheci] nvarchar(20),[leijifang] nvarchar(20),[leijizhong] nvarchar(20),[leijijine] nvarchar(20),[noduan] nvarchar(5),[nochang] nvarchar(5),[yuanfa] nvarchar(10),[sunhao] nvarchar(10),[sunhaoname] nvarchar(4),[yuanfaname] nvarchar(50),[bei3name] nvarchar(4),[bei4name] nvarchar(4),[bei5name] nvarchar(4),[bei3] nvarchar(30),[bei4] nvarchar(30),[bei5] nvarchar(30),[diqu] nvarchar(10),[quhao] nvarchar(10),[gongsi] nvarchar(15),[yichangxinxi] nvarchar(250),";
                    // liuliang, liusunhao, beiyong1, beiyong2 and zhuangxiefei are written without
                    // brackets. That works only as long as these names stay unreserved identifiers
                    // in T-SQL.
                    sqlemp += "[zidingliushui] nvarchar(30),[baozhuangname] nvarchar(4),[bei6] nvarchar(50),[bei7] nvarchar(50),[zuofeishijian] nvarchar(50),[xiugaishijian] nvarchar(50),[fuyongshijian] nvarchar(50),[jiesuan] nvarchar(6),[yilian] nvarchar(30),[erlian] nvarchar(30),[sanlian] nvarchar(30),[silian] nvarchar(30),[wulian] nvarchar(30),[siji] nvarchar(6),[jianbang] nvarchar(6),[baoguan] nvarchar(6),[leixing] nvarchar(5),[shuifenkoujia] nvarchar(10),[shuifenkouliang] nvarchar(50),[shuifenkoujine] nvarchar(50),[yunfeidanjia] nvarchar(20),[yingjieyunfei] nvarchar(50),[yunfeijine] nvarchar(30),[kouyunfei] nvarchar(30),[yunfeidaxie] nvarchar(50),[dangqianriqi] nvarchar(50),[fujian1] nvarchar(50),[fujian2] nvarchar(50),[beiyongjine] nvarchar(50),[fujian3] nvarchar(50),[fujian4] nvarchar(50),[fujian5] nvarchar(50),[fujian6] nvarchar(50),[tebieshu1] nvarchar(50),[tebieshu2] nvarchar(50),[fajian1] nvarchar(20),[fajian2] nvarchar(20),[fajian3] nvarchar(20),[fajian4] nvarchar(20),[tebiewenzi] nvarchar(20),[baoguanyijian] nvarchar(50),[yundanjianame] nvarchar(5),[yunfeiname] nvarchar(5),[koujianame] nvarchar(5),[koukuanname] nvarchar(8),[kouhuokuan] nvarchar(20),[bei6name] nvarchar(5),[bei7name] nvarchar(5),[shuifenkouzhong] nvarchar(20),[kouyunfeiname] nvarchar(5),[jiesuanbeizhu] nvarchar(150),[jiesuanriqi] nvarchar(30),[jinxiaoliushui] nvarchar(20),[shijiliushui] nvarchar(20),[danweinamejin] nvarchar(6),[danweinamexiao] nvarchar(6),[danweinamenei] nvarchar(240),[kuanmjin] nvarchar(6),[kuanmxiao] nvarchar(6),[fu1name] nvarchar(50),[fu2name] nvarchar(50),[fu1danwei] nvarchar(50),[fu2danwei] nvarchar(50),[fajianname] nvarchar(50),[fajiandanwei] nvarchar(50),[fuhe] nvarchar(20),[cangguan] nvarchar(20),[rengongname] nvarchar(10),[bianhao] nvarchar(20),[fangliangdanwei] nvarchar(2),[hetongyue] nvarchar(50),liuliang nvarchar(30),liusunhao nvarchar(30),beiyong1 nvarchar(30),beiyong2 nvarchar(30),zhuangxiefei nvarchar(30),[guoqiaofei] nvarchar (50) default '0',[jiayoufei] nvarchar (50) default '0',[xiuchefei] nvarchar (50) default '0',[qitafei] nvarchar (50) default '0',[tiaoma] nvarchar(30) default '0',[kahao] nvarchar(50) default '0')";
                    // emp has no dbo prefix and is created in the login's default schema. Its
                    // closing ')' comes at the end of the third fragment, after kahao.
                    SqlCommand empcommand = new SqlCommand(sqlemp, con);
                    // Success or failure, execution moves on to emp2, and nothing is reported.
                    empcommand.ExecuteNonQuery();
                }
                catch { }

                //创建emp2表
                try
                {
                    // Like the tables around it, emp2 is created in a try block with an empty
                    // catch.
                    string sqlemp2 = "CREATE TABLE [dbo].[emp2] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(20),[pici] nvarchar(11),[pinming] nvarchar(30),[danwei] nvarchar(36),[maozhong] nvarchar(14),[liushui] nvarchar(20),[dangqianriqi] nvarchar(20),[gongsi] nvarchar(18),[taitou] nvarchar(15),[bianhao] nvarchar(2))";
                    // emp2 keeps only a short set of text fields. pici is nvarchar(11) and bianhao
                    // nvarchar(2).
                    SqlCommand sqlemp2command = new SqlCommand(sqlemp2, con);
                    // A failure is swallowed, and Gongsi is attempted next.
                    sqlemp2command.ExecuteNonQuery();
                }
                catch { }

                //创建Gongsi表  版本4.0版修改
                try
                {
                    // Gongsi is a single wide settings table built from five concatenated
                    // fragments. The trailing comma rule applies to every fragment except the
                    // last.
                    string sqlGongsi = "CREATE TABLE [dbo].[Gongsi] ([ID] int identity(1,1) primary key NOT NULL,[gongsiname] nvarchar(25),[bangdangeshi] nvarchar(50),[chehaoshengfen] nvarchar(5),[xianzhishijian] int,[qichushijian] int," +
                        "[pinmingbixu] nvarchar(2),[zimu] nvarchar(4),[zidongyunxing] nvarchar(2),[kaiqishoufei] nvarchar(2),[danweibixu] nvarchar(2),[beijingshezhi] nvarchar(2),[jinzhibeijing] nvarchar(2),[zidongbaocun] nvarchar(2)," +
                        "[morenbangdan] nvarchar(20),[shurufa] int,[quanpingmu] nvarchar(2),[bilishoufei] float,[fenduan7] float,[qian2] float,[fenduan9] float,[qian3] float,[fenduan11] float,[qian4] float,[fenduan13] float,[qian5] float,[dianhua] nvarchar(30),[jinzhishoudong] nvarchar(2),[mainSQL] nvarchar(255),[wending] nvarchar(5),[fazhi] nvarchar(8)," +
                        "[zdtuishi1] datetime,[zdzliang1] float,[zdliushui1] nvarchar(21),[zhuangtaiwenzi] nvarchar(151),[zdtuishi2] datetime,[zdzliang2] float,[zdliushui2] nvarchar(50),[baodi11] nvarchar(6),[baodi12] nvarchar(6),[baodifei1] nvarchar(6),[baodi21] nvarchar(6),[baodi22] nvarchar(6),";
                    // The price-band columns in the first fragment, fenduan7 to fenduan13 and
                    // qian2 to qian5, are float with no default. A freshly inserted Gongsi row
                    // therefore has NULL there until the values are saved.
                    sqlGongsi += "[baodifei2] nvarchar(6),[jingzhongshoufei] nvarchar(2),[zongzhongshoufei] nvarchar(2),[zuida] int,[zidongbeifen] nvarchar(2),[huifushijian] nvarchar(25),[suodingshijian] nvarchar(20),[qiyonglingkou] nvarchar(2),[gongshikouzhong] nvarchar(50),[zidongjiyi] nvarchar(2),[yunxujinebianji] nvarchar(2),[shipin] nvarchar(2),[zhuapai] nvarchar(2),[baocunshijian] nvarchar(3),[deltime] nvarchar(20),[liushuihaoriqi] nvarchar(2),[maopiriqi] nvarchar(2),[chehaoname] nvarchar(4),[pinmingname] nvarchar(4),[danweiname] nvarchar(4),[danjianame] nvarchar(5),[bei1name] nvarchar(5)," +
                        "[maozhongsibangname] nvarchar(6),[pizhongsibangname] nvarchar(6),[maozhongname] nvarchar(4),[pizhongname] nvarchar(4),[jingzhongname] nvarchar(4),[shizhongname] nvarchar(4),[bangfeiname] nvarchar(4),[mingchengname] nvarchar(4),[kouliangname] nvarchar(4),[lingkou2name] nvarchar(4),[qiyongkou2] nvarchar(2),[qiyongdanjia] nvarchar(2)," +
                        "[qiyongbei1] nvarchar(2),[xiangling] nvarchar(2),[xianglinglujing] nvarchar(242),[qiyongshengfenzimu] nvarchar(2),[bei2name] nvarchar(4),[qiyongbei2] nvarchar(2),[guigename] nvarchar(4),[qiyongguige] nvarchar(2),[gongshi] nvarchar(50),[shipinlujing] nvarchar(180),[lushu] nvarchar(2),[yihao] nvarchar(2),[erhao] nvarchar(2)," +
                        "[sanhao] nvarchar(2),[sihao] nvarchar(2),[beiyong1] nvarchar(2),[beiyong2] nvarchar(10),[beiyong3] nvarchar(100),[rootname] nvarchar(150),[shujutongji] nvarchar(2),[riqigeshi] nvarchar(10),[jinexiaoshuwei] nvarchar(2),[guigetanchu] nvarchar(2),[bei1tanchu] nvarchar(2),[bei2tanchu] nvarchar(2),[kgdun] nvarchar(2),[xianshikgdun] nvarchar(2),[zhijiedanjia] nvarchar(2),[kgdunshoufei] nvarchar(2),[dibuwenzi] nvarchar(252),";
                    // yilian to wulian are nvarchar(8) here, much narrower than the nvarchar(30)
                    // of emp and the nvarchar(50) of emplianwang. Text copied from either emp
                    // table into these Gongsi columns can exceed the width. banbenhao is
                    // nvarchar(5).
                    sqlGongsi += "[xiankaleixing] nvarchar(2),[danshuang] nvarchar(2),[zhengpian1] float,[zhengpian2] float,[fupian1] float,[fupian2] float,[pici] int,[qiyongxp] nvarchar(2),[xpdayinji] nvarchar(50),[xpbangdan] nvarchar(20),[taitou] nvarchar(50),[zidongxp] nvarchar(2),[zidongqingchuxp] nvarchar(2),[zhongliangweishu] nvarchar(2),[renqing] nvarchar(2),[qiyongwending] nvarchar(2),[zdbeifen] nvarchar(1),[danshuangxuanzhong] nvarchar(2),[qiyongyucunkuan] nvarchar(2),[baobiaotaitou1] nvarchar(32),[baobiaotaitou2] nvarchar(32),[baobiaotaitou3] nvarchar(32),[baobiaotaitou4] nvarchar(32),[baobiaotaitou5] nvarchar(32),[baobiaotaitou6] nvarchar(32),[baobiaotaitou7] nvarchar(32),[banbenhao] nvarchar(5),[pinmingtanchu] nvarchar(2),[danweitanchu] nvarchar(2),[guigebixu] nvarchar(2),[bei1bixu] nvarchar(2),[bei2bixu] nvarchar(2),[danjitanchu] nvarchar(2),[yunxuyucun] nvarchar(1),[yilian] nvarchar(8),[erlian] nvarchar(8),[sanlian] nvarchar(8),[silian] nvarchar(8),[wulian] nvarchar(8),[jianbang] nvarchar(6),[siji] nvarchar(6),[baoguan] nvarchar(6),";
                    // fenduan15 to fenduan21 and qian55 and qian66 extend the float bands from the
                    // first fragment. Like those, they have no default.
                    sqlGongsi += "[duoci] nvarchar(1),[picibangdan] nvarchar(15),[pizhongcaozuo] nvarchar(1),[heixiazizhuapai] nvarchar(1),[bei11] nvarchar(10),[bei22] int,[bei33] int,[bei44] int,[bei55] int,[bei66] int,[xianshicishu] nvarchar(2),[fangliangname] nvarchar(4),[fangliangxishuname] nvarchar(4),[qiyongfangliang] nvarchar(2),[qiyonglingdan] nvarchar(2),[qiyongchexing] nvarchar(2),[qiyongtaoda] nvarchar(2),[qiyongyincang] nvarchar(2),[yincangtianshu] nvarchar(4),[jiechumima] nvarchar(12),[qiyongcaiwujiesuan] nvarchar(2),[zhuanyongziduan] nvarchar(12),[shangxiaban] nvarchar(2),[ldshuruzhongliang] nvarchar(2),[ldxianshidanjia] nvarchar(2),[ldjineshuru] nvarchar(2),[yunxdayin] nvarchar(2),[yunxuchakan] nvarchar(2),[qiehuan] nvarchar(2),[dayinguanbi] nvarchar(2),[baocunguanbi] nvarchar(2),[xiugaidanjia] nvarchar(2),[zengjiapinming] nvarchar(2),[zengjiadanwei] nvarchar(2),[zengjiaguige] nvarchar(2)," +
                        "[zengjiabei1] nvarchar(2),[zengjiabei2] nvarchar(2),[guigexiala] nvarchar(2),[danweixiala] nvarchar(2),[bei1xiala] nvarchar(2),[bei2xiala] nvarchar(2),[pinmingxiala] nvarchar(2),[renqing11] nvarchar(2),[bixushoufei] nvarchar(2),[shijindanjia] nvarchar(2),[fenduan15] float,[fenduan17] float,[fenduan19] float,[fenduan21] float," +
                        "[qian55] float,[qian66] float,[chongfu] nvarchar(2),[qiyongbaobiao] nvarchar(2),[baobiaoyangshi] nvarchar(20),[maozhongshoufei] nvarchar(2),[kaijiqidong] nvarchar(2),[zidongdenglu] nvarchar(2),[fangweishu1] nvarchar(2),[fangweishu2] nvarchar(2),[fangshi] nvarchar(2),";
                    // This last fragment ends with gongsi nvarchar(50), wider than the
                    // nvarchar(15) gongsi used in most other tables, and closes the column list.
                    sqlGongsi += "[qiyongxiugai] nvarchar(2),[tongjifangshi] nvarchar(20),[qiyongtongji] nvarchar(2),[a4zhengban] nvarchar(10),[liushuifangshi] nvarchar(2),[liushuiyangshi] nvarchar(2),[chehaotaitou] nvarchar(50),[baoliuweishu] nvarchar(2)," +
                        "[huizong1] nvarchar(32),[huizong2] nvarchar(32),[huizong3] nvarchar(32),[huizong4] nvarchar(32),[huizong5] nvarchar(32),[huizong6] nvarchar(32),[yuanfaname] nvarchar(4),[sunhaoname] nvarchar(4),[qiyongyuanfa] nvarchar(2),[qiyongyucundun] nvarchar(2),[yucunliushui] int,[yihaobang] nvarchar(255),[erhaobang] nvarchar(255),[sanhaobang] nvarchar(255),[sihaobang] nvarchar(255),[wuhaobang] nvarchar(255),[yihaoname] nvarchar(10),[erhaoname] nvarchar(10),[sanhaoname] nvarchar(10),[sihaoname] nvarchar(10)," +
                        "[wuhaoname] nvarchar(10),[duojilianwang] nvarchar(2),[xitongshijian] nvarchar(20),[baobiaotaitou8] nvarchar(32),[baobiaotaitou9] nvarchar(32),[huizong7] nvarchar(32),[huizong8] nvarchar(32),[huizong9] nvarchar(32),[guanliankoulv] nvarchar(1),[pinming1] nvarchar(50),[pinming2] nvarchar(50),[pinming3] nvarchar(50),[xianshijine] nvarchar(2),[pingbirejian] nvarchar(2),[diqu] nvarchar(10),[bianhao] nvarchar(2),[gongsi] nvarchar(50))";
                    // A failure creating Gongsi is swallowed, and the run continues.
                    SqlCommand sqlgongsicommand = new SqlCommand(sqlGongsi, con);
                    // If Gongsi is not created, the method gives no sign of it. The success
                    // message still appears as long as the unguarded steps and the seed insert
                    // pass.
                    sqlgongsicommand.ExecuteNonQuery();
                }
                catch { }

                //创建guige表
                try
                {
                    // jinchuleibie defaults to the string '0' when an insert omits it.
                    string sqlguige = "CREATE TABLE [dbo].[guige] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(22),[leibie] nvarchar(12),[jine] float,[danjia] float,[zhujifu] nvarchar(4),[danjia2] float,[danjia3] float,[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(20) default '0',[yunfeijine] float)";
                    // guige has three price columns, danjia, danjia2 and danjia3, plus yunfeijine
                    // and jine. All are float without defaults, so they read NULL until written.
                    SqlCommand guigecommand = new SqlCommand(sqlguige, con);
                    // A failure is swallowed, and yuzhuang is tried next.
                    guigecommand.ExecuteNonQuery();
                }
                catch { }
                // Unlike most other tables, yuzhuang and huayanshezhi report a failure in a
                // message box. After the message is dismissed, creation still goes on with the
                // next table.
                try
                {
                    //创建preyucun表
                    string preyucun = "CREATE TABLE [yuzhuang] (\r\n[ID] int identity(1,1) primary key NOT NULL,\r\n[liushuihao] nvarchar (18) NULL,\r\n[chehao] nvarchar (20) NULL,\r\n[pinming] nvarchar (30) NULL,\r\n[danwei] nvarchar (36) NULL,\r\n[guige] nvarchar (30) NULL,\r\n[bei1] nvarchar (30) NULL,\r\n[bei2] nvarchar (30) NULL,\r\n[bei3] nvarchar (30) NULL,\r\n[pizhong] float default 0,\r\n[riqi] datetime,\r\n[maozhong] float default 0,\r\n[danjia] float default 0,\r\n[name] nvarchar (6),\r\n[beiyong2] nvarchar (10) default '0',\r\n[beiyong3] float default 0,\r\n[xpdayincishu] float default 0,\r\n[kahaoepc] nvarchar (32) default '_',\r\n[bei4] nvarchar (30) NULL,\r\n[bei5] nvarchar (30) NULL,\r\n[bei6] nvarchar (30) NULL,\r\n[bei7] nvarchar (30) NULL,\r\n[gongsi] nvarchar (15) default '未设置',\r\n[diqu] nvarchar (10) default '未设置',\r\n[shangchuan] nvarchar (6) default '未上传',\r\n[tiaoma] nvarchar(30) default '0',\r\n[kahao] nvarchar(50) default '0'\r\n)";
                    // The \r\n sequences in the literal are line breaks inside the SQL text, which
                    // SQL Server treats as whitespace. yuzhuang has no dbo prefix. Its gongsi and
                    // diqu default to the same placeholder text as gongsiliebiao's FTP columns,
                    // and its shangchuan to the same upload flag text as chengzhong.
                    SqlCommand preyucuncmd = new SqlCommand(preyucun, con);
                    // If this fails, the catch below shows the exception and waits for the user.
                    // huayanshezhi is attempted after that.
                    preyucuncmd.ExecuteNonQuery();
                }
                catch (Exception ecx)
                {
                    // The message box shows the full exception text, including the stack trace.
                    // The user must dismiss it before setup continues.
                    MessageBox.Show(ecx.ToString());
                }
                // huayanshezhi defaults every flag column to '1'. A row inserted with only gongsi
                // and diqu therefore has all options enabled.
                try
                {
                    // 版本3.4  系统设置数据库
                    string sriptSQL4 = "CREATE TABLE [huayanshezhi] (\r\n[id] int identity(1,1) primary key NOT NULL,\r\n[gongsi] nvarchar (15) default '未设置',\r\n[diqu] nvarchar (10) default '未设置', \r\n[pinming] nvarchar (2) default '1', \r\n[danwei] nvarchar (2) default '1', \r\n[guige] nvarchar (2) default '1', \r\n[bei1] nvarchar (2) default '1', \r\n[bei2] nvarchar (2) default '1', \r\n[bei3] nvarchar (2) default '1', \r\n[bei4] nvarchar (2) default '1', \r\n[bei5] nvarchar (2) default '1', \r\n[bei6] nvarchar (2) default '1', \r\n[bei7] nvarchar (2) default '1', \r\n[beiyong1] nvarchar (2) default '1', \r\n[beiyong2] nvarchar (2) default '1', \r\n[beiyong3] nvarchar (2) default '1', \r\n[beiyong4] nvarchar (2) default '1', \r\n[beiyong5] nvarchar (2) default '1', \r\n[kou1] nvarchar (2) default '1', \r\n[kou2] nvarchar (2) default '1', \r\n[danjia] nvarchar (2) default '1', \r\n[fangxi] nvarchar (2) default '1', \r\n[yuanfa] nvarchar (2) default '1',\r\n" +
                                          "[yunfeidanjia] nvarchar (2) default '1',\r\n[fa1] nvarchar (2) default '1',\r\n[fa2] nvarchar (2) default '1',\r\n[fa3] nvarchar (2) default '1',\r\n[fa4] nvarchar (2) default '1',\r\n[fa5] nvarchar (2) default '1',\r\n[fa6]  nvarchar (2) default '1',\r\n[bianhao] nvarchar (10) default '1'\r\n\r\n)";
                    // huayanshezhi names its key id in lower case. Its bianhao is nvarchar(10)
                    // with default '1', unlike the nvarchar(2) bianhao without a default that most
                    // tables here use.
                    SqlCommand shezhihuayancommand = new SqlCommand(sriptSQL4, con);
                    // A failure is reported and then passed over, so ribaobiao is still attempted.
                    shezhihuayancommand.ExecuteNonQuery();
                }
                catch (Exception ecx)
                {
                    // This path is the same as for yuzhuang: the error is shown, then creation
                    // continues.
                    MessageBox.Show(ecx.ToString());
                }
                // ribaobiao stores the report date as nvarchar(50) rather than datetime. Date
                // ordering in queries depends on the text format used when rows are written.
                try
                {
                    // 版本3.2  日报表
                    string sriptSQL3 = "CREATE TABLE [ribaobiao] (\r\n[ID] int identity(1,1) primary key NOT NULL,\r\n[riqi] nvarchar (50),\r\n[pinming] nvarchar (50), \r\n[danwei] nvarchar (36) default '0' , \r\n" +
                        "[cheshu] float default 0, \r\n[dangrikaipiao] float default 0,\r\n[yuekaipiao] float default 0,\r\n[shangrijieyu] float default 0,\r\n[benrijieyu] float default 0,\r\n[benrizhuanru] float default 0,\r\n[beiyong] nvarchar (10) default '0',\r\n[beiyong2] nvarchar (10) default '0',\r\n[beiyong3] nvarchar (10) default '0',\r\n[yunfeijine] float default 0,\r\n[fangliang] float default 0,\r\n[dangrifeiyong] float default 0,\r\n[yuefeiyong] float default 0,\r\n[benriyukuan] float default 0,\r\n[shangriyukuan] float default 0,\r\n[benricunkuan] float default 0\r\n )";
                    // Every float column in ribaobiao defaults to 0, and danwei and beiyong to
                    // beiyong3 default to the string '0'. Only riqi and pinming start NULL.
                    SqlCommand ribaobiao = new SqlCommand(sriptSQL3, con);
                    // Unlike the two blocks above, a failure here is swallowed by the empty catch
                    // below without any message.
                    ribaobiao.ExecuteNonQuery();
                }
                catch {
                
                }
                // jinchuhuo is built from several fragments. Many columns come in triples with the
                // suffixes jin, xiao and nei. The string is split across the lines above, so the
                // closing ')' appears only in the last fragment.
                try
                {
                    //创建进出的表
                    string jinchuhuo = "CREATE TABLE [jinchuhuo] ([ID] int identity(1,1) primary key NOT NULL,[shangchuantupian] nvarchar(2),[heixiazishangchuan] nvarchar(2),[bei7namejin] nvarchar(4),[bei7namexiao] nvarchar(4),[bei7namenei] nvarchar(4),[bei6namenei] nvarchar(4),[bei6namexiao] nvarchar(4),[bei6namejin] nvarchar(4),[bei5namejin] nvarchar(4),[qiyongyingpan] nvarchar(4),[yppass] nvarchar(30),[bei4namejin] nvarchar(4),[ypadmin] nvarchar(30),[yingpanip] nvarchar(30),[bei3namejin] nvarchar(4),[tongdao1] int default 0,[tongdao2] int default 0,[tongdao3] int default 0,[tongdao4] int default 0,[bei2namejin] nvarchar(4),[chehaozhuji] nvarchar(2),[bei1namejin] nvarchar(4),[bei1namexiao] nvarchar(4),[bei1namenei] nvarchar(15),[guigenamejin] nvarchar(4),[guigenamexiao] nvarchar(240),[guigenamenei] nvarchar(240),[rengongjin] nvarchar(2),[rengongnei] nvarchar(2),[rengongxiao] nvarchar(2),[rengongname] nvarchar(4),[qiyongrengong] nvarchar(2),[rengonggongshi] nvarchar(2),[rengongche] nvarchar(10),[rengongdun] nvarchar(10),[fuhepinming] nvarchar(2),[fuhecanshu] nvarchar(2),[fuhedayin] nvarchar(2),[qiyongfuhe] nvarchar(2),[diqu] nvarchar(10),[fuwuqinameip] nvarchar(50),[shujukuname] nvarchar(50),[pass] nvarchar(50),[zhanghuname] nvarchar(50),[bao1] nvarchar(2),[bao2] nvarchar(2),[bao3] nvarchar(4),[bao4] nvarchar(4),[bao5] nvarchar(10),[bao6] nvarchar(10),[beifenlujing] nvarchar(250),[shuliangy] nvarchar(2),[guobiao] float default 0,[bili] int default 0,[zhijiejingzhong] nvarchar(2),[chaoxianbaocun] nvarchar(2),[qiyongchaoxian] nvarchar(2),[buxushezhi] nvarchar(2),[buxudiaoyong] nvarchar(2),[pincijin] int default 0,[pincixiao] int default 0,[pincinei] int default 0,[dancijin] int default 0,[dancixiao] int default 0,[dancinei] int default 0,[guicijin] int default 0,[guicixiao] int default 0,[guicinei] float default 0,[bei1cijin] int default 0,[bei1cixiao] int default 0,[bei1cinei] int default 0,[gongsi] nvarchar(15),[fujianjin] nvarchar(2),[fujianchu] nvarchar(2),[fajianjin] nvarchar(2),[fajianchu] nvarchar(2),[qiyongfujian] nvarchar(2),[qiyongfajian] nvarchar(2),[qiyongfu1] nvarchar(2),[qiyongfu2] nvarchar(2),[fu1name] nvarchar(4),[fu2name] nvarchar(4),[fu1danwei] nvarchar(6),[fu2danwei] nvarchar(6),[fu1gongshi] nvarchar(2),[fu2gongshi] nvarchar(2),[fujianbaocun] nvarchar(2),[fujianpins] nvarchar(100),[fajianname] nvarchar(4),[fajiandanwei] nvarchar(2),[fajianpiancha] nvarchar(10),[fajianbaocun] nvarchar(2),[qiyongtaoda] nvarchar(2),[liushuiysjin] nvarchar(2),[liushuiysxiao] nvarchar(2),[liushuiysnei] nvarchar(2),[picibdjin] nvarchar(13),[picibdxiao] nvarchar(13),[picibdnei] nvarchar(13),[taitoujin] nvarchar(20),[taitouxiao] nvarchar(20),[taitounei] nvarchar(20),[dibujin] nvarchar(50),[dibuxiao] nvarchar(50),[dibunei] nvarchar(150),[jianbangjin] nvarchar(6),[jianbangxiao] nvarchar(6),[jianbangnei] nvarchar(6),[baoguanjin] nvarchar(6),[baoguanxiao] nvarchar(6),[baoguannei] nvarchar(6),[sijijin] nvarchar(6),[sijixiao] nvarchar(6),[sijinei] nvarchar(6),[yilianjin] nvarchar(8),[yilianxiao] nvarchar(8),[yiliannei] nvarchar(8),[erlianjin] nvarchar(120),[erlianxiao] nvarchar(8),[erliannei] nvarchar(8)," +
                        "[sanlianjin] nvarchar(120),[sanlianxiao] nvarchar(120),[sanliannei] nvarchar(8),[silianjin] nvarchar(8),[silianxiao] nvarchar(8),[siliannei] nvarchar(8),[wulianjin] nvarchar(120),[wulianxiao] nvarchar(25),[wuliannei] nvarchar(25),[morenbdjin] nvarchar(18),[morenbdxiao] nvarchar(18),[morenbdnei] nvarchar(18),[bdleixjin] nvarchar(6),[bdleixiao] nvarchar(6),[bdleixnei] nvarchar(100),[bdkuanjin] float default 0,[bdkuanxiao] float default 0,[bdkuannei] float default 0,[bdangaojin] float default 0,[bdangaoxiao] float default 0,[bdangaonei] float default 0,[bdgeshijin] nvarchar(30),[bdgeshixiao] nvarchar(30),[bdgeshinei] nvarchar(30),[kuanmjin] nvarchar(5),[kuanmxiao] nvarchar(5),[danweinamejin] nvarchar(4),[danweinamexiao] nvarchar(6),[danweinamenei] nvarchar(240),[bjingR] nvarchar(4),[bjingG] nvarchar(4),[bjingB] nvarchar(4),[qiyongkouhuokuan] nvarchar(2),[kouyunfeiname] nvarchar(5),[bei6name] nvarchar(5),[bei7name] nvarchar(5),[qiyongbei6] nvarchar(2),[qiyongbei7] nvarchar(2),[bei6bixu] nvarchar(2),[bei7bixu] nvarchar(2),[guanlianbei6] nvarchar(2),[guanlianbei7] nvarchar(2),[bei6jin] nvarchar(2),[bei6xiao] nvarchar(2),[bei6nei] nvarchar(2),[bei7jin] nvarchar(2),[bei7xiao] nvarchar(2),[bei7nei] nvarchar(2),[bei6xiala] nvarchar(2),[bei7xiala] nvarchar(2),[zengjiabei6] nvarchar(2),[zengjiabei7] nvarchar(2),[guobiaokouliang] nvarchar(7),[guobiaokoujia] nvarchar(7),[chehaojin] nvarchar(2),[chehaoxiao] nvarchar(2),[chehaonei] nvarchar(2),[koukuanname] nvarchar(5),[qiyongkouyunfei] nvarchar(2),[kouhuokuanjin] nvarchar(2),[kouhuokuanxiao] nvarchar(2),[kouhuokuannei] nvarchar(2),[kouyunfeijin] nvarchar(2),[kouyunfeixiao] nvarchar(2),[kouyunfeinei] nvarchar(2),[chaoemoshi] nvarchar(2),[yunfeijin] nvarchar(2),[yunfeinei] nvarchar(2),[yunfeixiao] nvarchar(2),[koujiajin] nvarchar(2),[koujiaxiao] nvarchar(2),[koujianei] nvarchar(2),[qiyongkoujia] nvarchar(2),[kougjiagongshi] nvarchar(2),";
                        // This += sits inside the same try, so a slip in any fragment only makes
                        // the whole CREATE fail silently. The final fragment ends with bianhao
                        // nvarchar(2) and the closing ')'.
                        jinchuhuo += "[koujianame] nvarchar(5),[qiyongyunfei] nvarchar(2),[morenyunjia] nvarchar(10),[yunfeixiaoshuwei] nvarchar(2),[yuanjiaquzheng] nvarchar(2),[yunfeiname] nvarchar(4),[yundanjianame] nvarchar(4),[morenxianshi] nvarchar(4),[qiyongneidao] nvarchar(2),[qiyongxiaoshou] nvarchar(2),[qiyongjinhuo] nvarchar(2),[pinmingjin] nvarchar(2),[danweijin] nvarchar(2),[guigejin] nvarchar(2),[bei1jin] nvarchar(2),[bei2jin] nvarchar(2),[bei3jin] nvarchar(2),[bei4jin] nvarchar(6),[bei5jin] nvarchar(2),[danjiajin] nvarchar(2),[kou1jin] nvarchar(2),[kou2jin] nvarchar(2),[fangxijin] nvarchar(2),[yuanfajin] nvarchar(2),[pinmingxiao] nvarchar(2),[danweixiao] nvarchar(2),[guigexiao] nvarchar(2),[bei1xiao] nvarchar(2),[bei2xiao] nvarchar(2),[bei3xiao] nvarchar(2),[bei4xiao] nvarchar(2),[bei5xiao] nvarchar(2),[danjiaxiao] nvarchar(2),[kou1xiao] nvarchar(2),[kou2xiao] nvarchar(2),[fangxixiao] nvarchar(2),[yuanfaxiao] nvarchar(2),[pinmingnei] nvarchar(2),[danweinei] nvarchar(2),[guigenei] nvarchar(2),[bei1nei] nvarchar(2),[bei2nei] nvarchar(2),[bei3nei] nvarchar(2),[bei4nei] nvarchar(2),[bei5nei] nvarchar(2),[danjianei] nvarchar(2),[kou1nei] nvarchar(2),[kou2nei] nvarchar(2),[fangxinei] nvarchar(2),[yuanfanei] nvarchar(2),[bianhao] nvarchar(2))";
                    SqlCommand jinchuhuocommand = new SqlCommand(jinchuhuo, con);
                    // jinchuhuo has no dbo prefix. tongdao1 to tongdao4 and the pinci, danci,
                    // guici and bei1ci counters default to 0. guicinei is float while guicijin and
                    // guicixiao are int, so values read from guicinei can carry a fraction.
                    jinchuhuocommand.ExecuteNonQuery();
                }
                catch { }
                // A failure creating pinming is swallowed, and the run continues.
                try
                {
                    //创建pinming表
                    string sqlpinming = "CREATE TABLE [dbo].[pinming] ([ID] int identity(1,1) primary key NOT NULL,[pinmingname] nvarchar(25),[pinmingleibie] nvarchar(15),[pinmingdanjia] float,[koulv] float,[fangxi] float,[zhujifu] nvarchar(4),[guige] nvarchar(30),[danjia2] float,[danjia3] float,[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[bianhao] nvarchar(2),[leibie] nvarchar(4),[danzhong] float,[diqu] nvarchar(10))";
                    SqlCommand pinmingcommand = new SqlCommand(sqlpinming, con);
                    // pinmingdanjia, koulv, fangxi, danjia2, danjia3 and danzhong are float with
                    // no default. A row inserted without them holds NULL, not 0.
                    pinmingcommand.ExecuteNonQuery();
                }
                catch { }
                // qita repeats several jinchuhuo options (zhijiejingzhong, qiyongchaoxian and
                // others) as separate columns. Writers that change one table do not update the
                // other.
                try
                {
                    //创建qita表
                    string qita = "CREATE TABLE [dbo].[qita] ([ID] int identity(1,1) primary key NOT NULL,[gongsi] nvarchar(15),[zhijiejingzhong] nvarchar(2),[qiyongchaoxian] nvarchar(2),[chaoxianbaocun] nvarchar(2),[buxudiaoyong] nvarchar(2),[buxushezhi] nvarchar(2),[jingzhongpiancha] float,[morenbangdanxiao] nvarchar(50),[yilianxiao] nvarchar(50),[erlianxiao] nvarchar(50),[sanlianxiao] nvarchar(50),[silianxiao] nvarchar(50),[wulianxiao] nvarchar(50),[taitouxiao] nvarchar(50),[dibuwenzixiao] nvarchar(50),[bangdanleixingxiao] nvarchar(50),[bangdangeshixiao] nvarchar(50),[bangdangaoxiao] float,[bangdankuanxiao] float,[morenbangdannei] nvarchar(50),[bangdangeshinei] nvarchar(50),[yiliannei] nvarchar(50),[erliannei] nvarchar(50),[sanliannei] nvarchar(50),[siliannei] nvarchar(50),[wuliannei] nvarchar(50),[taitounei] nvarchar(50),[dibuwenzinei] nvarchar(50),[bangdanleixingnei] nvarchar(50),[bangdankuannei] float,[bangdangaonei] float,[bianhao] nvarchar(2))";
                    SqlCommand qitacommand = new SqlCommand(qita, con);
                    // The bill-size columns here, bangdankuanxiao, bangdangaoxiao and their nei
                    // counterparts, are float with no default. The matching bdkuan and bdangao
                    // columns in jinchuhuo default to 0.
                    qitacommand.ExecuteNonQuery();
                }
                catch { }
                //创建pass表
                string sqlpass = "CREATE TABLE [dbo].[pass] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(6),[pass] nvarchar(20),[shanchu] nvarchar(2),[xiugai] nvarchar(2),[zonghe] nvarchar(2),[tongxun] nvarchar(2),[beifen] nvarchar(2),[bangdan] nvarchar(2),[lingkou] nvarchar(2),[yucun] nvarchar(2),[baobiao] nvarchar(2),[chaxun] nvarchar(2),[shoufei] nvarchar(2),[shezhi] nvarchar(2),[dayinquan] nvarchar(2),[beiquan1] nvarchar(2),[beiquan2] nvarchar(2),[yonghu] nvarchar(2),[canshu] nvarchar(2),[xiugaizhong] nvarchar(1),[beiyongquan1] nvarchar(1),[beiyongquan2] nvarchar(1),[bianhao] nvarchar(2),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[diqu] nvarchar(10),[cangguan] nvarchar(2),[fuhe] nvarchar(2),[baoliu1] nvarchar(2),[baoliu2] nvarchar(2),[baoliu3] nvarchar(2))";
                // This statement is unguarded. It is the last table whose failure aborts the run.
                SqlCommand passcommand = new SqlCommand(sqlpass, con);
                // pass.name is nvarchar(6). Each permission column holds at most two characters,
                // and xiugaizhong, beiyongquan1 and beiyongquan2 hold one.
                passcommand.ExecuteNonQuery();
                //创建流水号表
                try
                {
                    // liushuihao holds serial-number counters. The table is created empty, so
                    // whatever reads it first must cope with having no row.
                    string liushuihao = "CREATE TABLE [dbo].[liushuihao] ([ID] int identity(1,1) primary key NOT NULL,[zuida] int,[liushuihao] nvarchar(20),[liushuihao2] nvarchar(20),[yucunliushui] int,[pingzhengbianhao] int,[jinliu] int,[xiaoliu] int,[neiliu] int,[jinshi] nvarchar(50),[xiaoshi] int,[neishi] int,[zuidashi] int,[xitongshijian] nvarchar(20),[bianhao] nvarchar(2),[gongsi] nvarchar(15),[diqu] nvarchar(10),[ziding1] image,[ziding2] image,[ziding3] image)";
                    SqlCommand liushuihaojoust = new SqlCommand(liushuihao, con);
                    // The counter columns zuida, yucunliushui, pingzhengbianhao, jinliu, xiaoliu
                    // and neiliu are int with no default, so a row inserted without them holds
                    // NULL counters, not 0.
                    liushuihaojoust.ExecuteNonQuery();
                }
                catch { }
                //创建预存款表
                try
                {
                    // The key of yucunkuan is [编号], not ID. pinming defaults to '默认' and
                    // shangchuan to '未上传'.
                    string sqlyucunkuan = "CREATE TABLE [yucunkuan] ([编号] int identity(1,1) primary key NOT NULL,[danwei] nvarchar(36),[yukuan] float default 0,[yudun] float default 0,[bencicunkuan] float default 0,[bencicundun] float default 0,[shangciyue] float default 0,[shangciyudun] float default 0,[tixing] float default 0,[tixingdun] float default 0,[cunkuanriqi] datetime,[caozuoyuan] nvarchar(4),[beizhu] nvarchar(100),[biaozhi] nvarchar(5),[yucunliushui] nvarchar(8),[shifougengxin] nvarchar(2),[shangchuan] nvarchar(6) default '未上传',[bendiyuancheng] nvarchar(25),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[bianhao] nvarchar(2),[leibie] nvarchar(4),[diqu] nvarchar(10),[pinming] nvarchar (25) default '默认',[kahao] nvarchar(50) default '0')";

                    SqlCommand yucunkuancommandjouslai = new SqlCommand(sqlyucunkuan, con);
                    // yucunkuan has no dbo prefix. Its balance columns, yukuan, yudun,
                    // bencicunkuan, bencicundun, shangciyue, shangciyudun, tixing and tixingdun,
                    // all default to 0, so a new deposit row starts from zero amounts rather than
                    // NULL.
                    yucunkuancommandjouslai.ExecuteNonQuery();
                }
                catch { }
                //创建小票表
                try
                {
                    // A failure creating xiaopiao is swallowed silently.
                    string xiaopiao = "CREATE TABLE [dbo].[xiaopiao] ([ID] int identity(1,1) primary key NOT NULL,[liushui] nvarchar(15),[liushuihao] nvarchar(20),[xpriqi] datetime,[pici] nvarchar(6),[zhongliang] float,[danwei] nvarchar(36),[pinming] nvarchar(30),[bianhao] nvarchar(2))";
                    SqlCommand xiaopiaojoust = new SqlCommand(xiaopiao, con);
                    // xiaopiao's pici is nvarchar(6), narrower than emp2.pici at nvarchar(11). A
                    // batch value over six characters fits emp2 but not this table.
                    xiaopiaojoust.ExecuteNonQuery();
                }
                catch { }

                //创建智能磅表
                try
                {
                    // zhineng flags are mostly one character wide, but bei4 is nvarchar(4), and a
                    // few later flags are two characters wide.
                    string zhineng = "CREATE TABLE [dbo].[zhineng] ([编号] int identity(1,1) primary key NOT NULL,[diqu] nvarchar(10),[gongsi] nvarchar(15),[liushuihao] nvarchar(1),[riqi] nvarchar(1),[chehao] nvarchar(1),[pinming] nvarchar(1),[danwei] nvarchar(1),[guige] nvarchar(1),[bei1] nvarchar(1),[bei2] nvarchar(1),[bei3] nvarchar(1),[bei4] nvarchar(4),[bei5] nvarchar(1),[maozhong] nvarchar(1),[pizhong] nvarchar(1),[jingzhong] nvarchar(1),[lingkou] nvarchar(1),[shizhong] nvarchar(1),[danjia] nvarchar(1),[jine] nvarchar(1),[maozhongsibang] nvarchar(1),[pizhongsibang] nvarchar(1),[zhefangxishu] nvarchar(1),[fangliang] nvarchar(1),[ssss] nvarchar(1),[pizhongjine] nvarchar(2),[zhuangtai] nvarchar(2),[lingkou2] nvarchar(2),[zongkou] nvarchar(2),[yuliu1] nvarchar(2),[yuliu2] nvarchar(2),[yuliu3] nvarchar(2),[yuliu4] nvarchar(2),[yuliu5] nvarchar(2),[bei6] nvarchar(2),[bei7] nvarchar(2),[xiugaishijian] nvarchar(2),[zuofeishijian] nvarchar(2),[huifushijian] nvarchar(2),[leixing] nvarchar(2),[jiesuan] nvarchar(2),[shuifenkoujia] nvarchar(2),[shuifenkouliang] nvarchar(2),[shuifenkoujine] nvarchar(2),[yunfeidanjia] nvarchar(2),[yingjieyunfei] nvarchar(2),[yunfeijine] nvarchar(2),[kouyunfei] nvarchar(2),[kouhuokuan] nvarchar(2),[bianhao] nvarchar(1))";
                    SqlCommand zhinengjoust = new SqlCommand(zhineng, con);
                    // zhineng is keyed by [编号], like chehao and yucunkuan. Code that selects or
                    // orders by ID does not apply to these three tables.
                    zhinengjoust.ExecuteNonQuery();
                }
                catch { }
                //创建零扣结构表
                try
                {
                    // A failure creating lingkoujiegou is swallowed.
                    string lingkoujiegou = "CREATE TABLE [dbo].[lingkoujiegou] ([ID] int identity(1,1) primary key NOT NULL,[lingkouwu] nvarchar(4),[zhongliang] nvarchar(5),[danwei] nvarchar(2),[bianhao] nvarchar(2))";
                    SqlCommand lingkoujiegoujost = new SqlCommand(lingkoujiegou, con);
                    // zhongliang is stored here as nvarchar(5), as text rather than a number, so
                    // values must be formatted before writing and parsed after reading. Five
                    // characters allow, for example, "12.50" but not "125.50".
                    lingkoujiegoujost.ExecuteNonQuery();
                }
                catch { }

                //创建周述表
                try
                {
                    // A failure creating zhoushu is swallowed.
                    string zhoushu = "CREATE TABLE [dbo].[zhoushu] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(15),[leibie] nvarchar(12),[jine] float,[bianhao] nvarchar(2))";
                    SqlCommand zhoushujoust = new SqlCommand(zhoushu, con);
                    // zhoushu has only name nvarchar(15), leibie nvarchar(12), a float jine and
                    // bianhao, with no defaults besides the identity key.
                    zhoushujoust.ExecuteNonQuery();
                }
                catch { }
                //创建叫泉小助手     
                try
                {
                    //创建表
                    string createBiao1 = "CREATE TABLE [dbo].[jiquanxiaoxi] ([ID] int identity(1,1) primary key NOT NULL,[xiaoxiliushui] nvarchar(40),[neirong] nvarchar(249),[fabushijian] datetime,[faburen] nvarchar(10),[fabugongsi] nvarchar(15),[chulishijian] datetime default getdate(),[chuliren] nvarchar(5),[chuliyijian] nvarchar(249),[beiyong11] nvarchar(10),[beiyong22] nvarchar(10),[gongsi] nvarchar(15),[diqu] nvarchar(10),[shangchuan] nvarchar(4),[bianhao] nvarchar(2))";
                    SqlCommand createBiao1jiequan = new SqlCommand(createBiao1, con);
                    // In jiquanxiaoxi, chulishijian defaults to getdate(), so it records the
                    // insert time unless a writer supplies it. fabushijian has no default and
                    // stays NULL.
                    createBiao1jiequan.ExecuteNonQuery();
                }
                catch { }
                //创建emp联网表
                try
                {

                    // emplianwang mirrors emp's column set, but several widths differ (for example
                    // yilian nvarchar(50) here against nvarchar(30) in emp). Copying rows from emp
                    // into this table fits; copying the other way can truncate.
                    string sqlemplianwang = "CREATE TABLE [emplianwang] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(20),[chehao] nvarchar(11),[pinming] nvarchar(30),[danwei] nvarchar(36),[maozhong] nvarchar(14),[pizhong] nvarchar(14),[jingzhong] nvarchar(14),[maozhongsibang] nvarchar(6),[pizhongsibang] nvarchar(6),[maozhongshijian] nvarchar(20),[pizhongshijian] nvarchar(20),[riqi] nvarchar(20),[daxie] nvarchar(30),[gongsiname] nvarchar(25),[feiyong] nvarchar(50),[dianhua] nvarchar(30),[lingkoubiaoti1] nvarchar(6),";
                    sqlemplianwang += "[lingkoubiaoti2] nvarchar(6),[zhongliang] nvarchar(12),[lingkoupinming] nvarchar(12),[shijikouliang] nvarchar(12),[lingkou] nvarchar(12),[shizhong] nvarchar(16),[chehaoname] nvarchar(4),[pinmingname] nvarchar(4),[danweiname] nvarchar(4),[danjianame] nvarchar(5),[bei1name] nvarchar(5),[maozhongname] nvarchar(4),[pizhongname] nvarchar(4),[jingzhongname] nvarchar(4),[shizhongname] nvarchar(4),[mingchengname] nvarchar(4),[maozhongsibangname] nvarchar(6),[pizhongsibangname] nvarchar(6),[kouliangname] nvarchar(4),[bangfeiname] nvarchar(4),[danjia] nvarchar(12),[bei1] nvarchar(30),[feiyong2] nvarchar(50),[bei2] nvarchar(30),[guige] nvarchar(30),[bei2name] nvarchar(4),[guigename] nvarchar(4),[bilishoufei] nvarchar(5),[dibuwenzi] nvarchar(252),[jinedaxie] nvarchar(30),[kgdun] nvarchar(2),[dayincishu] nvarchar(4),[ruchangshijian] nvarchar(30),[chuchangshijian] nvarchar(30),[zhefangxishu] nvarchar(15),[fangliang] nvarchar(15),[fangliangxishuname] nvarchar(4),[fangliangname] nvarchar(4),[paichetaitou] nvarchar(50),[taitou] nvarchar(50),[lingkou2] nvarchar(30),[kou2name] nvarchar(4),[leijicheci] nvarchar(20),[leijifang] nvarchar(20),[leijizhong] nvarchar(20),[leijijine] nvarchar(20),[noduan] nvarchar(5),[nochang] nvarchar(5),[yuanfa] nvarchar(10),[sunhao] nvarchar(10),[sunhaoname] nvarchar(4),[yuanfaname] nvarchar(50),[bei3name] nvarchar(4),[bei4name] nvarchar(4),[bei5name] nvarchar(4),[bei3] nvarchar(30),[bei4] nvarchar(30),[bei5] nvarchar(30),[diqu] nvarchar(10),[quhao] nvarchar(10),[gongsi] nvarchar(15),[yichangxinxi] nvarchar(250),";
                    sqlemplianwang += "[zidingliushui] nvarchar(30),[baozhuangname] nvarchar(4),[bei6] nvarchar(50),[bei7] nvarchar(50),[zuofeishijian] nvarchar(50),[xiugaishijian] nvarchar(50),[fuyongshijian] nvarchar(50),[jiesuan] nvarchar(6),[yilian] nvarchar(50),[erlian] nvarchar(50),[sanlian] nvarchar(50),[silian] nvarchar(50),[wulian] nvarchar(50),[siji] nvarchar(8),[jianbang] nvarchar(8),[baoguan] nvarchar(8),[leixing] nvarchar(5),[shuifenkoujia] nvarchar(50),[shuifenkouliang] nvarchar(50),[shuifenkoujine] nvarchar(50),[yunfeidanjia] nvarchar(50),[yingjieyunfei] nvarchar(50),[yunfeijine] nvarchar(50),[kouyunfei] nvarchar(50),[yunfeidaxie] nvarchar(50),[dangqianriqi] nvarchar(50),[fujian1] nvarchar(50),[fujian2] nvarchar(50),[beiyongjine] nvarchar(50),[fujian3] nvarchar(50),[fujian4] nvarchar(50),[fujian5] nvarchar(50),[fujian6] nvarchar(50),[tebieshu1] nvarchar(50),[tebieshu2] nvarchar(50),[fajian1] nvarchar(50),[fajian2] nvarchar(50),[fajian3] nvarchar(50),[fajian4] nvarchar(50),[tebiewenzi] nvarchar(50),[baoguanyijian] nvarchar(50),[yunfeiname] nvarchar(5),[yundanjianame] nvarchar(5),[koujianame] nvarchar(5),[koukuanname] nvarchar(7),[kouhuokuan] nvarchar(20),[bei6name] nvarchar(6),[bei7name] nvarchar(6),[shuifenkouzhong] nvarchar(20),[kouyunfeiname] nvarchar(5),[jiesuanbeizhu] nvarchar(150),[jiesuanriqi] nvarchar(30),[jinxiaoliushui] nvarchar(20),[shijiliushui] nvarchar(20),[danweinamejin] nvarchar(6),[danweinamexiao] nvarchar(6),[danweinamenei] nvarchar(240),[kuanmjin] nvarchar(6),[kuanmxiao] nvarchar(6),[fu1name] nvarchar(20),[fu2name] nvarchar(20),[fu1danwei] nvarchar(10),[fu2danwei] nvarchar(20),[fajianname] nvarchar(10),[fajiandanwei] nvarchar(10),[fuhe] nvarchar(20),[cangguan] nvarchar(20),[rengongname] nvarchar(10),[bianhao] nvarchar(2),[fangliangdanwei] nvarchar(2),[hetongyue] nvarchar(50),liuliang nvarchar(30),liusunhao nvarchar(30),beiyong1 nvarchar(30),beiyong2 nvarchar(30),zhuangxiefei nvarchar(30),[guoqiaofei] nvarchar (50) default '0',[jiayoufei] nvarchar (50) default '0',[xiuchefei] nvarchar (50) default '0',[qitafei] nvarchar (50) default '0',[tiaoma] nvarchar(30) default '0',[kahao] nvarchar(50) default '0')";

                    SqlCommand emplianwangcommand = new SqlCommand(sqlemplianwang, con);
                    // emplianwang has no dbo prefix. Not every width grows: bianhao, koukuanname,
                    // fu1name, fu2name, fu1danwei, fu2danwei, fajianname and fajiandanwei are
                    // narrower here than in emp, so a value copied from those emp columns can be
                    // rejected for length.
                    emplianwangcommand.ExecuteNonQuery();

                }


                catch { }
                //创建客户品名表
                try
                {
                    // kehupinming has 51 numeric slots, pin0 through pin50, each defaulting to 0,
                    // plus totals. Adding a slot means editing this literal by hand.
                    string kehupinming = "CREATE TABLE [kehupinming] ([ID] int identity(1,1) primary key NOT NULL,[danwei] nvarchar(36),[pin0] float default 0,[pin1] float default 0,[pin2] float default 0,[pin3] float default 0,[pin4] float default 0,[pin5] float default 0,[pin6] float default 0,[pin7] float default 0,[pin8] float default 0,[pin9] float default 0,[pin10] float default 0,[pin11] float default 0,[pin12] float default 0,[pin13] float default 0,[pin14] float default 0,[pin15] float default 0,[pin16] float default 0,[pin17] float default 0,[pin18] float default 0,[pin19] float default 0,[pin20] float default 0,[pin21] float default 0,[pin22] float default 0,[pin23] float default 0,[pin24] float default 0,[pin25] float default 0,[pin26] float default 0,[pin27] float default 0,[pin28] float default 0,[pin29] float default 0,[pin30] float default 0,[pin31] float default 0,[pin32] float default 0,[pin33] float default 0,[pin34] float default 0,[pin35] float default 0,[pin36] float default 0,[pin37] float default 0,[pin38] float default 0,[pin39] float default 0,[pin40] float default 0,[pin41] float default 0,[pin42] float default 0,[pin43] float default 0,[pin44] float default 0,[pin45] float default 0,[pin46] float default 0,[pin47] float default 0,[pin48] float default 0,[pin49] float default 0,[pin50] float default 0,[zongzhong] float default 0,[jinezong] float default 0,[cheshu] float default 0,[yunfeizong] float default 0,[bianhao] nvarchar(2))";
                    SqlCommand kehupinmingcommand = new SqlCommand(kehupinming, con);
                    // Apart from the key, only danwei and bianhao lack a default in kehupinming. A
                    // row inserted with nothing else set has every slot and the four totals at 0,
                    // with those two columns NULL.
                    kehupinmingcommand.ExecuteNonQuery();
                }
                catch { }
                // The seed insert runs even if some guarded CREATEs failed silently. It depends
                // only on gongsiliebiao, and that table must exist by this point, because its
                // CREATE is unguarded.
                try
                {
                    // The seed timestamp is fixed rather than taken from the clock. It is
                    // concatenated into the INSERT text below through DateTime.ToString(), so the
                    // literal SQL Server receives follows the current Windows culture's date and
                    // time format. Both weitiaoshijian and gengxinshijian get this value;
                    // gengxinshijian's getdate() default does not apply because the column is
                    // named explicitly.
                    System.DateTime strdt = System.DateTime.Parse("2011-01-01");


                    // 初始化系统数据
                    string sql16 = "INSERT INTO gongsiliebiao(liushuihao,diqu,quhao,gongsi,diqu2,quhao2,gongsi2";

                    // Column order and value order must match one to one. Ten literals come first,
                    // covering liushuihao through gongsi2 plus the three FTP parameters. The FTP
                    // parameters are listed as server, password, user, which matches the column
                    // list ftpServerIP, ftpPassword, ftpUser, not the order of the table
                    // definition. zongshu receives the string '50000', which SQL Server converts
                    // implicitly to the float column.
                    sql16 += ",ftpServerIP,ftpPassword,ftpUser,zongshu,weitiaoshijian,gengxinshijian,ftpwwwcom" +
                        ")values('000','未设置','未设置','未设置','未修改','未修改','未修改',@ftpServerIP,@ftpPassword,@ftpUser,'50000','" + strdt + "','" + strdt + "','未设置')";
                    // The INSERT uses the same open connection as the CREATE statements.
                    // gongsiliebiao was created in this run, so it is empty, and this seed row
                    // receives ID 1 from identity(1,1). bianhao is not in the column list and
                    // stays NULL.
                    SqlCommand myCommand16 = new SqlCommand(sql16, con);
                    // The three FTP fields go in as parameters, so quotes or other special
                    // characters in the text boxes cannot alter the statement. Each column is
                    // nvarchar(30). A longer entry makes SQL Server reject the insert with a
                    // truncation error, and the catch below shows it and ends the method
                    // without the success message.
                    myCommand16.Parameters.AddWithValue("@ftpServerIP", textBox22.Text);
                    // Parameters are matched by name, not by the order they are added, so
                    // @ftpPassword takes textBox21's text wherever it appears in the VALUES list.
                    // AddWithValue infers the type from the string value and sends it as nvarchar,
                    // matching the columns.
                    myCommand16.Parameters.AddWithValue("@ftpPassword", textBox21.Text);
                    // TextBox.Text returns an empty string rather than null, so an empty box
                    // inserts an empty string. The column's DEFAULT applies only when a column is
                    // left out of the list, and all three FTP columns are always listed.
                    myCommand16.Parameters.AddWithValue("@ftpUser", textBox20.Text);

                    // This runs only once, after every CREATE TABLE has been attempted. Running
                    // the method again on a database that already has gongsiliebiao fails at the
                    // very first CREATE and jumps to the outer catch, so no second seed row is
                    // ever added that way.
                    myCommand16.ExecuteNonQuery();
                }
                catch (Exception ecx)
                {
                    // The return below skips the con.Close and the success message that follow
                    // this try. It still passes through the outer finally, which closes the
                    // connection. The outer catch does not run, because this exception has already
                    // been handled.
                    MessageBox.Show(ecx.ToString());
                    return;
                }
                // The connection is closed before the modal message box, so it is not held open
                // while the user reads it. Closing again in finally does nothing on an
                // already-closed SqlConnection.
                con.Close();
                // The success message appears whenever no unguarded step threw. Failures inside
                // the inner try blocks with empty catches are not reflected in it.
                MessageBox.Show("初始化数据成功！可以进行远程设置和上传保存！");
            }
            catch (Exception o)
            {
                // This catches failures from Open and from the unguarded CREATE statements,
                // showing the exception text. Nothing after the failing statement has run.
                MessageBox.Show(o.ToString());
            }
            finally
            {
                // This runs on both success and failure. Calling Close on an already-closed
                // SqlConnection raises no error.
                con.Close();
            }
        }
    }
}
