/*
 * Computes the net weight left after deductions on the weighing form, and handles two key-up
 * events. shizhong works in two stages. The first deducts from textBox5, optionally using a
 * comboBox1 entry looked up in lingkoujiegou. When enabled, the second deducts from textBox2 on
 * top of the first. Both stages write to the shared fields shijikouliang and zhongliang and to
 * label38, while settings on Form1denglu.main choose the modes and decimal places.
 */
using System;
using System.IO.Ports;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Timers;
using JALBELIO;
using System.Data.SqlClient;
using System.Runtime.InteropServices.ComTypes;

namespace JALBELIO
{
    public partial class WeighingForm : ImeForm
    {
        /// <summary>
        /// Once a serial number exists or shuaguozheng is set, any key-up here clears the shown
        /// card details and calls qingshenfenzheng, ignoring errors from that reset; shuruchehao
        /// runs on every key-up either way.
        /// </summary>
        private void textBox3_KeyUp(object sender, KeyEventArgs e)
        {

            if ((SerialNumberLabel.Text.Length > 0) || (shuaguozheng))
            {
                try
                {
                    this.CardNumberLabel.Text = "";
                    this.label10.Text = string.Empty;
                    this.panel6.Visible = false;
                    qingshenfenzheng();
                }
                catch { }
            }
            shuruchehao();

        }
        /// <summary>
        /// Only Enter has an effect: button6 is set to the opposite of button4's Enabled state.
        /// </summary>
        private void button4_KeyUp(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter)
            {
                if (button4.Enabled)
                {
                    button6.Enabled = false;//当字段处于勾选状态，打印按钮不可以按回车键启动
                }
                else
                {
                    button6.Enabled = true;//当字段处于取消勾选状态，弹出界面打印按钮可以按回车键启动
                }
            }


        }
        /// <summary>
        /// Returns jingzhong minus all deductions as text. It also sets shijikouliang to the total
        /// deducted, zhongliang to the looked-up box weight or "0", and label38 to the net shown on
        /// screen.
        /// </summary>
        private string shizhong(double jingzhong)
        {

            // Holds the net result; the second stage, when it runs, overwrites it with the
            // combined value.
            double zhijiekouzhong = 0;

            // An empty textBox5 or textBox2 is set to "0" first, as queding does, so the parses
            // below succeed and an empty box deducts nothing.
            try
            {
                #region 落料箱口数
                // The first stage runs only when qiyonglingkou is "1"; otherwise the else branch
                // zeroes both deduction fields and copies label23 into label38.
                if (Form1denglu.main.qiyonglingkou.Trim() == "1")//判断是否启用落料箱
                {
                    if (textBox5.Text.Trim().Length == 0) { textBox5.Text = "0"; }
                    // gongshikouzhong picks the mode: "相乘" multiplies the count by a looked-up
                    // weight, "相加" deducts textBox5 as a weight, and any other value treats
                    // textBox5 as a percentage.
                    if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")//判断扣重的方式选择
                    {
                        if (double.Parse(textBox5.Text.Trim()) == 0)//如果落料箱口数等于0的时候
                        {
                            label38.Text = label23.Text.Trim();//净重等于毛重
                            shijikouliang = "0";//落料箱千克重量0 
                            zhongliang = "0";//落料箱计算重量为0
                        }
                        else
                        {
                            // With no comboBox1 entry, jingzhong 500 and textBox5 3 deduct 3 and
                            // net 497.
                            if (comboBox1.Text.Trim().Length == 0)//判断是否选择了落料箱
                            {//没有选择落料箱，箱数不为0，落料箱千克重量直接取口数

                                double d1 = double.Parse(textBox5.Text.Trim());//获取口数并转为double
                                zhijiekouzhong = jingzhong - d1;

                                // kg mode formats with baoliuweishu decimals and other units with
                                // zhongliangweishu; the same split recurs in each branch.
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    shijikouliang = d1.ToString("F" + Form1denglu.main.baoliuweishu);
                                    label38.Text = zhijiekouzhong.ToString("F" + Form1denglu.main.baoliuweishu);
                                }
                                else
                                {
                                    shijikouliang = d1.ToString("F" + Form1denglu.main.zhongliangweishu);//落料箱千克重量为口数处理后结果
                                    label38.Text = zhijiekouzhong.ToString("F" + Form1denglu.main.zhongliangweishu);
                                }

                                zhongliang = "0";//落料箱计算重量为0
                            }
                            else
                            {
                                // Single quotes in the selected name are doubled so the text stays
                                // inside the SQL string literal.
                                string selectSql = "select zhongliang from lingkoujiegou where lingkouwu='" + comboBox1.Text.Trim().Replace("'", "''") + "'";//查询选择落料箱的质量

                                // A failed lookup or parse is swallowed here, leaving
                                // shijikouliang and label38 as they were before this branch.
                                try
                                {
                                    zhongliang = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, selectSql).ToString();
                                    double d1 = double.Parse(zhongliang);//将落料箱质量赋值d1
                                    double d2 = double.Parse(textBox5.Text.Trim());//将落料箱口数赋值d2
                                    double d3 = 0;//定义d3为double类型，初值为0   用于存放计算后结果
                                    // A stored weight of 0 falls back to the count itself, so
                                    // count 4 deducts 4; a weight of 2.5 with count 4 deducts 10,
                                    // so jingzhong 500 nets 490.
                                    if (d1 == 0)//如果落料箱质量为0
                                    {
                                        d3 = d2;//计算结果直接等于口数
                                    }
                                    else//落料箱质量不为0
                                    {
                                        d3 = d1 * d2;
                                    }

                                    zhijiekouzhong = jingzhong - d3;//用毛重减落料箱质量
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        shijikouliang = d3.ToString("F" + Form1denglu.main.baoliuweishu);
                                        label38.Text = zhijiekouzhong.ToString("F" + Form1denglu.main.baoliuweishu);
                                    }
                                    else
                                    {
                                        shijikouliang = d3.ToString("F" + Form1denglu.main.zhongliangweishu);
                                        label38.Text = zhijiekouzhong.ToString("F" + Form1denglu.main.zhongliangweishu);
                                    }
                                }
                                catch
                                { }
                            }
                        }
                    }
                    else if (Form1denglu.main.gongshikouzhong.Trim() == "相加")//判断扣重的方式选择
                    {
                        zhongliang = "0";
                        // Additive mode treats textBox5 as a weight: 500 minus 12 gives 488.
                        zhijiekouzhong = jingzhong - double.Parse(textBox5.Text.Trim());


                        if (Form1denglu.main.kgdun == "kg")
                        {
                            shijikouliang = double.Parse(textBox5.Text.Trim()).ToString("F" + Form1denglu.main.baoliuweishu);
                            label38.Text = zhijiekouzhong.ToString("F" + Form1denglu.main.baoliuweishu);
                        }
                        else
                        {
                            shijikouliang = double.Parse(textBox5.Text.Trim()).ToString("F" + Form1denglu.main.zhongliangweishu);
                            label38.Text = zhijiekouzhong.ToString("F" + Form1denglu.main.zhongliangweishu);
                        }


                    }
                    else//否则按百分比扣重
                    {
                        zhongliang = "0";
                        // Percentage mode: 500 with textBox5 at 3 deducts 15 and nets 485.
                        zhijiekouzhong = jingzhong - jingzhong * double.Parse(textBox5.Text.Trim()) / 100;
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            shijikouliang = (jingzhong * double.Parse(textBox5.Text.Trim()) / 100).ToString("F" + Form1denglu.main.baoliuweishu);
                            label38.Text = zhijiekouzhong.ToString("F" + Form1denglu.main.baoliuweishu);
                        }
                        else
                        {

                            shijikouliang = (jingzhong * double.Parse(textBox5.Text.Trim()) / 100).ToString("F" + Form1denglu.main.zhongliangweishu);
                            label38.Text = zhijiekouzhong.ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                    }


