/*
 * Works out a weighing ticket's fee from a weight, applies a deduction and a last-digit rounding
 * rule, and recomputes net and final weights as the user types. shoufei picks one pricing mode
 * from the Form1denglu.main settings. It keeps the unrounded fee in dingxingjine, writes it to
 * textBox21 and textBox19, then shifts textBox19 by the deduction in textBox61 and passes it to
 * zhaolingzhekou, which rounds it and shows the amount before and after in the window title.
 * pizhongshoufei runs the same modes but writes and rounds textBox21 alone. The key-up handlers
 * call jisuan for the weights and then the freight methods, and most work is gated by the
 * kezhixing and shoufeijisuan flags.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.Win32;


namespace JALBELIO
{
    public partial class Jiabangdan : ImeForm
    {
        /// <summary>
        /// Prices weight yyy into dingxingjine, textBox21 and textBox19. yyy is divided by feiyong
        /// or danwei below, so its unit follows the kgdun setting. Nothing happens unless
        /// shoufeijisuan is set. All pricing shares one try, so a parse failure in any branch ends
        /// it quietly with whatever fields were already written, and the deduction step below still
        /// runs.
        /// </summary>
        private void shoufei(double yyy)
        {
            if (shoufeijisuan)
            {
                if (textBox61.Text.Trim().Length == 0)
                {
                    // A blank deduction box is set to "0" so the later double.Parse of textBox61
                    // has a number to read.
                    textBox61.Text = "0";
                }

                try
                {
                    // A fixed vehicle-type amount overrides every pricing mode. With that setting
                    // on, textBox1 filled and chexingjine above zero, the unit price box is zeroed
                    // and both amount boxes and dingxingjine take chexingjine unchanged.
                    if (Form1denglu.main.qiyongchexing == "1" && textBox1.Text.Trim().Length > 0 && chexingjine > 0)
                    {
                        textBox3.Text = "0";
                        textBox19.Text = chexingjine.ToString();
                        textBox21.Text = chexingjine.ToString();
                        dingxingjine = chexingjine;
                    }
                    else
                    {

                        // Display format for textBox19: jinexiaoshuwei "1" or "2" gives one or two
                        // decimals, and any other value gives none. The two checks below force two
                        // decimals regardless.
                        string strshijiao = "f0";
                        if (Form1denglu.main.jinexiaoshuwei == "1")
                        {
                            strshijiao = "f1";
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "2")
                        {
                            strshijiao = "f2";
                        }

                        // These same two conditions also make zhaolingzhekou return without
                        // rounding.
                        if (yucunliushui.Length > 2 && Form1denglu.main.guicinei == "11")
                        {
                            strshijiao = "f2";
                        }

                        if (textBox1.Text == "合同挂帐")
                        {
                            strshijiao = "f2";
                        }

                        // feiyong divides the weight in the bei5jin and unit-price branches, and
                        // danwei divides it in the ratio and band branches. For example, kgdun
                        // "kg" with kgdunshoufei "kg" gives feiyong 1 and danwei 1000, so 2500 kg
                        // is priced per kg but banded as 2.5. Any other kgdunshoufei makes both
                        // 1000, and a kgdun that is neither value leaves both at 1.
                        double danwei = 1;
                        double feiyong = 1;

                        if (Form1denglu.main.kgdun == "kg")
                        {
                            if (Form1denglu.main.kgdunshoufei == "kg")
                            {
                                feiyong = 1;
                                danwei = 1000;
                            }
                            else
                            {
                                feiyong = 1000;
                                danwei = 1000;
                            }
                        }
                        else if (Form1denglu.main.kgdun == "吨")
                        {
                            feiyong = 1;
                            danwei = 1;
                        }

                        // A mode is chosen only when there is no positive vehicle-type amount.
                        // They are tried in this order: a two-character bei5jin, unit price, then
                        // kaiqishoufei "1", "2" or "3".
                        if (chexingjine <= 0)
                        {
                            if (Form1denglu.main.bei5jin.Length == 2)
                            {
                                double shijin = 0;
                                // The amount is weight over feiyong times the unit price in
                                // textBox3, doubled when shijindanjia is "1". For example, 2000 kg
                                // with feiyong 1000 and price 15 gives 2 × 15 = 30, or 60 when
                                // doubled.
                                shijin = yyy / feiyong;

                                shijin = shijin * double.Parse(textBox3.Text.Trim());


                                if (Form1denglu.main.shijindanjia == "1")
                                {
                                    shijin = shijin * 2;
                                }

                                // textBox21 gets two decimals with a trailing ".00" removed, so 30
                                // shows "30" while 30.5 shows "30.50". textBox19 uses the format
                                // chosen above.
                                textBox21.Text = shijin.ToString("f2").Replace(".00", "");
                                dingxingjine = shijin;
                                textBox19.Text = shijin.ToString(strshijiao);
                            }

                            else if (Form1denglu.main.qiyongdanjia == "1")      //开启单价功能, 报单价乘以数量
                            {
                                // With direct pricing on, the figure in textBox3 is itself the
                                // amount, not a rate, and it is doubled under shijindanjia. If the
                                // price is blank or not positive, neither branch runs and the
                                // boxes keep their earlier values.
                                if (Form1denglu.main.zhijiedanjia == "1" && textBox3.Text.Trim().Length > 0 && double.Parse(textBox3.Text.Trim()) > 0)    //零售价报金额
                                {
                                    double dd = double.Parse(textBox3.Text.Trim());

                                    if (Form1denglu.main.shijindanjia == "1")
                                    {
                                        dd = dd * 2;
                                    }

                                    textBox21.Text = dd.ToString();
                                    dingxingjine = dd;
                                    textBox19.Text = dd.ToString(strshijiao);
                                }
                                else if (Form1denglu.main.zhijiedanjia != "1" && textBox3.Text.Trim().Length > 0 && double.Parse(textBox3.Text.Trim()) > 0)  //按公斤卡交费报金额
                                {
                                    double jine = 0;
                                    // With jiluG "1" the amount is textBox9 times the price
                                    // instead of weight times price. A blank or zero textBox9
                                    // leaves the boxes as they were.
                                    if (Form1denglu.main.jiluG == "1")
                                    {
                                        if (textBox9.Text.Trim().Length > 0 && double.Parse(textBox9.Text.Trim()) > 0)
                                        {
                                            jine = double.Parse(textBox9.Text.Trim()) * double.Parse(textBox3.Text.Trim());

                                            if (Form1denglu.main.shijindanjia == "1")
                                            {
                                                jine = jine * 2;
                                            }

                                            // A product of 1 or less falls back to the bare unit
                                            // price, without doubling. For example, textBox9 0.2
                                            // at price 4 gives 0.8, so 4 is charged.
                                            if (jine <= 1)
                                            {
                                                jine = double.Parse(textBox3.Text.Trim());


                                            }
                                            dingxingjine = jine;
                                            textBox21.Text = jine.ToString("f2").Replace(".00", "");
                                            textBox19.Text = jine.ToString(strshijiao);
                                        }
                                    }
                                    else
                                    {
                                        // Uses the same weight-based formula as the bei5jin
                                        // branch. For example, 3000 kg with feiyong 1 at price
                                        // 0.01 gives 30.
                                        jine = yyy / feiyong;

                                        jine = jine * double.Parse(textBox3.Text.Trim());

                                        if (Form1denglu.main.shijindanjia == "1")
                                        {
                                            jine = jine * 2;
                                        }

                                        textBox21.Text = jine.ToString("f2").Replace(".00", "");
                                        dingxingjine = jine;
                                        textBox19.Text = jine.ToString(strshijiao);
                                    }
                                }

                                // Rounds textBox19 immediately. Under unit pricing, zhaolingzhekou
                                // runs again at the end of shoufei, this time on the amount after
                                // the deduction.
                                zhaolingzhekou(textBox19.Text);
                            }
                            else if (Form1denglu.main.kaiqishoufei == "1")               //按比例收费
                            {
                                // The fee is weight in danwei units times bilishoufei, and
                                // bilishoufei itself is charged whenever the product is 1 or less.
                                // For example, in kg mode at rate 2, 5000 kg gives 5 × 2 = 10,
                                // while 500 kg gives 1.0, which is not above 1, so 2 is charged.
                                double jine = yyy / danwei * Form1denglu.main.bilishoufei;

                                if (jine <= 1)
                                {
                                    jine = Form1denglu.main.bilishoufei;
                                }
                                dingxingjine = jine;
                                textBox21.Text = jine.ToString("f2").Replace(".00", "");
                                textBox19.Text = jine.ToString(strshijiao);
                            }
                            else if (Form1denglu.main.kaiqishoufei == "2")          //分段收费
                            {
                                // Bands are checked in order and the first match wins, so
                                // overlapping bands resolve to the earlier one. The first minimum
                                // band here has no lower bound. If no band matches, the fee is 0.
                                double shijin = yyy / danwei;

                                // The two minimum bands copy the baodifei1 and baodifei2 text
                                // unformatted. The other bands format qian2, qian3, qian55 and
                                // qian66 with strshijiao.
                                if (shijin <= double.Parse(Form1denglu.main.baodi12))     //保底
                                {
                                    textBox19.Text = Form1denglu.main.baodifei1;

                                }
                                else if (shijin >= double.Parse(Form1denglu.main.baodi21) && shijin <= double.Parse(Form1denglu.main.baodi22))     //保底
                                {
                                    textBox19.Text = Form1denglu.main.baodifei2;
                                }
                                else if (shijin >= Form1denglu.main.fenduan7 && shijin <= Form1denglu.main.fenduan9)
                                {
                                    textBox19.Text = Form1denglu.main.qian2.ToString(strshijiao);
                                }
                                else if (shijin >= Form1denglu.main.fenduan11 && shijin <= Form1denglu.main.fenduan13)
                                {
                                    textBox19.Text = Form1denglu.main.qian3.ToString(strshijiao);
                                }
                                else if (shijin >= Form1denglu.main.fenduan15 && shijin <= Form1denglu.main.fenduan17)
                                {
                                    textBox19.Text = Form1denglu.main.qian55.ToString(strshijiao);
                                }
                                else if (shijin >= Form1denglu.main.fenduan19 && shijin <= Form1denglu.main.fenduan21)
                                {
                                    textBox19.Text = Form1denglu.main.qian66.ToString(strshijiao);
                                }
                                else
                                {
                                    textBox19.Text = "0";
                                }


                                // The chosen band text is parsed back into a number. A non-numeric
                                // baodifei value throws here, so dingxingjine and textBox21 keep
                                // their old values while textBox19 holds the band text.
                                double jijn = double.Parse(textBox19.Text);

                                dingxingjine = jijn;
                                textBox21.Text = jijn.ToString("f2").Replace(".00", "");
                            }
                            else if (Form1denglu.main.kaiqishoufei == "3")          //分段收费可修改
                            {
                                // This editable band mode uses the same bands as mode "2" with two
                                // differences: the first minimum band also needs the lower bound
                                // baodi11, and a weight outside every band is charged weight ×
                                // bilishoufei instead of 0. For example, 12 in danwei units at
                                // rate 3, matching no band, gives 36.
                                double chinjin = 0;
                                chinjin = yyy / danwei;

                                double jine;

                                if (chinjin >= double.Parse(Form1denglu.main.baodi11) && chinjin <= double.Parse(Form1denglu.main.baodi12))     //保底
                                {
                                    textBox19.Text = Form1denglu.main.baodifei1;

                                }
                                else if (chinjin >= double.Parse(Form1denglu.main.baodi21) && chinjin <= double.Parse(Form1denglu.main.baodi22))     //保底
                                {
                                    textBox19.Text = Form1denglu.main.baodifei2;
                                }
                                else if (chinjin >= Form1denglu.main.fenduan7 && chinjin <= Form1denglu.main.fenduan9)
                                {
                                    // Each amount is formatted and then loses a trailing ".00", so
                                    // under two decimals 80 shows "80".
                                    textBox19.Text = Form1denglu.main.qian2.ToString(strshijiao).Replace(".00", "");
                                }
                                else if (chinjin >= Form1denglu.main.fenduan11 && chinjin <= Form1denglu.main.fenduan13)
                                {
                                    textBox19.Text = Form1denglu.main.qian3.ToString(strshijiao).Replace(".00", "");
                                }
                                else if (chinjin >= Form1denglu.main.fenduan15 && chinjin <= Form1denglu.main.fenduan17)
                                {
                                    textBox19.Text = Form1denglu.main.qian55.ToString(strshijiao).Replace(".00", "");
                                }
                                else if (chinjin >= Form1denglu.main.fenduan19 && chinjin <= Form1denglu.main.fenduan21)
                                {
                                    textBox19.Text = Form1denglu.main.qian66.ToString(strshijiao).Replace(".00", "");
                                }
                                else
                                {
                                    jine = chinjin * Form1denglu.main.bilishoufei;
                                    textBox19.Text = jine.ToString(strshijiao).Replace(".00", "");
                                }

                                // Formatting is done on the text. textBox21 copies textBox19
                                // without any ".00", then the parsed value becomes dingxingjine
                                // and textBox19 is reformatted with strshijiao.
                                textBox21.Text = textBox19.Text.Replace(".00", "");
                                double jjj = double.Parse(textBox19.Text);
                                dingxingjine = jjj;
                                textBox19.Text = jjj.ToString(strshijiao).Replace(".00", "");
                            }
                            else
                            {
                                // chexingjine is at most zero at this point, so only an exact zero
                                // clears the three values. A negative chexingjine leaves them as
                                // they were.
                                if (chexingjine == 0)
                                {
                                    dingxingjine = 0;
                                    textBox21.Text = "0";
                                    textBox19.Text = "0";
                                }

                            }
                        }


                    }
                }
                catch { }


                // The catch above can leave textBox19 empty. Setting it to "0" keeps the
                // double.Parse calls below from failing.
                if (textBox19.Text.Length == 0)
                {
                    textBox19.Text = "0";
                }

                //以上为磅单金额计算, 以下为扣毛金额计算
                if (Form1denglu.main.qiyongkouhuokuan != "0")
                {
                    // The deduction applies only when qiyongkouhuokuan is not "0" and the net
                    // weight in textBox10 is above zero. Mode "1" subtracts textBox61 from
                    // dingxingjine and mode "2" adds it. Its own catch stops a bad value from
                    // reaching the rounding call below.
                    try
                    {
                        if (textBox19.Text.Length == 0)
                        {
                            textBox19.Text = "0";
                        }

                        if (textBox10.Text.Length > 0 && double.Parse(textBox10.Text) > 0 && Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            // A nonzero bei4jin recomputes the deduction as bei4jin per unit of
                            // net weight, divided by 1000 in kg mode. For example, bei4jin 0.5
                            // with a net of 2000 kg gives 1000 / 1000 = "1.00". With bei4jin "0",
                            // whatever is already in textBox61 is kept and applied.
                            if (Form1denglu.main.bei4jin != "0" && Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                if (double.Parse(textBox19.Text) > 0)
                                {
                                    double kouj = 0;
                                    try
                                    {
                                        // A non-numeric bei4jin or net weight leaves kouj at 0, so
                                        // textBox61 shows "0.00".
                                        kouj = double.Parse(Form1denglu.main.bei4jin) * double.Parse(textBox10.Text);

                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            kouj = kouj / 1000;
                                        }
                                    }
                                    catch
                                    {

                                    }

                                    textBox61.Text = kouj.ToString("f2");
                                }
                                else
                                {
                                    // With no positive fee there is nothing to deduct from, so the
                                    // deduction is reset.
                                    textBox61.Text = "0";

                                }

                            }

                            // Both modes start from dingxingjine, not textBox19, so the deduction
                            // applies to the unrounded fee, while textBox21 keeps the amount
                            // before deduction. For example, dingxingjine 30 with a deduction of
                            // 1.00 gives 29 under "1" and 31 under "2". When textBox19 is zero,
                            // nothing here changes.
                            if (textBox61.Text.Length > 0 && double.Parse(textBox61.Text) > 0)
                            {

                                if (textBox19.Text.Length > 0 && double.Parse(textBox19.Text) > 0)
                                {
                                    textBox21.Text = dingxingjine.ToString("f" + Form1denglu.main.jinexiaoshuwei);

                                    if (Form1denglu.main.qiyongkouhuokuan == "1")
                                    {
                                        double kg = (dingxingjine - double.Parse(textBox61.Text));
                                        textBox19.Text = kg.ToString();
                                    }
                                    else if (Form1denglu.main.qiyongkouhuokuan == "2")
                                    {
                                        double kg = (dingxingjine + double.Parse(textBox61.Text));
                                        textBox19.Text = kg.ToString();
                                    }
                                }
                            }
                            else
                            {
                                // Without a positive deduction, textBox19 is reset to
                                // dingxingjine. This undoes any rounding zhaolingzhekou applied
                                // inside the pricing branch until the call below rounds it again.
                                textBox19.Text = dingxingjine.ToString();
                                textBox21.Text = dingxingjine.ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            }
                        }
                    }
                    catch { }
                }

                // The final rounding runs on the amount after deduction, and only under unit
                // pricing. The ratio and band modes leave textBox19 unrounded in this method.
                if (Form1denglu.main.qiyongdanjia == "1")
                {
                    zhaolingzhekou(textBox19.Text);
                }

            }
        }


        /// <summary>
        /// Rounds the amount in textBox19 by its last digit, following the renqing and renqing11
        /// settings, and writes the amount before and after into the window title. zhekoutext is
        /// the amount to format. Callers pass textBox19.Text, and some branches rebuild from
        /// zhekoutext while others edit textBox19 in place.
        /// </summary>
        private void zhaolingzhekou(string zhekoutext)
        {
            // In this case and the next, neither textBox19 nor the title is touched.
            if (yucunliushui.Length > 2 && Form1denglu.main.guicinei == "11")
            {
                return;
            }

            if (textBox1.Text == "合同挂帐")
            {
                return;
            }

            // Rounding applies only to a positive amount; otherwise the title goes back to "修改磅单".
            // Non-numeric textBox19 throws out of this method.
            if (double.Parse(textBox19.Text.Trim()) > 0)
            {
                // jine is the amount at jinexiaoshuwei decimals, and jine1 is its last digit,
                // which every rule below checks. For example, 137.4 at zero decimals formats as
                // "137", so jine1 is "7".
                string jine = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                string jine1 = jine.Substring(jine.Length - 1);
                if (Form1denglu.main.renqing == "2")
                {
                    try
                    {
                        this.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  金额取整后实收:";
                        try
                        {
                            // The result of konggedian is used as a prefix length, and the last
                            // character of that prefix becomes "0". If the call or the substring
                            // throws, the last character of the whole text is zeroed instead, so
                            // "137" becomes "130".
                            string ur = textBox19.Text.Trim().Substring(0, konggedian(textBox19.Text.Trim()));
                            textBox19.Text = ur.Substring(0, ur.Length - 1) + "0";
                        }
                        catch
                        {
                            textBox19.Text = textBox19.Text.Substring(0, textBox19.Text.Length - 1) + "0";
                        }

                        // The title ends up showing the received amount first and the rounded one
                        // after it.
                        this.Text = this.Text + textBox19.Text;
                    }
                    catch
                    {
                    }
                }
                else if (Form1denglu.main.renqing == "4")
                {
                    // A last digit of 5 or more rounds up by adding (10 − digit) steps of the last
                    // decimal place. A lower digit is replaced with 0. For example, at zero
                    // decimals 137 + 3 = 140 and 132 becomes 130.
                    this.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + " 尾数四舍五入后实收:";
                    if (double.Parse(jine1) >= 5)
                    {
                        string f3 = "0";
                        double s3 = 1;

                        try
                        {
                            f3 = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                        }
                        catch
                        {

                        }

                        // The step follows jinexiaoshuwei: 1, 0.1 or 0.01, and 1 for any other
                        // value.
                        if (Form1denglu.main.jinexiaoshuwei == "0")
                        {
                            s3 = 1;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "1")
                        {
                            s3 = 0.1;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "2")
                        {
                            s3 = 0.01;
                        }
                        else
                        {
                            s3 = 1;
                        }

                        if (jine1 == "5")
                        {
                            // For example, jine1 "6" at zero decimals adds 4, so 136 becomes 140.
                            textBox19.Text = (double.Parse(f3) + (5 * s3)).ToString();
                        }
                        else if (jine1 == "6")
                        {
                            textBox19.Text = (double.Parse(f3) + (4 * s3)).ToString();
                        }
                        else if (jine1 == "7")
                        {
                            textBox19.Text = (double.Parse(f3) + (3 * s3)).ToString();
                        }
                        else if (jine1 == "8")
                        {
                            textBox19.Text = (double.Parse(f3) + (2 * s3)).ToString();
                        }
                        else if (jine1 == "9")
                        {
                            textBox19.Text = (double.Parse(f3) + (1 * s3)).ToString();
                        }
                    }
                    else
                    {
                        // For digits 0 to 4, the formatted amount's last digit becomes "0", so 132
                        // becomes 130. A format failure leaves textBox19 unchanged.
                        try
                        {
                            string f3 = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            textBox19.Text = f3.Substring(0, f3.Length - 1) + "0";
                        }
                        catch
                        {
                        }
                    }

                    this.Text = this.Text + textBox19.Text;
                }
                else if (Form1denglu.main.renqing == "3")
                {
                    // The text is cut to the prefix length that konggedian returns. If that
                    // throws, the text stays as it was.
                    this.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + " 舍去小数后实收:";
                    try
                    {
                        string ss = textBox19.Text.Trim().Substring(0, konggedian(textBox19.Text.Trim()));
                        textBox19.Text = ss.Substring(0, ss.Length);
                    }
                    catch
                    {
                        textBox19.Text = textBox19.Text.Substring(0, textBox19.Text.Length);
                    }

                    this.Text = this.Text + textBox19.Text;
                }

                // renqing "1" rounds to a final 5 or 0. For example, 137 becomes 135 and 132
                // becomes 130, but a whole amount under 10 ending below 5, such as 3, is left as
                // is. Every path here returns, so renqing11 is not checked.
                if (Form1denglu.main.renqing == "1")
                {
                    if (double.Parse(jine1) - 5 >= 0)
                    {
                        this.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                        try
                        {
                            // The last character of textBox19 is replaced, so the amount keeps its
                            // existing decimals.
                            textBox19.Text = textBox19.Text.Trim().Substring(0, textBox19.Text.Trim().Length - 1) + "5";
                        }
                        catch
                        {
                        }
                        this.Text = this.Text + textBox19.Text;
                        return;
                    }
                    else if (double.Parse(jine1) < 5)
                    {
                        if (!jine1.Contains(".") && double.Parse(textBox19.Text.Trim()) < 10)
                        {
                            return;
                        }
                    }

                    this.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                    try
                    {
                        // This case is rebuilt from jine, so textBox19 also takes jinexiaoshuwei
                        // decimals.
                        textBox19.Text = jine.Substring(0, jine.Length - 1) + "0";
                    }
                    catch
                    {
                    }

                    this.Text = this.Text + textBox19.Text;
                    return;
                }
                else if (Form1denglu.main.renqing11 == "1")
                {
                    // This block is reached whenever renqing is not "1", including after a "2",
                    // "3" or "4" rounding above, and it still checks the digit taken before that
                    // rounding. Digits 0–2 round down to 0, 3–7 become 5, and 8–9 round up. For
                    // example, 132 becomes 130, 136 becomes 135 and 138 becomes 140.
                    if (double.Parse(jine1) <= 2)
                    {
                        this.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                        string fa = "0";
                        try
                        {
                            // An amount already showing ".0" at one decimal or ".00" at two is
                            // left as is. Otherwise the last digit of the formatted amount becomes
                            // 0.
                            if (Form1denglu.main.jinexiaoshuwei == "1" && textBox19.Text.Contains(".0"))
                            {
                            }
                            else if (Form1denglu.main.jinexiaoshuwei == "2" && textBox19.Text.Contains(".00"))
                            {
                            }
                            else
                            {
                                fa = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                                textBox19.Text = fa.Substring(0, fa.Length - 1) + "0";
                            }
                        }
                        catch
                        {
                        }

                        this.Text = this.Text + textBox19.Text;
                        return;
                    }
                    else if (double.Parse(jine1) >= 3 && double.Parse(jine1) <= 7)
                    {
                        this.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                        string ff = "0";
                        try
                        {
                            // For example, 136 becomes 135. A format failure leaves textBox19
                            // unchanged.
                            ff = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                            textBox19.Text = ff.Substring(0, ff.Length - 1) + "5";
                        }
                        catch
                        {
                        }

                        this.Text = this.Text + textBox19.Text;
                        return;
                    }
                    else
                    {
                        this.Text = "应收" + Form1denglu.main.bangfeiname.Replace("应收", "") + ":" + zhekoutext + "  找零折扣后实收:";
                        string dd = "0";
                        double s3 = 1;
                        try
                        {
                            dd = double.Parse(zhekoutext).ToString("f" + Form1denglu.main.jinexiaoshuwei);
                        }
                        catch
                        {
                        }

                        if (Form1denglu.main.jinexiaoshuwei == "0")
                        {
                            s3 = 1;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "1")
                        {
                            s3 = 0.1;
                        }
                        else if (Form1denglu.main.jinexiaoshuwei == "2")
                        {
                            s3 = 0.01;
                        }
                        else
                        {
                            s3 = 1;
                        }

                        // Adds (10 − digit) steps of the last decimal place, using the same step
                        // table as renqing "4". For example, 139 + 1 = 140.
                        if (jine1 == "8")
                        {
                            textBox19.Text = (double.Parse(dd) + (2 * s3)).ToString();
                        }
                        else if (jine1 == "9")
                        {
                            textBox19.Text = (double.Parse(dd) + (1 * s3)).ToString();
                        }

                        this.Text = this.Text + textBox19.Text;
                        return;
                    }
                }


            }
            else
            {
                // For a non-positive amount, only the title is reset.
                this.Text = "修改磅单";
            }

        }


        /// <summary>
        /// Prices weight yyy with the same modes as shoufei but writes only textBox21, then rounds
        /// that box in place. dingxingjine and textBox19 are not touched, and no deduction applies.
        /// Unlike shoufei, this method has no outer try, so a parse failure propagates to the
        /// caller.
        /// </summary>
        private void pizhongshoufei(double yyy)
        {

            // The vehicle-type amount short-circuits here too and skips the rounding below.
            if (Form1denglu.main.qiyongchexing == "1" && textBox1.Text.Trim().Length > 0 && chexingjine > 0)
            {
                textBox3.Text = "0";
                textBox21.Text = chexingjine.ToString();

                return;
            }

            string strshijiao = "f0";
            if (Form1denglu.main.jinexiaoshuwei == "1")
            {
                strshijiao = "f1";
            }
            else if (Form1denglu.main.jinexiaoshuwei == "2")
            {
                strshijiao = "f2";
            }

            // No shijindanjia doubling happens anywhere in this method.
            if (Form1denglu.main.qiyongdanjia.Equals("1"))     //开启单价功能
            {
                if (Form1denglu.main.zhijiedanjia == "1" && textBox3.Text.Trim().Length > 0 && double.Parse(textBox3.Text.Trim()) > 0)    //零售价报金额
                {
                    textBox21.Text = (double.Parse(textBox3.Text.Trim())).ToString(strshijiao);
                }
                else if (Form1denglu.main.zhijiedanjia != "1" && textBox3.Text.Trim().Length > 0 && double.Parse(textBox3.Text.Trim()) > 0)  //零售价报金额
                {
                    double jine = 0;
                    if (Form1denglu.main.jiluG == "1")
                    {
                        if (textBox9.Text.Trim().Length > 0 && double.Parse(textBox9.Text.Trim()) > 0)
                        {
                            jine = double.Parse(textBox9.Text.Trim()) * double.Parse(textBox3.Text.Trim());

                            // A product of 1 or less falls back to the bare unit price, as in
                            // shoufei.
                            if (jine <= 1)
                            {
                                jine = double.Parse(textBox3.Text.Trim());
                            }
                            textBox21.Text = jine.ToString(strshijiao);
                        }
                    }
                    else
                    {
                        // The weight is divided by 1000 only when pricing is per tonne on a kg
                        // scale. For example, 2500 kg at 12 gives 2.5 × 12 = 30, while any other
                        // setting multiplies yyy directly.
                        if (Form1denglu.main.kgdunshoufei == "吨" && Form1denglu.main.kgdun == "kg")
                        {
                            jine = double.Parse(yyy.ToString()) / 1000.0 * double.Parse(textBox3.Text.Trim());
                        }
                        else
                        {
                            jine = double.Parse(yyy.ToString()) * double.Parse(textBox3.Text.Trim());
                        }
                        textBox21.Text = jine.ToString(strshijiao);
                    }
                }
            }
            else if (Form1denglu.main.kaiqishoufei == "1")               //按比例收费
            {
                // The ratio mode here divides yyy by 1000 whatever kgdun says. For example, 5000
                // at rate 2 gives 10, while 400 gives 0.8, so the minimum of 2 applies.
                double chinjin = double.Parse(yyy.ToString()) / 1000.0 * Form1denglu.main.bilishoufei;
                if (chinjin <= 1)
                {
                    chinjin = Form1denglu.main.bilishoufei;
                }

                textBox21.Text = chinjin.ToString(strshijiao);
            }
            else if (Form1denglu.main.kaiqishoufei == "2")          //分段收费
            {
                double chinjin = double.Parse(yyy.ToString()) / 1000.0;
                // The bands work as in shoufei mode "2": the first match wins, the first minimum
                // band has no lower bound, and no match gives "0".
                if (chinjin <= double.Parse(Form1denglu.main.baodi12))     //保底
                {
                    textBox21.Text = Form1denglu.main.baodifei1;

                }
                else if (chinjin >= double.Parse(Form1denglu.main.baodi21) && chinjin <= double.Parse(Form1denglu.main.baodi22))     //保底
                {
                    textBox21.Text = Form1denglu.main.baodifei2;
                }
                else if (chinjin >= Form1denglu.main.fenduan7 && chinjin <= Form1denglu.main.fenduan9)
                {
                    textBox21.Text = Form1denglu.main.qian2.ToString(strshijiao);
                }
                else if (chinjin >= Form1denglu.main.fenduan11 && chinjin <= Form1denglu.main.fenduan13)
                {
                    textBox21.Text = Form1denglu.main.qian3.ToString(strshijiao);
                }
                else if (chinjin >= Form1denglu.main.fenduan15 && chinjin <= Form1denglu.main.fenduan17)
                {
                    textBox21.Text = Form1denglu.main.qian55.ToString(strshijiao);
                }
                else if (chinjin >= Form1denglu.main.fenduan19 && chinjin <= Form1denglu.main.fenduan21)
                {
                    textBox21.Text = Form1denglu.main.qian66.ToString(strshijiao);
                }
                else
                {
                    textBox21.Text = "0";
                }
            }
            else if (Form1denglu.main.kaiqishoufei == "3")          //分段收费可修改
            {
                double chinjin = 0;
                // Mode 3 here compares tonnes with the bands, as shoufei does.
                chinjin = yyy;
                if (Form1denglu.main.kgdun == "kg")
                {
                    chinjin = yyy / 1000.0;
                }
                double jine;

                // As in shoufei mode "3", a weight outside every band is charged weight ×
                // bilishoufei.
                if (chinjin >= double.Parse(Form1denglu.main.baodi11) && chinjin <= double.Parse(Form1denglu.main.baodi12))     //保底
                {
                    textBox21.Text = Form1denglu.main.baodifei1;

                }
                else if (chinjin >= double.Parse(Form1denglu.main.baodi21) && chinjin <= double.Parse(Form1denglu.main.baodi22))     //保底
                {
                    textBox21.Text = Form1denglu.main.baodifei2;
                }
                else if (chinjin >= Form1denglu.main.fenduan7 && chinjin <= Form1denglu.main.fenduan9)
                {
                    textBox21.Text = Form1denglu.main.qian2.ToString(strshijiao);
                }
                else if (chinjin >= Form1denglu.main.fenduan11 && chinjin <= Form1denglu.main.fenduan13)
                {
                    textBox21.Text = Form1denglu.main.qian3.ToString(strshijiao);
                }
                else if (chinjin >= Form1denglu.main.fenduan15 && chinjin <= Form1denglu.main.fenduan17)
                {
                    textBox21.Text = Form1denglu.main.qian55.ToString(strshijiao);
                }
                else if (chinjin >= Form1denglu.main.fenduan19 && chinjin <= Form1denglu.main.fenduan21)
                {
                    textBox21.Text = Form1denglu.main.qian66.ToString(strshijiao);
                }
                else
                {
                    jine = chinjin * Form1denglu.main.bilishoufei;
                    textBox21.Text = jine.ToString(strshijiao);
                }
            }
            else
            {
                // With no pricing mode on, the fee is zero and only the title is reset below.
                textBox21.Text = "0";
            }

            //金额处理

            if (double.Parse(textBox21.Text.Trim()) > 0)
            {
                // jine is the last character of textBox21 before any rule below changes it. Every
                // rule checks this character.
                string jine = textBox21.Text.Trim().Substring(textBox21.Text.Trim().Length - 1);
                // renqing "2" and "3" cut textBox21 with konggedian, as zhaolingzhekou does. This
                // method has no renqing "4" rule and writes no title text for these cases.
                if (Form1denglu.main.renqing == "2")
                {
                    try
                    {
                        try
                        {
                            string ur = textBox21.Text.Trim().Substring(0, konggedian(textBox21.Text.Trim()));
                            textBox21.Text = ur.Substring(0, ur.Length - 1) + "0";
                        }
                        catch
                        {
                            // Fallback: the last character of the whole text becomes "0", so "137"
                            // becomes "130".
                            textBox21.Text = textBox21.Text.Substring(0, textBox21.Text.Length - 1) + "0";
                        }
                    }
                    catch
                    {
                    }
                }
                else if (Form1denglu.main.renqing == "3")
                {
                    try
                    {
                        string ss = textBox21.Text.Trim().Substring(0, konggedian(textBox21.Text.Trim()));
                        textBox21.Text = ss.Substring(0, ss.Length);
                    }
                    catch
                    {
                    }
                }

                // Under renqing "1", a digit of 5 or more makes the last character "5". A lower
                // digit makes it "0", except that an amount under 10 is left as is and only the
                // title is reset. For example, 137 becomes 135, 132 becomes 130, and 3 stays 3.
                if (Form1denglu.main.renqing == "1")
                {
                    if (double.Parse(jine) - 5 >= 0)
                    {
                        textBox21.Text = textBox21.Text.Trim().Substring(0, textBox21.Text.Trim().Length - 1) + "5";
                        return;
                    }
                    else if (double.Parse(jine) < 5)
                    {
                        if (!jine.Contains(".") && double.Parse(textBox21.Text.Trim()) < 10)
                        {
                            this.Text = "修改磅单";
                        }
                        else
                        {
                            textBox21.Text = textBox21.Text.Trim().Substring(0, textBox21.Text.Trim().Length - 1) + "0";
                            return;
                        }
                    }
                }
                else if (Form1denglu.main.renqing11 == "1")
                {
                    // Reached when renqing is not "1". Digits 0–2 become 0 and 3–7 become 5 by
                    // replacing the character, so the text keeps its decimals. Digits 8–9 round
                    // up.
                    if (double.Parse(jine) <= 2)
                    {
                        textBox21.Text = textBox21.Text.Trim().Substring(0, textBox21.Text.Trim().Length - 1) + "0";
                        return;
                    }
                    else if (double.Parse(jine) >= 3 && double.Parse(jine) <= 7)
                    {
                        textBox21.Text = textBox21.Text.Trim().Substring(0, textBox21.Text.Trim().Length - 1) + "5";
                        return;
                    }
                    else
                    {
                        // The step comes from the number of digits after the decimal point in
                        // textBox21. It is 1 when there is no point and drops to 0.0001 for four
                        // or more digits. For example, "138" has no point, so it becomes 140,
                        // while "12.38" gets step 0.01 and adds 0.02.
                        double s3 = 1;
                        if (textBox21.Text.Contains("."))
                        {
                            char[] s1 = new char[] { '.' };
                            string s = textBox21.Text.Trim();
                            string[] s2 = null;
                            s2 = s.Split(s1);
                            string ssss = s2[1].Length.ToString();
                            if (ssss == "0")
                            {
                                s3 = 1;
                            }
                            else if (ssss == "1")
                            {
                                s3 = 0.1;
                            }
                            else if (ssss == "2")
                            {
                                s3 = 0.01;
                            }
                            else if (ssss == "3")
                            {
                                s3 = 0.001;
                            }
                            else
                            {
                                s3 = 0.0001;
                            }
                        }

                        if (jine == "8")
                        {
                            textBox21.Text = (double.Parse(textBox21.Text.Trim()) + (2 * s3)).ToString();
                        }
                        else if (jine == "9")
                        {
                            textBox21.Text = (double.Parse(textBox21.Text.Trim()) + (1 * s3)).ToString();
                        }
                        return;
                    }
                }

            }
            else
            {
                this.Text = "修改磅单";
            }
        }



        /// <summary>
        /// When kezhixing is set, looks up comboBox1's text in the lingkoujiegou table and stores
        /// its zhongliang column in the zhongliang field, then recomputes the weights unless
        /// textBox16 is "-". Single quotes are doubled so the text stays one SQL literal. If
        /// several rows match, the last one wins; if none match, zhongliang keeps its old value.
        /// Any failure is swallowed.
        /// </summary>
        private void comboBox1_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing)
            {
                try
                {
                    string sqlstr = "select zhongliang from lingkoujiegou where lingkouwu='" + comboBox1.Text.Trim().Replace("'", "''") + "'";
                    DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlstr);
                    foreach (DataRow dr in dt.Rows)
                    {
                        zhongliang = dr[0].ToString();
                    }

                    // jisuan runs after zhongliang is updated, so the recomputed weights use the
                    // new value.
                    if (textBox16.Text.Trim() != "-")       //质量报警
                    {
                        jisuan();
                    }

                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Opens the Bei2 dialog for the current user name. Non-blank text returned through lastmes
        /// replaces textBox12, and the caret moves to the end of the text. Failures are swallowed.
        /// </summary>
        private void tanchubei2()
        {
            try
            {
                string lastmes = "";
                Bei2 form7 = new Bei2(Form1denglu.main.name);
                form7.ShowDialog(this, ref lastmes);
                if (lastmes.Trim().Length > 0)
                {
                    textBox12.Text = lastmes;
                }


                textBox12.ImeMode = ImeMode.Hangul;
                textBox12.SelectionStart = textBox12.TextLength;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works like tanchubei2, using bei3 and textBox49.
        /// </summary>
        private void tanchubei3()
        {
            try
            {
                string lastmes = "";
                bei3 form7 = new bei3(Form1denglu.main.name);
                form7.ShowDialog(this, ref lastmes);
                if (lastmes.Trim().Length > 0)
                {
                    textBox49.Text = lastmes;
                }


                textBox49.ImeMode = ImeMode.Hangul;
                textBox49.SelectionStart = textBox49.TextLength;
            }
            catch
            {
            }
        }


        /// <summary>
        /// Key-up in textBox16. A blank or zero value copies the net weight in textBox10 into
        /// textBox15 when qiyongkou2 or textBox42 is "0". A value that does not parse copies it
        /// only when qiyongkou2 is "0". Then, unless textBox16 is "-", the weights, fangshu and
        /// freight are recomputed.
        /// </summary>
        private void textBox16_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (textBox16.Text.Trim().Length == 0 || double.Parse(textBox16.Text.Trim()) == 0)
                {
                    if (Form1denglu.main.qiyongkou2 == "0" || textBox42.Text == "0")
                    {
                        textBox15.Text = textBox10.Text;
                    }
                }
            }
            catch
            {
                if (Form1denglu.main.qiyongkou2 == "0")
                {
                    textBox15.Text = textBox10.Text;
                }
            }

            if (textBox16.Text.Trim() != "-")       //质量报警
            {
                jisuan();
                fangshu();
                jiesuanyunfei();
                // A non-numeric textBox66 skips the freight discount.
                try
                {
                    yunfeizhekou(double.Parse(textBox66.Text));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Key-up in textBox5, the weight that jisuan subtracts. A blank, zero or non-numeric value
        /// zeroes the net and final weights.
        /// </summary>
        private void textBox5_KeyUp(object sender, KeyEventArgs e)
        {

            try
            {
                if (textBox5.Text.Trim().Length == 0 || double.Parse(textBox5.Text.Trim()) == 0)
                {
                    // jisuan recomputes the net only when both weights are nonzero, so zeroing
                    // here stops an old net weight from staying on screen.
                    textBox10.Text = "0";
                    textBox15.Text = "0";
                }
            }
            catch
            {
                textBox10.Text = "0";
                textBox15.Text = "0";
            }

            // The freight steps share one try, so a non-numeric textBox66 skips the freight
            // discount and nothing else.
            try
            {
                if (textBox16.Text.Trim() != "-")       //质量报警
                {
                    jisuan();
                }

                jiesuanyunfei();
                yunfeizhekou(double.Parse(textBox66.Text));
            }
            catch
            {

            }

            // comboBox2 follows textBox5. It is filled with the current user name when a positive
            // weight goes into an empty box, and cleared when the weight becomes blank or zero. A
            // non-numeric weight leaves it as it is.
            try
            {
                if (comboBox2.Text.Trim().Length == 0)
                {
                    if (textBox5.Text.Trim().Length > 0 && System.Convert.ToDouble(textBox5.Text) > 0)
                    {
                        comboBox2.Text = Form1denglu.main.name;
                    }
                }
                else if (textBox5.Text.Trim().Length == 0 || System.Convert.ToDouble(textBox5.Text) == 0)
                {
                    comboBox2.Text = "";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Mirrors textBox5_KeyUp for textBox11, the weight jisuan subtracts from, with comboBox3
        /// following it.
        /// </summary>
        private void textBox11_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (textBox11.Text.Trim().Length == 0 || double.Parse(textBox11.Text.Trim()) == 0)
                {
                    textBox10.Text = "0";
                    textBox15.Text = "0";
                }
            }
            catch
            {
                textBox10.Text = "0";
                textBox15.Text = "0";
            }

            try
            {
                if (textBox16.Text.Trim() != "-")       //质量报警
                {
                    jisuan();
                }

                jiesuanyunfei();
                yunfeizhekou(double.Parse(textBox66.Text));
            }
            catch
            {

            }

            try
            {
                if (comboBox3.Text.Trim().Length == 0)
                {
                    if (textBox11.Text.Trim().Length > 0 && System.Convert.ToDouble(textBox11.Text) > 0)
                    {
                        comboBox3.Text = Form1denglu.main.name;
                    }
                }
                else if (textBox11.Text.Trim().Length == 0 || System.Convert.ToDouble(textBox11.Text) == 0)
                {
                    comboBox3.Text = "";
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Editing the final weight only reruns jisuan, unless textBox16 is "-".
        /// </summary>
        private void textBox15_KeyUp(object sender, KeyEventArgs e)
        {
            if (textBox16.Text.Trim() != "-")       //质量报警
            {
                jisuan();
            }
        }




        private void textBox3_KeyUp(object sender, KeyEventArgs e)
        {
            gaidanjia();
        }

        /// <summary>
        /// Handles a unit price change when kezhixing is set. With direct pricing on, textBox19
        /// copies the typed text unchanged. The weights are then recomputed, a zero price clears
        /// both amounts, and freight is recomputed. Emptying the box clears both amounts and resets
        /// the title. In both cases the amounts are cleared only when chexingjine is exactly zero.
        /// </summary>
        private void gaidanjia()
        {
            if (kezhixing)
            {
                if (textBox3.Text.Length > 0)
                {
                    if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "1")//开启直接报单价功能
                    {
                        textBox19.Text = textBox3.Text;
                    }
                    if (textBox16.Text.Trim() != "-")       //质量报警
                    {
                        jisuan();
                    }
                    try
                    {
                        if (Form1denglu.main.qiyongdanjia == "1")
                        {
                            // Text that is blank after trimming clears the amounts. Text that is
                            // empty once ".." pairs are removed skips the parse. Any other text
                            // must parse to zero to clear them, and a failed parse such as a lone
                            // "." also skips the freight step.
                            if (textBox3.Text.Trim().Length == 0 || (textBox3.Text.Replace("..", "").Trim().Length > 0 && double.Parse(textBox3.Text.Trim()) == 0))
                            {
                                if (chexingjine == 0)
                                {
                                    textBox19.Text = "0";
                                    textBox21.Text = "0";
                                }
                            }
                        }
                        jiesuanyunfei();
                        yunfeizhekou(double.Parse(textBox66.Text));
                    }
                    catch
                    {

                    }


                }
                else  //单价清空后, 实收金额和磅单金额也清空
                {
                    // An emptied price box matters only under unit pricing; otherwise nothing here
                    // changes.
                    if (Form1denglu.main.qiyongdanjia == "1")
                    {
                        if (chexingjine == 0)
                        {
                            textBox21.Text = "0";
                            textBox19.Text = "0";
                        }

                        this.Text = "修改磅单";
                    }

                }

            }
        }

        /// <summary>
        /// Net = gross − tare, formatted with the configured weight decimals except in kg mode. It
        /// is recomputed only when both weights are nonzero. With zero deduction enabled, shizhong
        /// derives final weight. Otherwise final equals net. textBox17 then shows the final weight
        /// via Daxie. A number still being typed (a lone "." in the net or final weight box) does
        /// not parse: the sums then wait for the next key instead of throwing out of it.
        /// </summary>
        private void jisuan()
        {
            if (kezhixing)
            {
                try
                {
                // For example, in kg mode 15000 − 5000 shows "10000". Otherwise, zhongliangweishu
                // "2" turns 15.5 − 5.2 into "10.30".
                if (textBox11.Text.Trim().Length > 0 && double.Parse(textBox11.Text.Trim()) != 0 && textBox5.Text.Trim().Length > 0 && double.Parse(textBox5.Text.Trim()) != 0)
                {
                    double jine = double.Parse(textBox11.Text.Trim()) - double.Parse(textBox5.Text.Trim());
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        textBox10.Text = jine.ToString();
                    }
                    else
                    {
                        textBox10.Text = jine.ToString("F" + Form1denglu.main.zhongliangweishu);
                    }
                }


                // With zero deduction on, a blank textBox16 becomes "0". Under the "相乘" formula
                // with nothing chosen in comboBox1, it is forced to "0".
                if (Form1denglu.main.qiyonglingkou == "1")     //开启零扣
                {
                    if (textBox16.Text.Trim().Length == 0)
                    {
                        textBox16.Text = "0";
                    }

                    if (Form1denglu.main.gongshikouzhong == "相乘" && comboBox1.Text.Trim().Length == 0)
                    {
                        textBox16.Text = "0";
                    }

                    // shizhong runs only for a positive net weight and while zhengzaizhixing is
                    // false.
                    if (textBox10.Text.Trim().Length > 0 && double.Parse(textBox10.Text.Trim()) > 0 && !zhengzaizhixing)
                    {
                        shizhong(double.Parse(textBox10.Text.Trim()));
                    }
                    // textBox15 is read after shizhong, so a blank or partly typed final weight
                    // throws here and skips fangshu.
                    textBox17.Text = Daxie.daxie(double.Parse(textBox15.Text.Trim()));

                }
                else
                {
                    textBox15.Text = textBox10.Text;
                    textBox17.Text = Daxie.daxie(double.Parse(textBox10.Text.Trim()));
                }


                // fangshu runs last, and only if nothing above threw.
                fangshu();
                }
                catch
                {
                }

            }


        }
    }
}
