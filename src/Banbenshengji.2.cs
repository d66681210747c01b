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

        

        private void button4_Click(object sender, System.EventArgs e)
        {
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
                    while (Sqltestdrgongsiid.Read())

                    {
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
                    strgetOutMServiceID = "select count(*) from chengzhong";
                    myCommandgetOutMServiceID = new OleDbCommand(strgetOutMServiceID, myConngetOutMServiceID);
                    myConngetOutMServiceID.Open();
                    getOutMServiceID = myCommandgetOutMServiceID.ExecuteScalar().ToString();
                    myConngetOutMServiceID.Close();
                }
                catch
                {
                    getOutMServiceID = "200000";
                }
                finally
                {
                    myConngetOutMServiceID.Close();
                }
                int jilu = 0;
                progressBar1.Maximum = Int32.Parse(getOutMServiceID) + 150;
                try
                {
                    string strQueryDataMS;
                    OleDbConnection myConnAcc012;
                    OleDbCommand myCommAcc013;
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
                string getOutMService = "select id,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,";
                if (banbenhao < 9.89)
                {
                    getOutMService = getOutMService + "pinmingleibie,danweileibie,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble from chengzhong";
                }
                else if (banbenhao >= 10.39)
                {
                    getOutMService = getOutMService + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jiesuan,jiesuanriqi,jiesuanbeizhu,shangchuanshijian,shuifenkouzhong,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,yunfeidaxie,jinxiaoliushui,shijiliushui,leixing,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,fajian1,fajian2,fajian3,fajian4,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,baoguanyijian from chengzhong";
                }
                else if (banbenhao >= 10.38)//报关意见
                {
                    getOutMService = getOutMService + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jiesuan,jiesuanriqi,jiesuanbeizhu,shangchuanshijian,shuifenkouzhong,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,yunfeidaxie,jinxiaoliushui,shijiliushui,leixing,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,fajian1,fajian2,fajian3,fajian4,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,baoguanyijian from chengzhong";
                }

                else if (banbenhao >= 10.33)
                {
                    getOutMService = getOutMService + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jiesuan,jiesuanriqi,jiesuanbeizhu,shangchuanshijian,shuifenkouzhong,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,yunfeidaxie,jinxiaoliushui,shijiliushui from chengzhong";
                }
                else if (banbenhao >=10.31 )
                {
                    getOutMService = getOutMService + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan from chengzhong";
                }
                else if (banbenhao >= 10.26)
                {
                    getOutMService = getOutMService + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui from chengzhong";
                }
                else if (banbenhao >= 10.23)
                {
                    getOutMService = getOutMService + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui from chengzhong";
                }
                else if (banbenhao >= 10.18)
                {
                    getOutMService = getOutMService + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao from chengzhong";
                }
                else if (banbenhao >= 10.03 && banbenhao != 10.1)
                {
                    getOutMService = getOutMService + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie,lingkou2 from chengzhong";
                }
                else
                {
                    getOutMService = getOutMService + "zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble,zhenghao,fahuoyuan,jinedaxie from chengzhong";
                }
    
                OleDbConnection myConnget = new OleDbConnection(strDSN1);
                
                OleDbCommand myCommandget = new OleDbCommand(getOutMService, myConnget);
                myConnget.Open();
                OleDbDataReader myDataReaderget = myCommandget.ExecuteReader();
                OleDbConnection myConnsave = new OleDbConnection(mainSQL);
                myConnsave.Open();

                string setOutMService = "";
                while (myDataReaderget.Read())
                {
                    jilu++;

                    setOutMService = "INSERT INTO chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,lingkoupinming,shijikouliang,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,erpdouble";
                    if (banbenhao < 9.89)
                    {
                         setOutMService = setOutMService + ",zhenghao,zidingliushui,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                    }

                    else if (banbenhao >= 10.39)
                    {
                        setOutMService = setOutMService + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jiesuan,jiesuanriqi,jiesuanbeizhu,shangchuanshijian,shuifenkouzhong,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,yunfeidaxie,jinxiaoliushui,shijiliushui,leixing,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,fajian1,fajian2,fajian3,fajian4,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,baoguanyijian)values(";
                    }
                    else if (banbenhao >= 10.38)
                    {
                        setOutMService = setOutMService + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jiesuan,jiesuanriqi,jiesuanbeizhu,shangchuanshijian,shuifenkouzhong,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,yunfeidaxie,jinxiaoliushui,shijiliushui,leixing,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,fajian1,fajian2,fajian3,fajian4,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,baoguanyijian)values(";
                    }
                    else if (banbenhao >= 10.33)
                    {
                        setOutMService = setOutMService + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jiesuan,jiesuanriqi,jiesuanbeizhu,shangchuanshijian,shuifenkouzhong,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,yunfeidaxie,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                    }
                    else if (banbenhao >= 10.31)
                    {
                        setOutMService = setOutMService + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,zuofeishijian,fuyongshijian,xiugaishijian,bei6,bei7,shangchuan,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                    }

                    else if (banbenhao >= 10.26)
                    {
                        setOutMService = setOutMService + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,diqu,quhao,gongsi,zidingliushui,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                    }
                    else if (banbenhao >= 10.23)
                    {
                        setOutMService = setOutMService + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,yucunliushui,zidingliushui,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                    }
                    else if (banbenhao >= 10.18)
                    {
                        setOutMService = setOutMService + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,leijicheci,leijifang,leijizhong,leijijine,yuanfa,sunhao,zidingliushui,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                    }
                    else if (banbenhao >= 10.03 && banbenhao != 10.1)
                    {
                        setOutMService = setOutMService + ",zhenghao,fahuoyuan,jinedaxie,lingkou2,zidingliushui,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                    }
                    else
                    {
                        setOutMService = setOutMService + ",zhenghao,fahuoyuan,jinedaxie,zidingliushui,jinxiaoliushui,shijiliushui,tebiewenzi)values(";
                    }
                    setOutMService = setOutMService + " '"+myDataReaderget.GetValue( 1).ToString().Replace("'", "''")+"','" + myDataReaderget.GetValue(2).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(3).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(4).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(5).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(6).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(7).ToString().Replace("'", "''") + "','" + myDataReaderget.GetValue(8).ToString().Replace("'", "''") + "',";
                    setOutMService = setOutMService + "'" + myDataReaderget.GetValue(9) + "','" + myDataReaderget.GetDateTime(10) + "','" + myDataReaderget.GetDateTime(11) + "','" + myDataReaderget.GetDateTime(12) + "','" + myDataReaderget.GetValue(13) + "',";
                    if (banbenhao < 9.89)
                    {
                        setOutMService = setOutMService + "'0','0',";
                    }
                    else
                    {
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(14) + "','" + myDataReaderget.GetValue(15) + "',";
                    }
                    setOutMService = setOutMService + "'" + myDataReaderget.GetValue(16) + "','" + myDataReaderget.GetValue(17) + "',";
                    setOutMService = setOutMService + "'" + myDataReaderget.GetValue(18).ToString() + "','" + myDataReaderget.GetValue(19).ToString() + "',";
                    setOutMService = setOutMService + "'" + myDataReaderget.GetValue(20) + "',";
                    setOutMService = setOutMService + "'" + myDataReaderget.GetValue(21) + "',";
                    setOutMService = setOutMService + "'" + myDataReaderget.GetValue(22) + "',";
                    setOutMService = setOutMService + "'" + myDataReaderget.GetValue(23) + "',";
                    setOutMService = setOutMService + "'" + myDataReaderget.GetValue(24) + "',";
                    setOutMService = setOutMService + "'" + myDataReaderget.GetValue(25) + "',";
                    if (banbenhao < 9.89)
                    {
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(26).ToString() + "','" + myDataReaderget.GetValue(27).ToString() + "','" + myDataReaderget.GetValue(28) + "','" + Regex.Replace(myDataReaderget.GetString(2), @"[\u4e00-\u9fa5]", "") + "','" + myDataReaderget.GetValue(1) + "','" + myDataReaderget.GetValue(1) + "','" + myDataReaderget.GetDateTime(12).ToString("yyyy-MM-dd") + "','" + jilu.ToString().PadLeft(6, '0') + "')";
                    }
                    else if (banbenhao >= 10.39)
                    {
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(26).ToString() + "','" + myDataReaderget.GetValue(27).ToString() + "','" + myDataReaderget.GetValue(28) + "','" + myDataReaderget.GetValue(29) + "','" + myDataReaderget.GetValue(30) + "','" + myDataReaderget.GetValue(31) + "','" + myDataReaderget.GetValue(32) + "','" + myDataReaderget.GetValue(33) + "','" + myDataReaderget.GetValue(34) + "','" + myDataReaderget.GetValue(35) + "','" + myDataReaderget.GetValue(36) + "','" + myDataReaderget.GetValue(37) + "','" + myDataReaderget.GetValue(38) + "','" + myDataReaderget.GetValue(39) + "','" + myDataReaderget.GetValue(40) + "','" + myDataReaderget.GetValue(41) + "','" + myDataReaderget.GetValue(42) + "','" + myDataReaderget.GetValue(43) + "','" + myDataReaderget.GetValue(44) + "','" + myDataReaderget.GetValue(45) + "','" + myDataReaderget.GetValue(46) + "','" + myDataReaderget.GetValue(47) + "',";
                        if (myDataReaderget.GetValue(48).ToString().Trim().Length == 0)
                        {
                            setOutMService = setOutMService + "'" + myDataReaderget.GetValue(1) + "',";
                        }
                        else
                        {
                            setOutMService = setOutMService + "'" + myDataReaderget.GetValue(48) + "',";
                        }


                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(49) + "','" + myDataReaderget.GetValue(50) + "','" + myDataReaderget.GetValue(51) + "','" + myDataReaderget.GetValue(52) + "','" + myDataReaderget.GetValue(53) + "','" + myDataReaderget.GetValue(54) + "','" + myDataReaderget.GetValue(55) + "','" + myDataReaderget.GetValue(56) + "','" + myDataReaderget.GetValue(57) + "','" + myDataReaderget.GetValue(58) + "','" + myDataReaderget.GetValue(59) + "','" + myDataReaderget.GetValue(60) + "','" + myDataReaderget.GetValue(61) + "','" + myDataReaderget.GetValue(62) + "','" + myDataReaderget.GetValue(63) + "','" + myDataReaderget.GetValue(64) + "','" + myDataReaderget.GetValue(65) + "','" + myDataReaderget.GetValue(66) + "','" + myDataReaderget.GetValue(67) + "','" + myDataReaderget.GetValue(68) + "','" + myDataReaderget.GetValue(69) + "','" + myDataReaderget.GetValue(70) + "','" + myDataReaderget.GetValue(71) + "','" + myDataReaderget.GetValue(72) + "','" + myDataReaderget.GetValue(73) + "','" + myDataReaderget.GetValue(74) + "','" + myDataReaderget.GetValue(75) + "','" + myDataReaderget.GetValue(76) + "','" + myDataReaderget.GetValue(77) + "','" + myDataReaderget.GetValue(78) + "','" + myDataReaderget.GetValue(79) + "','" + myDataReaderget.GetValue(80) + "','" + myDataReaderget.GetValue(81) + "','" + jilu.ToString().PadLeft(6, '0') + "','"+myDataReaderget.GetValue(83)+"')";
            
                    }
                    else if (banbenhao >= 10.38)
                    {
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(26).ToString() + "','" + myDataReaderget.GetValue(27).ToString() + "','" + myDataReaderget.GetValue(28) + "','" + myDataReaderget.GetValue(29) + "','" + myDataReaderget.GetValue(30) + "','" + myDataReaderget.GetValue(31) + "','" + myDataReaderget.GetValue(32) + "','" + myDataReaderget.GetValue(33) + "','" + myDataReaderget.GetValue(34) + "','" + myDataReaderget.GetValue(35) + "','" + myDataReaderget.GetValue(36) + "','" + myDataReaderget.GetValue(37) + "','" + myDataReaderget.GetValue(38) + "','" + myDataReaderget.GetValue(39) + "','" + myDataReaderget.GetValue(40) + "','" + myDataReaderget.GetValue(41) + "','" + myDataReaderget.GetValue(42) + "','" + myDataReaderget.GetValue(43) + "','" + myDataReaderget.GetValue(44) + "','" + myDataReaderget.GetValue(45) + "','" + myDataReaderget.GetValue(46) + "','" + myDataReaderget.GetValue(47) + "',";
                        if (liushuiguize == "riqi"){
                            setOutMService = setOutMService + "'" + myDataReaderget.GetValue(1) + "',";
                        }else {
                             setOutMService = setOutMService + "'" + myDataReaderget.GetValue(48) + "',";
                        }
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(49) + "','" + myDataReaderget.GetValue(50) + "','" + myDataReaderget.GetValue(51) + "','" + myDataReaderget.GetValue(52) + "','" + myDataReaderget.GetValue(53) + "','" + myDataReaderget.GetValue(54) + "','" + myDataReaderget.GetValue(55) + "','" + myDataReaderget.GetValue(56) + "','" + myDataReaderget.GetValue(57) + "','" + myDataReaderget.GetValue(58) + "','" + myDataReaderget.GetValue(59) + "','" + myDataReaderget.GetValue(60) + "','" + myDataReaderget.GetValue(61) + "','" + myDataReaderget.GetValue(62) + "','" + myDataReaderget.GetValue(63) + "','" + myDataReaderget.GetValue(64) + "','" + myDataReaderget.GetValue(65) + "','" + myDataReaderget.GetValue(66) + "','" + myDataReaderget.GetDateTime(12).ToString("yyyy-MM-dd") + "','" + myDataReaderget.GetValue(68) + "','" + myDataReaderget.GetValue(69) + "','" + myDataReaderget.GetValue(70) + "','" + myDataReaderget.GetValue(71) + "','" + myDataReaderget.GetValue(72) + "','" + myDataReaderget.GetValue(73) + "','" + myDataReaderget.GetValue(74) + "','" + myDataReaderget.GetValue(75) + "','" + myDataReaderget.GetValue(76) + "','" + myDataReaderget.GetValue(77) + "','" + myDataReaderget.GetValue(78) + "','" + myDataReaderget.GetValue(79) + "','" + myDataReaderget.GetValue(80) + "','" + myDataReaderget.GetValue(81) + "','" + jilu.ToString().PadLeft(6, '0') + "','" + myDataReaderget.GetValue(83) + "')";
                    }
                    else if (banbenhao >= 10.33)
                    {
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(26).ToString() + "','" + myDataReaderget.GetValue(27).ToString() + "','" + myDataReaderget.GetValue(28) + "','" + myDataReaderget.GetValue(29) + "','" + myDataReaderget.GetValue(30) + "','" + myDataReaderget.GetValue(31) + "','" + myDataReaderget.GetValue(32) + "','" + myDataReaderget.GetValue(33) + "','" + myDataReaderget.GetValue(34) + "','" + myDataReaderget.GetValue(35) + "','" + myDataReaderget.GetValue(36) + "','" + myDataReaderget.GetValue(37) + "','" + myDataReaderget.GetValue(38) + "','" + myDataReaderget.GetValue(39) + "','" + myDataReaderget.GetValue(40) + "','" + myDataReaderget.GetValue(41) + "','" + myDataReaderget.GetValue(42) + "','" + myDataReaderget.GetValue(43) + "','" + myDataReaderget.GetValue(44) + "','" + myDataReaderget.GetValue(45) + "','" + myDataReaderget.GetValue(46) + "','" + myDataReaderget.GetValue(47) + "','" + myDataReaderget.GetValue(1) + "','" + myDataReaderget.GetValue(49) + "','" + myDataReaderget.GetValue(50) + "','" + myDataReaderget.GetValue(51) + "','" + myDataReaderget.GetValue(52) + "','" + myDataReaderget.GetValue(53) + "','" + myDataReaderget.GetValue(54) + "','" + myDataReaderget.GetValue(55) + "','" + myDataReaderget.GetValue(56) + "','" + myDataReaderget.GetValue(57) + "','" + myDataReaderget.GetValue(58) + "','" + myDataReaderget.GetValue(59) + "','" + myDataReaderget.GetValue(60) + "','" + myDataReaderget.GetValue(61) + "','" + myDataReaderget.GetValue(62) + "','" + myDataReaderget.GetValue(63) + "','" + myDataReaderget.GetValue(64) + "','" + myDataReaderget.GetValue(65) + "','" + myDataReaderget.GetValue(66) + "','" + myDataReaderget.GetDateTime(12).ToString("yyyy-MM-dd") + "','" + jilu.ToString().PadLeft(6, '0') + "')";
                    }
                    else if (banbenhao >= 10.31)
                    {
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(26).ToString() + "','" + myDataReaderget.GetValue(27).ToString() + "','" + myDataReaderget.GetValue(28) + "','" + myDataReaderget.GetValue(29) + "','" + myDataReaderget.GetValue(30) + "','" + myDataReaderget.GetValue(31) + "','" + myDataReaderget.GetValue(32) + "','" + myDataReaderget.GetValue(33) + "','" + myDataReaderget.GetValue(34) + "','" + myDataReaderget.GetValue(35) + "','" + myDataReaderget.GetValue(36) + "','" + myDataReaderget.GetValue(37) + "','" + myDataReaderget.GetValue(38) + "','" + myDataReaderget.GetValue(39) + "','" + myDataReaderget.GetValue(40) + "','" + myDataReaderget.GetValue(41) + "','" + myDataReaderget.GetValue(42) + "','" + myDataReaderget.GetValue(43) + "','" + myDataReaderget.GetValue(44) + "','" + myDataReaderget.GetValue(45) + "','" + myDataReaderget.GetValue(46) + "','" + myDataReaderget.GetValue(47) + "','" + myDataReaderget.GetValue(1) + "','" + myDataReaderget.GetValue(49) + "','" + myDataReaderget.GetValue(50) + "','" + myDataReaderget.GetValue(51) + "','" + myDataReaderget.GetValue(52) + "','" + myDataReaderget.GetValue(53) + "','" + myDataReaderget.GetValue(54) + "','" + myDataReaderget.GetValue(1) + "','" + myDataReaderget.GetDateTime(12).ToString("yyyy-MM-dd") + "','" + jilu.ToString().PadLeft(6, '0') + "')";
                    }
                    else if (banbenhao >= 10.26)
                    {
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(26).ToString() + "','" + myDataReaderget.GetValue(27).ToString() + "','" + myDataReaderget.GetValue(28) + "','" + myDataReaderget.GetValue(29) + "','" + myDataReaderget.GetValue(30) + "','" + myDataReaderget.GetValue(31) + "','" + myDataReaderget.GetValue(32) + "','" + myDataReaderget.GetValue(33) + "','" + myDataReaderget.GetValue(34) + "','" + myDataReaderget.GetValue(35) + "','" + myDataReaderget.GetValue(36) + "','" + myDataReaderget.GetValue(37) + "','" + myDataReaderget.GetValue(38) + "','" + myDataReaderget.GetValue(39) + "','" + myDataReaderget.GetValue(40) + "','" + myDataReaderget.GetValue(41) + "','" + myDataReaderget.GetValue(42) + "','" + myDataReaderget.GetValue(43) + "','" + myDataReaderget.GetValue(44) + "','" + myDataReaderget.GetValue(45) + "','" + myDataReaderget.GetValue(46) + "','" + myDataReaderget.GetValue(47) + "','" + myDataReaderget.GetValue(48) + "','" + myDataReaderget.GetValue(1) + "','" + myDataReaderget.GetDateTime(12).ToString("yyyy-MM-dd") + "','" + jilu.ToString().PadLeft(6, '0') + "')";
                    }
                    else if (banbenhao >= 10.23)
                    {
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(26).ToString() + "','" + myDataReaderget.GetValue(27).ToString() + "','" + myDataReaderget.GetValue(28) + "','" + myDataReaderget.GetValue(29) + "','" + myDataReaderget.GetValue(30) + "','" + myDataReaderget.GetValue(31) + "','" + myDataReaderget.GetValue(32) + "','" + myDataReaderget.GetValue(33) + "','" + myDataReaderget.GetValue(34) + "','" + myDataReaderget.GetValue(35) + "','" + myDataReaderget.GetValue(36) + "','" + myDataReaderget.GetValue(37) + "','" + myDataReaderget.GetValue(38) + "','" + myDataReaderget.GetValue(39) + "','" + myDataReaderget.GetValue(1) + "','" + myDataReaderget.GetValue(1) + "','" + myDataReaderget.GetDateTime(12).ToString("yyyy-MM-dd") + "','" + jilu.ToString().PadLeft(6, '0') + "')";
                    }
                    else if (banbenhao >= 10.18)
                    {
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(26).ToString() + "','" + myDataReaderget.GetValue(27).ToString() + "','" + myDataReaderget.GetValue(28) + "','" + myDataReaderget.GetValue(29) + "','" + myDataReaderget.GetValue(30) + "','" + myDataReaderget.GetValue(31) + "','" + myDataReaderget.GetValue(32) + "','" + myDataReaderget.GetValue(33) + "','" + myDataReaderget.GetValue(34) + "','" + myDataReaderget.GetValue(35) + "','" + myDataReaderget.GetValue(36) + "','" + myDataReaderget.GetValue(37) + "','" + myDataReaderget.GetValue(38) + "','" + myDataReaderget.GetValue(1) + "','" + myDataReaderget.GetValue(1) + "','" + myDataReaderget.GetDateTime(12).ToString("yyyy-MM-dd") + "','" + jilu.ToString().PadLeft(6, '0') + "')";
                    }
                    else if (banbenhao >= 10.03 && banbenhao != 10.1)
                    {
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(26).ToString() + "','" + myDataReaderget.GetValue(27).ToString() + "','" + myDataReaderget.GetValue(28) + "','" + myDataReaderget.GetValue(29) + "','" + myDataReaderget.GetValue(30) + "','" + myDataReaderget.GetValue(31) + "','" + myDataReaderget.GetValue(32) + "','" + myDataReaderget.GetValue(1) + "','" + myDataReaderget.GetValue(1) + "','" + myDataReaderget.GetDateTime(12).ToString("yyyy-MM-dd") + "','" + jilu.ToString().PadLeft(6, '0') + "')";
                    }

                    else
                    {
                        setOutMService = setOutMService + "'" + myDataReaderget.GetValue(26).ToString() + "','" + myDataReaderget.GetValue(27).ToString() + "','" + myDataReaderget.GetValue(28) + "','" + Regex.Replace(myDataReaderget.GetString(2), @"[\u4e00-\u9fa5]", "") + "','" + myDataReaderget.GetValue(30) + "','" + myDataReaderget.GetValue(31) + "','" + myDataReaderget.GetValue(1) + "','" + myDataReaderget.GetValue(1) + "','" + myDataReaderget.GetDateTime(12).ToString("yyyy-MM-dd") + "','" + jilu.ToString().PadLeft(6, '0') + "')";
                    }
                
                    progressBar1.Value = jilu;
                    OleDbCommand myCommandsave = new OleDbCommand(setOutMService, myConnsave);
                    myCommandsave.ExecuteNonQuery();
                }
                myConnget.Close();
                myConnsave.Close();
                MessageBox.Show("过磅记录合并成功！重新登陆程序！");
              
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }

        }

    }
}
