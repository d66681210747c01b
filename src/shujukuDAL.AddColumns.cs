/*
 * Brings an existing Access database up to the column layout the program expects by running a
 * fixed series of ALTER TABLE statements through AccessHelper.ExecuteNonQuery. Each group sits in
 * its own try block with an empty catch, so one failing step does not stop the later ones. Most
 * groups that add columns then run an UPDATE to fill existing rows, and that UPDATE runs only when
 * the ALTER before it succeeded. The class also holds a Jet OLEDB connection string for the
 * database file in the application's data folder.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class shujukuDAL
    {

        /// <summary>
        /// Can be run against a database that already has some or all of these columns: a step that
        /// throws, for example when a column already exists, is skipped silently, and steps that
        /// add nothing keep their stored values.
        /// </summary>
        public void kahaotiaomaziduan(string connectstring)
        {
            try
            {
                // In Access a DEFAULT applies only to rows inserted later, so existing rows get
                // '0' from the UPDATE below. If this ALTER throws, the UPDATE is skipped and
                // current tiaoma and kahao values are not reset.
                string sqlna = "alter table[chengzhong] add [tiaoma] nvarchar(30) default '0',[kahao] nvarchar(50) default '0'";
                AccessHelper.ExecuteNonQuery(connectstring, sqlna);
                string sqljia = "update chengzhong set tiaoma='0',kahao='0'";
                AccessHelper.ExecuteNonQuery(connectstring, sqljia);

            }
            catch (Exception e)
            { }

            try
            {
                // The settlement and batch serial columns allow at most 7 characters and start as
                // '_' rather than '0'.
                string sqlnaska = "alter table[chengzhong] add [jiesuanliushui] nvarchar(7) default '_',[piciliushui] nvarchar(7) default '_'";
                AccessHelper.ExecuteNonQuery(connectstring, sqlnaska);
                string sqljiaska = "update chengzhong set jiesuanliushui='_',piciliushui='_'";
                AccessHelper.ExecuteNonQuery(connectstring, sqljiaska);

            }
            catch (Exception e)
            { }

            try
            {


                string sqiurt = "alter table[huayan] add [tiaoma] nvarchar(30) default '0',[kahao] nvarchar(50) default '0'";
                AccessHelper.ExecuteNonQuery(connectstring, sqiurt);
                string sqlnait = "update huayan set tiaoma='0',kahao='0'";
                AccessHelper.ExecuteNonQuery(connectstring, sqlnait);

            }
            catch (Exception e)
            { }

            try
            {
                // The three tables share one try block, so if the ALTER on emp throws, emplianwang
                // and emphuayan are not altered in that call either. No UPDATE follows, so
                // existing rows in these tables keep nulls in the new columns.
                string sqltuj = "ALTER TABLE emp add [tiaoma] nvarchar(30) default '0',[kahao] nvarchar(50) default '0'";
                AccessHelper.ExecuteNonQuery(connectstring, sqltuj);
                string sqlbtuj = "ALTER TABLE emplianwang add [tiaoma] nvarchar(30) default '0',[kahao] nvarchar(50) default '0'";
                AccessHelper.ExecuteNonQuery(connectstring, sqlbtuj);
                string sqlctuj = "ALTER TABLE emphuayan add [tiaoma] nvarchar(30) default '0',[kahao] nvarchar(50) default '0'";
                AccessHelper.ExecuteNonQuery(connectstring, sqlctuj);
            }
            catch (Exception e)
            { }

            try
            {
                string strsql = "alter table[yucunkuan] add [kahao] nvarchar(50) default '0'";
                AccessHelper.ExecuteNonQuery(connectstring, strsql);
                string dasql = "update yucunkuan set kahao='0'";
                AccessHelper.ExecuteNonQuery(connectstring, dasql);
            }
            catch (Exception e)
            { }

            try
            {
                // Both reminder thresholds are floats, and the UPDATE sets them to 0 for existing
                // deposit rows.
                string strsqls = "alter table[yucunkuan] add [yuduntixing] float default 0,[yukuantixing] float default 0";
                AccessHelper.ExecuteNonQuery(connectstring, strsqls);
                string ysql = "update yucunkuan set yukuantixing = 0,yuduntixing = 0"; ;
                AccessHelper.ExecuteNonQuery(connectstring, ysql);
            }
            catch (Exception e)
            { }

            try
            {
                string gestrsql = "alter table[chechehao] add [kahao] nvarchar(50) default '0'";
                AccessHelper.ExecuteNonQuery(connectstring, gestrsql);
                string gedasql = "update chechehao set kahao='0'";
                AccessHelper.ExecuteNonQuery(connectstring, gedasql);

            }
            catch (Exception e)
            { }
            // bei5 的买进/卖出皮重与特殊单价 (各窗体按 bei5 名称读取)
            try
            {
                // No UPDATE follows, so existing bei5 rows hold null in these four columns.
                AccessHelper.ExecuteNonQuery(connectstring, "alter table [bei5] add [maijinpizhong] float default 0,[teshudanjia1] float default 0,[maichupizhong] float default 0,[teshudanjia2] float default 0");
            }
            catch
            { }
            // M1 卡 (qiyongneidao 22): 扇区的密钥 A、卡号所在扇区、卡号的解密密钥; 密钥 A 先为出厂的 FFFFFFFFFFFF
            try
            {
                AccessHelper.ExecuteNonQuery(connectstring, "alter table [jinchuhuo] add [keyA] nvarchar(12),[shanqu] int,[M1miyao] nvarchar(16)");
                // Runs only after the ALTER above succeeds, so keyA is written once, when the
                // columns are added, and later changes are kept. shanqu and M1miyao are left null.
                AccessHelper.ExecuteNonQuery(connectstring, "update jinchuhuo set keyA=@p0", "FFFFFFFFFFFF");
            }
            catch
            { }
            try
            {
                // Widening the column is not tied to an UPDATE, so this step runs on every call
                // without changing stored values.
                string sqlrhs = "ALTER TABLE jinchuhuo ALTER COLUMN [bdleixnei] nvarchar(100)";
                AccessHelper.ExecuteNonQuery(connectstring, sqlrhs);
            }
            catch (Exception e)
            { }
            // This update sits in its own try and sets only rows that hold no barcode setting yet
            // (one has the form 0^Code_128_A^^^1^), so values stored after an earlier widening are kept.
            try
            {
                // The "is null" test is needed because NOT LIKE on a null yields unknown and would
                // skip that row. For example, '1' is replaced with the default, while
                // '0^Code_128_A^^^1^' matches '%^%' and is kept.
                string sqlddvsqshh = "update jinchuhuo set bdleixnei ='0^Code_128_A^^^1^' where bdleixnei is null or bdleixnei not like @p0";
                AccessHelper.ExecuteNonQuery(connectstring, sqlddvsqshh, "%^%");
            }
            catch (Exception e)
            { }


            try
            {
                // Widens the bottom text to 240 characters. Like the two widenings below, it has
                // its own try block, so one failure does not block the others.
                string sqlrh = "ALTER TABLE jinchuhuo ALTER COLUMN [dibunei] nvarchar(240)";
                AccessHelper.ExecuteNonQuery(connectstring, sqlrh);
            }
            catch (Exception e)
            { }

            try
            {
                string sqlrhw = "ALTER TABLE jinchuhuo ALTER COLUMN [danweinamenei] nvarchar(240)";
                AccessHelper.ExecuteNonQuery(connectstring, sqlrhw);
            }
            catch (Exception e)
            { }
            try
            {
                string sqlrhg = "ALTER TABLE jinchuhuo ALTER COLUMN [guigenamenei] nvarchar(240)";
                AccessHelper.ExecuteNonQuery(connectstring, sqlrhg);
            }
            catch (Exception e)
            { }


            try
            {
                string sqlrhk = "ALTER TABLE jinchuhuo ALTER COLUMN [guigenamexiao] nvarchar(240)";
                AccessHelper.ExecuteNonQuery(connectstring, sqlrhk);
            }
            catch (Exception e)
            { }

            try
            {
                // Adds second and third price and amount columns, two more deductions, and
                // settlement totals as floats. The UPDATE zeroes all ten only on the run where
                // they are added.
                string jiesuandanadd = "alter table [chengzhong] add [danjia2] float default 0,[jine2] float default 0,[danjia3] float default 0,[jine3] float default 0,[kou3] float default 0,[kou4] float default 0,[ankou] float default 0,[jiesuan1] float default 0,[jiesuan2] float default 0,[weijiesuan] float default 0";
                AccessHelper.ExecuteNonQuery(connectstring, jiesuandanadd);
                string jiesuandanaddshdf = "update chengzhong set danjia2=0,jine2=0,danjia3=0,jine3=0,kou3=0,kou4=0,ankou=0,jiesuan1=0,jiesuan2=0,weijiesuan=0";
                AccessHelper.ExecuteNonQuery(connectstring, jiesuandanaddshdf);

            }
            catch (Exception e)
            {
            }

            // 过磅窗体保存时把这几项也写进打印用的 emp 行
            try
            {
                // These are text columns with no default and no UPDATE, so older emp rows hold
                // null in them.
                AccessHelper.ExecuteNonQuery(connectstring, "alter table [emp] add [danjia2] nvarchar(20),[jine2] nvarchar(20),[danjia3] nvarchar(20),[jine3] nvarchar(20),[kou3] nvarchar(20),[kou4] nvarchar(20)");
            }
            catch (Exception e)
            {
            }

            ///颜色列表
            try
            {
                // Adds per-site switches and display names for the extra deduction and price
                // fields to the Color settings table.
                string yansezidingyi = "ALTER TABLE [Color] ADD [qiyongkou3] nvarchar(4),[qiyongkou4] nvarchar(4),[qiyongdanjia2] nvarchar(4),[qiyongdanjia3] nvarchar(4),[kou3name] nvarchar(6),[kou4name] nvarchar(6),[danjia2name] nvarchar(6),[danjia3name] nvarchar(6),[jine2name] nvarchar(6),[jine3name] nvarchar(6),[ankouliang] float default 0,[haikangxieyi] nvarchar(8),[beiyongX1] nvarchar(8),[beiyongX2] nvarchar(8),[beiyongX3] nvarchar(8),[beiyongX4] nvarchar(8)";
                AccessHelper.ExecuteNonQuery(connectstring, yansezidingyi);
                // Switches start as '0' and the display names get default labels. This runs only
                // when the ALTER above succeeded, so names edited later are not overwritten.
                string yansezidingyiddd = "update Color set qiyongkou3='0',qiyongkou4='0',qiyongdanjia2='0',qiyongdanjia3='0',ankouliang=0,danjia2name='单价',danjia3name='单价',jine2name='金额', jine3name='金额',kou3name='扣三',kou4name='扣四',haikangxieyi='0', beiyongX1='0', beiyongX2='0', beiyongX3='0', beiyongX4='0'";
                AccessHelper.ExecuteNonQuery(connectstring, yansezidingyiddd);
            }
            catch (Exception e)
            {
            }


        }

        /// <summary>
        /// Built once per instance from Application.StartupPath, pointing at data\db1.mdb beside
        /// the executable and opening it through the Jet 4.0 provider with a database password.
        /// </summary>
        string bendiAccessSQL = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + Application.StartupPath + "\\data\\db1.mdb" + ";Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";

    }
    
}