                    // After any mode, a zero count with no box selected resets the deduction to
                    // nothing and shows label23 as the net, overriding what the mode wrote to
                    // label38.
                    if (double.Parse(textBox5.Text.Trim()) == 0 && comboBox1.Text.Trim().Length == 0)//如果落料箱口数等于0 并且落料箱没有选择就没有勾选进行落料箱操作
                    {
                        zhongliang = "0";
                        shijikouliang = "0";
                        label38.Text = label23.Text.Trim();//净重等于毛重
                    }
                }
                #endregion
                else//未启用落料箱扣重
                {
                    zhongliang = "0";
                    shijikouliang = "0";
                    label38.Text = label23.Text.Trim();//净重等于毛重
                }

                #region 数控口重
                // The second stage adds onto shijikouliang, so the first stage must have left it
                // as a parseable number.
                if (Form1denglu.main.qiyongkou2 == "1")
                {
                    if (textBox2.Text.Trim().Length == 0) { textBox2.Text = "0"; }
                    double zhijiekouzhong2 = 0;
                    double shikoukouzhong2 = 0;
                    // With a positive guobiao, only the part of textBox2 above it counts. For
                    // example, guobiao 14, textBox2 16 and jingzhong 500 add 500*2/100 = 10,
                    // turning a first-stage 15 into 25 and a net of 475; a value below guobiao
                    // adds nothing.
                    if (Form1denglu.main.guobiao > 0)
                    {
                        if (double.Parse(textBox2.Text.Trim()) < Form1denglu.main.guobiao)//判断数控口水份是否小于实时数据部分的国标
                        {
                            shikoukouzhong2 = double.Parse(shijikouliang);
                            zhijiekouzhong2 = jingzhong - shikoukouzhong2;
                            // Within this stage shijikouliang is formatted with zhongliangweishu
                            // decimals whatever the kg setting.
                            shijikouliang = shikoukouzhong2.ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                        else//数控口水份大于实时数据部分国标值
                        {
                            shikoukouzhong2 = double.Parse(shijikouliang) + jingzhong * (double.Parse(textBox2.Text.Trim()) - Form1denglu.main.guobiao) / 100;
                            zhijiekouzhong2 = jingzhong - shikoukouzhong2;
                            shijikouliang = shikoukouzhong2.ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                    }
                    else
                    {
                        // Without guobiao, a wulianxiao of "重量" adds textBox2 as a weight; any
                        // other value treats it as a percentage of jingzhong.
                        if (Form1denglu.main.wulianxiao == "重量")
                        {
                            shikoukouzhong2 = double.Parse(shijikouliang) + double.Parse(textBox2.Text.Trim());
                        }
                        else
                        {
                            shikoukouzhong2 = double.Parse(shijikouliang) + jingzhong * double.Parse(textBox2.Text.Trim()) / 100;
                        }

                        zhijiekouzhong2 = jingzhong - shikoukouzhong2;
                        shijikouliang = shikoukouzhong2.ToString("F" + Form1denglu.main.zhongliangweishu);
                    }
                    // Replaces the first-stage net, so the return value reflects both deductions.
                    zhijiekouzhong = zhijiekouzhong2;
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        label38.Text = zhijiekouzhong2.ToString("F" + Form1denglu.main.baoliuweishu);
                    }
                    else
                    {
                        label38.Text = zhijiekouzhong2.ToString("F" + Form1denglu.main.zhongliangweishu);
                    }

                }
                #endregion
            }
            catch
            { }
            // Any parse failure above ends both stages early and is ignored; whatever
            // zhijiekouzhong held by then is still returned.
            if (Form1denglu.main.kgdun == "kg")
            {
                // kg mode returns the double's default text without fixed decimals, unlike
                // label38, which uses baoliuweishu.
                return zhijiekouzhong.ToString();
            }
            else
            {
                return zhijiekouzhong.ToString("F" + Form1denglu.main.zhongliangweishu);
            }

        }



    }
}
