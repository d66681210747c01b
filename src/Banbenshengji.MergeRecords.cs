/*
 * Copies every weighing record from an older Access database (the file in textBox1, opened through
 * strDSN1) into the new database named by mainSQL, and adjusts the columns to the old file's
 * version. button4_Click does this in one pass, whether the 确定 button or zhixing starts it. It
 * checks for Jet, reads banbenhao, counts the old rows to size the progress bar and patches some
 * old rows in place. It then builds a SELECT for that version and, for each row, a matching
 * INSERT. The SELECT chain and both INSERT chains must use the same version thresholds, because
 * each GetValue index is a position in the SELECT list chosen for that version.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO.Ports;
using System.Media;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;

namespace JALBELIO
{
    public partial class Banbenshengji : ImeForm { 

        

        /// <summary>
        /// The inner try blocks ignore their own errors, so a failed version read, count or patch
        /// does not stop the copy. Any error during the copy itself ends in the outer catch.
        /// </summary>
        private void button4_Click(object sender, System.EventArgs e)
        {
            // Without Jet the OleDb calls below cannot run, so the merge stops here before any
            // connection is created.
            if (!AccessHelper.JetKeyong)
            {
                MessageBox.Show(AccessHelper.JetTishi, "提示!");
                return;
            }
            try
            {
                try
                {
                    string spgongsiid;
                    spgongsiid = "select banbenhao from Gongsi";

                    OleDbConnection Sqlconnectiongongsiid = new OleDbConnection(strDSN1);

                    OleDbCommand Sqlcommandgongsiid = new OleDbCommand(spgongsiid, Sqlconnectiongongsiid);
                    Sqlconnectiongongsiid.Open();
                    OleDbDataReader Sqltestdrgongsiid = Sqlcommandgongsiid.ExecuteReader();
                    // If Gongsi has several rows, the loop keeps the value from the last one. If
                    // this read fails, banbenhao keeps whatever it held before: 0 on a fresh form,
                    // which takes the below-9.89 branches further down.
                    while (Sqltestdrgongsiid.Read())

                    {
                        // Double.Parse throws on an empty or non-numeric banbenhao; control then
                        // goes to the empty catch and banbenhao stays unchanged.
                        banbenhao = Double.Parse(Sqltestdrgongsiid.GetValue(0).ToString());

                    }
                    Sqltestdrgongsiid.Close();
                    Sqlconnectiongongsiid.Close();
                }
                catch
                {
                }
                string getOutMServiceID = "0";
                OleDbConnection myConngetOutMServiceID = new OleDbConnection(strDSN1);
               
                try
                {
                  
                    string strgetOutMServiceID;
                    OleDbCommand myCommandgetOutMServiceID;
                    // The count includes the 预存 rows that are patched next, so it covers every row
                    // the copy loop will read.
                    strgetOutMServiceID = "select count(*) from chengzhong";
                    myCommandgetOutMServiceID = new OleDbCommand(strgetOutMServiceID, myConngetOutMServiceID);
                    myConngetOutMServiceID.Open();
                    getOutMServiceID = myCommandgetOutMServiceID.ExecuteScalar().ToString();
                    myConngetOutMServiceID.Close();
                }
                catch
                {
                    // If the count fails, the progress bar maximum falls back to 200000 + 150 =
                    // 200150, and the copy still goes ahead.
                    getOutMServiceID = "200000";
                }
                finally
                {
                    // This Close also covers the path where the exception skipped the Close inside
                    // try; closing an OleDbConnection that is already closed is allowed.
                    myConngetOutMServiceID.Close();
                }
                int jilu = 0;
                // The maximum is the row count plus 150. With 1200 old rows it is 1350; jilu goes
                // up by one per copied row and reaches at most 1200, so the bar does not fill
                // completely at the end.
                progressBar1.Maximum = Int32.Parse(getOutMServiceID) + 150;
                try
                {
                    string strQueryDataMS;
                    OleDbConnection myConnAcc012;
                    OleDbCommand myCommAcc013;
                    // This UPDATE runs on the old database, not the new one. Every row whose
                    // liushuihao contains 预存 gets danjia, shijikouliang, lingkou, shizhong and
                    // feiyong2 set to '0' and bei1 set to one space, and is then copied with these
                    // values. A failure is ignored.
                    strQueryDataMS = "UPDATE chengzhong set danjia='0',shijikouliang='0',lingkou='0',shizhong='0',feiyong2='0',bei1=' ' where liushuihao like '%预存%'";
                    myConnAcc012 = new OleDbConnection(strDSN1);
                    myCommAcc013 = new OleDbCommand(strQueryDataMS, myConnAcc012);
                    myConnAcc012.Open();
                    myCommAcc013.ExecuteNonQuery();
                    myConnAcc012.Close();
                }

                catch
                {


                }
              
              // Only for old versions up to and including 10.38: rows whose zhefangxishu is an
              // empty string, but not NULL, get zhefangxishu and fangliang set to '0' in the old
              // file before they are read.
              if (banbenhao <= 10.38)
                {
                    try
                    {
                        string strQueryDataMS0;
                        OleDbConnection myConnAcc0120;
                        OleDbCommand myCommAcc0130;
                        strQueryDataMS0 = "UPDATE chengzhong set zhefangxishu='0',fangliang='0' where zhefangxishu=''";
                        myConnAcc0120 = new OleDbConnection(strDSN1);
                        myCommAcc0130 = new OleDbCommand(strQueryDataMS0, myConnAcc0120);
                        myConnAcc0120.Open();
                        myCommAcc0130.ExecuteNonQuery();
                        myConnAcc0120.Close();
                    }

                    catch
                    {


                    }
                }
                // Positions 0 to 13 are the same for every version: id 0, liushuihao 1, chehao 2,
                // maozhongshijian 10, pizhongshijian 11, riqi 12 and daxie 13. The INSERT code
                // reads values by these positions, so adding a column to this shared start would
                // shift every index after it.
                string getOutMService = "select id,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,";
                // Below 9.89 the old table has pinmingleibie and danweileibie at positions 14 and
                // 15 in place of zhefangxishu and fangliang, and the list stops at erpdouble,
                // position 28.
                if (banbenhao < 9.89)
                {
                    getOutMService = getOutMService + "pinmingleibie,danweileibie,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble from chengzhong";
                }
                else if (banbenhao >= 10.39)
                {
                    // From 10.39 the full list is read, up to baoguanyijian at 83. In this list
                    // zidingliushui is 48, jinxiaoliushui 66, shijiliushui 67 and tebiewenzi 82.
                    getOutMService = getOutMService + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jiesuan,jiesuanriqi,jiesuanbeizhu,shangchuanshijian,shuifenkouzhong,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,yunfeidaxie,jinxiaoliushui,shijiliushui,leixing,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,fajian1,fajian2,fajian3,fajian4,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,baoguanyijian from chengzhong";
                }
                else if (banbenhao >= 10.38)//报关意见
                {
                    // This branch selects exactly the same columns as 10.39; the two versions
                    // differ only in how their INSERT values are built.
                    getOutMService = getOutMService + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jiesuan,jiesuanriqi,jiesuanbeizhu,shangchuanshijian,shuifenkouzhong,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,yunfeidaxie,jinxiaoliushui,shijiliushui,leixing,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,fajian1,fajian2,fajian3,fajian4,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,baoguanyijian from chengzhong";
                }

                else if (banbenhao >= 10.33)
                {
                    // From 10.33 up to below 10.38 the list ends at shijiliushui, position 67.
                    getOutMService = getOutMService + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jiesuan,jiesuanriqi,jiesuanbeizhu,shangchuanshijian,shuifenkouzhong,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,yunfeidaxie,jinxiaoliushui,shijiliushui from chengzhong";
                }
                else if (banbenhao >=10.31 )
                {
                    // From 10.31 the list ends at shangchuan, position 54.
                    getOutMService = getOutMService + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan from chengzhong";
                }
                else if (banbenhao >= 10.26)
                {
                    // From 10.26 the list ends at zidingliushui, position 48.
                    getOutMService = getOutMService + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui from chengzhong";
                }
                else if (banbenhao >= 10.23)
                {
                    // From 10.23 the list ends at yucunliushui, position 39.
                    getOutMService = getOutMService + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui from chengzhong";
                }
                else if (banbenhao >= 10.18)
                {
                    // From 10.18 the list ends at sunhao, position 38.
                    getOutMService = getOutMService + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao from chengzhong";
                }
                else if (banbenhao >= 10.03 && banbenhao != 10.1)
                {
                    // From 10.03 the list ends at lingkou2, position 32; a version of exactly 10.1
                    // fails the condition and falls to the else branch.
                    getOutMService = getOutMService + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2 from chengzhong";
                }
                else
                {
                    // The else branch takes versions from 9.89 up to below 10.03, and also exactly
                    // 10.1, and reads up to jinedaxie, position 31. For example, 9.95 and 10.1
                    // both land here.
                    getOutMService = getOutMService + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie from chengzhong";
                }
    
                OleDbConnection myConnget = new OleDbConnection(strDSN1);
                
                OleDbCommand myCommandget = new OleDbCommand(getOutMService, myConnget);
                myConnget.Open();
                // The reader returns rows one at a time as Read advances.
                OleDbDataReader myDataReaderget = myCommandget.ExecuteReader();
                // The reader on the old file stays open while each row is inserted through this
                // second connection, so both files stay open for the whole loop.
                OleDbConnection myConnsave = new OleDbConnection(mainSQL);
                myConnsave.Open();

                string setOutMService = "";
                while (myDataReaderget.Read())
                {
                    // jilu is raised before the row is built, so the first copied row gets counter
                    // 1, written as 000001. PadLeft only pads, so counts above 999999 give seven
                    // digits.
                    jilu++;

                    // These 28 columns are common to every version. id, at position 0, is read but
                    // never inserted, so the old id values are not carried over.
                    setOutMService = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble";
                    // Each branch here must name exactly as many columns as the VALUES branch for
                    // the same version supplies.
                    if (banbenhao < 9.89)
                    {
                         // Below 9.89 the old file has none of these five columns, so the VALUES
                         // part builds them from chehao, liushuihao, riqi and the counter.
                         setOutMService = setOutMService + ",zhenghao,zidingliushui,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                    }

                    else if (banbenhao >= 10.39)
                    {
                        // From 10.39 every column of the full list is written. zidingliushui and
                        // tebiewenzi follow the rules in the matching VALUES branch.
                        setOutMService = setOutMService + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jiesuan,jiesuanriqi,jiesuanbeizhu,shangchuanshijian,shuifenkouzhong,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,yunfeidaxie,jinxiaoliushui,shijiliushui,leixing,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,fajian1,fajian2,fajian3,fajian4,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,baoguanyijian)values(";
                    }
                    else if (banbenhao >= 10.38)
                    {
                        // 10.38 names the same insert columns as 10.39.
                        setOutMService = setOutMService + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jiesuan,jiesuanriqi,jiesuanbeizhu,shangchuanshijian,shuifenkouzhong,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,yunfeidaxie,jinxiaoliushui,shijiliushui,leixing,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,fajian1,fajian2,fajian3,fajian4,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,baoguanyijian)values(";
                    }
                    else if (banbenhao >= 10.33)
                    {
                        // For 10.33 the list stops at shijiliushui and then tebiewenzi, and leaves
                        // out leixing through baoguanyijian.
                        setOutMService = setOutMService + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jiesuan,jiesuanriqi,jiesuanbeizhu,shangchuanshijian,shuifenkouzhong,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,yunfeidaxie,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                    }
                    else if (banbenhao >= 10.31)
                    {
                        // For 10.31 the shangchuan group is followed directly by jinxiaoliushui,
                        // shijiliushui and tebiewenzi, which this old layout does not select.
                        setOutMService = setOutMService + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                    }

                    else if (banbenhao >= 10.26)
                    {
                        // For 10.26 the copied run ends at gongsi, followed by the four derived
                        // columns.
                        setOutMService = setOutMService + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                    }
                    else if (banbenhao >= 10.23)
                    {
                        // For 10.23 the copied run ends at yucunliushui.
                        setOutMService = setOutMService + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,zidingliushui,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                    }
                    else if (banbenhao >= 10.18)
                    {
                        // For 10.18 the copied run ends at sunhao.
                        setOutMService = setOutMService + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,zidingliushui,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                    }
                    else if (banbenhao >= 10.03 && banbenhao != 10.1)
                    {
                        // For 10.03 and later (except 10.1), lingkou2 is the only column added to
                        // zhenghao, fahuoyuan and jinedaxie before the derived columns.
                        setOutMService = setOutMService + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,zidingliushui,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                    }
                    else
                    {
                        // This layout lists zhenghao, fahuoyuan and jinedaxie, then the four
                        // derived columns.
                        setOutMService = setOutMService + ",zhenghao,fahuoyuan,jinedaxie,zidingliushui,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                    }
                    // Each value is written as a quoted text literal with every single quote
                    // doubled, so a liushuihao A'1 is sent as 'A''1'. Positions 1 to 8 fill
                    // liushuihao through maozhongsibang.
                    setOutMService = setOutMService + " '"+myDataReaderget.GetValue( 1).ToString().Replace("'", "''")+"','" + myDataReaderget.GetValue(2).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(3).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(4).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(5).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(6).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(7).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(8).ToString().Replace("'", "''") + "',";
                    // GetDateTime on maozhongshijian, pizhongshijian and riqi throws if a value is
                    // NULL or not a date, which ends the merge in the outer catch. The dates are
                    // written in DateTime's default text form for the current culture.
                    setOutMService = setOutMService + "'" + myDataReaderget.GetValue(9).ToString().Replace("'", "''") + "','" + myDataReaderget.GetDateTime(10) + "','" + myDataReaderget.GetDateTime(11) + "','" + myDataReaderget.GetDateTime(12) + "','" + myDataReaderget.GetValue(13).ToString().Replace("'", "''") + "',";
                    if (banbenhao < 9.89)
                    {
                        // Files below 9.89 have no zhefangxishu or fangliang, so both get '0';
                        // positions 14 and 15 (pinmingleibie and danweileibie) are not copied.
                        setOutMService = setOutMService + "'0','0',";
                    }
                    else
                    {
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(14).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(15).ToString().Replace("'", "''") + "',";
                    }
                    // Positions 16 to 25, feiyong through feiyong2, are at the same place in every
                    // SELECT list, so every version copies them the same way.
                    setOutMService = setOutMService + "'" + myDataReaderget.GetValue(16).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(17).ToString().Replace("'", "''") + "',";
                    setOutMService = setOutMService + "'" + myDataReaderget.GetValue(18).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(19).ToString().Replace("'", "''") + "',";
                    setOutMService = setOutMService + "'" + myDataReaderget.GetValue(20).ToString().Replace("'", "''") + "',";
                    setOutMService = setOutMService + "'" + myDataReaderget.GetValue(21).ToString().Replace("'", "''") + "',";
                    setOutMService = setOutMService + "'" + myDataReaderget.GetValue(22).ToString().Replace("'", "''") + "',";
                    setOutMService = setOutMService + "'" + myDataReaderget.GetValue(23).ToString().Replace("'", "''") + "',";
                    setOutMService = setOutMService + "'" + myDataReaderget.GetValue(24).ToString().Replace("'", "''") + "',";
                    setOutMService = setOutMService + "'" + myDataReaderget.GetValue(25).ToString().Replace("'", "''") + "',";
                    if (banbenhao < 9.89)
                    {
                        // zhenghao is chehao with every character in the regex range removed, so a
                        // plate 京A12345 becomes A12345. zidingliushui and jinxiaoliushui both copy
                        // liushuihao, shijiliushui is riqi as yyyy-MM-dd, and tebiewenzi is the
                        // counter. GetString(2) throws when chehao is NULL.
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(26).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(27).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(28).ToString().Replace("'", "''") + "','" + Regex.Replace(myDataReaderget.GetString(2), @"[\u4e00-\u9fa5]", "").Replace("'", "''") + "','" + myDataReaderget.GetValue(1).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(1).ToString().Replace("'", "''") + "','" + myDataReaderget.GetDateTime(12).ToString("yyyy-MM-dd") + "','" + jilu.ToString().PadLeft(6, '0') + "')";
                    }
                    else if (banbenhao >= 10.39)
                    {
                        // Positions 26 to 47, bei2 through gongsi, are copied unchanged.
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(26).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(27).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(28).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(29).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(30).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(31).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(32).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(33).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(34).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(35).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(36).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(37).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(38).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(39).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(40).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(41).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(42).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(43).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(44).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(45).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(46).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(47).ToString().Replace("'", "''") + "',";
                        // A zidingliushui that is empty or only spaces is replaced by liushuihao;
                        // for example, a row with liushuihao A100 and a blank zidingliushui gets
                        // A100.
                        if (myDataReaderget.GetValue(48).ToString().Trim().Length == 0)
                        {
                            setOutMService = setOutMService + "'" + myDataReaderget.GetValue(1).ToString().Replace("'", "''") + "',";
                        }
                        else
                        {
                            setOutMService = setOutMService + "'" + myDataReaderget.GetValue(48).ToString().Replace("'", "''") + "',";
                        }


                        // Positions 49 to 81 are copied unchanged. The old tebiewenzi at 82 is
                        // skipped and the counter written in its place, and baoguanyijian comes
                        // from 83.
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(49).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(50).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(51).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(52).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(53).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(54).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(55).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(56).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(57).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(58).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(59).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(60).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(61).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(62).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(63).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(64).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(65).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(66).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(67).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(68).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(69).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(70).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(71).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(72).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(73).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(74).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(75).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(76).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(77).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(78).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(79).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(80).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(81).ToString().Replace("'", "''") + "','" + jilu.ToString().PadLeft(6, '0') + "','"+myDataReaderget.GetValue(83).ToString().Replace("'", "''")+"')";
            
                    }
                    else if (banbenhao >= 10.38)
                    {
                        // The values match 10.39 up to gongsi; only zidingliushui and shijiliushui
                        // are chosen differently.
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(26).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(27).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(28).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(29).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(30).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(31).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(32).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(33).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(34).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(35).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(36).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(37).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(38).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(39).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(40).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(41).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(42).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(43).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(44).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(45).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(46).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(47).ToString().Replace("'", "''") + "',";
                        // When liushuiguize, read from Form1denglu.main, is "riqi", zidingliushui
                        // takes liushuihao. Any other rule keeps the old zidingliushui at 48, even
                        // when it is blank.
                        if (liushuiguize == "riqi"){
                            setOutMService = setOutMService + "'" + myDataReaderget.GetValue(1).ToString().Replace("'", "''") + "',";
                        }else {
                             setOutMService = setOutMService + "'" + myDataReaderget.GetValue(48).ToString().Replace("'", "''") + "',";
                        }
                        // shijiliushui (position 67) is not copied but rebuilt from riqi as
                        // yyyy-MM-dd, and the old tebiewenzi at 82 again gives way to the counter.
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(49).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(50).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(51).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(52).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(53).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(54).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(55).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(56).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(57).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(58).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(59).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(60).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(61).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(62).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(63).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(64).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(65).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(66).ToString().Replace("'", "''") + "','" + myDataReaderget.GetDateTime(12).ToString("yyyy-MM-dd") + "','" + myDataReaderget.GetValue(68).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(69).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(70).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(71).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(72).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(73).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(74).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(75).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(76).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(77).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(78).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(79).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(80).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(81).ToString().Replace("'", "''") + "','" + jilu.ToString().PadLeft(6, '0') + "','" + myDataReaderget.GetValue(83).ToString().Replace("'", "''") + "')";
                    }
                    else if (banbenhao >= 10.33)
                    {
                        // This layout reads no leixing or later columns. After 26 to 47,
                        // zidingliushui always takes liushuihao, 49 to 66 are copied, shijiliushui
                        // is rebuilt from riqi and tebiewenzi gets the counter.
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(26).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(27).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(28).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(29).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(30).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(31).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(32).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(33).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(34).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(35).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(36).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(37).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(38).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(39).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(40).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(41).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(42).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(43).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(44).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(45).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(46).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(47).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(1).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(49).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(50).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(51).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(52).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(53).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(54).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(55).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(56).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(57).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(58).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(59).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(60).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(61).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(62).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(63).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(64).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(65).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(66).ToString().Replace("'", "''") + "','" + myDataReaderget.GetDateTime(12).ToString("yyyy-MM-dd") + "','" + jilu.ToString().PadLeft(6, '0') + "')";
                    }
                    else if (banbenhao >= 10.31)
                    {
                        // After 26 to 47 and zidingliushui from liushuihao, positions 49 to 54 run
                        // to shangchuan. jinxiaoliushui also takes liushuihao, because this layout
                        // selects no such column.
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(26).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(27).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(28).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(29).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(30).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(31).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(32).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(33).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(34).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(35).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(36).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(37).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(38).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(39).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(40).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(41).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(42).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(43).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(44).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(45).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(46).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(47).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(1).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(49).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(50).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(51).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(52).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(53).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(54).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(1).ToString().Replace("'", "''") + "','" + myDataReaderget.GetDateTime(12).ToString("yyyy-MM-dd") + "','" + jilu.ToString().PadLeft(6, '0') + "')";
                    }
                    else if (banbenhao >= 10.26)
                    {
                        // 10.26 is the oldest layout whose own zidingliushui, at position 48, is
                        // copied; jinxiaoliushui takes liushuihao.
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(26).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(27).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(28).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(29).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(30).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(31).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(32).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(33).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(34).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(35).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(36).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(37).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(38).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(39).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(40).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(41).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(42).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(43).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(44).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(45).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(46).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(47).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(48).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(1).ToString().Replace("'", "''") + "','" + myDataReaderget.GetDateTime(12).ToString("yyyy-MM-dd") + "','" + jilu.ToString().PadLeft(6, '0') + "')";
                    }
                    else if (banbenhao >= 10.23)
                    {
                        // Positions 26 to 39 run to yucunliushui, and both zidingliushui and
                        // jinxiaoliushui take liushuihao.
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(26).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(27).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(28).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(29).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(30).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(31).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(32).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(33).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(34).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(35).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(36).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(37).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(38).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(39).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(1).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(1).ToString().Replace("'", "''") + "','" + myDataReaderget.GetDateTime(12).ToString("yyyy-MM-dd") + "','" + jilu.ToString().PadLeft(6, '0') + "')";
                    }
                    else if (banbenhao >= 10.18)
                    {
                        // Positions 26 to 38 run to sunhao, and the derived columns follow as in
                        // the 10.23 branch.
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(26).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(27).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(28).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(29).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(30).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(31).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(32).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(33).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(34).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(35).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(36).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(37).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(38).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(1).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(1).ToString().Replace("'", "''") + "','" + myDataReaderget.GetDateTime(12).ToString("yyyy-MM-dd") + "','" + jilu.ToString().PadLeft(6, '0') + "')";
                    }
                    else if (banbenhao >= 10.03 && banbenhao != 10.1)
                    {
                        // Positions 26 to 32 run to lingkou2, and the derived columns follow as
                        // above.
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(26).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(27).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(28).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(29).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(30).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(31).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(32).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(1).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(1).ToString().Replace("'", "''") + "','" + myDataReaderget.GetDateTime(12).ToString("yyyy-MM-dd") + "','" + jilu.ToString().PadLeft(6, '0') + "')";
                    }

                    else
                    {
                        // Here the old zhenghao at 29 is not copied: zhenghao is rebuilt from
                        // chehao with the range's characters removed, as in the below-9.89 branch,
                        // while fahuoyuan and jinedaxie come from 30 and 31.
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(26).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(27).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(28).ToString().Replace("'", "''") + "','" + Regex.Replace(myDataReaderget.GetString(2), @"[\u4e00-\u9fa5]", "").Replace("'", "''") + "','" + myDataReaderget.GetValue(30).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(31).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(1).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(1).ToString().Replace("'", "''") + "','" + myDataReaderget.GetDateTime(12).ToString("yyyy-MM-dd") + "','" + jilu.ToString().PadLeft(6, '0') + "')";
                    }
                
                    // Setting Value above progressBar1.Maximum throws, which would end the loop in
                    // the outer catch; with an accurate count, jilu stays below it.
                    progressBar1.Value = jilu;
                    OleDbCommand myCommandsave = new OleDbCommand(setOutMService, myConnsave);
                    // Each INSERT runs on its own with no transaction around the loop, so rows
                    // written before an error stay in the new database.
                    myCommandsave.ExecuteNonQuery();
                }
                myConnget.Close();
                myConnsave.Close();
                // The message tells the user to log in to the program again.
                MessageBox.Show("过磅记录合并成功！重新登陆程序！");
              
            }
            catch (Exception ex)
            {
                // An exception from the SELECT, from building a row or from an INSERT ends up here
                // and is shown by its message alone.
                MessageBox.Show(ex.Message);

            }

        }

    }
}
