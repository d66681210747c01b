using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace JALBELIO
{
    public partial class Ellanor123 : ImeForm
    {
        private void baocunhanshu()
        {
            try
            {
                if (Form1denglu.main.qiyongkouhuokuan != "0")
                    label39.Text = textBox51.Text;
                label21.Visible = true;
                label22.Visible = true;
                label23.Visible = true;
                if (Form1denglu.main.qiyonglingkou != "0")
                    label38.Visible = true;
                Form1denglu.main.youcaozuo = true;
                if (label39.Text.Trim().Length == 0)
                {
                    label39.Text = "0";
                }
                if (label38.Text.Trim().Length == 0)
                {
                    label38.Text = "0";
                }
                if (textBox5.Text.Trim().Length == 0)
                {
                    textBox5.Text = "0";
                }
                if (textBox4.Text.Trim().Length == 0)
                {
                    textBox4.Text = "0";
                }
                if (textBox11.Text.Trim().Length == 0)
                {
                    textBox11.Text = "0";
                }
                string a = "";
                if (CardNumberLabel.Text.Trim().Length == 0)
                    a = "_";
                else
                    a = CardNumberLabel.Text.Trim();
                if (textBox9.Text.Trim().Length == 0)
                {
                    textBox9.Text = "0";
                }
                if (textBox12.Text.Trim().Length == 0)
                {
                    textBox12.Text = "0";
                }
                if (textBox6.Text.Trim().Length == 0)
                {
                    textBox6.Text = "0";
                }
                if (textBox7.Text.Trim().Length == 0)
                {
                    textBox7.Text = "0";
                }
                if (textBox37.Text.Trim().Length == 0)
                {
                    textBox37.Text = "0";
                }
                if (textBox39.Text.Trim().Length == 0)
                {
                    textBox39.Text = "0";
                }
                if (textBox2.Text.Trim().Length == 0)
                {
                    textBox2.Text = "0";
                }
                if (textBox41.Text.Trim().Length == 0)
                {
                    textBox41.Text = "0";
                }
                if (textBox12.Text.Trim().Length == 0)
                {
                    textBox12.Text = "0";
                }
                if (Form1denglu.main.ankoubiaoji)
                {
                    if (ankoujieguo == 0)
                    {
                        ankoujieguo = Form1denglu.main.kouleduoshao;
                    }
                }
                if (maopi == "mz" && Form1denglu.main.bjingB == "11")
                {
                    try
                    {
                        if (label23.Text.Trim().Length == 0 || Convert.ToDouble(label23.Text) <= 0)
                        {
                            ZeroWeightDialog tonggot = new ZeroWeightDialog();
                            tonggot.ShowDialog();
                            return;
                        }
                    }
                    catch
                    {
                    }
                }

                double yo = 0;
                if (Form1denglu.main.wulianxiao == "重量" && Form1denglu.main.kgdun == "吨")
                {
                    yo = double.Parse(textBox2.Text.Trim()) * 1000;
                }
                else
                {
                    yo = double.Parse(textBox2.Text.Trim());
                }

                string chepaio = "";
                chepaio = chehaoBox.Text.Trim() + textBox3.Text.Trim();
                if (((label23.Text.Length > 0 && double.Parse(label23.Text) > 0)) || (Form1denglu.main.shoufeimoshi2 == "0" && maopi == "mz" && comboBox4.Text.Trim() == "代磅收费"))
                {
                    #region 保存成功
                    bool camerabaocun = false;
                    if (Form1denglu.main.shoufeimoshi2 == "0" && maopi == "mz" && comboBox4.Text.Trim() == "代磅收费")
                    {
                        textBox1.Text = "0";
                        label38.Text = "0";
                        label23.Text = "0";
                        camerabaocun = true;
                        pizhongsibangl.Text = Form1denglu.main.name;
                        maozhongsibangl.Text = Form1denglu.main.name;
                        pizhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        maozhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    label2.Text = "过磅单";
                    if (Form1denglu.main.shijianqidian.Length > 0)
                    {
                        if (originalFreightUpper.Contains("毛重"))
                        {
                            Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + originalFreightUpper;
                        }
                        else if (originalFreightUpper.Contains("皮重"))
                        {
                            Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + originalFreightUpper;
                        }
                        else if (maopi == "mz")
                        {
                            Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + originalFreightUpper;
                        }
                        else
                        {
                            Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + originalFreightUpper;
                        }
                    }
                    else
                    {
                        DateTime yoj = DateTime.Now.AddMinutes(-1);
                        if (originalFreightUpper.Contains("毛重"))
                        {
                            Form1denglu.main.shijianqidian = "皮重" + yoj.ToString("yyyy-MM-dd HH:mm:ss") + originalFreightUpper;
                        }
                        else if (originalFreightUpper.Contains("皮重"))
                        {
                            Form1denglu.main.shijianqidian = "毛重" + yoj.ToString("yyyy-MM-dd HH:mm:ss") + originalFreightUpper;
                        }
                        else if (maopi == "mz")
                        {
                            Form1denglu.main.shijianqidian = "毛重" + yoj.ToString("yyyy-MM-dd HH:mm:ss") + originalFreightUpper;
                        }
                        else
                        {
                            Form1denglu.main.shijianqidian = "皮重" + yoj.ToString("yyyy-MM-dd HH:mm:ss") + originalFreightUpper;
                        }
                    }
                    if (Form1denglu.main.shijianqidian.Length > 46)
                    {
                        Form1denglu.main.shijianqidian = "零";
                    }
                    #region 记录同时存皮重
                    try
                    {
                        if (Form1denglu.main.qiyongshurupizhong == "1" && label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) != 0 && serialNumberLabel.Text.Trim().Length == 0)
                        {
                            camerabaocun = true;
                            pizhongsibangl.Text = Form1denglu.main.name;
                            maozhongsibangl.Text = Form1denglu.main.name;
                            pizhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            maozhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }
                    catch
                    {
                    }
                    #endregion
                    #region 统计
                    double leijicishu = 0;
                    double leijizhongliang = 0;
                    double leijifangliang = 0;
                    double leijijines = 0;
                    if (Form1denglu.main.qiyongtongji == "1")
                    {
                        if (Form1denglu.main.tongjifangshi == "pinming" && comboBox2.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("您启用了按" + Form1denglu.main.pinmingname + "累计，但没选择" + Form1denglu.main.pinmingname + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else if (Form1denglu.main.tongjifangshi == "danwei" && comboBox3.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("您启用了按" + Form1denglu.main.danweiname + "累计，但没选择" + Form1denglu.main.danweiname + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else if (Form1denglu.main.tongjifangshi == "guige" && comboBox4.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("您启用了按" + Form1denglu.main.guigename + "累计，但没选择" + Form1denglu.main.guigename + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else if (Form1denglu.main.tongjifangshi == "bei1" && comboBox5.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("您启用了按" + Form1denglu.main.bei1name + "累计，但没选择" + Form1denglu.main.bei1name + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else if (Form1denglu.main.tongjifangshi == "bei2" && comboBox6.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("您启用了按" + Form1denglu.main.bei2name + "累计，但没选择" + Form1denglu.main.bei2name + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else
                        {
                            try
                            {
                                string strSQL3;
                                strSQL3 = "select count(*),sum(shizhong),sum(fangliang),sum(feiyong) from chengzhong where ";
                                if (Form1denglu.main.suodingmaopi == "1")
                                {
                                    strSQL3 += " jingzhong > 0 ";
                                }
                                else
                                {
                                    strSQL3 += " wancheng='1' ";
                                }
                                if (Form1denglu.main.tongjifangshi == "pinming")
                                {
                                    strSQL3 = strSQL3 + "and pinming = '" + comboBox2.Text.Trim() + "' ";
                                }
                                else if (Form1denglu.main.tongjifangshi == "danwei")
                                {
                                    strSQL3 = strSQL3 + "and danwei = '" + comboBox3.Text.Trim() + "' ";
                                }
                                else if (Form1denglu.main.tongjifangshi == "guige")
                                {
                                    strSQL3 = strSQL3 + "and guige = '" + comboBox4.Text.Trim() + "' ";
                                }
                                else if (Form1denglu.main.tongjifangshi == "bei1")
                                {
                                    strSQL3 = strSQL3 + "and bei1 = '" + comboBox5.Text.Trim() + "' ";
                                }
                                else if (Form1denglu.main.tongjifangshi == "bei2")
                                {
                                    strSQL3 = strSQL3 + "and bei2 = '" + comboBox6.Text.Trim() + "' ";
                                }
                                else if (Form1denglu.main.tongjifangshi == "chehao")
                                {
                                    strSQL3 = strSQL3 + " and chehao = '" + chepaio + "' ";
                                }
                                strSQL3 = strSQL3 + " and " + Form1denglu.main.dangriziduan;
                                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, strSQL3);
                                foreach (DataRow Rs in dt.Rows)
                                {

                                    leijicishu = double.Parse(Rs[0].ToString()) + 1;
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        if (Form1denglu.main.qiyonglingkou == "0")
                                        {
                                            leijizhongliang = double.Parse(Rs[1].ToString()) + double.Parse(label23.Text.ToString());
                                        }
                                        else
                                        {
                                            leijizhongliang = double.Parse(Rs[1].ToString()) + double.Parse(label38.Text.ToString());
                                        }
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.qiyonglingkou == "0")
                                        {
                                            leijizhongliang = double.Parse(Rs[1].ToString()) + double.Parse(label23.Text.ToString()) * 1000;
                                        }
                                        else
                                        {
                                            leijizhongliang = double.Parse(Rs[1].ToString()) + double.Parse(label38.Text.ToString()) * 1000;
                                        }
                                    }
                                    leijifangliang = double.Parse(Rs[2].ToString()) + double.Parse(textBox12.Text.ToString());
                                    leijijines = double.Parse(Rs[3].ToString()) + double.Parse(textBox9.Text.ToString());
                                }
                            }
                            catch
                            {
                                try
                                {
                                    if (leijicishu == 1)
                                    {
                                        leijicishu = 1;
                                        try
                                        {
                                            if (Form1denglu.main.qiyonglingkou == "0")
                                            {
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    leijizhongliang = double.Parse(label23.Text.ToString());
                                                }
                                                else
                                                {
                                                    leijizhongliang = double.Parse(label23.Text.ToString()) * 1000;
                                                }
                                            }
                                            else
                                            {
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    leijizhongliang = double.Parse(label38.Text.ToString());
                                                }
                                                else
                                                {
                                                    leijizhongliang = double.Parse(label38.Text.ToString()) * 1000;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        leijifangliang = double.Parse(textBox12.Text.ToString());
                                        leijijines = double.Parse(textBox9.Text.ToString());
                                    }
                                }
                                catch
                                {
                                }
                            }
                            try
                            {
                                if (Form1denglu.main.suodingmaopi == "1")
                                {
                                    if (Form1denglu.main.liushuiyangshi == "1")
                                    {
                                        jinxiaoneil.Text = DateTime.Now.ToString("yyyy-MM-dd ") + leijicishu.ToString().PadLeft(4, '0');
                                    }
                                    else if (Form1denglu.main.liushuiyangshi == "3")
                                    {
                                        jinxiaoneil.Text = serialNumberLabel.Text.Replace("-", "").Replace(" 00", "") + " #" + leijicishu.ToString().PadLeft(3, '0');
                                    }
                                    else
                                    {
                                        jinxiaoneil.Text = leijicishu.ToString().PadLeft(4, '0');
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    #endregion
                    #region 预存
                    try
                    {
                        if (Form1denglu.main.qiyongyucunkuan == "1" && comboBox3.Text.Trim().Length > 0)
                        {
                            if ((Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia != "0") && textBox9.Text.Trim().Length > 0 && (double.Parse(textBox9.Text) > 0 || Form1denglu.main.bei5jin.Length == 2) && ((label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0) || (Form1denglu.main.shoufeimoshi2 == "0" && maopi == "mz" && comboBox4.Text.Trim() == "代磅收费")))
                            {
                                chuliyucun();
                            }
                        }
                        else if (Form1denglu.main.qiyongyucundun == "1" && comboBox3.Text.Trim().Length > 0 && label38.Text.Trim().Length > 0 && double.Parse(label38.Text.Trim()) > 0)
                        {
                            chuliyucun();
                        }
                    }
                    catch
                    {
                    }
                    if (AbnormalInfo.Length > 238)
                    {
                        AbnormalInfo = AbnormalInfo.Substring(0, 230);
                    }
                    #endregion
                    #region 转移已存部分
                    if (serialNumberLabel.Text.Trim().Contains("预存") || camerabaocun == true || (lishipi == true && serialNumberLabel.Text.Trim().Length == 0))
                    {
                        linshiyucunliushui = serialNumberLabel.Text.Trim();
                        chanshengliushuihao();
                        try
                        {
                            string sql3 = "INSERT INTO chengzhong(ankou,bianhao,fujian6,qitafei,zhuangtai,kahao,zhenghao,tiaoma,fajian1,fajian2,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yucunliushui,shuifenkouzhong,danjia2,danjia3,jine2,jine3,kou3,kou4,yuanfa,sunhao,leijicheci,leijifang,leijizhong,leijijine,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,shijikouliang,shizhong,lingkou,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,maozhongsibang,lingkoupinming,maozhongshijian,pizhongsibang,danjia,bei1,feiyong2,bei2,guige,jinedaxie,fahuoyuan)" +
                "values('" + ankoujieguo + "','" + textBox47.Text + "','" + double.Parse(Form1denglu.main.getzhibanliushui()) + "','" + double.Parse(textBox46.Text) + "','" + chengzhongzhuangtai + "','" + a + "','" + textBox3.Text.Trim() + "','" + tiaomacode + "'," +
                "'" + bencicunshu + "','" + CumulativeShipment + "','" + chalv + "','" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + jinxiaoneil.Text.Trim() + "','" + comboBox10.Text.Trim() + "','" + comboBox11.Text.Trim() + "','" + comboBox12.Text.Trim() + "','" + double.Parse(textBox37.Text.Trim()) + "'," +
                "'" + double.Parse(textBox48.Text.Trim()) + "','" + double.Parse(textBox39.Text.Trim()) + "','" + Form1denglu.main.shijianqidian + "','" + double.Parse(textBox41.Text.Trim()) + "','" + double.Parse(textBox43.Text.Trim()) + "','_','" + comboBox7.Text.Trim() + "','" + comboBox8.Text.Trim() + "','" + comboBox9.Text.Trim() + "','" + zidingliushui.Text + "'," +
                "'" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + AbnormalInfo + "','" + prepaidSerial + "','" + hetongyue + "','" + double.Parse(textBox59.Text.Trim()) + "','" + double.Parse(textBox63.Text.Trim()) + "','" + double.Parse(textBox58.Text.Trim()) + "'," +
                "'" + double.Parse(textBox62.Text.Trim()) + "',";
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                sql3 += "'" + double.Parse(textBox53.Text.Trim()) + "','" + double.Parse(textBox55.Text.Trim()) + "','" + double.Parse(textBox6.Text.Trim()) + "','" + double.Parse(textBox7.Text.Trim()) + "','" + leijicishu + "','" + leijifangliang + "','" + leijizhongliang + "','" + leijijines + "','" + yo + "','" + serialNumberLabel.Text.Trim() + "'," +
    "'" + chepaio.Trim() + "','" + comboBox2.Text.Trim() + "','" + comboBox3.Text.Trim() + "','" + double.Parse(textBox8.Text) + "','" + double.Parse(textBox1.Text) + "','" + double.Parse(label23.Text) + "','" + shijikouliang + "','" + double.Parse(label38.Text) + "','" + textBox5.Text.Trim() + "'";
                            }
                            else if (Form1denglu.main.gongshikouzhong == "相加")
                            {
                                sql3 += "'" + double.Parse(textBox53.Text.Trim()) * 1000 + "','" + double.Parse(textBox55.Text.Trim()) * 1000 + "','" + double.Parse(textBox6.Text.Trim()) * 1000 + "','" + double.Parse(textBox7.Text.Trim()) * 1000 + "','" + leijicishu + "','" + leijifangliang + "','" + leijizhongliang + "','" + leijijines + "','" + yo + "','" + serialNumberLabel.Text.Trim() + "'," +
    "'" + chepaio.Trim() + "','" + comboBox2.Text.Trim() + "','" + comboBox3.Text.Trim() + "','" + double.Parse(textBox8.Text) * 1000 + "','" + double.Parse(textBox1.Text) * 1000 + "','" + double.Parse(label23.Text) * 1000 + "','" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "','" + double.Parse(label38.Text) * 1000 + "','" + (double.Parse(textBox5.Text.Trim()) * 1000).ToString() + "'";
                            }
                            else
                            {
                                sql3 += "'" + double.Parse(textBox53.Text.Trim()) * 1000 + "','" + double.Parse(textBox55.Text.Trim()) * 1000 + "','" + double.Parse(textBox6.Text.Trim()) * 1000 + "','" + double.Parse(textBox7.Text.Trim()) * 1000 + "','" + leijicishu + "','" + leijifangliang + "','" + leijizhongliang + "','" + leijijines + "','" + yo + "','" + serialNumberLabel.Text.Trim() + "'," +
    "'" + chepaio.Trim() + "','" + comboBox2.Text.Trim() + "','" + comboBox3.Text.Trim() + "','" + double.Parse(textBox8.Text) * 1000 + "','" + double.Parse(textBox1.Text) * 1000 + "','" + double.Parse(label23.Text) * 1000 + "','" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "','" + double.Parse(label38.Text) * 1000 + "','" + textBox5.Text.Trim() + "'";
                            }
                            sql3 += ",'" + pizhongshijianl.Text + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + label25.Text.Trim() + "','" + textBox11.Text.Trim() + "','" + textBox12.Text.Trim() + "','" + double.Parse(textBox9.Text) + "','1','" + zhongliang + "','" + maozhongsibangl.Text + "','" + comboBox1.Text.Trim() + "'," +
    "'" + maozhongshijianl.Text + "','" + pizhongsibangl.Text + "','" + textBox4.Text + "','" + comboBox5.Text + "','" + double.Parse(label39.Text) + "','" + comboBox6.Text + "','" + comboBox4.Text + "','" + JinDaxie.ConvertSum(textBox46.Text) + "','" + Form1denglu.main.getzhibanliushui() + "')";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            throw;
                        }
                    }
                    #endregion
                    else
                    {
                        string sql = "UPDATE chengzhong set ankou='" + ankoujieguo + "',bianhao='" + textBox47.Text + "',qitafei='" + double.Parse(textBox46.Text)
                            + "',beiyongjine ='" + chalv.ToString("f2")
                            + "',tiaoma='" + tiaomacode
                            + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + CumulativeShipment
                            + "',tebieshu1 = '" + tebieshu1 + "',tebieshu2 = '" + tebieshu2
                            + "',tebiewenzi='" + chazhangliushui.Text.Trim() + "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim()
                            + "',leixing='" + comboBox10.Text.Trim() + "',jiesuan='_',bei3='" + comboBox7.Text.Trim() + "',bei4='" + comboBox8.Text.Trim() + "',bei5='" + comboBox9.Text.Trim()
                            + "',zidingliushui ='" + zidingliushui.Text
                            + "',diqu = '" + Form1denglu.main.diqu
                            + "',quhao = '" + Form1denglu.main.quhao
                            + "',gongsi = '" + Form1denglu.main.gongsi
                            + "',pizhongyichang = '" + pzyichang
                            + "',yichangxinxi = '" + AbnormalInfo
                            + "',yucunliushui = '" + prepaidSerial
                            + "',";
                        if(yuanlaifeiyong == 0 && textBox9.Text != "0")
                        {
                            sql = sql + "fahuoyuan='" + Form1denglu.main.getzhibanliushui() + "',";
                        }
                        if (originalFreight == "0" && textBox39.Text != "0")
                        {
                            sql = sql + "fujian6='" + Form1denglu.main.getzhibanliushui() + "',";
                        }
                        sql = sql + "shuifenkouzhong='" + hetongyue
                            + "',bei6='" + comboBox11.Text.Trim()
                            + "',bei7='" + comboBox12.Text.Trim()
                            + "',yunfeidanjia='" + double.Parse(textBox37.Text.Trim())
                            + "',yingjieyunfei='" + double.Parse(textBox48.Text.Trim())
                            + "',yunfeijine='" + double.Parse(textBox39.Text.Trim())
                            + "',yunfeidaxie='" + Form1denglu.main.shijianqidian
                            + "',kouyunfei='" + double.Parse(textBox41.Text.Trim())
                            + "',kouhuokuan='" + double.Parse(textBox43.Text.Trim())
                            + "',";
                        sql = sql + "danjia2='" + double.Parse(textBox59.Text.Trim())
                            + "',danjia3='" + double.Parse(textBox63.Text.Trim())
                            + "',jine2='" + double.Parse(textBox58.Text.Trim())
                            + "',jine3='" + double.Parse(textBox62.Text.Trim())
                            + "',";
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            sql = sql + "kou3='" + double.Parse(textBox53.Text.Trim()) + "',kou4='" + double.Parse(textBox55.Text.Trim()) + "',yuanfa = '" + double.Parse(textBox6.Text.Trim()) + "',sunhao='" + double.Parse(textBox7.Text.Trim()) + "',leijicheci='" + leijicishu + "',leijifang='" + leijifangliang + "'"
                                 + ",leijizhong='" + leijizhongliang + "',leijijine='" + leijijines + "',lingkou2='" + yo + "'," +
                        "zhefangxishu='" + textBox11.Text.Trim() + "',fangliang='" + textBox12.Text.Trim() + "',jinedaxie='" + JinDaxie.ConvertSum(textBox46.Text) + "',pinming='" + comboBox2.Text.Trim() + "',danwei='" + comboBox3.Text.Trim() + "',maozhong='" + double.Parse(textBox8.Text) + "',pizhong='" + double.Parse(textBox1.Text) + "',jingzhong='" + double.Parse(label23.Text) + "',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang='" + pizhongsibangl.Text
                                + "',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian='" + pizhongshijianl.Text + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie='" + label25.Text.Trim() + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',zhongliang='" + zhongliang + "',shijikouliang='" + shijikouliang + "',lingkoupinming='" + comboBox1.Text.Trim() + "',lingkou='" + textBox5.Text.Trim() + "',shizhong='" + double.Parse(label38.Text) + "'"
                                + " ,wancheng='1',danjia='" + textBox4.Text + "',bei1='" + comboBox5.Text + "',bei2='" + comboBox6.Text + "',guige='" + comboBox4.Text + "'";
                        }
                        else if (Form1denglu.main.gongshikouzhong == "相加")
                        {
                            sql = sql + "kou3='" + double.Parse(textBox53.Text.Trim()) * 1000 + "',kou4='" + double.Parse(textBox55.Text.Trim()) * 1000 + "',yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) * 1000 + "',leijicheci='" + leijicishu + "',leijifang='" + leijifangliang + "'"
                                + ",leijizhong='" + leijizhongliang + "',leijijine='" + leijijines + "',lingkou2='" + yo + "'," +
                        "zhefangxishu='" + textBox11.Text.Trim() + "',fangliang='" + textBox12.Text.Trim() + "',jinedaxie='" + JinDaxie.ConvertSum(textBox46.Text) + "',pinming='" + comboBox2.Text.Trim() + "',danwei='" + comboBox3.Text.Trim() + "',maozhong='" + double.Parse(textBox8.Text) * 1000 + "',pizhong='" + double.Parse(textBox1.Text) * 1000 + "',jingzhong='" + double.Parse(label23.Text) * 1000 + "',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang='" + pizhongsibangl.Text
                                + "',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian='" + pizhongshijianl.Text + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie='" + label25.Text.Trim() + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',zhongliang='" + zhongliang + "',shijikouliang='" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "',lingkoupinming='" + comboBox1.Text.Trim() + "',lingkou='" + (double.Parse(textBox5.Text.Trim()) * 1000).ToString() + "',shizhong='" + (double.Parse(label38.Text) * 1000).ToString() + "'"
                                + " ,wancheng='1',danjia='" + textBox4.Text + "',bei1='" + comboBox5.Text + "',bei2='" + comboBox6.Text + "',guige='" + comboBox4.Text + "'";
                        }
                        else
                        {
                            sql = sql + "kou3='" + double.Parse(textBox53.Text.Trim()) * 1000 + "',kou4='" + double.Parse(textBox55.Text.Trim()) * 1000 + "',yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) * 1000 + "',leijicheci='" + leijicishu + "',leijifang='" + leijifangliang + "'"
                                + ",leijizhong='" + leijizhongliang + "',leijijine='" + leijijines + "',lingkou2='" + yo + "'," +
                        "zhefangxishu='" + textBox11.Text.Trim() + "',fangliang='" + textBox12.Text.Trim() + "',jinedaxie='" + JinDaxie.ConvertSum(textBox46.Text) + "',pinming='" + comboBox2.Text.Trim() + "',danwei='" + comboBox3.Text.Trim() + "',maozhong='" + double.Parse(textBox8.Text) * 1000 + "',pizhong='" + double.Parse(textBox1.Text) * 1000 + "',jingzhong='" + double.Parse(label23.Text) * 1000 + "',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang='" + pizhongsibangl.Text
                                + "',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian='" + pizhongshijianl.Text + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie='" + label25.Text.Trim() + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',zhongliang='" + zhongliang + "',shijikouliang='" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "',lingkoupinming='" + comboBox1.Text.Trim() + "',lingkou='" + textBox5.Text.Trim() + "',shizhong='" + (double.Parse(label38.Text) * 1000).ToString() + "'"
                                + " ,wancheng='1',danjia='" + textBox4.Text + "',bei1='" + comboBox5.Text + "',bei2='" + comboBox6.Text + "',guige='" + comboBox4.Text + "'";
                        }
                        if (Form1denglu.main.zongzhongshoufei == "1")
                        {
                            if ((Form1denglu.main.qiyongdanjia != "0" || Form1denglu.main.kaiqishoufei != "0"))
                            {
                                if (maopi == "pz")
                                {
                                    Form1denglu.main.shimaoshipi = "pishoufei";
                                }
                                else
                                {
                                    sql = sql + ",feiyong='" + double.Parse(textBox9.Text) + "'";
                                }
                            }
                            else
                            {
                                sql = sql + ",feiyong='" + double.Parse(textBox9.Text) + "'";
                            }
                        }
                        else
                        {
                            sql = sql + ",feiyong='" + double.Parse(textBox9.Text) + "'";
                        }
                        sql = sql + " where liushuihao='" + serialNumberLabel.Text.Trim() + "'";

                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
                        if (maopi == "pz")
                        {
                            Form1denglu.main.maozhs.Remove(textBox3.Text.Trim());
                        }
                        else
                        {
                            Form1denglu.main.pizhs.Remove(textBox3.Text.Trim());
                        }
                    }
                    double asd2 = dayincishu + 1;
                    string sqldayin = "UPDATE emp set fuyongshijian='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',tiaoma='" + tiaomacode + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "',leixing='" + comboBox10.Text.Trim() + "',jiesuan=' ',bei3='" + comboBox7.Text.Trim() + "',bei4='" + comboBox8.Text.Trim() + "',bei5='" + comboBox9.Text.Trim()
                                      + "',leijicheci='" + leijicishu + "',leijifang='" + leijifangliang + "'"
                                       + ",leijizhong='" + leijizhongliang + "',leijijine='" + leijijines + "',dayincishu='" + asd2 + "',kgdun='" + Form1denglu.main.kgdun + "'"
                                    + ",";
                    if (chehaoBox.Text == "牛")
                    {
                        sqldayin += "guigename = '数量',";
                    }
                    else
                    {
                        sqldayin = sqldayin + "guigename='" + Form1denglu.main.guigename + "',";
                    }
                    sqldayin = sqldayin + "bangfeiname='" + Form1denglu.main.bangfeiname + "',danweiname='" + Form1denglu.main.danweiname + "',dianhua='" + Form1denglu.main.dianhua + "',dibuwenzi='" + Form1denglu.main.dibuwenzi + "',jianbang='" + Form1denglu.main.jianbang + "',baoguan='" + Form1denglu.main.baoguan + "',siji='" + Form1denglu.main.siji + "',yilian='" + Form1denglu.main.yilian + "',erlian='" + Form1denglu.main.erlian + "',sanlian='" + Form1denglu.main.sanlian + "',silian='" + Form1denglu.main.silian + "',wulian='" + Form1denglu.main.wulian + "',";
                    sqldayin = sqldayin + "bei6='" + comboBox11.Text.Trim() + "',bei7='" + comboBox12.Text.Trim() + "',";
                    if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                    {
                        sqldayin = sqldayin + "kouliangname = '" + comboBox1.Text + "',";
                    }
                    else
                    {
                        sqldayin = sqldayin + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
                    }
                    sqldayin = sqldayin + "zidingliushui ='" + zidingliushui.Text
                            + "',diqu = '" + Form1denglu.main.diqu
                            + "',quhao = '" + Form1denglu.main.quhao
                            + "',gongsi = '" + Form1denglu.main.gongsi
                            + "',yichangxinxi = '" + AbnormalInfo + "',";
                    if (Form1denglu.main.liushuiguize == "chazhang")
                    {
                        sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao='" + chazhangliushui.Text.Trim() + "',";
                    }
                    else if (Form1denglu.main.suodingmaopi == "0")
                    {
                        if (Form1denglu.main.liushuiyangshi == "0")
                        {
                            if (Form1denglu.main.liushuiguize == "riqi")
                            {
                                sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao='" + serialNumberLabel.Text.Substring(kongge(serialNumberLabel.Text)) + "',";
                            }
                            else
                            {
                                sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao='" + zidingliushui.Text.Substring(kongge(zidingliushui.Text)) + "',";
                            }
                        }
                        else
                        {
                            if (Form1denglu.main.liushuiguize == "riqi")
                            {
                                sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao='" + serialNumberLabel.Text + "',";
                            }
                            else
                            {
                                sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao='" + zidingliushui.Text + "',";
                            }
                        }
                    }
                    else
                    {
                        if (Form1denglu.main.liushuiyangshi == "1")
                        {
                            sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                        }
                        else if (Form1denglu.main.liushuiyangshi == "3")
                        {
                            sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao='" + jinxiaoneil.Text + "',";
                        }
                    }
                    try
                    {
                        if (textBox46.Text.Trim().Length == 0 || textBox46.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "qitafei=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "qitafei='" + textBox46.Text + "',";
                        }
                        if (bencicunshu == 0)
                        {
                            sqldayin = sqldayin + "fajian1=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "fajian1='" + bencicunshu + "',";
                        }
                        if (CumulativeShipment == 0)
                        {
                            sqldayin = sqldayin + "fajian2=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "fajian2='" + CumulativeShipment + "',";
                        }
                        if (textBox6.Text.Trim().Length == 0 || textBox6.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "yuanfa=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "yuanfa='" + textBox6.Text + "',";
                        }
                        if (textBox37.Text.Trim().Length == 0 || textBox37.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "yunfeidanjia=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "yunfeidanjia='" + textBox37.Text.Trim() + "',";
                        }
                        if (textBox48.Text.Trim().Length == 0 || textBox48.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "yingjieyunfei=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "yingjieyunfei='" + textBox48.Text.Trim() + "',";
                        }
                        if (textBox39.Text.Trim().Length == 0 || textBox39.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "yunfeijine=' ',yunfeidaxie=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "yunfeijine='" + textBox39.Text.Trim() + "',yunfeidaxie='" + JinDaxie.ConvertSum(textBox39.Text.Trim()) + "',";
                        }
                        if (textBox41.Text.Trim().Length == 0 || textBox41.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "kouyunfei=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "kouyunfei='" + textBox41.Text.Trim() + "',";
                        }
                        if (hetongyue == 0)
                        {
                            sqldayin = sqldayin + "hetongyue=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "hetongyue='" + hetongyue + "',";
                        }
                        if (textBox7.Text.Trim().Length == 0 || textBox7.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "sunhao=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "sunhao='" + textBox7.Text + "',";
                        }
                        if (prepaidSerial.Length > 2 && Form1denglu.main.erhao == "44")
                        {
                            sqldayin = sqldayin + "danjia=' ',kouhuokuan=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                        }
                        else
                        {
                            if (textBox4.Text.Trim().Length == 0 || textBox4.Text.Trim() == "0")
                            {
                                sqldayin = sqldayin + "danjia=' ',";
                            }
                            else
                            {
                                sqldayin = sqldayin + "danjia='" + textBox4.Text + "',";
                            }
                            if (textBox43.Text.Trim().Length == 0 || textBox43.Text.Trim() == "0")
                            {
                                sqldayin = sqldayin + "kouhuokuan=' ',";
                            }
                            else
                            {
                                sqldayin = sqldayin + "kouhuokuan='" + textBox43.Text.Trim() + "',";
                            }
                            if (textBox9.Text.Trim().Length == 0 || textBox9.Text.Trim() == "0")
                            {
                                sqldayin = sqldayin + "jinedaxie=' ',feiyong=' ',";
                            }
                            else
                            {
                                sqldayin = sqldayin + "jinedaxie='" + JinDaxie.ConvertSum(textBox46.Text) + "',feiyong='" + textBox9.Text + "',";
                            }
                            if (label39.Text.Trim().Length == 0 || label39.Text.Trim() == "0")
                            {
                                sqldayin = sqldayin + "feiyong2=' ',";
                            }
                            else
                            {
                                sqldayin = sqldayin + "feiyong2='" + label39.Text.Trim() + "',";
                            }

                        }
                        if (textBox2.Text.Trim().Length == 0 || textBox2.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "lingkou2=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "lingkou2='" + textBox2.Text + "',";
                        }
                        if (textBox53.Text.Trim().Length == 0 || textBox53.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "kou3=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "kou3='" + textBox53.Text + "',";
                        }
                        if (textBox55.Text.Trim().Length == 0 || textBox55.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "kou4=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "kou4='" + textBox55.Text + "',";
                        }
                        if (textBox59.Text.Trim().Length == 0 || textBox59.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "danjia2=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "danjia2='" + textBox59.Text + "',";
                        }
                        if (textBox63.Text.Trim().Length == 0 || textBox63.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "danjia3=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "danjia3='" + textBox63.Text + "',";
                        }
                        if (textBox58.Text.Trim().Length == 0 || textBox58.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "jine2=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "jine2='" + textBox58.Text + "',";
                        }
                        if (textBox62.Text.Trim().Length == 0 || textBox62.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "jine3=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "jine3='" + textBox62.Text + "',";
                        }
                        if (textBox11.Text.Trim().Length == 0 || textBox11.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "zhefangxishu=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "zhefangxishu='" + textBox11.Text + "',";
                        }
                        if (textBox12.Text.Trim().Length == 0 || textBox12.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "fangliang=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "fangliang='" + textBox12.Text + "',";
                        }
                        if (textBox1.Text.Trim().Length == 0 || textBox1.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "pizhong=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "pizhong='" + textBox1.Text + "',";
                        }
                        if (label23.Text.Trim().Length == 0 || label23.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "jingzhong=' ',daxie=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "jingzhong='" + label23.Text + "',daxie='" + label25.Text.Trim() + "',";
                        }
                        if (textBox8.Text.Trim().Length == 0 || textBox8.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "maozhong=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "maozhong='" + textBox8.Text + "',";
                        }
                        if (textBox5.Text.Trim().Length == 0 || textBox5.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "lingkou=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "lingkou='" + textBox5.Text.Trim() + "',";
                        }
                        if (shijikouliang == "0")
                        {
                            sqldayin = sqldayin + "shijikouliang=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "shijikouliang='" + shijikouliang + "',";
                        }
                        if (label38.Text.Trim().Length == 0 || label38.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "shizhong=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "shizhong='" + label38.Text + "',";
                        }
                    }
                    catch
                    {
                    }

                    sqldayin = sqldayin + "chehao='" + chepaio.Trim()
                        + "',bilishoufei='" + Form1denglu.main.bilishoufei.ToString()
                        + "',pinming='" + comboBox2.Text.Trim()
                        + "',";
                    sqldayin = sqldayin + "danwei='" + comboBox3.Text.Trim()
                        + "',maozhongsibang='" + maozhongsibangl.Text
                        + "',pizhongsibang='" + pizhongsibangl.Text
                        + "',maozhongshijian='" + maozhongshijianl.Text
                        + "',pizhongshijian='" + pizhongshijianl.Text
                        + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                        + "',gongsiname='" + Form1denglu.main.gongsiname
                        + "',zhongliang='" + zhongliang
                        + "',lingkoupinming='" + comboBox1.Text.Trim() + "'";

                    try
                    {
                        if (maozhongshijianl.Text.Trim().Length == 0)
                        {
                            sqldayin = sqldayin + ",chuchangshijian=' ',ruchangshijian='" + pizhongshijianl.Text + "'";
                        }
                        else if (pizhongshijianl.Text.Trim().Length == 0)
                        {
                            sqldayin = sqldayin + ",chuchangshijian=' ',ruchangshijian='" + maozhongshijianl.Text + "'";
                        }
                        else
                        {
                            DateTime xtest = DateTime.Parse(maozhongshijianl.Text);
                            DateTime xtest2 = DateTime.Parse(pizhongshijianl.Text);

                            if (xtest > xtest2)
                            {
                                sqldayin = sqldayin + ",chuchangshijian='" + maozhongshijianl.Text + "',ruchangshijian='" + pizhongshijianl.Text + "'";
                            }
                            else
                            {
                                sqldayin = sqldayin + ",chuchangshijian='" + pizhongshijianl.Text + "',ruchangshijian='" + maozhongshijianl.Text + "'";
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }

                    sqldayin = sqldayin + ",bei1='" + comboBox5.Text + "',bei2='" + comboBox6.Text + "',guige='" + comboBox4.Text + "'";

                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, sqldayin);
                    buchongpaishe();
                    zidongzhuangtai();
                    textBox6.ReadOnly = true;
                    textBox7.ReadOnly = true;
                    textBox1.ReadOnly = true;
                    textBox4.ReadOnly = true;
                    textBox12.ReadOnly = true;
                    textBox11.ReadOnly = true;
                    textBox9.ReadOnly = true;
                    textBox8.ReadOnly = true;
                    textBox2.ReadOnly = true;
                    textBox5.ReadOnly = true;
                    textBox43.ReadOnly = true;
                    textBox37.ReadOnly = true;
                    textBox39.ReadOnly = true;
                    textBox41.ReadOnly = true;
                    textBox5.BackColor = Color.White;
                    textBox6.BackColor = Color.White;
                    textBox7.BackColor = Color.White;
                    textBox1.BackColor = Color.White;
                    textBox8.BackColor = Color.White;
                    textBox4.BackColor = Color.White;
                    textBox12.BackColor = Color.White;
                    textBox11.BackColor = Color.White;
                    textBox9.BackColor = Color.White;

                    textBox53.Enabled = false;
                    textBox55.Enabled = false;
                    textBox59.Enabled = false;
                    textBox63.Enabled = false;
                    textBox58.Enabled = false;
                    textBox62.Enabled = false;

                    button4.Enabled = false;
                    button5.Enabled = false;
                    button4.BackColor = Color.Transparent;
                    button5.BackColor = Color.Transparent;

                    button6.Enabled = true;
                    button6.Focus();
                    button6.BackColor = Color.PaleGreen;
                    if (Form1denglu.main.shipin == "1")
                    {
                        if (maopi == "mz")
                        {
                            Form1denglu.main.maopibangfei = "mao";
                            try
                            {
                                string providetop = Form1denglu.main.tupianduanfile + "\\linshi\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                string sourceFile = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "mao1" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "mao1" + ".JPG", true); }
                                catch { }
                                try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "mao2" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "mao2" + ".JPG", true); }
                                catch { }
                                try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "mao3" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "mao3" + ".JPG", true); }
                                catch { }
                                try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "mao4" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "mao4" + ".JPG", true); }
                                catch { }
                                if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")
                                {
                                    if (linshiyucunliushui.Trim().Contains("预存") || camerabaocun == true || lishipi == true)
                                    {
                                        Form1denglu.main.imgToDB(serialNumberLabel.Text, sourceFile, "mao","insert");
                                    }
                                    else
                                    {
                                        Form1denglu.main.imgToDB(serialNumberLabel.Text, sourceFile, "mao", "update");
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }
                        else
                        {
                            Form1denglu.main.maopibangfei = "pi";
                            try
                            {
                                string providetop = Form1denglu.main.tupianduanfile + "\\linshi\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                string sourceFile = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi1" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi1" + ".JPG", true); }
                                catch { }
                                try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi2" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi2" + ".JPG", true); }
                                catch { }
                                try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi3" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi3" + ".JPG", true); }
                                catch { }
                                try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi4" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi4" + ".JPG", true); }
                                catch { }
                                if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")
                                {
                                    if (serialNumberLabel.Text.Trim().Contains("预存") || camerabaocun == true || lishipi == true)
                                    {
                                        Form1denglu.main.imgToDB(serialNumberLabel.Text, sourceFile, "pi","insert");
                                    }
                                    else 
                                    {
                                        Form1denglu.main.imgToDB(serialNumberLabel.Text, sourceFile, "pi","update");
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                    #region 拉筋过磅笔记_课程培训
                    if (Form1denglu.main.qiyongkoujia == "11" && checkBox3.Checked)
                    {
                        string sql = "INSERT INTO chengzhong(shuifenkouzhong,kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei3,jiesuan,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,feiyong,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                        chanshengliushuihao();
                        string hhhh = "2";
                        sql += "values('" + hetongyue + "','" + a + "','" + tiaomacode + "','0','0','"
                            + Form1denglu.main.shijianqidian + "','" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd") +
                            "','" + prepaidSerial + "','" + jinxiaoneil.Text.Trim() + "','" + comboBox10.Text + "','" + comboBox7.Text + "','_',";
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            sql += "'0','0','0','" + serialNumberLabel.Text.Trim() + "','"
                                + chepaio.Trim() + "','" + comboBox2.Text.Trim() + "','" + comboBox3.Text.Trim() + "','0','" + double.Parse(textBox1.Text) + "','0','','" + pizhongsibangl.Text + "','" + pizhongshijianl.Text.Trim() + "','" + pizhongshijianl.Text.Trim() + "','" + DateTime.Now.AddSeconds(2).ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim() + "','" + textBox12.Text.Trim() + "','0','0','" + comboBox1.Text.Trim() + "','0','0','" + hhhh + "','0','" + comboBox5.Text + "','0','" + comboBox6.Text + "','" + comboBox4.Text.Trim() + "','零','" + textBox3.Text.Trim() + "','" + Form1denglu.main.getzhibanliushui() + "'";
                        }
                        else
                        {
                            sql += "'0','0','0','" + serialNumberLabel.Text.Trim() + "','"
                                + chepaio.Trim() + "','" + comboBox2.Text.Trim() + "','" + comboBox3.Text.Trim() + "','0','" + double.Parse(textBox1.Text) * 1000 + "','0','','" + pizhongsibangl.Text + "','" + pizhongshijianl.Text.Trim() + "','" + pizhongshijianl.Text.Trim() + "','" + DateTime.Now.AddSeconds(2).ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim() + "','" + textBox12.Text.Trim() + "','0','0','" + comboBox1.Text.Trim() + "','0','0','" + hhhh + "','0','" + comboBox5.Text + "','0','" + comboBox6.Text + "','" + comboBox4.Text.Trim() + "','零','" + textBox3.Text.Trim() + "','" + Form1denglu.main.getzhibanliushui() + "'";
                        }
                        sql += ",'0','" + zidingliushui.Text
                                + "','" + Form1denglu.main.diqu
                                + "','" + Form1denglu.main.quhao
                                + "','" + Form1denglu.main.gongsi
                                + "','" + pzyichang
                                + "','" + AbnormalInfo + "')";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
                        buchongpaishe();
                        if (Form1denglu.main.shipin == "1")
                        {
                            try
                            {
                                {
                                    string providetop = Form1denglu.main.tupianduanfile + "\\linshi\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                    string sourceFile = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                    try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi1" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi1" + ".JPG", true); }
                                    catch { }
                                    try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi2" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi2" + ".JPG", true); }
                                    catch { }
                                    if (int.Parse(Form1denglu.main.lushu) > 2)
                                    {
                                        try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi3" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi3" + ".JPG", true); }
                                        catch { }
                                        try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi4" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi4" + ".JPG", true); }
                                        catch { }
                                    }
                                    if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")
                                    {
                                        Form1denglu.main.imgToDB(serialNumberLabel.Text, sourceFile, "pi","insert");
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }                  
                    }
                    #endregion
                    #endregion 保存成功
                }
                else
                {
                    #region 称重结果为零
                    try
                    {
                    #region 规格检查
                    if (maopi == "mz")
                    {
                        if (comboBox2.Text.Trim().Length == 0 && Form1denglu.main.pinmingbixu.Equals("1"))
                        {
                            MessageBox.Show("请选择" + Form1denglu.main.pinmingname + "！");
                        }
                        else if (comboBox3.Text.Trim().Length == 0 && Form1denglu.main.danweibixu == "1")
                        {
                            MessageBox.Show("请选择" + Form1denglu.main.danweiname + "！");
                        }
                        else if (Form1denglu.main.qiyongguige == "1" && comboBox4.Text.Trim().Length == 0 && Form1denglu.main.guigebixu == "1")
                        {
                            MessageBox.Show("请填写" + Form1denglu.main.guigename + "！");

                        }
                        else if (Form1denglu.main.qiyongbei1 == "1" && comboBox5.Text.Trim().Length == 0 && Form1denglu.main.bei1bixu == "1")
                        {
                            MessageBox.Show("请填写" + Form1denglu.main.bei1name + "！");
                        }
                        else if (Form1denglu.main.qiyongbei2 == "1" && comboBox6.Text.Trim().Length == 0 && Form1denglu.main.bei2bixu == "1")
                        {
                            MessageBox.Show("请填写" + Form1denglu.main.bei2name + "！");
                        }
                        else if (Form1denglu.main.qiyongbei3 == "1" && comboBox7.Text.Trim().Length == 0 && Form1denglu.main.bei3bixu == "1")
                        {
                            MessageBox.Show("请填写" + Form1denglu.main.bei3name + "！");
                        }
                        else if (Form1denglu.main.qiyongbei4 == "1" && comboBox8.Text.Trim().Length == 0 && Form1denglu.main.bei4bixu == "1")
                        {
                            MessageBox.Show("请填写" + Form1denglu.main.bei4name + "！");
                        }
                        else if (Form1denglu.main.qiyongbei5 == "1" && comboBox9.Text.Trim().Length == 0 && Form1denglu.main.bei5bixu == "1")
                        {
                            MessageBox.Show("请填写" + Form1denglu.main.bei5name + "！");
                        }
                        else if (Form1denglu.main.qiyongbei6 == "1" && comboBox11.Text.Trim().Length == 0 && Form1denglu.main.bei6bixu == "1")
                        {
                            MessageBox.Show("请填写" + Form1denglu.main.bei6name + "！");
                        }
                        else if (Form1denglu.main.qiyongbei7 == "1" && comboBox12.Text.Trim().Length == 0 && Form1denglu.main.bei7bixu == "1")
                        {
                            MessageBox.Show("请填写" + Form1denglu.main.bei7name + "！");
                        }
                        else
                        {
                            #region 称重的车保存
                            if (CardNumberLabel.Text.Trim().Length > 4)
                            {
                                if (Form1denglu.main.qiyongneidao == "55" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "33")
                                {
                                    SaveCard(CardNumberLabel.Text);
                                }
                            }
                            string yuanshijianqidian = Form1denglu.main.shijianqidian;
                            if (Form1denglu.main.shijianqidian.Length > 0)
                            {
                                if (originalFreightUpper.Contains("毛重"))
                                {
                                    Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + originalFreightUpper;
                                }
                                else if (originalFreightUpper.Contains("皮重"))
                                {
                                    Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + originalFreightUpper;
                                }
                                else
                                {
                                    Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + originalFreightUpper;
                                }
                            }
                            else
                            {
                                DateTime yoj = DateTime.Now.AddMinutes(-1);
                                if (originalFreightUpper.Contains("毛重"))
                                {
                                    Form1denglu.main.shijianqidian = "皮重" + yoj.ToString("yyyy-MM-dd HH:mm:ss") + originalFreightUpper;
                                }
                                else if (originalFreightUpper.Contains("皮重"))
                                {
                                    Form1denglu.main.shijianqidian = "毛重" + yoj.ToString("yyyy-MM-dd HH:mm:ss") + originalFreightUpper;
                                }
                                else
                                {
                                    Form1denglu.main.shijianqidian = "毛重" + yoj.ToString("yyyy-MM-dd HH:mm:ss") + originalFreightUpper;
                                }
                            }
                            if (Form1denglu.main.shijianqidian.Length > 46)
                            {
                                Form1denglu.main.shijianqidian = "零";
                            }
                            string sql = "INSERT INTO chengzhong(ankou,bianhao,fujian6,zhuangtai,kahao,tiaoma,fajian1,fajian2,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,shuifenkouzhong,danjia2,danjia3,jine2,jine3,kou3,kou4,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                            try
                            {
                                if (PendingGrossCount == 0)
                                {
                                    #region 新建车辆档案

                                    chanshengliushuihao();
                                    string yyyy = "0";
                                    if (chehaoBox.Text == "牛")
                                    {
                                        yyyy = "1";
                                        label23.Text = label21.Text;
                                        label38.Text = label21.Text;
                                        pizhongsibangl.Text = maozhongsibangl.Text;
                                    }
                                    else
                                    {

                                        pizhongsibangl.Text = " ";
                                        label23.Text = "0";
                                        label38.Text = "0";
                                    }
                                    if (textBox9.Text.Trim().Length > 0 && double.Parse(textBox9.Text) > 0)
                                    {
                                        if ((Form1denglu.main.bei33.ToString() == "1" || Form1denglu.main.kaiqishoufei != "0") && Form1denglu.main.shoufeimoshi2 == "2")
                                        {
                                            yyyy = "1";
                                        }
                                        if ((Form1denglu.main.qiyongdanjia == "1") && (Form1denglu.main.zongzhongshoufei == "1"))
                                        {
                                            yyyy = "1";
                                        }
                                    }
                                    sql += "values('" + ankoujieguo + "','" + textBox47.Text + "','" + double.Parse(Form1denglu.main.getzhibanliushui()) + "','" + chengzhongzhuangtai + "','" + a + "','" + tiaomacode +
                                "','" + bencicunshu + "','" + CumulativeShipment + "','" + chalv.ToString("f2") + "','" + tebieshu1 + "','" + tebieshu2 +
                                "','" + chazhangliushui.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + prepaidSerial + "','" + jinxiaoneil.Text.Trim() + "','" + comboBox10.Text.Trim() + "','" + comboBox11.Text.Trim() + "','" + comboBox12.Text.Trim()
                                + "','" + double.Parse(textBox37.Text.Trim()) + "','" + double.Parse(textBox48.Text.Trim()) + "','" + double.Parse(textBox39.Text.Trim()) + "','" + Form1denglu.main.shijianqidian + "','" + double.Parse(textBox41.Text.Trim()) + "','" + double.Parse(textBox43.Text.Trim()) + "','_','" + comboBox7.Text.Trim() + "','" + comboBox8.Text.Trim() + "','" + comboBox9.Text.Trim()
                              + "','" + hetongyue + "','" + double.Parse(textBox59.Text.Trim()) + "','" + double.Parse(textBox63.Text.Trim()) + "','" + double.Parse(textBox58.Text.Trim()) + "','" + double.Parse(textBox62.Text.Trim()) + "',";
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        sql += "'" + double.Parse(textBox53.Text.Trim()) + "','" + double.Parse(textBox55.Text.Trim()) + "','" + double.Parse(textBox6.Text.Trim()) + "','" + double.Parse(textBox7.Text.Trim()) + "','" + yo + "','" + serialNumberLabel.Text.Trim() + "'," +
                            "'" + chepaio.Trim() + "','" + comboBox2.Text.Trim() + "','" + comboBox3.Text.Trim() + "','" + double.Parse(textBox8.Text) + "','0','" + label23.Text + "','" + maozhongsibangl.Text + "','" + pizhongsibangl.Text.Trim() + "','" + maozhongshijianl.Text + "','" + maozhongshijianl.Text + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零'," +
                            "'" + textBox11.Text.Trim() + "','" + textBox12.Text.Trim() + "','" + double.Parse(textBox9.Text) + "','" + yyyy + "','" + zhongliang + "','" + shijikouliang + "','" + comboBox1.Text.Trim() + "'," +
                            "'" + textBox5.Text.Trim() + "','" + double.Parse(label38.Text) + "','" + textBox4.Text + "','" + comboBox5.Text + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text + "','" + comboBox4.Text.Trim() + "','" + JinDaxie.ConvertSum(textBox46.Text) + "','" + textBox3.Text.Trim() + "','" + Form1denglu.main.getzhibanliushui() + "',";
                                    }
                                    else if (Form1denglu.main.gongshikouzhong == "相加")
                                    {
                                        sql += "'" + double.Parse(textBox53.Text.Trim()) * 1000 + "','" + double.Parse(textBox55.Text.Trim()) * 1000 + "','" + double.Parse(textBox6.Text.Trim()) * 1000 + "','" + double.Parse(textBox7.Text.Trim()) * 1000 + "','" + yo + "','" + serialNumberLabel.Text.Trim() + "'," +
                            "'" + chepaio.Trim() + "','" + comboBox2.Text.Trim() + "','" + comboBox3.Text.Trim() + "','" + double.Parse(textBox8.Text) * 1000 + "','0','" + double.Parse(label23.Text) * 1000 + "','" + maozhongsibangl.Text + "','" + pizhongsibangl.Text.Trim() + "','" + maozhongshijianl.Text + "','" + maozhongshijianl.Text + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零'," +
                            "'" + textBox11.Text.Trim() + "','" + textBox12.Text.Trim() + "','" + double.Parse(textBox9.Text) + "','" + yyyy + "','" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "','" + comboBox1.Text.Trim() + "'," +
                            "'" + (double.Parse(textBox5.Text.Trim()) * 1000).ToString() + "','" + double.Parse(label38.Text) * 1000 + "','" + textBox4.Text + "','" + comboBox5.Text + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text + "','" + comboBox4.Text.Trim() + "','" + JinDaxie.ConvertSum(textBox46.Text) + "','" + textBox3.Text.Trim() + "','" + Form1denglu.main.getzhibanliushui() + "',";
                                    }
                                    else
                                    {
                                        sql += "'" + double.Parse(textBox53.Text.Trim()) * 1000 + "','" + double.Parse(textBox55.Text.Trim()) * 1000 + "','" + double.Parse(textBox6.Text.Trim()) * 1000 + "','" + double.Parse(textBox7.Text.Trim()) * 1000 + "','" + yo + "','" + serialNumberLabel.Text.Trim() + "'," +
                            "'" + chepaio.Trim() + "','" + comboBox2.Text.Trim() + "','" + comboBox3.Text.Trim() + "','" + double.Parse(textBox8.Text) * 1000 + "','0','" + double.Parse(label23.Text) * 1000 + "','" + maozhongsibangl.Text + "','" + pizhongsibangl.Text.Trim() + "','" + maozhongshijianl.Text + "','" + maozhongshijianl.Text + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零'," +
                            "'" + textBox11.Text.Trim() + "','" + textBox12.Text.Trim() + "','" + double.Parse(textBox9.Text) + "','" + yyyy + "','" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "','" + comboBox1.Text.Trim() + "'," +
                            "'" + textBox5.Text.Trim() + "','" + double.Parse(label38.Text) * 1000 + "','" + textBox4.Text + "','" + comboBox5.Text + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text + "','" + comboBox4.Text.Trim() + "','" + JinDaxie.ConvertSum(textBox46.Text) + "','" + textBox3.Text.Trim() + "','" + Form1denglu.main.getzhibanliushui() + "',";
                                    }
                                    sql += "'" + zidingliushui.Text
                                    + "','" + Form1denglu.main.diqu
                                    + "','" + Form1denglu.main.quhao
                                    + "','" + Form1denglu.main.gongsi
                                    + "','" + pzyichang
                                    + "','" + AbnormalInfo + "')";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
                                    zidongzhuangtai();
                                    textBox6.ReadOnly = true;
                                    textBox7.ReadOnly = true;
                                    textBox8.ReadOnly = true;
                                    textBox1.ReadOnly = true;
                                    textBox4.ReadOnly = true;
                                    textBox12.ReadOnly = true;
                                    textBox11.ReadOnly = true;
                                    textBox9.ReadOnly = true;
                                    textBox5.ReadOnly = true;
                                    textBox43.ReadOnly = true;
                                    textBox37.ReadOnly = true;
                                    textBox39.ReadOnly = true;
                                    textBox41.ReadOnly = true;
                                    textBox53.Enabled = false;
                                    textBox55.Enabled = false;
                                    textBox59.Enabled = false;
                                    textBox63.Enabled = false;
                                    textBox58.Enabled = false;
                                    textBox62.Enabled = false;
                                    textBox2.ReadOnly = true;
                                    textBox5.BackColor = Color.White;
                                    textBox6.BackColor = Color.White;
                                    textBox7.BackColor = Color.White;
                                    textBox1.BackColor = Color.White;
                                    textBox4.BackColor = Color.White;
                                    textBox8.BackColor = Color.White;
                                    textBox12.BackColor = Color.White;
                                    textBox11.BackColor = Color.White;

                                    textBox9.BackColor = Color.White;

                                    button4.Enabled = false;
                                    button5.Enabled = false;
                                    button4.BackColor = Color.Transparent;
                                    button5.BackColor = Color.Transparent;

                                    button6.Enabled = true;
                                    button6.BackColor = Color.PaleGreen;
                                    #endregion
                                }
                                else if (Form1denglu.main.chongfu == "2")
                                {
                                    string sql3 = "UPDATE chengzhong set tiaoma='" + tiaomacode
                                + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + CumulativeShipment
                                + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2
                                + "',wancheng = '1' where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng = '0'";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);

                                    PendingGrossCount = 0;
                                    Form1denglu.main.shijianqidian = yuanshijianqidian;
                                    baocunhanshu();
                                    zidongzhuangtai();
                                    textBox43.ReadOnly = true;
                                    textBox37.ReadOnly = true;
                                    textBox39.ReadOnly = true;
                                    textBox41.ReadOnly = true;
                                    textBox2.ReadOnly = true;

                                    textBox6.ReadOnly = true;
                                    textBox7.ReadOnly = true;
                                    textBox8.ReadOnly = true;
                                    textBox1.ReadOnly = true;
                                    textBox4.ReadOnly = true;
                                    textBox12.ReadOnly = true;
                                    textBox11.ReadOnly = true;
                                    textBox9.ReadOnly = true;
                                    textBox5.ReadOnly = true;
                                    textBox5.BackColor = Color.White;
                                    textBox6.BackColor = Color.White;
                                    textBox7.BackColor = Color.White;
                                    textBox1.BackColor = Color.White;
                                    textBox8.BackColor = Color.White;
                                    textBox4.BackColor = Color.White;
                                    textBox12.BackColor = Color.White;
                                    textBox11.BackColor = Color.White;

                                    textBox9.BackColor = Color.White;

                                    button4.Enabled = false;
                                    button5.Enabled = false;
                                    button4.BackColor = Color.Transparent;
                                    button5.BackColor = Color.Transparent;

                                    button6.Enabled = true;
                                    button6.BackColor = Color.PaleGreen;
                                    return;
                                }
                                else if (Form1denglu.main.chongfu == "3")
                                {
                                    string sql6 = "select liushuihao,zidingliushui,jinxiaoliushui,tiaoma from chengzhong where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim() + "' and wancheng='0' ";

                                    try
                                    {
                                        DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql6);
                                        foreach (DataRow Rs in dt.Rows)
                                        {
                                            serialNumberLabel.Text = Rs[0].ToString();
                                            zidingliushui.Text = Rs[1].ToString();
                                            jinxiaoneil.Text = Rs[2].ToString();
                                            if (Form1denglu.main.qiyongtiaoma == "1")
                                            {
                                                tiaomacode = Rs["tiaoma"].ToString();
                                                if (tiaomacode.Trim() == "0")
                                                {
                                                    string tiaoma = serialNumberLabel.Text.Substring(kongge(serialNumberLabel.Text));
                                                    tiaoma = tiaoma.Replace(" 0", "");
                                                    tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + tiaoma.Trim();
                                                }
                                            }
                                        }

                                        string sql3 = "UPDATE chengzhong set beiyongjine='" + chalv.ToString("f2")
                                    + "',tiaoma='" + tiaomacode
                                    + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + CumulativeShipment
                                    + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2
                                    + "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") + "',yucunliushui='" + prepaidSerial
                                    + "',leixing='" + comboBox10.Text.Trim() + "',jiesuan='_',bei3='" + comboBox7.Text.Trim() + "',bei4='" + comboBox8.Text.Trim() + "',bei5='" + comboBox9.Text.Trim()
                                    + "',zidingliushui ='" + zidingliushui.Text
                                    + "',diqu = '" + Form1denglu.main.diqu
                                    + "',quhao = '" + Form1denglu.main.quhao
                                    + "',gongsi = '" + Form1denglu.main.gongsi
                                    + "',pizhongyichang = '" + pzyichang
                                    + "',yichangxinxi = '" + AbnormalInfo
                                    + "',";

                                        string paopaotime = "毛重" + DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss");




                                        sql3 = sql3 + "shuifenkouzhong='" + hetongyue
                                    + "',bei6='" + comboBox11.Text.Trim()
                                    + "',bei7='" + comboBox12.Text.Trim()
                                    + "',yunfeidanjia='" + double.Parse(textBox37.Text.Trim())
                                    + "',yingjieyunfei='" + double.Parse(textBox48.Text.Trim())
                                    + "',yunfeijine='" + double.Parse(textBox39.Text.Trim())
                                    + "',yunfeidaxie='" + paopaotime
                                    + "',kouyunfei='" + double.Parse(textBox41.Text.Trim())
                                    + "',kouhuokuan='" + double.Parse(textBox43.Text.Trim())
                                    + "',";

                                        if (yuanlaifeiyong == 0 && textBox9.Text != "0")
                                        {
                                            sql3 = sql3 + "fahuoyuan='" + Form1denglu.main.getzhibanliushui() + "',";
                                        }
                                        if (originalFreight == "0" && textBox39.Text != "0")
                                        {
                                            sql3 = sql3 + "fujian6='" + Form1denglu.main.getzhibanliushui() + "',";
                                        }
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            sql3 = sql3 + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) + "',sunhao= '" + double.Parse(textBox7.Text.Trim())
                                    + "',lingkou2='" + yo + "',zhenghao='" + textBox3.Text.Trim() + "',zhefangxishu='" + textBox11.Text.Trim()
                                    + "',fangliang='" + textBox12.Text.Trim() + "',jinedaxie='" + JinDaxie.ConvertSum(textBox46.Text) +
                                    "',pinming='" + comboBox2.Text.Trim() + "',danwei='" + comboBox3.Text.Trim() + "',maozhong='"
                                    + double.Parse(textBox8.Text) + "',pizhong='0',jingzhong='0',maozhongsibang='" + maozhongsibangl.Text
                                    + "',pizhongsibang=' ',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian='" + maozhongshijianl.Text +
                                    "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong='" + double.Parse(textBox9.Text)
                                    + "',zhongliang='" + zhongliang + "',shijikouliang='" + shijikouliang + "',lingkoupinming='" + comboBox1.Text.Trim() + "',lingkou='" + textBox5.Text.Trim() +
                                    "',shizhong='0',danjia='" + textBox4.Text + "',bei1='" + comboBox5.Text + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',bei2='" + comboBox6.Text + "',guige='" + comboBox4.Text + "' where liushuihao='" + serialNumberLabel.Text.Trim() + "'";
                                        }
                                        else if (Form1denglu.main.gongshikouzhong == "相加")
                                        {
                                            sql3 = sql3 + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao= '" + double.Parse(textBox7.Text.Trim()) * 1000
                                    + "',lingkou2='" + yo + "',zhenghao='" + textBox3.Text.Trim() + "',zhefangxishu='" + textBox11.Text.Trim()
                                    + "',fangliang='" + textBox12.Text.Trim() + "',jinedaxie='" + JinDaxie.ConvertSum(textBox46.Text) +
                                    "',pinming='" + comboBox2.Text.Trim() + "',danwei='" + comboBox3.Text.Trim() + "',maozhong='"
                                    + double.Parse(textBox8.Text) * 1000 + "',pizhong='0',jingzhong='0',maozhongsibang='" + maozhongsibangl.Text
                                    + "',pizhongsibang=' ',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian='" + maozhongshijianl.Text +
                                    "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong='" + double.Parse(textBox9.Text)
                                    + "',zhongliang='" + zhongliang + "',shijikouliang='" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "',lingkoupinming='" + comboBox1.Text.Trim() + "',lingkou='" + (double.Parse(textBox5.Text.Trim()) * 1000).ToString() +
                                    "',shizhong='0',danjia='" + textBox4.Text + "',bei1='" + comboBox5.Text + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',bei2='" + comboBox6.Text + "',guige='" + comboBox4.Text + "' where liushuihao='" + serialNumberLabel.Text.Trim() + "'";
                                        }
                                        else
                                        {
                                            sql3 = sql3 + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao= '" + double.Parse(textBox7.Text.Trim()) * 1000
                                    + "',lingkou2='" + yo + "',zhenghao='" + textBox3.Text.Trim() + "',zhefangxishu='" + textBox11.Text.Trim()
                                    + "',fangliang='" + textBox12.Text.Trim() + "',jinedaxie='" + JinDaxie.ConvertSum(textBox46.Text) +
                                    "',pinming='" + comboBox2.Text.Trim() + "',danwei='" + comboBox3.Text.Trim() + "',maozhong='"
                                    + double.Parse(textBox8.Text) * 1000 + "',pizhong='0',jingzhong='0',maozhongsibang='" + maozhongsibangl.Text
                                    + "',pizhongsibang=' ',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian='" + maozhongshijianl.Text +
                                    "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong='" + double.Parse(textBox9.Text)
                                    + "',zhongliang='" + zhongliang + "',shijikouliang='" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "',lingkoupinming='" + comboBox1.Text.Trim() + "',lingkou='" + textBox5.Text.Trim() +
                                    "',shizhong='0',danjia='" + textBox4.Text + "',bei1='" + comboBox5.Text + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',bei2='" + comboBox6.Text + "',guige='" + comboBox4.Text + "' where liushuihao='" + serialNumberLabel.Text.Trim() + "'";
                                        }

                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
                                    }
                                    catch (Exception)
                                    {

                                    }

                                    zidongzhuangtai();
                                    if (Form1denglu.main.shipin == "1")
                                    {
                                        Form1denglu.main.zhuatupian("mao", serialNumberLabel.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
                                        Form1denglu.main.maopibangfei = "mao";
                                    }
                                    textBox6.ReadOnly = true;
                                    textBox7.ReadOnly = true;
                                    textBox1.ReadOnly = true;
                                    textBox8.ReadOnly = true;
                                    textBox4.ReadOnly = true;
                                    textBox12.ReadOnly = true;
                                    textBox11.ReadOnly = true;
                                    textBox9.ReadOnly = true;
                                    textBox5.ReadOnly = true;
                                    textBox43.ReadOnly = true;
                                    textBox37.ReadOnly = true;
                                    textBox39.ReadOnly = true;
                                    textBox41.ReadOnly = true;
                                    textBox2.ReadOnly = true;
                                    textBox5.BackColor = Color.White;
                                    textBox6.BackColor = Color.White;
                                    textBox7.BackColor = Color.White;
                                    textBox1.BackColor = Color.White;
                                    textBox8.BackColor = Color.White;
                                    textBox4.BackColor = Color.White;
                                    textBox12.BackColor = Color.White;
                                    textBox11.BackColor = Color.White;

                                    textBox9.BackColor = Color.White;

                                    button4.Enabled = false;
                                    button5.Enabled = false;
                                    button4.BackColor = Color.Transparent;
                                    button5.BackColor = Color.Transparent;

                                    button6.Enabled = true;
                                    button6.BackColor = Color.PaleGreen;
                                }
                                else if (Form1denglu.main.chongfu == "1")
                                {
                                    string sql3 = "DELETE FROM chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng='0'";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);

                                    PendingGrossCount = 0;
                                    baocunhanshu();
                                    zidongzhuangtai();

                                    textBox6.ReadOnly = true;
                                    textBox7.ReadOnly = true;
                                    textBox1.ReadOnly = true;
                                    textBox8.ReadOnly = true;
                                    textBox4.ReadOnly = true;
                                    textBox12.ReadOnly = true;
                                    textBox11.ReadOnly = true;
                                    textBox9.ReadOnly = true;
                                    textBox5.ReadOnly = true;
                                    textBox43.ReadOnly = true;
                                    textBox37.ReadOnly = true;
                                    textBox39.ReadOnly = true;
                                    textBox41.ReadOnly = true;
                                    textBox2.ReadOnly = true;
                                    textBox5.BackColor = Color.White;
                                    textBox6.BackColor = Color.White;
                                    textBox7.BackColor = Color.White;
                                    textBox1.BackColor = Color.White;
                                    textBox8.BackColor = Color.White;
                                    textBox4.BackColor = Color.White;
                                    textBox12.BackColor = Color.White;
                                    textBox11.BackColor = Color.White;

                                    textBox9.BackColor = Color.White;

                                    button4.Enabled = false;
                                    button5.Enabled = false;
                                    button4.BackColor = Color.Transparent;
                                    button5.BackColor = Color.Transparent;

                                    button6.Enabled = true;
                                    button6.BackColor = Color.PaleGreen;
                                }
                                else if (Form1denglu.main.chongfu == "4")
                                {
                                    return;
                                }


                                #region 临时新建车辆档案
                                Form1denglu.main.taoda = "0";
                                double asd = dayincishu + 1;
                                string sqldayin = "UPDATE emp set fuyongshijian='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                                    + "',tiaoma='" + tiaomacode
                                    + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2
                                    + "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd")
                                    + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim()
                                    + "',leixing='" + comboBox10.Text.Trim()
                                    + "',jiesuan=' ',bei3='" + comboBox7.Text.Trim()
                                    + "',bei4='" + comboBox8.Text.Trim() + "',bei5='" + comboBox9.Text.Trim() + "',";
                                if (chehaoBox.Text == "牛")
                                {
                                    sqldayin += "guigename = '数量',";
                                }
                                else
                                {
                                    sqldayin = sqldayin + "guigename='" + Form1denglu.main.guigename + "',";
                                }
                                sqldayin = sqldayin + "bangfeiname='" + Form1denglu.main.bangfeiname + "',danweiname='" + Form1denglu.main.danweiname + "',dianhua='" + Form1denglu.main.dianhua + "',dibuwenzi='" + Form1denglu.main.dibuwenzi + "',jianbang='" + Form1denglu.main.jianbang + "',baoguan='" + Form1denglu.main.baoguan + "',siji='" + Form1denglu.main.siji + "',yilian='" + Form1denglu.main.yilian + "',erlian='" + Form1denglu.main.erlian + "',sanlian='" + Form1denglu.main.sanlian + "',silian='" + Form1denglu.main.silian + "',wulian='" + Form1denglu.main.wulian + "',";
                                sqldayin = sqldayin + " bei6='" + comboBox11.Text.Trim() + "',bei7='" + comboBox12.Text.Trim() + "',";
                                if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                                {
                                    sqldayin = sqldayin + "kouliangname = '" + comboBox1.Text + "',";
                                }
                                else
                                {
                                    sqldayin = sqldayin + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
                                }
                                sqldayin = sqldayin + "zidingliushui ='" + zidingliushui.Text
                                + "',diqu = '" + Form1denglu.main.diqu
                        + "',quhao = '" + Form1denglu.main.quhao
                        + "',gongsi = '" + Form1denglu.main.gongsi
                        + "',yichangxinxi = '" + AbnormalInfo + "',";
                                if (Form1denglu.main.liushuiguize == "chazhang")
                                {
                                    sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao='" + chazhangliushui.Text.Trim() + "',";
                                }
                                else if (Form1denglu.main.suodingmaopi == "0")
                                {
                                    if (Form1denglu.main.liushuiyangshi == "0")
                                    {
                                        if (Form1denglu.main.liushuiguize == "riqi")
                                        {
                                            sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao='" + serialNumberLabel.Text.Substring(kongge(serialNumberLabel.Text)) + "',";
                                        }
                                        else
                                        {
                                            sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao='" + zidingliushui.Text.Substring(kongge(zidingliushui.Text)) + "',";
                                        }
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.liushuiguize == "riqi")
                                        {
                                            sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao='" + serialNumberLabel.Text + "',";
                                        }
                                        else
                                        {
                                            sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao='" + zidingliushui.Text + "',";
                                        }
                                    }
                                }
                                else
                                {
                                    if (Form1denglu.main.liushuiyangshi == "1")
                                    {
                                        sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                                    }
                                    else if (Form1denglu.main.liushuiyangshi == "3")
                                    {
                                        sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao='" + jinxiaoneil.Text + "',";
                                    }
                                }
                                try
                                {
                                    if (bencicunshu == 0)
                                    {
                                        sqldayin = sqldayin + "fajian1=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "fajian1='" + bencicunshu + "',";
                                    }
                                    if (CumulativeShipment == 0)
                                    {
                                        sqldayin = sqldayin + "fajian2=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "fajian2='" + CumulativeShipment + "',";
                                    }
                                    if (textBox6.Text.Trim().Length == 0 || textBox6.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "yuanfa=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "yuanfa='" + textBox6.Text + "',";
                                    }
                                    if (textBox46.Text.Trim().Length == 0 || textBox46.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "qitafei=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "qitafei='" + textBox46.Text + "',";
                                    }
                                    if (textBox37.Text.Trim().Length == 0 || textBox37.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "yunfeidanjia=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "yunfeidanjia='" + textBox37.Text.Trim() + "',";
                                    }
                                    if (textBox48.Text.Trim().Length == 0 || textBox48.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "yingjieyunfei=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "yingjieyunfei='" + textBox48.Text.Trim() + "',";
                                    }
                                    if (textBox39.Text.Trim().Length == 0 || textBox39.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "yunfeijine=' ',yunfeidaxie=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "yunfeijine='" + textBox39.Text.Trim() + "',yunfeidaxie='" + JinDaxie.ConvertSum(textBox39.Text.Trim()) + "',";
                                    }
                                    if (textBox41.Text.Trim().Length == 0 || textBox41.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "kouyunfei=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "kouyunfei='" + textBox41.Text.Trim() + "',";
                                    }
                                    if (hetongyue == 0)
                                    {
                                        sqldayin = sqldayin + "hetongyue=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "hetongyue='" + hetongyue + "',";
                                    }
                                    if (textBox7.Text.Trim().Length == 0 || textBox7.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "sunhao=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "sunhao='" + textBox7.Text + "',";
                                    }
                                    if (textBox53.Text.Trim().Length == 0 || textBox53.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "kou3=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "kou3='" + textBox53.Text + "',";
                                    }
                                    if (textBox55.Text.Trim().Length == 0 || textBox55.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "kou4=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "kou4='" + textBox55.Text + "',";
                                    }
                                    if (textBox59.Text.Trim().Length == 0 || textBox59.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "danjia2=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "danjia2='" + textBox59.Text + "',";
                                    }
                                    if (textBox63.Text.Trim().Length == 0 || textBox63.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "danjia3=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "danjia3='" + textBox63.Text + "',";
                                    }
                                    if (textBox58.Text.Trim().Length == 0 || textBox58.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "jine2=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "jine2='" + textBox58.Text + "',";
                                    }
                                    if (textBox62.Text.Trim().Length == 0 || textBox62.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "jine3=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "jine3='" + textBox62.Text + "',";
                                    }
                                    if (prepaidSerial.Length > 2 && Form1denglu.main.erhao == "44")
                                    {
                                        sqldayin = sqldayin + "danjia=' ',kouhuokuan=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                                    }
                                    else
                                    {
                                        if (textBox4.Text.Trim().Length == 0 || textBox4.Text.Trim() == "0")
                                        {
                                            sqldayin = sqldayin + "danjia=' ',";
                                        }
                                        else
                                        {
                                            sqldayin = sqldayin + "danjia='" + textBox4.Text + "',";
                                        }
                                        if (textBox43.Text.Trim().Length == 0 || textBox43.Text.Trim() == "0")
                                        {
                                            sqldayin = sqldayin + "kouhuokuan=' ',";
                                        }
                                        else
                                        {
                                            sqldayin = sqldayin + "kouhuokuan='" + textBox43.Text.Trim() + "',";
                                        }
                                        if (textBox9.Text.Trim().Length == 0 || textBox9.Text.Trim() == "0")
                                        {
                                            sqldayin = sqldayin + "jinedaxie=' ',feiyong=' ',";
                                        }
                                        else
                                        {
                                            sqldayin = sqldayin + "jinedaxie='" + JinDaxie.ConvertSum(textBox46.Text) + "',feiyong='" + textBox9.Text + "',";
                                        }
                                        if (label39.Text.Trim().Length == 0 || label39.Text.Trim() == "0")
                                        {
                                            sqldayin = sqldayin + "feiyong2=' ',";
                                        }
                                        else
                                        {
                                            sqldayin = sqldayin + "feiyong2='" + label39.Text.Trim() + "',";
                                        }

                                    }
                                    if (textBox2.Text.Trim().Length == 0 || textBox2.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "lingkou2=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "lingkou2='" + textBox2.Text + "',";
                                    }
                                    if (textBox11.Text.Trim().Length == 0 || textBox11.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "zhefangxishu=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "zhefangxishu='" + textBox11.Text + "',";
                                    }
                                    if (textBox12.Text.Trim().Length == 0 || textBox12.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "fangliang=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "fangliang='" + textBox12.Text + "',";
                                    }
                                    if (textBox1.Text.Trim().Length == 0 || textBox1.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "pizhong=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "pizhong='" + textBox1.Text + "',";
                                    }
                                    if (label23.Text.Trim().Length == 0 || label23.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "jingzhong=' ',daxie=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "jingzhong='" + label23.Text + "',daxie='" + label25.Text.Trim() + "',";
                                    }
                                    if (textBox8.Text.Trim().Length == 0 || textBox8.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "maozhong=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "maozhong='" + textBox8.Text + "',";
                                    }
                                    if (textBox5.Text.Trim().Length == 0 || textBox5.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "lingkou=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "lingkou='" + textBox5.Text.Trim() + "',";
                                    }
                                    if (shijikouliang == "0")
                                    {
                                        sqldayin = sqldayin + "shijikouliang=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "shijikouliang='" + shijikouliang + "',";
                                    }
                                    if (label38.Text.Trim().Length == 0 || label38.Text.Trim() == "0")
                                    {
                                        sqldayin = sqldayin + "shizhong=' ',";
                                    }
                                    else
                                    {
                                        sqldayin = sqldayin + "shizhong='" + label38.Text + "',";
                                    }
                                }
                                catch
                                {
                                }

                                sqldayin = sqldayin + "dayincishu='" + asd + "',kgdun='" + Form1denglu.main.kgdun
                                    + "',chehao='" + chepaio.Trim()
                                    + "',pinming='" + comboBox2.Text.Trim()
                                    + "',danwei='" + comboBox3.Text.Trim()
                                    + "',bilishoufei='" + Form1denglu.main.bilishoufei.ToString()
                                    + "',maozhongsibang='" + maozhongsibangl.Text
                                    + "',pizhongsibang=' ',maozhongshijian='" + maozhongshijianl.Text
                                    + "',pizhongshijian=' ',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                                    + "',gongsiname='" + Form1denglu.main.gongsiname
                                    + "',zhongliang='" + zhongliang
                                    + "',lingkoupinming='" + comboBox1.Text.Trim() + "'";

                                try
                                {
                                    if (maozhongshijianl.Text.Trim().Length == 0)
                                    {
                                        sqldayin = sqldayin + ",chuchangshijian=' ',ruchangshijian='" + pizhongshijianl.Text + "'";
                                    }
                                    else if (pizhongshijianl.Text.Trim().Length == 0)
                                    {
                                        sqldayin = sqldayin + ",chuchangshijian=' ',ruchangshijian='" + maozhongshijianl.Text + "'";
                                    }
                                    else
                                    {
                                        DateTime xtest = DateTime.Parse(maozhongshijianl.Text);
                                        DateTime xtest2 = DateTime.Parse(pizhongshijianl.Text);

                                        if (xtest > xtest2)
                                        {
                                            sqldayin = sqldayin + ",chuchangshijian='" + maozhongshijianl.Text + "',ruchangshijian='" + pizhongshijianl.Text + "'";
                                        }
                                        else
                                        {
                                            sqldayin = sqldayin + ",chuchangshijian='" + pizhongshijianl.Text + "',ruchangshijian='" + maozhongshijianl.Text + "'";
                                        }
                                    }
                                }
                                catch (Exception)
                                {

                                }

                                sqldayin = sqldayin + ",bei1='" + comboBox5.Text + "',bei2='" + comboBox6.Text + "',guige='" + comboBox4.Text.Trim() + "'";

                                AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, sqldayin);
                                buchongpaishe();
                                Form1denglu.main.maopibangfei = "mao";
                                #endregion
                                if (Form1denglu.main.shipin == "1")
                                {
                                    try
                                    {
                                        string sourceFile = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                        string file1 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "mao1" + ".JPG";
                                        string file2 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "mao2" + ".JPG";
                                        string file3 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "mao3" + ".JPG";
                                        string file4 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "mao4" + ".JPG";
                                        if (File.Exists(file1)) { File.Delete(file1); }
                                        if (File.Exists(file2)) { File.Delete(file2); }
                                        if (File.Exists(file3)) { File.Delete(file3); }
                                        if (File.Exists(file4)) { File.Delete(file4); }
                                        try
                                        {
                                            string provideFile = Form1denglu.main.tupianduanfile + "\\linshi\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                            try { File.Copy(provideFile + "\\" + serialNumberLabel.Text + "mao1" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "mao1" + ".JPG", true); }
                                            catch { }
                                            try { File.Copy(provideFile + "\\" + serialNumberLabel.Text + "mao2" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "mao2" + ".JPG", true); }
                                            catch { }
                                            try { File.Copy(provideFile + "\\" + serialNumberLabel.Text + "mao3" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "mao3" + ".JPG", true); }
                                            catch { }
                                            try { File.Copy(provideFile + "\\" + serialNumberLabel.Text + "mao4" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "mao4" + ".JPG", true); }
                                            catch { }
                                            if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")
                                            {
                                                Form1denglu.main.imgToDB(serialNumberLabel.Text, sourceFile, "mao","insert");
                                            }
                                        }
                                        catch
                                        {

                                        }
                                    }
                                    catch { }
                                }
                                #region 重复称重判断
                                Form1denglu.main.maozhs.Remove(textBox3.Text.Trim());
                                Form1denglu.main.maozhs.Add(textBox3.Text.Trim());
                                #endregion
                            }
                            catch (Exception)
                            {

                            }
                            #endregion
                        }

                    }
                    else if (maopi == "pz")
                    {
                        #region 规格检查
                        if (Form1denglu.main.bei3jin == "11")
                        {
                            if (comboBox2.Text.Trim().Length == 0 && Form1denglu.main.pinmingbixu.Equals("1"))
                            {
                                MessageBox.Show("请选择" + Form1denglu.main.pinmingname + "！", Form1denglu.main.pinmingname + " 必填");
                                return;
                            }
                            else if (comboBox3.Text.Trim().Length == 0 && Form1denglu.main.danweibixu == "1")
                            {
                                MessageBox.Show("请选择" + Form1denglu.main.danweiname + "！", Form1denglu.main.danweiname + " 必填");
                                return;
                            }
                            else if (Form1denglu.main.qiyongguige == "1" && comboBox4.Text.Trim().Length == 0 && Form1denglu.main.guigebixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.guigename + "！", Form1denglu.main.guigename + " 必填");
                                return;
                            }
                            else if (Form1denglu.main.qiyongbei1 == "1" && comboBox5.Text.Trim().Length == 0 && Form1denglu.main.bei1bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei1name + "！", Form1denglu.main.bei1name + " 必填");
                                return;
                            }
                            else if (Form1denglu.main.qiyongbei2 == "1" && comboBox6.Text.Trim().Length == 0 && Form1denglu.main.bei2bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei2name + "！", Form1denglu.main.bei2name + " 必填");
                                return;
                            }
                            else if (Form1denglu.main.qiyongbei3 == "1" && comboBox7.Text.Trim().Length == 0 && Form1denglu.main.bei3bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei3name + "！", Form1denglu.main.bei3name + " 必填");
                                return;
                            }
                            else if (Form1denglu.main.qiyongbei4 == "1" && comboBox8.Text.Trim().Length == 0 && Form1denglu.main.bei4bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei4name + "！", Form1denglu.main.bei4name + " 必填");
                                return;
                            }
                            else if (Form1denglu.main.qiyongbei5 == "1" && comboBox9.Text.Trim().Length == 0 && Form1denglu.main.bei5bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei5name + "！", Form1denglu.main.bei5name + " 必填");
                                return;
                            }
                            else if (Form1denglu.main.qiyongbei6 == "1" && comboBox11.Text.Trim().Length == 0 && Form1denglu.main.bei6bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei6name + "！", Form1denglu.main.bei6name + " 必填");
                                return;
                            }
                            else if (Form1denglu.main.qiyongbei7 == "1" && comboBox12.Text.Trim().Length == 0 && Form1denglu.main.bei7bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei7name + "！", Form1denglu.main.bei7name + " 必填");
                                return;
                            }
                        }
                        #endregion
                        #region 称重的车保存
                        if (CardNumberLabel.Text.Trim().Length > 4)
                        {
                            if (Form1denglu.main.qiyongneidao == "55" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "33")
                            {
                                SaveCard(CardNumberLabel.Text);
                            }
                        }
                        #region ----------
                        Form1denglu.main.taoda = "2";
                        string yuanshijianqidian = Form1denglu.main.shijianqidian;
                        if (Form1denglu.main.shijianqidian.Length > 0)
                        {
                            if (originalFreightUpper.Contains("毛重"))
                            {
                                Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + originalFreightUpper;
                            }
                            else if (originalFreightUpper.Contains("皮重"))
                            {
                                Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + originalFreightUpper;
                            }
                            else
                            {
                                Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + originalFreightUpper;
                            }
                        }
                        else
                        {
                            DateTime yoj = DateTime.Now.AddMinutes(-1);
                            if (originalFreightUpper.Contains("毛重"))
                            {
                                Form1denglu.main.shijianqidian = "皮重" + yoj.ToString("yyyy-MM-dd HH:mm:ss") + originalFreightUpper;
                            }
                            else if (originalFreightUpper.Contains("皮重"))
                            {
                                Form1denglu.main.shijianqidian = "毛重" + yoj.ToString("yyyy-MM-dd HH:mm:ss") + originalFreightUpper;
                            }
                            else
                            {
                                Form1denglu.main.shijianqidian = "皮重" + yoj.ToString("yyyy-MM-dd HH:mm:ss") + originalFreightUpper;
                            }
                        }
                        if (Form1denglu.main.shijianqidian.Length > 46)
                        {
                            Form1denglu.main.shijianqidian = "零";
                        }
                        if (PendingTareCount == 0)
                        {
                            #region 新建车辆档案
                            string sqlhaoma = "select liushuihao,pizhong,pizhongshijian from chechehao where chehao=@p0";
                            string hao = "";
                            string shijian = "";
                            double zhi = 0;
                            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlhaoma, chehaoBox.Text.Trim() + textBox3.Text.Trim());
                            foreach (DataRow Rs in dt.Rows)
                            {
                                hao = Rs["liushuihao"].ToString();
                                zhi = Convert.ToDouble(Rs["pizhong"].ToString());
                                shijian = Rs["pizhongshijian"].ToString();
                            }
                            if (hao.Trim().Length == 0 || hao.Contains("车辆"))
                            {
                                #region direct baocun
                                string sql3 = "INSERT INTO chengzhong(ankou,bianhao,fujian6,zhuangtai,kahao,tiaoma,fajian1,fajian2,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,shuifenkouzhong,danjia2,danjia3,jine2,jine3,kou3,kou4,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,feiyong,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                                chanshengliushuihao();
                                string typpe = "2";
                                if (textBox9.Text.Trim().Length > 0 && double.Parse(textBox9.Text) > 0)
                                {
                                    if ((Form1denglu.main.bei33.ToString() == "1" || Form1denglu.main.kaiqishoufei != "0") && Form1denglu.main.shoufeimoshi2 == "2")
                                    {
                                        typpe = "1";
                                    }
                                    if ((Form1denglu.main.qiyongdanjia == "1") && (Form1denglu.main.zongzhongshoufei == "1"))
                                    {
                                        typpe = "1";
                                    }
                                }
                                sql3 += "values('" + ankoujieguo + "','" + textBox47.Text + "','" + double.Parse(Form1denglu.main.getzhibanliushui()) + "','" + chengzhongzhuangtai
                                    + "','" + a + "','" + tiaomacode + "','" + bencicunshu + "','" + CumulativeShipment + "',"
                                    + "'" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + prepaidSerial + "','" + jinxiaoneil.Text.Trim() + "','" + comboBox10.Text.Trim()
                                    + "','" + comboBox11.Text.Trim() + "','" + comboBox12.Text.Trim() + "'," + "'" + double.Parse(textBox37.Text.Trim()) + "','" + double.Parse(textBox48.Text.Trim()) + "','" + double.Parse(textBox39.Text.Trim()) + "','" + Form1denglu.main.shijianqidian
                                    + "','" + double.Parse(textBox41.Text.Trim()) + "','" + double.Parse(textBox43.Text.Trim()) + "','_','" + comboBox7.Text.Trim() + "','" + comboBox8.Text.Trim() + "','" + comboBox9.Text.Trim() + "','" + hetongyue + "',"
                                     + "'" + double.Parse(textBox59.Text.Trim()) + "','" + double.Parse(textBox63.Text.Trim()) + "','" + double.Parse(textBox58.Text.Trim()) + "','" + double.Parse(textBox62.Text.Trim()) + "',";
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    sql3 += "'" + double.Parse(textBox53.Text.Trim()) + "','" + double.Parse(textBox55.Text.Trim()) + "','" + double.Parse(textBox6.Text.Trim()) + "','" + double.Parse(textBox7.Text.Trim()) + "','" + yo + "','" + serialNumberLabel.Text.Trim() + "','"
                                + chepaio.Trim() + "','" + comboBox2.Text.Trim() + "','" + comboBox3.Text.Trim() + "','0','" + double.Parse(textBox1.Text) + "','0','','" + pizhongsibangl.Text + "','" + pizhongshijianl.Text + "','" + pizhongshijianl.Text + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                                + "','零','" + textBox11.Text.Trim() + "','" + textBox12.Text.Trim() + "','" + zhongliang + "','" + shijikouliang + "','" + comboBox1.Text.Trim()
                                + "','" + textBox5.Text.Trim() + "','0','" + typpe + "','" + textBox4.Text + "','" + comboBox5.Text + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text + "','" + comboBox4.Text.Trim() + "','" + JinDaxie.ConvertSum(textBox46.Text)
                                + "','" + textBox3.Text.Trim() + "','" + Form1denglu.main.getzhibanliushui() + "'";
                                }
                                else if (Form1denglu.main.gongshikouzhong == "相加")
                                {
                                    sql3 += "'" + double.Parse(textBox53.Text.Trim()) * 1000 + "','" + double.Parse(textBox55.Text.Trim()) * 1000 + "','" + double.Parse(textBox6.Text.Trim()) * 1000 + "','" + double.Parse(textBox7.Text.Trim()) * 1000 + "','" + yo + "','" + serialNumberLabel.Text.Trim() + "','"
                                + chepaio.Trim() + "','" + comboBox2.Text.Trim() + "','" + comboBox3.Text.Trim() + "','0','" + double.Parse(textBox1.Text) * 1000 + "','0','','" + pizhongsibangl.Text + "','" + pizhongshijianl.Text + "','" + pizhongshijianl.Text + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                                + "','零','" + textBox11.Text.Trim() + "','" + textBox12.Text.Trim() + "','" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "','" + comboBox1.Text.Trim()
                                + "','" + (double.Parse(textBox5.Text.Trim()) * 1000).ToString() + "','0','" + typpe + "','" + textBox4.Text + "','" + comboBox5.Text + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text + "','" + comboBox4.Text.Trim() + "','" + JinDaxie.ConvertSum(textBox46.Text)
                                + "','" + textBox3.Text.Trim() + "','" + Form1denglu.main.getzhibanliushui() + "'";
                                }
                                else
                                {
                                    sql3 += "'" + double.Parse(textBox53.Text.Trim()) * 1000 + "','" + double.Parse(textBox55.Text.Trim()) * 1000 + "','" + double.Parse(textBox6.Text.Trim()) * 1000 + "','" + double.Parse(textBox7.Text.Trim()) * 1000 + "','" + yo + "','" + serialNumberLabel.Text.Trim() + "','"
                                + chepaio.Trim() + "','" + comboBox2.Text.Trim() + "','" + comboBox3.Text.Trim() + "','0','" + double.Parse(textBox1.Text) * 1000 + "','0','','" + pizhongsibangl.Text + "','" + pizhongshijianl.Text + "','" + pizhongshijianl.Text + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                                + "','零','" + textBox11.Text.Trim() + "','" + textBox12.Text.Trim() + "','" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "','" + comboBox1.Text.Trim()
                                + "','" + textBox5.Text.Trim() + "','0','" + typpe + "','" + textBox4.Text + "','" + comboBox5.Text + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text + "','" + comboBox4.Text.Trim() + "','" + JinDaxie.ConvertSum(textBox46.Text)
                                + "','" + textBox3.Text.Trim() + "','" + Form1denglu.main.getzhibanliushui() + "'";
                                }
                                if (Form1denglu.main.zongzhongshoufei == "1")
                                {
                                    if ((Form1denglu.main.qiyongdanjia != "0" || Form1denglu.main.kaiqishoufei != "0"))
                                    {
                                        if (maopi == "pz")
                                        {
                                            Form1denglu.main.shimaoshipi = "pishoufei";
                                            sql3 += ",'0','" + zidingliushui.Text
                                            + "','" + Form1denglu.main.diqu
                                            + "','" + Form1denglu.main.quhao
                                            + "','" + Form1denglu.main.gongsi
                                            + "','" + pzyichang
                                            + "','" + AbnormalInfo + "')";
                                        }
                                        else
                                        {
                                            sql3 += ",'" + double.Parse(textBox9.Text) + "','" + zidingliushui.Text
                                            + "','" + Form1denglu.main.diqu
                                            + "','" + Form1denglu.main.quhao
                                            + "','" + Form1denglu.main.gongsi
                                            + "','" + pzyichang
                                            + "','" + AbnormalInfo + "')";
                                        }

                                    }
                                    else
                                    {
                                        sql3 += ",'" + double.Parse(textBox9.Text) + "','" + zidingliushui.Text
                                         + "','" + Form1denglu.main.diqu
                                         + "','" + Form1denglu.main.quhao
                                         + "','" + Form1denglu.main.gongsi
                                            + "','" + pzyichang
                                            + "','" + AbnormalInfo + "')";
                                    }
                                }
                                else
                                {
                                    sql3 += ",'" + double.Parse(textBox9.Text) + "','" + zidingliushui.Text
                                        + "','" + Form1denglu.main.diqu
                                         + "','" + Form1denglu.main.quhao
                                         + "','" + Form1denglu.main.gongsi
                                            + "','" + pzyichang
                                            + "','" + AbnormalInfo + "')";
                                }
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);

                                buchongpaishe();
                                zidongzhuangtai();
                                textBox6.ReadOnly = true;
                                textBox7.ReadOnly = true;
                                textBox1.ReadOnly = true;
                                textBox8.ReadOnly = true;
                                textBox4.ReadOnly = true;
                                textBox12.ReadOnly = true;
                                textBox11.ReadOnly = true;
                                textBox9.ReadOnly = true;
                                textBox5.ReadOnly = true;
                                textBox43.ReadOnly = true;
                                textBox37.ReadOnly = true;
                                textBox39.ReadOnly = true;
                                textBox41.ReadOnly = true;
                                textBox53.Enabled = false;
                                textBox55.Enabled = false;
                                textBox59.Enabled = false;
                                textBox63.Enabled = false;
                                textBox58.Enabled = false;
                                textBox62.Enabled = false;
                                textBox2.ReadOnly = true;
                                textBox5.BackColor = Color.White;
                                textBox6.BackColor = Color.White;
                                textBox7.BackColor = Color.White;
                                textBox1.BackColor = Color.White;
                                textBox4.BackColor = Color.White;
                                textBox8.BackColor = Color.White;
                                textBox12.BackColor = Color.White;
                                textBox11.BackColor = Color.White;

                                textBox9.BackColor = Color.White;

                                button4.Enabled = false;
                                button5.Enabled = false;
                                button4.BackColor = Color.Transparent;
                                button5.BackColor = Color.Transparent;

                                button6.Enabled = true;
                                button6.BackColor = Color.PaleGreen;
                                #endregion

                                #region camera
                                if (Form1denglu.main.shipin == "1")
                                {
                                    try
                                    {
                                        string providetop = Form1denglu.main.tupianduanfile + "\\linshi\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                        string sourceFile = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                        try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi1" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi1" + ".JPG", true); }
                                        catch { }
                                        try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi2" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi2" + ".JPG", true); }
                                        catch { }
                                        try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi3" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi3" + ".JPG", true); }
                                        catch { }
                                        try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi4" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi4" + ".JPG", true); }
                                        catch { }
                                        if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")
                                        {
                                            Form1denglu.main.imgToDB(serialNumberLabel.Text, sourceFile, "pi","insert");
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                                #endregion

                            }
                            else
                            {
                                #region 预存界面

                                string sskk = "1";
                                if (Form1denglu.main.kgdun == "吨")
                                {
                                    zhi = zhi / 1000;
                                }
                                yucuntishi ddg = new yucuntishi(chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, zhi.ToString(), shijian);
                                ddg.ShowDialog(this, ref sskk);
                                if (sskk == "1")
                                {
                                    serialNumberLabel.Text = hao;
                                    zidingliushui.Text = hao;
                                    jinxiaoneil.Text = hao;
                                    Form1denglu.main.zhuatupian("pi", serialNumberLabel.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
                                    Form1denglu.main.maopibangfei = "pi";
                                    string sql3 = "UPDATE chechehao set diqu = '" + Form1denglu.main.diqu
                                            + "',gongsi = '" + Form1denglu.main.gongsi
                                        + "',pinming='" + comboBox2.Text.Trim() + "',danwei='" + comboBox3.Text.Trim()
                                        + "',guige='" + comboBox4.Text.Trim() + "',bei1='" + comboBox5.Text.Trim() + "',bei2='"
                                        + comboBox6.Text.Trim() + "',bei3='" + comboBox7.Text.Trim() + "',";
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        sql3 = sql3 + "pizhong='" + double.Parse(textBox1.Text.Trim()) + "',";
                                    }
                                    else
                                    {
                                        sql3 = sql3 + "pizhong='" + double.Parse(textBox1.Text.Trim()) * 1000 + "',";
                                    }
                                    sql3 = sql3 + "pizhongsibang='" + Form1denglu.main.name + "',pizhongshijian='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                                        + "' ";
                                    sql3 = sql3 + " where liushuihao='" + hao + "'";
                                    try
                                    {

                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);

                                        #region 转移已存部分

                                        zidongzhuangtai();
                                        textBox6.ReadOnly = true;
                                        textBox7.ReadOnly = true;
                                        textBox1.ReadOnly = true;
                                        textBox8.ReadOnly = true;
                                        textBox4.ReadOnly = true;
                                        textBox12.ReadOnly = true;
                                        textBox11.ReadOnly = true;
                                        textBox9.ReadOnly = true;
                                        textBox5.ReadOnly = true;
                                        textBox5.BackColor = Color.White;
                                        textBox6.BackColor = Color.White;
                                        textBox7.BackColor = Color.White;
                                        textBox1.BackColor = Color.White;
                                        textBox8.BackColor = Color.White;
                                        textBox4.BackColor = Color.White;
                                        textBox12.BackColor = Color.White;
                                        textBox11.BackColor = Color.White;
                                        textBox9.BackColor = Color.White;
                                        comboBox7.Enabled = false;
                                        button4.Enabled = false;
                                        button5.Enabled = false;
                                        button4.BackColor = Color.Transparent;
                                        button5.BackColor = Color.Transparent;

                                        button6.Enabled = true;
                                        button6.BackColor = Color.PaleGreen;
                                        #endregion
                                        #region camera
                                        if (Form1denglu.main.shipin == "1")
                                        {
                                            string sourceFile = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                            string file1 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "pi1" + ".JPG";
                                            string file2 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "pi2" + ".JPG";
                                            string file3 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "pi3" + ".JPG";
                                            string file4 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "pi4" + ".JPG";
                                            if (File.Exists(file1)) { File.Delete(file1); }
                                            if (File.Exists(file2)) { File.Delete(file2); }
                                            if (File.Exists(file3)) { File.Delete(file3); }
                                            if (File.Exists(file4)) { File.Delete(file4); }
                                            try
                                            {
                                                string provideFile = Form1denglu.main.tupianduanfile + "\\linshi\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                                try { File.Copy(provideFile + "\\" + serialNumberLabel.Text + "pi1" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi1" + ".JPG", true); }
                                                catch { }
                                                try { File.Copy(provideFile + "\\" + serialNumberLabel.Text + "pi2" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi2" + ".JPG", true); }
                                                catch { }
                                                try { File.Copy(provideFile + "\\" + serialNumberLabel.Text + "pi3" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi3" + ".JPG", true); }
                                                catch { }
                                                try { File.Copy(provideFile + "\\" + serialNumberLabel.Text + "pi4" + ".JPG", sourceFile + "\\" + serialNumberLabel.Text + "pi4" + ".JPG", true); }
                                                catch { }
                                                if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")
                                                {
                                                    Form1denglu.main.imgToDB(serialNumberLabel.Text, sourceFile, "pi","insert");
                                                }
                                            }
                                            catch
                                            {

                                            }
                                        }

                                        #endregion
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                else
                                {
                                    qingchu();

                                    textBox3.Text = "";
                                    button5.BackColor = Color.Transparent;
                                    button6.BackColor = Color.Transparent;
                                    button6.Enabled = false;
                                }

                                #endregion
                            }

                            #endregion
                        }

                        else if (Form1denglu.main.chongfu == "2")
                        {
                            string sql3 = "UPDATE chengzhong set tiaoma='" + tiaomacode
                                    + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2
                                    + "',wancheng = '1' where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng='2' ";

                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
                            PendingTareCount = 0;
                            Form1denglu.main.shijianqidian = yuanshijianqidian;
                            baocunhanshu();
                            zidongzhuangtai();
                            return;
                        }
                        else if (Form1denglu.main.chongfu == "3")
                        {
                            string sql6 = "select liushuihao,zidingliushui,jinxiaoliushui,tiaoma from chengzhong where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim() + "' and wancheng='2' ";

                            try
                            {
                                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql6);
                                foreach (DataRow Rs in dt.Rows)
                                {
                                    serialNumberLabel.Text = Rs[0].ToString();
                                    zidingliushui.Text = Rs[1].ToString();
                                    jinxiaoneil.Text = Rs[2].ToString();
                                    if (Form1denglu.main.qiyongtiaoma == "1")
                                    {
                                        tiaomacode = Rs["tiaoma"].ToString();
                                        if (tiaomacode.Trim() == "0")
                                        {
                                            string tiaoma = serialNumberLabel.Text.Substring(kongge(serialNumberLabel.Text));
                                            tiaoma = tiaoma.Replace(" 0", "");
                                            tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + tiaoma.Trim();
                                        }
                                    }
                                }
                                string paopaotime = "皮重" + DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss");
                                string sql3 = "UPDATE chengzhong set beiyongjine ='" + chalv.ToString("f2")
                                    + "',tiaoma='" + tiaomacode
                                    + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + CumulativeShipment
                                    + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2
                                    + "',tebiewenzi='" + chazhangliushui.Text.Trim() + "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") + "',yucunliushui='" + prepaidSerial
                                    + "',leixing='" + comboBox10.Text.Trim() + "',jiesuan='_',bei3='" + comboBox7.Text.Trim() + "',bei4='" + comboBox8.Text.Trim() + "',bei5='" + comboBox9.Text.Trim()
                                      + "',zidingliushui ='" + zidingliushui.Text
                                + "',diqu = '" + Form1denglu.main.diqu
                            + "',quhao = '" + Form1denglu.main.quhao
                            + "',gongsi = '" + Form1denglu.main.gongsi
                            + "',pizhongyichang = '" + pzyichang
                            + "',yichangxinxi = '" + AbnormalInfo
                            + "',";




                                sql3 = sql3 + "shuifenkouzhong='" + hetongyue
                                        + "',bei6='" + comboBox11.Text.Trim()
                                        + "',bei7='" + comboBox12.Text.Trim()
                                        + "',yunfeidanjia='" + double.Parse(textBox37.Text.Trim())
                                        + "',yingjieyunfei='" + double.Parse(textBox48.Text.Trim())
                                        + "',yunfeijine='" + double.Parse(textBox39.Text.Trim())
                                        + "',yunfeidaxie='" + paopaotime
                                        + "',kouyunfei='" + double.Parse(textBox41.Text.Trim())
                                        + "',kouhuokuan='" + double.Parse(textBox43.Text.Trim())
                                        + "',";
                                if(yuanlaifeiyong == 0 && textBox9.Text != "0")
                                {
                                    sql3 = sql3 + "fahuoyuan='" + Form1denglu.main.getzhibanliushui() + "',";
                                }
                                if (originalFreight == "0" && textBox39.Text != "0")
                                {
                                    sql3 = sql3 + "fujian6='" + Form1denglu.main.getzhibanliushui() + "',";
                                }
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    sql3 = sql3 + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) + "',sunhao = '" + double.Parse(textBox7.Text.Trim())
                            + "',lingkou2='" + yo + "',zhenghao='" + textBox3.Text.Trim() + "',zhefangxishu='" + textBox11.Text.Trim()
                            + "',fangliang='" + textBox12.Text.Trim() + "',jinedaxie='" + JinDaxie.ConvertSum(textBox46.Text) + "',pinming='" + comboBox2.Text.Trim() + "',danwei='"
                            + comboBox3.Text.Trim() + "',maozhong='0',pizhong='" + double.Parse(textBox1.Text) + "',jingzhong='0',maozhongsibang=' ',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + pizhongshijianl.Text
                            + "',pizhongshijian='" + pizhongshijianl.Text
                            + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                            + "',daxie=' ',feiyong2='" + double.Parse(label39.Text.Trim())
                            + "',zhongliang='" + zhongliang + "',shijikouliang='" + shijikouliang + "',lingkoupinming='" + comboBox1.Text.Trim() + "',lingkou='" + textBox5.Text.Trim() + "'"
                                + ",shizhong='0',danjia='" + textBox4.Text + "',bei1='" + comboBox5.Text + "',feiyong='" + double.Parse(textBox9.Text)
                            + "',bei2='" + comboBox6.Text + "',guige='" + comboBox4.Text + "' where liushuihao='" + serialNumberLabel.Text.Trim() + "'";
                                }
                                else if (Form1denglu.main.gongshikouzhong == "相加")
                                {
                                    sql3 = sql3 + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) * 1000
                            + "',lingkou2='" + yo + "',zhenghao='" + textBox3.Text.Trim() + "',zhefangxishu='" + textBox11.Text.Trim()
                            + "',fangliang='" + textBox12.Text.Trim() + "',jinedaxie='" + JinDaxie.ConvertSum(textBox46.Text) + "',pinming='" + comboBox2.Text.Trim() + "',danwei='"
                            + comboBox3.Text.Trim() + "',maozhong='0',pizhong='" + double.Parse(textBox1.Text) * 1000 + "',jingzhong='0',maozhongsibang=' ',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + pizhongshijianl.Text
                            + "',pizhongshijian='" + pizhongshijianl.Text
                            + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                            + "',daxie=' ',feiyong2='" + double.Parse(label39.Text.Trim())
                            + "',zhongliang='" + zhongliang + "',shijikouliang='" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "',lingkoupinming='" + comboBox1.Text.Trim() + "',lingkou='" + (double.Parse(textBox5.Text.Trim()) * 1000).ToString() + "'"
                                + ",shizhong='0',danjia='" + textBox4.Text + "',bei1='" + comboBox5.Text + "',feiyong='" + double.Parse(textBox9.Text)
                            + "',bei2='" + comboBox6.Text + "',guige='" + comboBox4.Text + "' where liushuihao='" + serialNumberLabel.Text.Trim() + "'";
                                }
                                else
                                {
                                    sql3 = sql3 + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) * 1000
                            + "',lingkou2='" + yo + "',zhenghao='" + textBox3.Text.Trim() + "',zhefangxishu='" + textBox11.Text.Trim()
                            + "',fangliang='" + textBox12.Text.Trim() + "',jinedaxie='" + JinDaxie.ConvertSum(textBox46.Text) + "',pinming='" + comboBox2.Text.Trim() + "',danwei='"
                            + comboBox3.Text.Trim() + "',maozhong='0',pizhong='" + double.Parse(textBox1.Text) * 1000 + "',jingzhong='0',maozhongsibang=' ',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + pizhongshijianl.Text
                            + "',pizhongshijian='" + pizhongshijianl.Text
                            + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                            + "',daxie=' ',feiyong2='" + double.Parse(label39.Text.Trim())
                            + "',zhongliang='" + zhongliang + "',shijikouliang='" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "',lingkoupinming='" + comboBox1.Text.Trim() + "',lingkou='" + textBox5.Text.Trim() + "'"
                                + ",shizhong='0',danjia='" + textBox4.Text + "',bei1='" + comboBox5.Text + "',feiyong='" + double.Parse(textBox9.Text)
                            + "',bei2='" + comboBox6.Text + "',guige='" + comboBox4.Text + "' where liushuihao='" + serialNumberLabel.Text.Trim() + "'";
                                }
                                try
                                {

                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
                                    buchongpaishe();
                                    textBox6.ReadOnly = true;
                                    textBox7.ReadOnly = true;
                                    textBox1.ReadOnly = true;
                                    textBox8.ReadOnly = true;
                                    textBox4.ReadOnly = true;
                                    textBox12.ReadOnly = true;
                                    textBox11.ReadOnly = true;
                                    textBox9.ReadOnly = true;
                                    textBox5.ReadOnly = true;
                                    textBox43.ReadOnly = true;
                                    textBox37.ReadOnly = true;
                                    textBox39.ReadOnly = true;
                                    textBox41.ReadOnly = true;
                                    textBox2.ReadOnly = true;
                                    textBox5.BackColor = Color.White;
                                    textBox6.BackColor = Color.White;
                                    textBox7.BackColor = Color.White;
                                    textBox1.BackColor = Color.White;
                                    textBox8.BackColor = Color.White;
                                    textBox4.BackColor = Color.White;
                                    textBox12.BackColor = Color.White;
                                    textBox11.BackColor = Color.White;

                                    textBox9.BackColor = Color.White;

                                    button4.Enabled = false;
                                    button5.Enabled = false;
                                    button4.BackColor = Color.Transparent;
                                    button5.BackColor = Color.Transparent;

                                    button6.Enabled = true;
                                    button6.BackColor = Color.PaleGreen;
                                    if (Form1denglu.main.shipin == "1")
                                    {
                                        Form1denglu.main.zhuatupian("pi", serialNumberLabel.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
                                        Form1denglu.main.maopibangfei = "pi";
                                        string sourceFile = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                        string file1 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "pi1" + ".JPG";
                                        string file2 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "pi2" + ".JPG";
                                        string file3 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "pi3" + ".JPG";
                                        string file4 = sourceFile + "\\" + serialNumberLabel.Text.Trim() + "pi4" + ".JPG";
                                        try
                                        {
                                            if (File.Exists(file1)) { File.Delete(file1); }
                                            if (File.Exists(file2)) { File.Delete(file2); }
                                            if (File.Exists(file3)) { File.Delete(file3); }
                                            if (File.Exists(file4)) { File.Delete(file4); }
                                        }
                                        catch
                                        {

                                        }
                                        try
                                        {
                                            string providetop = Form1denglu.main.tupianduanfile + "\\linshi\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                            string sourceFile2 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                            try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi1" + ".JPG", sourceFile2 + "\\" + serialNumberLabel.Text + "pi1" + ".JPG", true); }
                                            catch { }
                                            try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi2" + ".JPG", sourceFile2 + "\\" + serialNumberLabel.Text + "pi2" + ".JPG", true); }
                                            catch { }
                                            try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi3" + ".JPG", sourceFile2 + "\\" + serialNumberLabel.Text + "pi3" + ".JPG", true); }
                                            catch { }
                                            try { File.Copy(providetop + "\\" + serialNumberLabel.Text + "pi4" + ".JPG", sourceFile2 + "\\" + serialNumberLabel.Text + "pi4" + ".JPG", true); }
                                            catch { }
                                            if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")
                                            {
                                                Form1denglu.main.imgToDB(serialNumberLabel.Text, sourceFile2, "pi","insert");
                                            }
                                        }
                                        catch
                                        {

                                        }
                                    }
                                }
                                catch (Exception)
                                {

                                }
                            }
                            catch (Exception)
                            {

                            }
                            zidongzhuangtai();
                        }
                        else if (Form1denglu.main.chongfu == "1")
                        {
                            string sql3 = "DELETE FROM chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "'and wancheng='2'";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);

                            PendingTareCount = 0;
                            baocunhanshu();
                            buchongpaishe();
                            zidongzhuangtai();
                            textBox6.ReadOnly = true;
                            textBox7.ReadOnly = true;
                            textBox1.ReadOnly = true;
                            textBox8.ReadOnly = true;
                            textBox4.ReadOnly = true;
                            textBox12.ReadOnly = true;
                            textBox11.ReadOnly = true;
                            textBox9.ReadOnly = true;
                            textBox5.ReadOnly = true;
                            textBox43.ReadOnly = true;
                            textBox37.ReadOnly = true;
                            textBox39.ReadOnly = true;
                            textBox41.ReadOnly = true;
                            textBox2.ReadOnly = true;
                            textBox5.BackColor = Color.White;
                            textBox6.BackColor = Color.White;
                            textBox7.BackColor = Color.White;
                            textBox1.BackColor = Color.White;
                            textBox8.BackColor = Color.White;
                            textBox4.BackColor = Color.White;
                            textBox12.BackColor = Color.White;
                            textBox11.BackColor = Color.White;

                            textBox9.BackColor = Color.White;

                            button4.Enabled = false;
                            button5.Enabled = false;
                            button4.BackColor = Color.Transparent;
                            button5.BackColor = Color.Transparent;

                            button6.Enabled = true;
                            button6.BackColor = Color.PaleGreen;
                        }
                        else if (Form1denglu.main.chongfu == "4")
                        {

                        }
                        #endregion
                        #endregion
                    double asd2 = dayincishu + 1;
                    string sqldayin = "UPDATE emp set fuyongshijian='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',tiaoma='" + tiaomacode + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "',leixing='" + comboBox10.Text.Trim() + "',jiesuan=' ',bei3='" + comboBox7.Text.Trim() + "',bei4='" + comboBox8.Text.Trim() + "',bei5='" + comboBox9.Text.Trim() + "',";
                    if (chehaoBox.Text == "牛")
                    {
                        sqldayin += "guigename = '数量',";
                    }
                    else
                    {
                        sqldayin = sqldayin + "guigename='" + Form1denglu.main.guigename + "',";
                    }
                    sqldayin = sqldayin + "bangfeiname='" + Form1denglu.main.bangfeiname + "',danweiname='" + Form1denglu.main.danweiname +
                        "',dianhua='" + Form1denglu.main.dianhua + "',dibuwenzi='" + Form1denglu.main.dibuwenzi + "',jianbang='" + Form1denglu.main.jianbang + "',baoguan='" + Form1denglu.main.baoguan +
                        "',siji='" + Form1denglu.main.siji + "',yilian='" + Form1denglu.main.yilian + "',erlian='" + Form1denglu.main.erlian + "',sanlian='" + Form1denglu.main.sanlian + "',silian='" + Form1denglu.main.silian + "',wulian='" + Form1denglu.main.wulian + "',";
                    sqldayin = sqldayin + " bei6='" + comboBox11.Text.Trim() + "',bei7='" + comboBox12.Text.Trim() + "',";
                    if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                    {
                        sqldayin = sqldayin + "kouliangname = '" + comboBox1.Text + "',";
                    }
                    else
                    {
                        sqldayin = sqldayin + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
                    }
                    sqldayin = sqldayin + "zidingliushui ='" + zidingliushui.Text
                            + "',diqu = '" + Form1denglu.main.diqu
                            + "',quhao = '" + Form1denglu.main.quhao
                            + "',gongsi = '" + Form1denglu.main.gongsi
                            + "',yichangxinxi = '" + AbnormalInfo + "',";
                    try
                    {
                        if (bencicunshu == 0)
                        {
                            sqldayin = sqldayin + "fajian1=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "fajian1='" + bencicunshu + "',";
                        }
                        if (CumulativeShipment == 0)
                        {
                            sqldayin = sqldayin + "fajian2=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "fajian2='" + CumulativeShipment + "',";
                        }
                        if (textBox46.Text.Trim().Length == 0 || textBox46.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "qitafei=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "qitafei='" + textBox46.Text + "',";
                        }
                        if (textBox6.Text.Trim().Length == 0 || textBox6.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "yuanfa=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "yuanfa='" + textBox6.Text + "',";
                        }
                        if (textBox37.Text.Trim().Length == 0 || textBox37.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "yunfeidanjia=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "yunfeidanjia='" + textBox37.Text.Trim() + "',";
                        }
                        if (textBox48.Text.Trim().Length == 0 || textBox48.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "yingjieyunfei=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "yingjieyunfei='" + textBox48.Text.Trim() + "',";
                        }
                        if (textBox39.Text.Trim().Length == 0 || textBox39.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "yunfeijine=' ',yunfeidaxie=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "yunfeijine='" + textBox39.Text.Trim() + "',yunfeidaxie='" + JinDaxie.ConvertSum(textBox39.Text.Trim()) + "',";
                        }
                        if (textBox41.Text.Trim().Length == 0 || textBox41.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "kouyunfei=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "kouyunfei='" + textBox41.Text.Trim() + "',";
                        }
                        if (hetongyue == 0)
                        {
                            sqldayin = sqldayin + "hetongyue=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "hetongyue='" + hetongyue + "',";
                        }
                        if (textBox7.Text.Trim().Length == 0 || textBox7.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "sunhao=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "sunhao='" + textBox7.Text + "',";
                        }
                        if (textBox53.Text.Trim().Length == 0 || textBox53.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "kou3=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "kou3='" + textBox53.Text + "',";
                        }
                        if (textBox55.Text.Trim().Length == 0 || textBox55.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "kou4=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "kou4='" + textBox55.Text + "',";
                        }
                        if (textBox59.Text.Trim().Length == 0 || textBox59.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "danjia2=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "danjia2='" + textBox59.Text + "',";
                        }
                        if (textBox63.Text.Trim().Length == 0 || textBox63.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "danjia3=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "danjia3='" + textBox63.Text + "',";
                        }
                        if (textBox58.Text.Trim().Length == 0 || textBox58.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "jine2=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "jine2='" + textBox58.Text + "',";
                        }
                        if (textBox62.Text.Trim().Length == 0 || textBox62.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "jine3=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "jine3='" + textBox62.Text + "',";
                        }
                        if (prepaidSerial.Length > 2 && Form1denglu.main.erhao == "44")
                        {
                            sqldayin = sqldayin + "danjia=' ',kouhuokuan=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                        }
                        else
                        {
                            if (textBox4.Text.Trim().Length == 0 || textBox4.Text.Trim() == "0")
                            {
                                sqldayin = sqldayin + "danjia=' ',";
                            }
                            else
                            {
                                sqldayin = sqldayin + "danjia='" + textBox4.Text + "',";
                            }
                            if (textBox43.Text.Trim().Length == 0 || textBox43.Text.Trim() == "0")
                            {
                                sqldayin = sqldayin + "kouhuokuan=' ',";
                            }
                            else
                            {
                                sqldayin = sqldayin + "kouhuokuan='" + textBox43.Text.Trim() + "',";
                            }
                            if (textBox9.Text.Trim().Length == 0 || textBox9.Text.Trim() == "0")
                            {
                                sqldayin = sqldayin + "jinedaxie=' ',feiyong=' ',";
                            }
                            else
                            {
                                sqldayin = sqldayin + "jinedaxie='" + JinDaxie.ConvertSum(textBox46.Text) + "',feiyong='" + textBox9.Text + "',";
                            }
                            if (label39.Text.Trim().Length == 0 || label39.Text.Trim() == "0")
                            {
                                sqldayin = sqldayin + "feiyong2=' ',";
                            }
                            else
                            {
                                sqldayin = sqldayin + "feiyong2='" + label39.Text.Trim() + "',";
                            }

                        }
                        if (textBox2.Text.Trim().Length == 0 || textBox2.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "lingkou2=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "lingkou2='" + textBox2.Text + "',";
                        }
                        if (textBox11.Text.Trim().Length == 0 || textBox11.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "zhefangxishu=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "zhefangxishu='" + textBox11.Text + "',";
                        }
                        if (textBox12.Text.Trim().Length == 0 || textBox12.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "fangliang=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "fangliang='" + textBox12.Text + "',";
                        }
                        if (textBox1.Text.Trim().Length == 0 || textBox1.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "pizhong=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "pizhong='" + textBox1.Text + "',";
                        }
                        if (label23.Text.Trim().Length == 0 || label23.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "jingzhong=' ',daxie=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "jingzhong='" + label23.Text + "',daxie='" + label25.Text.Trim() + "',";
                        }
                        if (textBox8.Text.Trim().Length == 0 || textBox8.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "maozhong=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "maozhong='" + textBox8.Text + "',";
                        }
                        if (textBox5.Text.Trim().Length == 0 || textBox5.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "lingkou=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "lingkou='" + textBox5.Text.Trim() + "',";
                        }
                        if (shijikouliang == "0")
                        {
                            sqldayin = sqldayin + "shijikouliang=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "shijikouliang='" + shijikouliang + "',";
                        }
                        if (label38.Text.Trim().Length == 0 || label38.Text.Trim() == "0")
                        {
                            sqldayin = sqldayin + "shizhong=' ',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "shizhong='" + label38.Text + "',";
                        }
                    }
                    catch
                    {
                    }
                    #region 导出流水uio
                    if (Form1denglu.main.liushuiguize == "chazhang")
                    {
                        sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao='" + chazhangliushui.Text.Trim() + "',";
                    }
                    else if (Form1denglu.main.suodingmaopi == "0")
                    {
                        if (Form1denglu.main.liushuiyangshi == "0")
                        {
                            if (Form1denglu.main.liushuiguize == "riqi")
                            {
                                sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao='" + serialNumberLabel.Text.Substring(kongge(serialNumberLabel.Text)) + "',";
                            }
                            else
                            {
                                sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao='" + zidingliushui.Text.Substring(kongge(zidingliushui.Text)) + "',";
                            }
                        }
                        else
                        {
                            if (Form1denglu.main.liushuiguize == "riqi")
                            {
                                sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao='" + serialNumberLabel.Text + "',";
                            }
                            else
                            {
                                sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao='" + zidingliushui.Text + "',";
                            }
                        }
                    }
                    else
                    {
                        if (Form1denglu.main.liushuiyangshi == "1")
                        {
                            sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                        }
                        else if (Form1denglu.main.liushuiyangshi == "3")
                        {
                            sqldayin = sqldayin + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                        }
                        else
                        {
                            sqldayin = sqldayin + "noduan='No:',nochang = ' ',liushuihao='" + jinxiaoneil.Text + "',";
                        }
                    }
                    #endregion
                    sqldayin = sqldayin + "dayincishu='" + asd2 + "',kgdun='" + Form1denglu.main.kgdun
                        + "',chehao='" + chepaio.Trim()
                        + "',pinming='" + comboBox2.Text.Trim()
                        + "',danwei='" + comboBox3.Text.Trim()
                        + "',bilishoufei='" + Form1denglu.main.bilishoufei.ToString()
                        + "',maozhongsibang=' ',pizhongsibang='" + pizhongsibangl.Text
                        + "',maozhongshijian=' ',pizhongshijian='" + pizhongshijianl.Text
                        + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                        + "',gongsiname='" + Form1denglu.main.gongsiname
                        + "',zhongliang='" + zhongliang
                        + "',lingkoupinming='" + comboBox1.Text.Trim() + "'";
                    try
                    {
                        if (maozhongshijianl.Text.Trim().Length == 0)
                        {
                            sqldayin = sqldayin + ",chuchangshijian=' ',ruchangshijian='" + pizhongshijianl.Text + "'";
                        }
                        else if (pizhongshijianl.Text.Trim().Length == 0)
                        {
                            sqldayin = sqldayin + ",chuchangshijian=' ',ruchangshijian='" + maozhongshijianl.Text + "'";
                        }
                        else
                        {
                            DateTime xtest = DateTime.Parse(maozhongshijianl.Text);
                            DateTime xtest2 = DateTime.Parse(pizhongshijianl.Text);

                            if (xtest > xtest2)
                            {
                                sqldayin = sqldayin + ",chuchangshijian='" + maozhongshijianl.Text + "',ruchangshijian='" + pizhongshijianl.Text + "'";
                            }
                            else
                            {
                                sqldayin = sqldayin + ",chuchangshijian='" + pizhongshijianl.Text + "',ruchangshijian='" + maozhongshijianl.Text + "'";
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }

                    sqldayin = sqldayin + ",bei1='" + comboBox5.Text + "',bei2='" + comboBox6.Text + "',guige='" + comboBox4.Text + "'";


                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, sqldayin);
                    Form1denglu.main.pizhs.Remove(textBox3.Text.Trim());
                    Form1denglu.main.pizhs.Add(textBox3.Text.Trim());
                    Form1denglu.main.maopibangfei = "pi";
                    }
                    #endregion
                    }
                    catch (Exception)
                    {
                    }
                    #endregion 称重结果为零
                }
                #region 小磅预存功能
                if (Form1denglu.main.bei6jin == "11" && depositProcessed == false && double.Parse(textBox9.Text.Trim()) > 0)
                {
                    chuliweikoukuan();
                    Koukuanweichenggong dkdr = new Koukuanweichenggong();
                    dkdr.ShowDialog();
                }
                #endregion
                #region 外加车
                if (button5.Enabled == false)
                {
                    if (depositProcessed)
                    {
                        string tishijine = textBox9.Text;
                        if (Form1denglu.main.erliannei == "11")
                        {
                            tishijine = textBox46.Text;
                        }
                        if (Form1denglu.main.bei7namenei == "1")
                        {
                            Tishi tishi = new Tishi(comboBox3.Text, depositAmount.ToString(), tishijine, depositRemaining.ToString(), yudundun.ToString(), label38.Text.Trim(), creditRemaining.ToString("f2").Replace(".00", ""), comboBox2.Text, yukuantixing, yuduntixing);
                            tishi.ShowDialog();
                        }
                        else if (Form1denglu.main.bei7namenei == "11" && hetongyue <= 0)
                        {
                            Tishi tishi = new Tishi(comboBox3.Text, depositAmount.ToString(), tishijine, depositRemaining.ToString(), yudundun.ToString(), label38.Text.Trim(), creditRemaining.ToString("f2").Replace(".00", ""), comboBox2.Text, yukuantixing, yuduntixing);
                            tishi.ShowDialog();
                        }
                    }
                    if (checkBox2.Checked)
                    {
                        string sqlwaijia = "";
                        if ((maopi == "mz" && !isSwapped) || (maopi == "pz" && isSwapped))
                        {
                            try
                            {
                                if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                                {
                                    string yucunxinxi = "";
                                    if (label44.Text.Contains("预存"))
                                    {
                                        yucunxinxi = "该车已预存皮重: " + textBox1.Text + " " + Form1denglu.main.kgdun;
                                    }
                                    string fanhui = "8";
                                    Duocizhuangxie duoci = new Duocizhuangxie(chepaio, textBox8.Text, textBox1.Text, label23.Text, yucunxinxi, pizhongshijianl.Text);
                                    duoci.ShowDialog(this, ref fanhui);
                                    if (fanhui == "1")
                                    {
                                        chanshengliushuihao();
                                        if (textBox5.Text.Trim().Length == 0)
                                        {
                                            textBox5.Text = "0";
                                        }
                                        if (textBox6.Text.Trim().Length == 0)
                                        {
                                            textBox6.Text = "0";
                                        }
                                        if (textBox7.Text.Trim().Length == 0)
                                        {
                                            textBox7.Text = "0";
                                        }
                                        string jinxiaohao = "";
                                        if (Form1denglu.main.suodingmaopi == "1")
                                        {
                                            if (Form1denglu.main.liushuiyangshi == "1")
                                            {
                                                jinxiaohao = DateTime.Now.ToString("yyyy-MM-dd ----");
                                            }
                                            else if (Form1denglu.main.liushuiyangshi == "3")
                                            {
                                                jinxiaohao = serialNumberLabel.Text.Replace("-", "").Replace(" 00", "") + " #---";
                                            }
                                            else
                                            {
                                                jinxiaohao = "----";
                                            }
                                        }
                                        else
                                        {
                                            jinxiaohao = serialNumberLabel.Text;
                                        }
                                        string pitime = "皮重" + DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss");
                                        sqlwaijia = "INSERT INTO chengzhong(shuifenkouzhong,kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,jiesuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values('"
                                            + hetongyue + "','" + a + "','" + tiaomacode + "','" + bencicunshu + "','" + CumulativeShipment + "','" + pitime + "','0','" + tebieshu1 + "','" + chazhangliushui.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd")
                                            + "','" + prepaidSerial + "','" + jinxiaohao + "','" + comboBox10.Text.Trim() + "','_','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi
                                            + "','" + pzyichang + "','" + AbnormalInfo + "','0','0','0','" + serialNumberLabel.Text + "','" + chepaio.Trim() + "','" + comboBox2.Text.Trim() + "','" + comboBox3.Text.Trim() + "','0',";
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            sqlwaijia += "'" + double.Parse(textBox8.Text) + "',";
                                        }
                                        else
                                        {
                                            sqlwaijia += "'" + double.Parse(textBox8.Text) * 1000 + "',";
                                        }
                                        sqlwaijia += "'0','','" + pizhongsibangl.Text + "','" + pizhongshijianl.Text + "','" + pizhongshijianl.Text + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                                            + "','零','" + textBox11.Text.Trim() + "','" + textBox12.Text.Trim() + "','0','0','0',' ','0','0','2','" + textBox4.Text + "','" + comboBox5.Text + "','0','" + comboBox6.Text
                                            + "','" + comboBox4.Text.Trim() + "','零','" + textBox3.Text.Trim() + "','" + Form1denglu.main.getzhibanliushui() + "')";
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlwaijia);
                                        MessageBox.Show("保存成功! 同时把本次" + Form1denglu.main.maozhongname + ":" + textBox8.Text.Trim() + " 存为下次称重用的" + Form1denglu.main.pizhongname, "保存成功!同时保存两条数据!");
                                        checkBox2.Checked = false;
                                        checkBox2.Enabled = false;
                                    }
                                    else
                                    {
                                        checkBox2.Checked = false;
                                        checkBox2.Enabled = false;
                                        MessageBox.Show("保存净重成功！", "取消同时存为皮重");
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        else if (maopi == "pz")
                        {
                            try
                            {
                                if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                                {
                                    chanshengliushuihao();
                                    if (textBox5.Text.Trim().Length == 0)
                                    {
                                        textBox5.Text = "0";
                                    }
                                    string jinxiaohao = "";
                                    if (Form1denglu.main.suodingmaopi == "1")
                                    {
                                        if (Form1denglu.main.liushuiyangshi == "1")
                                        {
                                            jinxiaohao = DateTime.Now.ToString("yyyy-MM-dd ----");
                                        }
                                        else if (Form1denglu.main.liushuiyangshi == "3")
                                        {
                                            jinxiaohao = serialNumberLabel.Text.Replace("-", "").Replace(" 00", "") + " #---";
                                        }
                                        else
                                        {
                                            jinxiaohao = "----";
                                        }
                                    }
                                    else
                                    {
                                        jinxiaohao = serialNumberLabel.Text;
                                    }
                                    string maotime = "毛重" + DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss");
                                    sqlwaijia = "INSERT INTO chengzhong(shuifenkouzhong,kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,jiesuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values('"
                                        + hetongyue + "','" + a + "','" + tiaomacode + "','" + bencicunshu + "','" + CumulativeShipment + "','" + maotime + "','" + tebieshu2 + "','0','" + chazhangliushui.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd")
                                        + "','" + prepaidSerial + "','" + jinxiaohao + "','" + comboBox10.Text.Trim() + "','_','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi
                                        + "','" + pzyichang + "','" + AbnormalInfo + "','0','0','0','" + serialNumberLabel.Text + "','" + chepaio.Trim() + "','" + comboBox2.Text.Trim() + "','" + comboBox3.Text.Trim() + "',";
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        sqlwaijia += "'" + double.Parse(textBox1.Text) + "',";
                                    }
                                    else
                                    {
                                        sqlwaijia += "'" + double.Parse(textBox1.Text) * 1000 + "',";
                                    }
                                    sqlwaijia += "'0','0','" + maozhongsibangl.Text + "','','" + maozhongshijianl.Text + "','" + maozhongshijianl.Text + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                                        + "','零','" + textBox11.Text.Trim() + "','" + textBox12.Text.Trim() + "','0','0','0',' ','0','0','0','" + textBox4.Text + "','" + comboBox5.Text + "','0','" + comboBox6.Text
                                        + "','" + comboBox4.Text.Trim() + "','零','" + textBox3.Text.Trim() + "','" + Form1denglu.main.getzhibanliushui() + "')";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlwaijia);
                                    MessageBox.Show("保存成功!  同时把本次" + Form1denglu.main.pizhongname + ":" + textBox1.Text.Trim() + " 存为下次称重用的" + Form1denglu.main.maozhongname, "保存成功!  同时保存两条数据!");
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                checkBox1.Checked = false;
                checkBox1.Enabled = false;
                #endregion
            }
            catch
            {
            }
            CardNumberLabel.Text = string.Empty;
            Form1denglu.main.shijianqidian = "";
            if (Form1denglu.main.jiluB == "1")
            {
                if (textBox10.Text == "2号秤")
                {
                    Form1denglu.main.baocunblg2 = false;
                }
                else
                {
                    Form1denglu.main.baocunblg = false;
                }
            }
            #region 后台操作
            if (button5.Enabled == false)
            {
                try
                {
                    zhixingLED();
                }
                catch
                {

                }
                gengxinbaocunshijian();
                #region 撤销主动推送数据
                try
                {
                    if (Form1denglu.main.qiyongxp == "2")
                    {
                        string sql3 = "UPDATE yuzhuang set beiyong3='1' where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim() + "' and beiyong3 = '0'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
                        Form1denglu.main.pizhs.Remove(textBox3.Text.Trim());
                    }
                }
                catch
                {
                }
                #endregion
                if (Form1denglu.main.qiyonghetong == "1")
                    gengxinhetong();
                comboBox1.Enabled = false;
                comboBox2.Enabled = false;
                comboBox3.Enabled = false;
                comboBox4.Enabled = false;
                comboBox5.Enabled = false;
                comboBox6.Enabled = false;
                comboBox7.Enabled = false;
                comboBox8.Enabled = false;
                comboBox9.Enabled = false;
                comboBox11.Enabled = false;
                comboBox12.Enabled = false;

                textBox53.Enabled = false;
                textBox55.Enabled = false;
                textBox59.Enabled = false;
                textBox63.Enabled = false;
                textBox58.Enabled = false;
                textBox62.Enabled = false;

                button10.Enabled = false;
                button11.Enabled = false;
                button12.Enabled = false;
                button13.Enabled = false;
                button14.Enabled = false;
                button16.Enabled = false;
                button17.Enabled = false;
                button18.Enabled = false;
                button6.Focus();
                if (Form1denglu.main.qiyongyuancheng == "1")
                {
                    if (Form1denglu.main.shangchuanmoshi == "0" && label23.Text.Trim().Length > 0)
                    {
                        Form1denglu.main.Runningshangchuan = true;
                        Form1denglu.main.shangchuan = true;
                    }
                }
                #region 打印第3张
                if (Form1denglu.main.bei3nei == "1")
                {

                    bobaohanshu();
                }
                #endregion
                if (Form1denglu.main.baocunguanbi == "1")
                {
                    if (label23.Text.Trim().Length == 0 && serialNumberLabel.Text.Length > 0)
                    {
                        if (button5.Enabled == false)
                        {
                            MessageBox.Show("保存成功!");
                            this.Close();
                        }
                    }
                }
                Form1denglu.main.data();
            }
            #endregion
            #region 销售理顺
            if (Form1denglu.main.qiyongxiaoshou != "0")
            {
                if (huayanlishui.Trim().Length > 0)
                {
                    ChangeZhuangTai(huayanlishui);
                }
            }
            #endregion
            #region 下道操作
            try
            {
                CardNumberLabel.Text = "";
                if (Form1denglu.main.moshi == "2" && Form1denglu.main.morenfangxiang != "1")
                {
                    Form1denglu.main.duankaiflg00 = false;
                    Form1denglu.main.zhixingPLCzhiling("@00KSCIO 010000");
                    System.Threading.Thread.Sleep(1200);
                    Form1denglu.main.zhixingPLCzhiling("@00KRCIO 010000");
                }
            }
            catch
            {
            }
            if (Form1denglu.main.Ledneirong1[0] == "11" || Form1denglu.main.Ledneirong1[2] == "1")
            {
                Form1denglu.main.kongxianflg = true;
            }
            #endregion
            textBox46.Enabled = false;
        }

    }
}
