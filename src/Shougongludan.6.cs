using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace JALBELIO
{
    // What the manual entry calls and its files leave out, in the way the weighing forms do it,
    // with this form's boxes: textBox6 gross, textBox7 tare, textBox8 net, textBox9 net after the
    // deductions textBox5/textBox2, textBox10 price, textBox13 fee, textBox11 shipped weight,
    // textBox35 loss, textBox32/textBox34 volume factor and volume, textBox43..textBox49 freight.
    public partial class Shougongludan : ImeForm
    {
        /// <summary>
        /// Opens the ID-card reader of the setting (the form closes it in DisposeCard), makes the
        /// folder of the photo files and starts with an empty slip.
        /// </summary>
        private void Shougongludan_Load(object sender, EventArgs e)
        {
            try
            {
                if (Form1denglu.main.qiyongneidao == "33")
                {
                    button7.Text = "证";
                    Form1denglu.main.lianjie();
                }
                else if (Form1denglu.main.qiyongneidao == "44")
                {
                    button7.Text = "证";
                    Form1denglu.main.xinzhongxinchushi();
                }
                else if (Form1denglu.main.qiyongneidao == "55")
                {
                    button7.Text = "证";
                    Form1denglu.main.putianlianjie();
                }
            }
            catch { }
            // 车辆照片和身份证照片的临时文件放在程序旁的 temp
            Directory.CreateDirectory(Application.StartupPath + "\\temp");
            qingchu();
        }

        /// <summary>
        /// Each key in the plate box looks the plate up again; a card or slip shown before is
        /// cleared first.
        /// </summary>
        private void textBox3_KeyUp(object sender, KeyEventArgs e)
        {
            if (liushuihaol.Text.Length > 0 || shuaguozheng)
            {
                lab_kahao.Text = "";
                shuaguozheng = false;
                qingshenfenzheng();
            }
            shuruchehao();
        }

        /// <summary>
        /// 确定: the weights are entered (the net after deductions also in words), the slip may be
        /// saved.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            zhixinglingkou();
            try
            {
                label25.Text = Daxie.daxie(double.Parse(textBox9.Text.Trim()));
            }
            catch { }
            button4.BackColor = Color.Transparent;
            button5.Enabled = true;
            button5.BackColor = Color.PaleGreen;
        }

        /// <summary>
        /// 保存: an ID card read for the plate is registered with it first, then the slip is
        /// saved as a finished record.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (lab_kahao.Text.Trim().Length > 4 && (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55"))
            {
                SaveCard(lab_kahao.Text.Trim());
            }
            yuzhipizhongbaocun();
        }

        private void button12_Click(object sender, EventArgs e)
        {
            tanchuguige();
        }

        private void button13_Click(object sender, EventArgs e)
        {
            tanchubei1();
        }

        private void button14_Click(object sender, EventArgs e)
        {
            tanchubei2();
        }

        /// <summary>
        /// Position of the first space: where the date part of a time or serial ends.
        /// </summary>
        public int kongge(string sss)
        {
            return sss.IndexOf(" ");
        }

        /// <summary>
        /// Empties the slip for the next vehicle: values, serials, the prepayment state (0.044 =
        /// none) and the buttons, which the plate entry enables again.
        /// </summary>
        private void qingchu()
        {
            foreach (TextBox t in new[] { textBox6, textBox7, textBox8, textBox9, textBox5, textBox2, textBox10, textBox13, textBox11, textBox35, textBox32, textBox34, textBox43, textBox48, textBox46, textBox49, textBox51, textBox53, textBox55, textBox57 })
            {
                t.Text = "0";
            }
            foreach (ComboBox c in new[] { comboBox3, comboBox4, comboBox5, comboBox6, comboBox7, comboBox8, comboBox9, comboBox10, comboBox11, comboBox13, comboBox14 })
            {
                c.Text = "";
            }
            textBox41.Text = "";
            textBox22.Text = Shougongludan.Biaoti(Form1denglu.main.danjianame, "单价");
            textBox22.ForeColor = Color.Black;
            liushuihaol.Text = "";
            zidingliushui.Text = "";
            chazhangliushui.Text = "";
            jinxiaoneil.Text = "";
            label21.Text = "0";
            label22.Text = "0";
            label23.Text = "";
            label25.Text = "";
            nianl.Text = DateTime.Now.Year.ToString();
            yuel.Text = DateTime.Now.Month.ToString();
            ril.Text = DateTime.Now.Day.ToString();
            dateTimePicker1.Value = DateTime.Now;
            dateTimePicker5.Value = DateTime.Now;
            dateTimePicker2.Value = DateTime.Now;
            dateTimePicker3.Value = DateTime.Now;
            comboBox1.Text = Form1denglu.main.name;
            comboBox2.Text = Form1denglu.main.name;
            maopibb = "";
            huayanlishui = "";
            tiaomacode = "0";
            xianjinleixing = " ";
            pzyichang = "0";
            ycxinxi = " ";
            yucunliushui = "0";
            zhongliang = "0";
            shijikouliang = "0";
            yiqiandanwei = "";
            yiqianpinming = "";
            yiqiandanjia = 0;
            yuanmaozhong = 0;
            yuanpizhong = 0;
            dayincishu = 0;
            tebieshu1 = 0;
            tebieshu2 = 0;
            ccd = 0.044;
            yudundun = 0.044;
            em = 0;
            dun = 0;
            hetongyue = 0;
            bencicunshu = 0;
            leijifahuo = 0;
            yuduntixing = 0;
            yukuantixing = 0;
            hetongliang = 0;
            bennianleiji = 0;
            yucunyichulu = false;
            chexingjine = 0;
            chexingjianse = false;
            dingxingjine = 0;
            chalv = 0;
            fengding = 0;
            fengding2 = 0;
            maijinpizhong = 0;
            maichupizhong = 0;
            teshudanjia1 = 0;
            teshudanjia2 = 0;
            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "0")
            {
                textBox10.Text = Form1denglu.main.morendanjia.ToString();
            }
            button4.Enabled = false;
            button4.BackColor = Color.Transparent;
            button5.Enabled = false;
            button5.BackColor = Color.Transparent;
            button6.Enabled = false;
            button6.BackColor = Color.Transparent;
        }

        /// <summary>
        /// The slip's serials from the counters in table liushuihao: the running serial (date,
        /// machine prefix and counter), the custom and the check serial, and the barcode. With
        /// liushuiguize "dangri" the custom serial counts today's records.
        /// </summary>
        private void chanshengliushuihao()
        {
            int num = 0;
            int num2 = 0;
            try
            {
                foreach (DataRow row in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select zuida,zuidashi from liushuihao").Rows)
                {
                    num = int.Parse(row[0].ToString()) + 1;
                    num2 = int.Parse(row[1].ToString()) + 1;
                }
                liushuihaol.Text = DateTime.Now.ToString("yyyy-MM-dd ") + Form1denglu.main.liushuijihao + num.ToString().PadLeft(6, '0');
                chazhangliushui.Text = num2.ToString().PadLeft(6, '0');
                if (Form1denglu.main.liushuiguize == "dangri")
                {
                    int num3 = int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select count(*) from chengzhong where " + Form1denglu.main.dangriziduan).ToString()) + 1;
                    Form1denglu.main.dangrishi = DateTime.Now.ToString("yyyy-MM-dd");
                    zidingliushui.Text = Form1denglu.main.dangrishi + " " + num3.ToString().PadLeft(4, '0');
                    jinxiaoneil.Text = liushuihaol.Text;
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "UPDATE liushuihao set zuida=@p0,zuidashi=@p1,pingzhengbianhao=@p2,xitongshijian=@p3", num, num2, num3, Form1denglu.main.dangrishi);
                }
                else
                {
                    zidingliushui.Text = Form1denglu.main.liushuiguize == "ziding" ? Form1denglu.main.zidingliushui + " " + Form1denglu.main.liushuijihao + num.ToString().PadLeft(6, '0') : liushuihaol.Text;
                    if (Form1denglu.main.suodingmaopi == "0")
                    {
                        jinxiaoneil.Text = zidingliushui.Text;
                    }
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "UPDATE liushuihao set zuida=@p0,zuidashi=@p1", num, num2);
                }
            }
            catch { }
            if (Form1denglu.main.qiyongtiaoma == "1")
            {
                tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + num.ToString().PadLeft(6, '0');
            }
        }

        /// <summary>
        /// Takes the slip's amount off the customer's running prepayment, once per slip.
        /// </summary>
        private void diaoquchuliyucun()
        {
            if ((Form1denglu.main.qiyongyucunkuan == "1" || Form1denglu.main.qiyongyucundun == "1") && !yucunyichulu && comboBox5.Text.Trim().Length > 0)
            {
                chuliyucun();
            }
        }

        /// <summary>
        /// The net after the deductions into textBox9: the first deduction by formula (相乘: count
        /// times the item's weight from lingkoujiegou, 相加: a weight, else a percentage of the
        /// net), then the second (a weight, or a percentage, over the standard guobiao when one is
        /// set). Returns the first deduction.
        /// </summary>
        private string shizhong(double jingzhong)
        {
            string ge = "F" + (Form1denglu.main.kgdun == "kg" ? Form1denglu.main.baoliuweishu : Form1denglu.main.zhongliangweishu);
            double kou = 0;
            zhongliang = "0";
            try
            {
                double kou1 = textBox5.Text.Trim().Length > 0 ? double.Parse(textBox5.Text.Trim()) : 0;
                if (Form1denglu.main.qiyonglingkou.Trim() == "1")
                {
                    if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                    {
                        kou = kou1;
                        if (comboBox3.Text.Trim().Length > 0)
                        {
                            zhongliang = Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select zhongliang from lingkoujiegou where lingkouwu=@p0", comboBox3.Text.Trim()));
                            if (double.Parse(zhongliang) != 0)
                            {
                                kou = double.Parse(zhongliang) * kou1;
                            }
                        }
                    }
                    else if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                    {
                        kou = kou1;
                    }
                    else
                    {
                        kou = jingzhong * kou1 / 100.0;
                    }
                }
                double zong = kou;
                if (Form1denglu.main.qiyongkou2 == "1" && textBox2.Text.Trim().Length > 0)
                {
                    double kou2 = double.Parse(textBox2.Text.Trim());
                    if (Form1denglu.main.guobiao > 0)
                    {
                        zong += kou2 < Form1denglu.main.guobiao ? 0 : jingzhong * (kou2 - Form1denglu.main.guobiao) / 100.0;
                    }
                    else
                    {
                        zong += Form1denglu.main.wulianxiao == "重量" ? kou2 : jingzhong * kou2 / 100.0;
                    }
                }
                shijikouliang = zong.ToString(ge);
                textBox9.Text = (jingzhong - zong).ToString(ge);
            }
            catch { }
            return kou.ToString(ge);
        }

        /// <summary>
        /// The fee for weight yyy into textBox13 (collected) and label21 (on the slip): a
        /// vehicle-type amount first; else with prices on, price times weight (per tonne or per kg
        /// as kgdunshoufei says; zhijiedanjia "1": the price is the amount); else by kaiqishoufei,
        /// "1" a rate per tonne, "2"/"3" the fixed amount of the weight band it falls in.
        /// </summary>
        private void shoufei(double yyy)
        {
            if (!shoufeijisuan)
            {
                return;
            }
            try
            {
                string ge = Form1denglu.main.jinexiaoshuwei == "1" ? "f1" : Form1denglu.main.jinexiaoshuwei == "2" ? "f2" : "f0";
                double dunshu = Form1denglu.main.kgdun == "kg" ? yyy / 1000 : yyy;
                double jine = 0;
                if (Form1denglu.main.qiyongchexing == "1" && chexingjine > 0)
                {
                    textBox10.Text = "0";
                    jine = chexingjine;
                }
                else if (Form1denglu.main.qiyongdanjia == "1")
                {
                    double danjia = textBox10.Text.Trim().Length > 0 ? double.Parse(textBox10.Text.Trim()) : 0;
                    if (Form1denglu.main.zhijiedanjia == "1")
                    {
                        jine = danjia;
                    }
                    else
                    {
                        jine = (Form1denglu.main.kgdun == "kg" && Form1denglu.main.kgdunshoufei == "kg" ? yyy : dunshu) * danjia;
                    }
                    if (Form1denglu.main.shijindanjia == "1")
                    {
                        jine = jine * 2;
                    }
                }
                else if (Form1denglu.main.kaiqishoufei == "1")
                {
                    jine = dunshu * Form1denglu.main.bilishoufei;
                    if (jine <= 1)
                    {
                        jine = Form1denglu.main.bilishoufei;
                    }
                }
                else if (Form1denglu.main.kaiqishoufei == "2" || Form1denglu.main.kaiqishoufei == "3")
                {
                    Form2main m = Form1denglu.main;
                    if (dunshu <= double.Parse(m.baodi12)) jine = double.Parse(m.baodifei1);
                    else if (dunshu >= double.Parse(m.baodi21) && dunshu <= double.Parse(m.baodi22)) jine = double.Parse(m.baodifei2);
                    else if (dunshu >= m.fenduan7 && dunshu <= m.fenduan9) jine = m.qian2;
                    else if (dunshu >= m.fenduan11 && dunshu <= m.fenduan13) jine = m.qian3;
                    else if (dunshu >= m.fenduan15 && dunshu <= m.fenduan17) jine = m.qian55;
                    else if (dunshu >= m.fenduan19 && dunshu <= m.fenduan21) jine = m.qian66;
                    else if (m.kaiqishoufei == "3") jine = dunshu * m.bilishoufei;
                }
                dingxingjine = jine;
                label21.Text = jine.ToString("f2").Replace(".00", "");
                textBox13.Text = jine.ToString(ge);
                textBox51.Text = dingxingjine.ToString();
            }
            catch { }
        }

        /// <summary>
        /// The loss against the shipped weight textBox11 into textBox35 (negative: short) and its
        /// rate chalv, then the freight.
        /// </summary>
        private void sunhao()
        {
            try
            {
                double jing = textBox8.Text.Trim().Length > 0 ? double.Parse(textBox8.Text.Trim()) : 0;
                double yuanfa = textBox11.Text.Trim().Length > 0 ? double.Parse(textBox11.Text.Trim()) : 0;
                if (jing > 0 && yuanfa > 0)
                {
                    double cha = jing - yuanfa;
                    chalv = cha / yuanfa;
                    textBox35.Text = Form1denglu.main.kgdun == "吨" ? cha.ToString("f2").Replace(".00", "") : cha.ToString("f0");
                    textBox35.ForeColor = cha < 0 ? Color.Red : Color.Black;
                }
                else
                {
                    textBox35.Text = "0";
                    textBox35.ForeColor = Color.Black;
                }
            }
            catch { }
            jiesuanyunfei();
            try
            {
                yunfeizhekou(double.Parse(textBox49.Text));
            }
            catch { }
        }

        /// <summary>
        /// The volume into textBox34 from the net after deductions and the factor textBox32, by
        /// beiyong1: "0"/"3" tonnes divided by it, "1"/"2" multiplied, "4"/"5" kg multiplied or
        /// divided; rounded as fangshi/fangweishu say.
        /// </summary>
        private void fangshu()
        {
            try
            {
                if (Form1denglu.main.qiyongfangliang != "1")
                {
                    return;
                }
                double zhong = double.Parse(textBox9.Text.Trim());
                double xishu = textBox32.Text.Trim().Length > 0 ? double.Parse(textBox32.Text.Trim()) : 0;
                if (zhong <= 0)
                {
                    return;
                }
                if (xishu <= 0)
                {
                    textBox34.Text = "0";
                    return;
                }
                double kg = Form1denglu.main.kgdun == "kg" ? zhong : zhong * 1000;
                string b = Form1denglu.main.beiyong1;
                double fang = b == "1" || b == "2" ? kg / 1000 * xishu : b == "4" ? kg * xishu : b == "5" ? kg / xishu : kg / 1000 / xishu;
                string wei = Form1denglu.main.fangshi == "a" ? Form1denglu.main.fangweishu1 : Form1denglu.main.fangshi == "b" ? Form1denglu.main.fangweishu2 : "2";
                if (Form1denglu.main.fangshi == "a")
                {
                    double bei = Math.Pow(10, int.Parse(wei));
                    fang = Math.Truncate(fang * bei) / bei;
                }
                textBox34.Text = fang.ToString("f" + wei).Replace(".00", "");
            }
            catch { }
        }

        /// <summary>
        /// Freight with freight on: price textBox43 per tonne of net (after deductions when they
        /// are on) into textBox48, less the freight deduction textBox46 and the handling amount
        /// textBox57, into textBox49.
        /// </summary>
        private void jiesuanyunfei()
        {
            try
            {
                if (Form1denglu.main.qiyongyunfei != "1")
                {
                    textBox43.Text = "0";
                    textBox49.Text = "0";
                    textBox46.Text = "0";
                    return;
                }
                double jing = textBox8.Text.Trim().Length > 0 ? double.Parse(textBox8.Text.Trim()) : 0;
                double danjia = textBox43.Text.Trim().Length > 0 ? double.Parse(textBox43.Text.Trim()) : 0;
                if (jing > 0 && danjia > 0)
                {
                    double zhong = Form1denglu.main.qiyonglingkou != "0" ? double.Parse(textBox9.Text.Trim()) : jing;
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        zhong = zhong / 1000;
                    }
                    double yunfei = zhong * danjia;
                    textBox48.Text = yunfei.ToString("f" + Form1denglu.main.yunfeixiaoshuwei).Replace(".00", "");
                    if (Form1denglu.main.qiyongkouyunfei == "1" && textBox46.Text.Trim().Length > 0)
                    {
                        yunfei = yunfei - double.Parse(textBox46.Text.Trim());
                    }
                    if (textBox57.Text.Trim().Length > 0)
                    {
                        yunfei = yunfei - double.Parse(textBox57.Text.Trim());
                    }
                    textBox49.Text = yunfei.ToString();
                }
            }
            catch { }
        }

        /// <summary>
        /// Rounds the freight yyyy into textBox49 to yunfeixiaoshuwei decimals.
        /// </summary>
        private void yunfeizhekou(double yyyy)
        {
            textBox49.Text = yyyy.ToString("f" + Form1denglu.main.yunfeixiaoshuwei).Replace(".00", "");
        }

        /// <summary>
        /// The vehicle type (spec) decides the fee when the setting uses vehicle types: its
        /// amount in guige is then charged whatever the weight; without one the price comes from
        /// the customer or the product again.
        /// </summary>
        private void chexingjiance()
        {
            chexingjine = 0;
            chexingjianse = false;
            if (Form1denglu.main.qiyongchexing == "1" && comboBox6.Text.Trim().Length > 0 && comboBox6.Text.Trim() != "代磅收费")
            {
                try
                {
                    chexingjine = Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select jine from guige where name=@p0", comboBox6.Text.Trim()));
                }
                catch
                {
                    chexingjine = 0;
                }
            }
            if (chexingjine > 0)
            {
                chexingjianse = true;
                textBox10.Text = "0";
                textBox13.Text = chexingjine.ToString();
                dingxingjine = chexingjine;
                textBox51.Text = dingxingjine.ToString();
                label21.Text = chexingjine.ToString();
            }
            else if (Form1denglu.main.kehuliandanjia == "1" && comboBox5.Text.Trim().Length > 0)
            {
                jiancekehudanjia(textBox10.Text, "shangcidanjia");
            }
            else
            {
                jiancepinpin();
            }
        }

        /// <summary>
        /// The product's price from pinming (and its deduction rate for a percentage deduction),
        /// where prices come from the product; "代磅收费" charges the rate fee.
        /// </summary>
        private void jiancepinpin()
        {
            if (Form1denglu.main.qiyongdanjia != "1")
            {
                return;
            }
            textBox22.ForeColor = Color.Black;
            textBox22.Text = Shougongludan.Biaoti(Form1denglu.main.danjianame, "单价");
            if (comboBox6.Text.Trim() == "代磅收费")
            {
                textBox10.Text = Form1denglu.main.bilishoufei.ToString();
                return;
            }
            try
            {
                foreach (DataRow dr in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select koulv,pinmingdanjia from pinming where pinmingname=@p0", comboBox4.Text.Trim()).Rows)
                {
                    if (Form1denglu.main.guanliankoulv == "1" && Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                    {
                        textBox5.Text = dr[0].ToString();
                    }
                    if (Form1denglu.main.duodanjia == "0" && chexingjine == 0 && Form1denglu.main.zhijiedanjia != "0" && Form1denglu.main.zhijiedanjia != "3")
                    {
                        textBox10.Text = dr[1].ToString();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Prices by product (zhijiedanjia "2"): the price last used for this product and customer,
        /// else the product's; its volume factor into an untouched factor box; then the fee.
        /// </summary>
        private void pinmdanjiashoufei()
        {
            if (Form1denglu.main.qiyongdanjia != "1" || Form1denglu.main.zhijiedanjia != "2")
            {
                return;
            }
            string danjia = "";
            string fangxi = "";
            try
            {
                foreach (DataRow dr in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select koulv,pinmingdanjia,fangxi from pinming where pinmingname=@p0", comboBox4.Text.Trim()).Rows)
                {
                    if (Form1denglu.main.guanliankoulv == "1" && Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                    {
                        textBox5.Text = dr[0].ToString();
                    }
                    danjia = dr[1].ToString();
                    fangxi = dr[2].ToString();
                }
            }
            catch { }
            if (comboBox6.Text.Trim() == "代磅收费")
            {
                textBox10.Text = Form1denglu.main.bilishoufei.ToString();
                chexingjine = 0;
                chexingjianse = false;
            }
            else if (yiqiandanjia > 0 && comboBox4.Text.Trim() == yiqianpinming.Trim() && comboBox5.Text.Trim() == yiqiandanwei.Trim())
            {
                textBox10.Text = yiqiandanjia.ToString();
            }
            else if (Form1denglu.main.duodanjia == "0")
            {
                textBox10.Text = danjia;
            }
            if (Form1denglu.main.qiyongfangliang == "1" && textBox32.Text == "0" && fangxi.Length > 0)
            {
                textBox32.Text = fangxi;
                if (fangxi != "-")
                {
                    fangshu();
                }
            }
            shoufeipanduan();
        }

        /// <summary>
        /// The product picker: name, price (single-price products), deduction rate and volume
        /// factor, then the customer's agreed price and the fee.
        /// </summary>
        private void tanchupinming()
        {
            try
            {
                string[] array = new string[4];
                new pinming("mmmmmmmm").ShowDialog(this, ref array);
                if (array[0].Trim().Length > 0)
                {
                    comboBox4.Text = array[0];
                }
                if (Form1denglu.main.guanliankoulv == "1")
                {
                    if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                    {
                        textBox5.Text = array[3];
                    }
                    if (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.gongshikouzhong != "%")
                    {
                        textBox2.Text = array[3];
                    }
                }
                if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.duodanjia == "0" && chexingjine == 0 && Form1denglu.main.zhijiedanjia != "0" && Form1denglu.main.zhijiedanjia != "3")
                {
                    textBox10.Text = array[1];
                }
                if (Form1denglu.main.qiyongfangliang != "0" && array[2].Trim() != "-")
                {
                    textBox32.Text = array[2];
                    fangshu();
                }
                if (Form1denglu.main.kehuliandanjia == "1" && chexingjine == 0)
                {
                    jiancekehudanjia(textBox10.Text, "shangcidanjia");
                }
                shoufeipanduan();
            }
            catch { }
        }

        /// <summary>
        /// The customer picker: name, the linked spec and extra fields, and the agreed price of
        /// the product on the slip (pairs 10/11 … 20/21).
        /// </summary>
        private void tanchudanwei()
        {
            try
            {
                string[] array = new string[23];
                new Danwei("mmmmmmmm").ShowDialog(this, ref array);
                if (array[0].Trim().Length > 0)
                {
                    comboBox5.Text = array[0];
                }
                ComboBox[] guanlian = { comboBox6, comboBox7, comboBox8, comboBox9, comboBox10, comboBox11 };
                string[] kaiguan = { Form1denglu.main.guanlianguige, Form1denglu.main.guanlianbei1, Form1denglu.main.guanlianbei2, Form1denglu.main.guanlianbei3, Form1denglu.main.guanlianbei4, Form1denglu.main.guanlianbei5 };
                for (int i = 0; i < guanlian.Length; i++)
                {
                    if (kaiguan[i] == "1")
                    {
                        guanlian[i].Text = array[i + 2].Replace("_", "");
                    }
                }
                if (Form1denglu.main.kehuliandanjia == "1" && chexingjine == 0 && comboBox4.Text.Trim().Length > 0)
                {
                    for (int i = 10; i <= 20; i += 2)
                    {
                        if (comboBox4.Text == array[i])
                        {
                            textBox22.Text = "订价";
                            textBox22.ForeColor = Color.DarkRed;
                            textBox10.Text = array[i + 1];
                            break;
                        }
                    }
                }
                shoufeipanduan();
            }
            catch { }
        }

        /// <summary>
        /// Copies the card just read by the "33" reader: its text (GB2312) into the holder's
        /// fields, the ID number as card number, and its photo help\huashi\zp.bmp into the picture.
        /// </summary>
        public void huashiFillData()
        {
            try
            {
                Encoding gb = Encoding.GetEncoding("GB2312");
                Func<int, CVRSDKDu, string> du = (chang, f) =>
                {
                    byte[] b = new byte[chang];
                    int n = chang;
                    f(ref b[0], ref n);
                    return gb.GetString(b).Replace("\0", "").Trim();
                };
                shenfenname = du(30, CVRSDK.GetPeopleName);
                IDNumber = du(36, CVRSDK.GetPeopleIDCode);
                minzu = du(30, CVRSDK.GetPeopleNation);
                birthDay = du(30, CVRSDK.GetPeopleBirthday);
                Address = du(70, CVRSDK.GetPeopleAddress);
                qianfajiguan = du(30, CVRSDK.GetDepartment);
                gender = du(30, CVRSDK.GetPeopleSex);
                lab_kahao.Text = IDNumber;
                photoAddress = Application.StartupPath + "\\help\\huashi\\zp.bmp";
                using (FileStream fs = new FileStream(photoAddress, FileMode.Open, FileAccess.Read))
                {
                    aa = Image.FromStream(new MemoryStream(new BinaryReader(fs).ReadBytes((int)fs.Length)));
                }
                pictureBox1.Image = aa;
                pictureBox1.Visible = true;
            }
            catch { }
        }
    }

    // The shape of the "33" reader's field reads: a buffer and its length.
    delegate int CVRSDKDu(ref byte buf, ref int len);
}
