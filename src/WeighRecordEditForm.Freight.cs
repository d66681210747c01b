/*
 * Keeps the weight difference, freight and price fields of the weigh-record form in step as the
 * user edits them. sunhao compares textBox10 with textBox44 and writes the signed difference to
 * textBox46 and a label to textBox45. Unless teshuqingkuang is set, it then runs fangshu,
 * jiesuanyunfei and ApplyFreightRounding in that order, so the freight is worked out from the
 * difference it has just written. jiesuanyunfei turns a weight, the rate in textBox65 and the
 * deductions in textBox63, textBox19 and laborDeduction into the freight in textBox66, and
 * ApplyFreightRounding then rounds that text in place. chexingjiance and jiancepinpin read the
 * guige and pinming tables to fill the unit price in textBox3 and the fixed amount chexingjine,
 * which later decides whether shoufei runs. sunhao, zhixing, jiesuanyunfei and jiancepinpin do
 * nothing while kezhixing is false, and the TextChanged handlers blank any numeric box whose text
 * stops parsing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Runtime.InteropServices;

namespace JALBELIO
{
    public partial class WeighRecordEditForm : ImeForm
    {

        /// <summary>
        /// Recomputes the difference between textBox10 and textBox44 and then chains the freight
        /// steps. Each branch sets textBox45, textBox46, the zhangdun flag and the colours of both
        /// boxes, so later code can read zhangdun without checking the weights again.
        /// </summary>
        private void sunhao()
        {
            // If anything throws, including double.Parse on non-numeric text in textBox10, control
            // goes to the empty catch at the end. Fields already written keep their new values,
            // and the freight steps do not run.
            try
            {
                //程序已加载完毕，开始执行函数。

                if (kezhixing)
                {
                    //净重计算

                    if (textBox10.Text.Trim().Length > 0 && double.Parse(textBox10.Text.Trim()) > 0)
                    {
                        double zhunshuju = 0;
                        // An empty textBox44 counts as 0. That sends control to the neutral branch
                        // below, which shows "0" instead of a difference.
                        zhunshuju = textBox44.Text.Trim().Length > 0 ? Convert.ToDouble(textBox44.Text.Trim()) : 0;
                        // This value is signed: negative when textBox10 is below textBox44,
                        // positive when it is above. For example, 30 and 32 give -2.
                        double jingzhong = double.Parse(textBox10.Text.Trim()) - zhunshuju;

                        // The difference is shown only when textBox44 holds a positive value.
                        // Otherwise the else branch resets textBox46 to "0" in the configured text
                        // colour.
                        if (textBox44.TextLength > 0 && zhunshuju > 0)
                        {
                            // Equal weights fall into this branch. A difference of 0 is therefore
                            // shown in red under sunhaoname, not as 涨吨.
                            if (double.Parse(textBox10.Text.Trim()) <= zhunshuju)
                            {
                                //计算精度差率
                                try
                                {
                                    // chalv is the difference relative to textBox44. For 30 and 32
                                    // that is -2 / 32 = -0.0625. zhunshuju is positive here.
                                    chalv = jingzhong / zhunshuju;
                                }
                                catch { }
                                // In 吨 mode the value is shown with two decimals, and ".00" is
                                // removed so whole numbers look plain: -2 becomes "-2.00" and then
                                // "-2", while -1.5 stays "-1.50". In any other mode it is rounded
                                // to a whole number.
                                if (Form1denglu.main.kgdun == "吨")
                                {
                                    textBox46.Text = jingzhong.ToString("f2").Replace(".00", "");
                                }
                                else
                                {
                                    textBox46.Text = jingzhong.ToString("f0");
                                }
                                textBox44.ForeColor = Color.Red;
                                textBox46.ForeColor = Color.Red;
                                // The label comes from Form1denglu.main.sunhaoname. The red
                                // colours set above mark the shortfall.
                                textBox45.Text = Form1denglu.main.sunhaoname;
                                zhangdun = false;
                            }
                            else
                            {
                                //计算精度差率
                                try
                                {
                                    chalv = jingzhong / zhunshuju;
                                }
                                catch { }
                                if (Form1denglu.main.kgdun == "吨")
                                {
                                    textBox46.Text = jingzhong.ToString("f2").Replace(".00", "");
                                }
                                else
                                {
                                    textBox46.Text = jingzhong.ToString("f0");
                                }
                                // When textBox10 is above textBox44, for example 32 and 30 giving
                                // +2, the row is labelled 涨吨. zhangdun is set true and the boxes
                                // use the configured ziR/ziG/ziB colour instead of red.
                                textBox45.Text = "涨吨";
                                zhangdun = true;
                                Color hongheise = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                                textBox46.ForeColor = hongheise;
                                textBox44.ForeColor = hongheise;
                            }
                        }
                        else
                        {
                            // textBox44 is empty or zero, so no difference can be measured. The
                            // label, the flag and a "0" difference are reset together, so none of
                            // them is left over from an earlier entry.
                            zhangdun = false;
                            textBox45.Text = Form1denglu.main.sunhaoname;
                            textBox46.Text = "0";
                            Color hongheise = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                            textBox46.ForeColor = hongheise;
                            textBox44.ForeColor = hongheise;
                        }
                    }
                    else
                    {
                        // Same reset as above, for the case where textBox10 is empty or not
                        // positive.
                        textBox45.Text = Form1denglu.main.sunhaoname;
                        zhangdun = false;
                        Color hongheise = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                        textBox46.ForeColor = hongheise;
                        textBox44.ForeColor = hongheise;
                        textBox46.Text = "0";
                    }
                    // When teshuqingkuang is true the difference is updated but fangshu and the
                    // freight fields are left alone. Otherwise the order matters: jiesuanyunfei
                    // reads the textBox46 written above, and the rounding reads the textBox66 that
                    // jiesuanyunfei writes.
                    if (teshuqingkuang == false)
                    {
                        // If textBox66 is empty when ApplyFreightRounding's argument is parsed,
                        // double.Parse throws into the outer catch and the rounding is skipped for
                        // this pass.
                        fangshu();
                        //计算运费
                        jiesuanyunfei();
                        //计算运费折扣
                        ApplyFreightRounding(double.Parse(textBox66.Text));
                    }
                    
                }
            }
            catch { }
        }

        /// <summary>
        /// A second weight pass that, unlike sunhao, rewrites the weight fields themselves and then
        /// runs the deduction and charge calculations. Errors anywhere end the method silently
        /// through the empty catch.
        /// </summary>
        private void zhixing()
        {
            try
            {
                //程序已加载完毕，开始执行函数。
                if (kezhixing)
                {
                    //净重计算
                    if (textBox10.Text.Trim().Length > 0 && double.Parse(textBox10.Text.Trim()) > 0)
                    {
                        // Trace: textBox10=50, textBox44=48 and textBox11=20 give a net of 2 and
                        // chazhi = 20 - 2 = 18. textBox10 then takes "48", textBox11 becomes "18"
                        // and textBox46 "0". textBox10 must be read before it is overwritten,
                        // which is why the net is computed first.
                        if (textBox44.TextLength > 0 && double.Parse(textBox44.Text.Trim()) > 0)
                        {
                            //计算本次称重的重量减皮重之后的净重量
                            double jingzhong = double.Parse(textBox10.Text.Trim()) - double.Parse(textBox44.Text.Trim());
                            //把皮重吨数减本次净重吨数，显示在账上差量，意为账面上比本次称重少了几吨。
                            double chazhi = double.Parse(textBox11.Text.Trim()) - jingzhong;
                            //把原来账面皮重吨数位置显示为本次称重皮重吨数。
                            textBox10.Text = textBox44.Text;

                            //差量
                            if (Form1denglu.main.kgdun == "吨")
                            {
                                // Same formatting rule as in sunhao: two decimals with a trailing
                                // ".00" removed in 吨 mode, and whole numbers otherwise.
                                textBox11.Text = chazhi.ToString("f2").Replace(".00", "");
                            }
                            else
                            {
                                textBox11.Text = chazhi.ToString("f0");
                            }

                            //把原来账面位置的吨数置0，用来显示账差情况。
                            textBox46.Text = "0";

                            // Red marks that textBox44 was carried into textBox10. zhangdun is
                            // cleared because no gain is shown after this swap.
                            textBox44.ForeColor = Color.Red;
                            textBox46.ForeColor = Color.Red;
                            zhangdun = false;
                        }
                        else
                        {
                            // textBox44 is empty or not positive, so no swap happens. Only
                            // textBox46 and the colours are reset.
                            textBox46.Text = "0";
                            Color hongheise = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                            textBox46.ForeColor = hongheise;
                            textBox44.ForeColor = hongheise;
                        }
                    }
                    else
                    {
                        // textBox10 is empty or not positive. textBox46 is reset to "0" in the
                        // configured colour.
                        Color hongheise = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                        textBox46.ForeColor = hongheise;
                        textBox44.ForeColor = hongheise;
                        textBox46.Text = "0";
                    }

                    // fangshu runs on every pass that gets this far, before the deductions and
                    // charges below use the updated textBox10 and textBox11.
                    fangshu();

                    #region 计算零扣、单价、收费金额、毛重等收费金额。

                    // With qiyonglingkou set to "1", the charge is based on textBox15, which
                    // shizhong computes from textBox10. With any other value the charge uses
                    // textBox10 directly. Commas are stripped before parsing because the values
                    // may carry thousands separators.
                    if (Form1denglu.main.qiyonglingkou == "1")
                    {
                        //计算零扣
                        if (zhengzaizhixing == false)
                        {
                            // shizhong is skipped while zhengzaizhixing is true.
                            shizhong(double.Parse(textBox10.Text.Trim().Replace(",", "")));
                        }
                        //计算单价或毛重收费金额
                        if ((Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0") && (textBox15.Text.Trim().Length > 0 && chexingjine == 0))
                        {
                            //计算收费金额，收费金额为0时计算订价收费额度。

                            shoufei(double.Parse(textBox15.Text.Trim().Replace(",", "")));
                        }
                    }
                    else
                    {
                        //计算单价或毛重收费金额
                        //此处if为if else结构，在if为真的情况下运行，if为假，则运行else下面的括弧。

                        if (Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0")
                        {
                            // chexingjine is the fixed amount chexingjiance loads from the guige
                            // table. While it is non-zero that fixed amount stands, and shoufei is
                            // not called.
                            if (textBox10.Text.Trim().Length > 0 && chexingjine == 0)
                            {
                                //计算收费金额，收费金额为0时计算订价收费额度。

                                shoufei(double.Parse(textBox10.Text.Trim().Replace(",", "")));
                            }
                        }

                    }

                    //记录毛重收费金额
                    if (Form1denglu.main.maozhongshoufei == "1")
                    {
                        //把皮重位置值赋予金额。
                        if (textBox11.Text.Trim().Length > 0 && double.Parse(textBox11.Text.Trim()) > 0 && chexingjine == 0)
                        {
                            // With maozhongshoufei set to "1", shoufei runs again on textBox11. It
                            // can therefore run twice in one pass, and this textBox11 call is
                            // always the later one.
                            shoufei(double.Parse(textBox11.Text.Trim()));
                        }
                    }
                    #endregion
                }
            }
            catch { }
        }
        /// <summary>
        /// Opens the settings dialog modally. Nothing on this form is recalculated when it closes.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            SettingsEditForm bez = new SettingsEditForm();
            bez.ShowDialog();
        }

        /// <summary>
        /// Saving, including whatever checks come first, is left to baocunpanduan.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            baocunpanduan();
        }

        /// <summary>
        /// Closes the form without saving anything here.
        /// </summary>
        private void 关闭窗口ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Clears the settled mark of this record after two Yes answers in a row. Answering No to
        /// either dialog leaves the record unchanged.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            //进行数据修改；
            
            if (MessageBox.Show("您是否要本笔取消：" + textBox56.Text + ":的结算状态？？？？", "信息警示第一次！！仅管理员和财务账户可进行此操作！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                if (MessageBox.Show("您是否真的要取消本笔：" + textBox56.Text + ":的结算状态？？？？", "第二次！警示！仅管理员和财务账户可进行此操作！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    // Runs only when textBox56 contains "已". Any other status text means there is
                    // nothing to clear, and no message is shown.
                    if (textBox56.Text.Contains("已"))
                    {
                        try
                        {
                            // The record is matched on liushuihao from textBox20. Single quotes
                            // are doubled so the number stays inside the quoted SQL literal, and
                            // jiesuan is set to '_'.
                            string replacestr = "UPDATE chengzhong set jiesuan='_' where liushuihao='"
                                       + textBox20.Text.Trim().Replace("'", "''")
                                      + "'";

                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, replacestr);
                            
                            // The form is updated only after ExecuteNonQuery returns. If it
                            // throws, the empty catch leaves the status box and button as they
                            // were and shows nothing.
                            textBox56.Text = ".";
                            textBox56.Enabled = false;
                            button2.Visible = false;
                            // Form1denglu.main.data() is called so the main window shows the
                            // changed status.
                            Form1denglu.main.data();
                            MessageBox.Show("本笔结算状态已取消！");
                        }
                        catch { }
                    }

                }
            }
        }

        /// <summary>
        /// When unit prices are enabled, any edit to textBox6 re-runs CheckCustomerPrice with empty
        /// arguments.
        /// </summary>
        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            //客户品名强行捆绑单价
            if (Form1denglu.main.qiyongdanjia == "1")
            {
                CheckCustomerPrice("", "");
            }
        }


        /// <summary>
        /// Computes the freight. One weight is chosen, in tonnes, and multiplied by the rate in
        /// textBox65 to give the gross freight in textBox69. The deductions textBox63, optionally
        /// textBox19, and laborDeduction are subtracted, and the net goes unrounded into textBox66.
        /// It also stores the gross in dingxingyufei and the labour amount in laborDeduction, which
        /// textBox63_KeyUp reuses.
        /// </summary>
        private void jiesuanyunfei()
        {
            try
            {
                //修改运费计算方式

                if (kezhixing)
                {
                    // When freight is turned off, the rate, the result and the deduction are all
                    // set to "0" so no stale freight is left on the form.
                    if (Form1denglu.main.qiyongyunfei == "1")
                    {
                        //默认为0
                        if (textBox63.Text.Trim().Length == 0)
                        {
                            // Empty boxes are set to "0" first, so the double.Parse calls below do
                            // not throw on them. textBox15 is not set here, so an empty textBox15
                            // still throws into the catch when it is chosen as the weight.
                            textBox63.Text = "0";
                        }
                        if (textBox65.Text.Trim().Length == 0)
                        {
                            textBox65.Text = "0";
                        }
                        if (textBox69.Text.Trim().Length == 0)
                        {
                            textBox69.Text = "0";
                        }
                        if (textBox46.Text.Length == 0)
                        {
                            textBox46.Text = "0";
                        }
                        if (textBox44.Text.Length == 0)
                        {
                            textBox44.Text = "0";
                        }
                        if (textBox19.Text.Length == 0)
                        {
                            textBox19.Text = "0";
                        }
                        // With no positive weight in textBox10 nothing below runs, and textBox66
                        // keeps its previous value.
                        if (textBox10.Text.Length > 0 && double.Parse(textBox10.Text) > 0)
                        {
                            //用来暂存运费而定义
                            double roudehoujieguo = 0;

                            double jingzhong = 0;
                            #region 判断以哪个重量为基础计算运费
                            // The weight basis is textBox15 when qiyonglingkou is not "0", and
                            // textBox10 otherwise. When pincixiao is 11 and textBox44 is positive
                            // with a non-negative textBox46, textBox44 is used instead. In kg mode
                            // each value is divided by 1000, so 32000 becomes 32.
                            if (Form1denglu.main.pincixiao != 11)
                            {
                                if (Form1denglu.main.qiyonglingkou != "0")
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        jingzhong = double.Parse(textBox15.Text) / 1000;
                                    }
                                    else
                                    {
                                        jingzhong = double.Parse(textBox15.Text);
                                    }
                                }
                                else
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        jingzhong = double.Parse(textBox10.Text) / 1000;
                                    }
                                    else
                                    {
                                        jingzhong = double.Parse(textBox10.Text);
                                    }
                                }
                            }
                            else
                            {
                                // The pincixiao check here repeats the outer condition and is
                                // always true inside this branch.
                                if (double.Parse(textBox46.Text) >= 0 && double.Parse(textBox44.Text) > 0 && Form1denglu.main.pincixiao == 11)
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        jingzhong = double.Parse(textBox44.Text) / 1000;
                                    }
                                    else
                                    {
                                        jingzhong = double.Parse(textBox44.Text);
                                    }
                                }
                                else
                                {
                                    if (Form1denglu.main.qiyonglingkou != "0")
                                    {
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            jingzhong = double.Parse(textBox15.Text) / 1000;
                                        }
                                        else
                                        {
                                            jingzhong = double.Parse(textBox15.Text);
                                        }
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            jingzhong = double.Parse(textBox10.Text) / 1000;
                                        }
                                        else
                                        {
                                            jingzhong = double.Parse(textBox10.Text);
                                        }
                                    }
                                }
                            }
                            #endregion

                            #region 计算运费，运费是运费单价*运费计算的重量

                            // With an empty or non-positive rate the whole freight block is
                            // skipped. textBox66, textBox69 and dingxingyufei keep their previous
                            // values.
                            if (textBox65.Text.Length > 0 && double.Parse(textBox65.Text) > 0)
                            {
                                // Example: 32 tonnes at a rate of 15 gives 480.
                                roudehoujieguo = jingzhong * double.Parse(textBox65.Text);

                                // The result is formatted with yunfeixiaoshuwei decimals. Only the
                                // two-decimal format can end in ".00", so "480.00" becomes "480".
                                // With 1 or 3 decimals the zeros stay.
                                string yunfeistr = roudehoujieguo.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                                textBox69.Text = yunfeistr.EndsWith(".00") ? yunfeistr.Substring(0, yunfeistr.Length - 3) : yunfeistr;

                                // dingxingyufei keeps the gross freight so that textBox63_KeyUp
                                // can rebuild textBox66 later without running this method again.
                                dingxingyufei = double.Parse(textBox69.Text);



                                //正负挂钩金额
                                double wangouguigou = 0;

                                double myzsynifo;

                                // myzsynifo is the textBox46 difference in kg. In 吨 mode it is
                                // multiplied by 1000, so -0.3 becomes -300, and it can then be
                                // compared with qiyongkoulv.
                                if (Form1denglu.main.kgdun == "吨")
                                {
                                    myzsynifo = double.Parse(textBox46.Text) * 1000;
                                }
                                else
                                {
                                    myzsynifo = double.Parse(textBox46.Text);
                                }


                                //对比，做出计算公式

                                if (Form1denglu.main.qiyongkouyunfei == "1" && Form1denglu.main.qiyongyuanfa != "0" && myzsynifo < 0 && Math.Abs(myzsynifo) > Form1denglu.main.qiyongkoulv)
                                {
                                    // A deduction is taken only for a shortfall (a negative
                                    // difference) larger than qiyongkoulv, and only with
                                    // qiyongkouyunfei "1" and qiyongyuanfa not "0". For example,
                                    // -300 kg against a qiyongkoulv of 200 qualifies.
                                    if (Form1denglu.main.qiyongdanjia == "1")
                                    {
                                        #region 计算单价类正负挂钩
                                        // With unit prices on, the deduction is the unit price in
                                        // textBox3 times the shortfall. If textBox3 is positive
                                        // but textBox44 is not above textBox10, textBox63 is not
                                        // written and keeps its current value.
                                        if (textBox3.Text.Length > 0 && double.Parse(textBox3.Text) > 0)
                                        {

                                            //此处判断本次称重是否有扣重，如果有，就计算挂钩
                                            //否则不计算挂钩
                                            if (double.Parse(textBox44.Text) > double.Parse(textBox10.Text))
                                            {
                                                // When kgdunshoufei is "吨", myzsynifo is read again
                                                // from textBox46 without the ×1000, so the price
                                                // applies per tonne: 500 × 0.3 = 150.
                                                if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.kgdunshoufei == "吨")
                                                {
                                                    myzsynifo = double.Parse(textBox46.Text);
                                                }
                                                // Math.Abs turns the negative shortfall into a
                                                // positive deduction. The same decimal and ".00"
                                                // formatting as the gross freight is applied.
                                                wangouguigou = (double.Parse(textBox3.Text)) * Math.Abs(myzsynifo);
                                                string wangoustr = wangouguigou.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                                                textBox63.Text = wangoustr.EndsWith(".00") ? wangoustr.Substring(0, wangoustr.Length - 3) : wangoustr;

                                            }
                                        }
                                        else
                                        {
                                            textBox63.Text = "0";
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        #region 计算按量类正负挂关
                                        // Without unit prices, the deduction is dancixiao times
                                        // the shortfall in tonnes. It is used only when dancixiao
                                        // is above 4, and below that the deduction is "0".
                                        if (Form1denglu.main.dancixiao > 4)
                                        {
                                            double jisuanguigou = 0;
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                // In kg mode textBox46 is divided by 1000 first, so
                                                // -300 with a dancixiao of 10 gives 3.
                                                jisuanguigou = Form1denglu.main.dancixiao * Math.Abs(double.Parse(textBox46.Text) / 1000);
                                            }
                                            else
                                            {
                                                jisuanguigou = Form1denglu.main.dancixiao * Math.Abs(double.Parse(textBox46.Text));
                                            }
                                            string jisuanstr = jisuanguigou.ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                                            textBox63.Text = jisuanstr.EndsWith(".00") ? jisuanstr.Substring(0, jisuanstr.Length - 3) : jisuanstr;

                                        }
                                        else
                                        {
                                            textBox63.Text = "0";
                                        }
                                        #endregion
                                    }
                                }
                                else
                                {
                                    // When no deduction applies, textBox63 is set to "0" so the
                                    // subtraction below takes nothing off.
                                    textBox63.Text = "0";
                                }



                                //用运费减掉正负挂钩
                                if (Form1denglu.main.qiyongkouyunfei == "1")
                                {
                                    // textBox63 is subtracted only when qiyongkouyunfei is "1". It
                                    // is parsed from the text rather than taken from wangouguigou,
                                    // so the formatted and rounded value is the one used.
                                    roudehoujieguo = roudehoujieguo - double.Parse(textBox63.Text);
                                }
                                // When dancinei is 11, the amount in textBox19 is also taken off
                                // the freight.
                                if (Form1denglu.main.dancinei == 11)
                                {
                                    roudehoujieguo = roudehoujieguo - double.Parse(textBox19.Text);
                                }
                                //设置计算人工抢卸运费开关
                                try
                                {
                                    // The labour amount is per vehicle (textBox92) when
                                    // rengonggongshi is "车", and otherwise rengongdun times the
                                    // textBox10 weight in tonnes. A parse failure here is
                                    // swallowed, and the freight still goes on to be written.
                                    if (Form1denglu.main.qiyongrengong == "1")
                                    {
                                        if (Form1denglu.main.rengonggongshi == "车")
                                        {
                                            // laborDeduction is a form field. It is subtracted
                                            // below even when this branch does not assign it, and
                                            // textBox63_KeyUp uses the same stored value.
                                            laborDeduction = double.Parse(textBox92.Text);
                                        }
                                        else
                                        {
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                // Example in kg mode: a rengongdun of 2 and
                                                // textBox10 of 32000 give 2 × 32000 / 1000 = 64.
                                                laborDeduction = double.Parse(Form1denglu.main.rengongdun) * double.Parse(textBox10.Text) / 1000;
                                            }
                                            else
                                            {
                                                laborDeduction = double.Parse(Form1denglu.main.rengongdun) * double.Parse(textBox10.Text);
                                            }

                                        }
                                    }

                                }
                                catch { }
                                // Continuing the example: 480 - 150 - 0 - 0 = 330. The plain
                                // ToString below has no decimal formatting; ApplyFreightRounding
                                // formats it afterwards.
                                roudehoujieguo = roudehoujieguo - laborDeduction;
                                //显示最终结果
                                textBox66.Text = roudehoujieguo.ToString();

                            }
                            #endregion
                        }
                    }
                    else
                    {
                        // Clearing textBox66 triggers textBox66_TextChanged, which recalculates
                        // the total.
                        textBox65.Text = "0";
                        textBox66.Text = "0";
                        textBox63.Text = "0";
                    }

                }
            }
            catch { }
        }
        /// <summary>
        /// Rounds the freight text in textBox66 in place according to yuanjiaquzheng, reading
        /// textBox66 itself. yuanjiaquzheng "1" rounds the last shown digit to the nearest ten
        /// units of that place. "2" replaces the last kept digit with 0. "3" keeps the prefix
        /// konggedian returns. Any other value leaves the text unchanged.
        /// </summary>
        private void ApplyFreightRounding(double yyyy)
        {

            // Empty boxes become "0" so the parse below does not throw. This method has no catch
            // of its own around that parse.
            if (textBox66.Text.Trim().Length == 0)
            {
                textBox66.Text = "0";
            }

            if (textBox63.Text.Trim().Length == 0)
            {
                textBox63.Text = "0";
            }

            string myaa = textBox66.Text;

            string myyyy, mystr;

            // myyyy is the freight in its display form, with exactly yunfeixiaoshuwei decimals.
            // mystr is its last digit, which decides the rounding direction in mode "1".
            myyyy = double.Parse(myaa).ToString("f" + Form1denglu.main.yunfeixiaoshuwei);



            mystr = myyyy.Substring(myyyy.Length - 1);


            // Mode "2" keeps the first konggedian(...) characters of the text and replaces the
            // last of them with 0.
            if (Form1denglu.main.yuanjiaquzheng == "2")
            {
                try
                {
                    //折扣情况下， .结果 不收

                    string mdsstr = textBox66.Text.Trim().Substring(0, konggedian(textBox66.Text.Trim()));


                    // If konggedian's length is out of range, Substring throws and the catch
                    // applies the same zeroing to the whole text, so "337" becomes "330".
                    textBox66.Text = mdsstr.Substring(0, mdsstr.Length - 1) + "0";
                }
                catch
                {
                    textBox66.Text = textBox66.Text.Substring(0, textBox66.Text.Length - 1) + "0";
                }
            }
            else if (Form1denglu.main.yuanjiaquzheng == "1")
            {
                //折扣情况下， .结果 收
                if (double.Parse(mystr) >= 5)
                {
                    //判断 .5 进1.00 
                    string mya333 = "0";
                    // mystrtttt is the value of one step in the last shown decimal place. It is
                    // used to add exactly what is needed to reach the next multiple of ten such
                    // steps.
                    double mystrtttt = 1;
                    try
                    {
                        mya333 = double.Parse(myaa).ToString("f" + Form1denglu.main.yunfeixiaoshuwei);
                    }
                    catch { }

                    // The step is one unit in the last shown decimal place. yunfeixiaoshuwei
                    // values other than 0, 1, 2 and 3 use a step of 1.
                    if (Form1denglu.main.yunfeixiaoshuwei == "0")
                    {
                        mystrtttt = 1;
                    }
                    else if (Form1denglu.main.yunfeixiaoshuwei == "1")
                    {
                        mystrtttt = 0.1;
                    }
                    else if (Form1denglu.main.yunfeixiaoshuwei == "2")
                    {
                        mystrtttt = 0.01;
                    }
                    else if (Form1denglu.main.yunfeixiaoshuwei == "3")
                    {
                        mystrtttt = 0.001;
                    }
                    else
                    {
                        mystrtttt = 1;
                    }

                    // Each case adds 10 minus the last digit: with 0 decimals, "337" ends in 7 and
                    // becomes 337 + 3 = 340. Every digit from 5 to 9 has its own case and returns
                    // early, so nothing else changes textBox66.
                    if (mystr == "5")
                    {
                        textBox66.Text = (double.Parse(mya333) + 5 * mystrtttt).ToString();
                        return;
                    }
                    if (mystr == "6")
                    {
                        textBox66.Text = (double.Parse(mya333) + 4 * mystrtttt).ToString();
                        return;
                    }
                    if (mystr == "7")
                    {
                        textBox66.Text = (double.Parse(mya333) + 3 * mystrtttt).ToString();
                        return;
                    }
                    if (mystr == "8")
                    {
                        textBox66.Text = (double.Parse(mya333) + 2 * mystrtttt).ToString();
                        return;
                    }
                    if (mystr == "9")
                    {
                        textBox66.Text = (double.Parse(mya333) + 1 * mystrtttt).ToString();
                        return;
                    }


                }
                else
                {
                    // Below 5 the last shown digit is replaced with 0 in the formatted value:
                    // "333" becomes "330", and "12.34" with 2 decimals becomes "12.30".
                    try
                    {
                        string mstrm = double.Parse(myaa).ToString("f" + Form1denglu.main.yunfeixiaoshuwei);

                        textBox66.Text = mstrm.Substring(0, mstrm.Length - 1) + "0";
                    }
                    catch { }

                }
            }
            else if (Form1denglu.main.yuanjiaquzheng == "3")
            {
                // Mode "3" keeps the first konggedian(...) characters as they are, without zeroing
                // a digit.
                try
                {
                    //折扣情况下， .结果 不收

                    string mdsstr = textBox66.Text.Trim().Substring(0, konggedian(textBox66.Text.Trim()));


                    textBox66.Text = mdsstr.Substring(0, mdsstr.Length);
                }
                catch
                {
                    // If that Substring throws, the text is written back unchanged.
                    textBox66.Text = textBox66.Text.Substring(0, textBox66.Text.Length);
                }
            }
        }

        /// <summary>
        /// Typing in the rate box recomputes the freight and rounds it again. Deleting the whole
        /// rate sets textBox66 and textBox69 to "0" without running the calculation.
        /// </summary>
        private void textBox65_KeyUp(object sender, KeyEventArgs e)
        {
            if (textBox65.Text.Length > 0)
            {
                jiesuanyunfei();
                // An empty textBox66 is passed as 0 so that double.Parse here does not throw;
                // ApplyFreightRounding reads the box itself anyway.
                ApplyFreightRounding(textBox66.Text.Trim().Length > 0 ? double.Parse(textBox66.Text) : 0);
            }
            else
            {
                textBox66.Text = "0";
                textBox69.Text = "0";
            }
        }

        /// <summary>
        /// Editing the difference by hand re-runs the freight, because the shortfall deduction
        /// depends on textBox46.
        /// </summary>
        private void textBox46_KeyUp(object sender, KeyEventArgs e)
        {
            jiesuanyunfei();
            ApplyFreightRounding(textBox66.Text.Trim().Length > 0 ? double.Parse(textBox66.Text) : 0);
        }

        /// <summary>
        /// textBox19 is set to "0" when empty, so shoufeibianhua gets a number. Failures are
        /// swallowed.
        /// </summary>
        private void textBox61_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                //默认为0
                if (textBox19.Text.Length == 0)
                {
                    textBox19.Text = "0";
                }

                shoufeibianhua();
            }
            catch { }
        }

        /// <summary>
        /// Handles a manual edit of the deduction. textBox66 is rebuilt from the stored gross
        /// freight dingxingyufei and laborDeduction instead of running jiesuanyunfei again, and no
        /// rounding is applied to this result.
        /// </summary>
        private void textBox63_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                //默认为0
                if (textBox66.Text.Length == 0)
                {
                    textBox66.Text = "0";
                }
                // A non-zero deduction is subtracted only when dingxingyufei is positive. If it is
                // zero or negative, textBox66 keeps its value.
                if (textBox63.Text.Length > 0 && double.Parse(textBox63.Text) != 0)
                {

                    // Example: a gross of 480, a typed deduction of 150 and labour of 0 give 330.
                    if (dingxingyufei > 0)
                    {
                        //正负挂钩
                        double wqwq = dingxingyufei - double.Parse(textBox63.Text) - laborDeduction;
                        textBox66.Text = wqwq.ToString();
                    }

                }
                else
                {
                    // An empty or zero deduction restores the gross minus labour, so clearing the
                    // box undoes an earlier deduction.
                    double wqwq = dingxingyufei - laborDeduction;
                    textBox66.Text = wqwq.ToString();
                }
            }
            catch { }
        }



        //地磅选单入口

        private void textBox49_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking textBox49 opens the picker that tanchubei3 shows.
            tanchubei3();
        }



        /// <summary>
        /// Double-clicking textBox51 opens the bei4 picker through tanchubei4.
        /// </summary>
        private void textBox51_DoubleClick(object sender, EventArgs e)
        {
            tanchubei4();
        }

        /// <summary>
        /// Shows the bei4 picker modally and copies the chosen value into textBox51. A blank choice
        /// keeps the current text.
        /// </summary>
        private void tanchubei4()
        {
            try
            {
                string strValue = "";
                bei4 xz = new bei4(Form1denglu.main.name);
                // The value comes back through the ref parameter. It starts as "" so a cancelled
                // dialog counts as a blank choice.
                xz.ShowDialog(this, ref strValue);

                //此处为从选单窗口得到一个值
                if (strValue.Trim().Length > 0)
                {
                    textBox51.Text = strValue;

                }

                // Afterwards the IME mode is set and the caret is placed at the end of the text so
                // the user can keep typing.
                textBox51.ImeMode = ImeMode.Hangul;
                textBox51.SelectionStart = textBox51.TextLength;
            }
            catch { }

        }

        /// <summary>
        /// Shows a picker for textBox53. When bei5jin has length 2, it can also set the unit price
        /// and the fengding limits from the same choice.
        /// </summary>
        private void textBox53_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The dialog fills up to seven values. Index 0 is shown; 1 and 2 are the buy and
                // sell prices; 3 and 4 feed fengding and fengding2.
                string[] strValue = new string[7];
                // bei5jin of length 1 picks bei5; any other length picks bei555.
                if (Form1denglu.main.bei5jin.Length == 1)
                {
                    // bei5 and bei555 are both built with "mmmmmmmm" and fill the same seven-slot
                    // array.
                    bei5 xz = new bei5("mmmmmmmm");
                    xz.ShowDialog(this, ref strValue);
                }
                else
                {
                    bei555 xz = new bei555("mmmmmmmm");
                    xz.ShowDialog(this, ref strValue);
                }

                //此处为从选单窗口得到一个值

                if (strValue[0].Trim().Length > 0)
                {
                    // Only slot 0 is displayed. A blank slot 0 keeps the text and also skips the
                    // price update below.
                    textBox53.Text = strValue[0];
                }
                try
                {
                    #region 调整单价
                    //以下为车牌单价和公实单价决定

                    if (strValue[0].Trim().Length > 0 && Form1denglu.main.bei5jin.Length == 2)
                    {
                        // The price slot follows the type text in textBox1: "买" picks slot 1, "卖"
                        // picks slot 2, and any other text sets the price to "0".
                        if (textBox1.Text.Contains("买"))
                        {
                            textBox3.Text = strValue[1];

                        }
                        else if (textBox1.Text.Contains("卖"))
                        {
                            textBox3.Text = strValue[2];

                        }
                        else
                        {
                            textBox3.Text = "0";

                        }

                        // The fengding values are read only when fajianbaocun is "11". The inner
                        // try means a bad value there still lets the IME and caret lines run.
                        if (Form1denglu.main.fajianbaocun == "11")
                        {
                            fengding = Convert.ToDouble(strValue[3]);
                            fengding2 = Convert.ToDouble(strValue[4]);
                        }
                    }
                    //以上为车牌单价和公实单价决定

                    #endregion
                }
                catch { }
                textBox53.ImeMode = ImeMode.Hangul;
                textBox53.SelectionStart = textBox53.TextLength;
            }
            catch { }

        }

        /// <summary>
        /// Same picker flow as tanchubei4, using bei6 for textBox58.
        /// </summary>
        private void textBox58_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                string strValue = "";
                bei6 xz = new bei6(Form1denglu.main.name);
                xz.ShowDialog(this, ref strValue);

                //此处为从选单窗口得到一个值
                if (strValue.Trim().Length > 0)
                {
                    textBox58.Text = strValue;
                }

                textBox58.ImeMode = ImeMode.Hangul;
                textBox58.SelectionStart = textBox58.TextLength;
            }
            catch { }
        }

        /// <summary>
        /// Same picker flow, using bei7 for textBox60.
        /// </summary>
        private void textBox60_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                string strValue = "";
                bei7 xz = new bei7(Form1denglu.main.name);
                xz.ShowDialog(this, ref strValue);

                //此处为从选单窗口得到一个值
                if (strValue.Trim().Length > 0)
                {
                    textBox60.Text = strValue;
                }

                textBox60.ImeMode = ImeMode.Hangul;
                textBox60.SelectionStart = textBox60.TextLength;
            }
            catch { }
        }


        #region 玉麦藁切车牌公斤模块
        //判定品名单价
        private void textBox7_TextChanged(object sender, EventArgs e)
        {
            // Runs only while kezhixing is true and textBox7 is not blank. With bei5jin of length
            // 2, bei5butie decides the price. Otherwise a customer-bound price (kehuliandanjia "1"
            // with a non-blank textBox6) takes priority over the pinming lookup in jiancepinpin.
            if (kezhixing && textBox7.Text.Trim().Length > 0)
            {
                if (Form1denglu.main.bei5jin.Length == 2)
                {
                    bei5butie();
                }
                else
                {
                    //客户品名强行捆绑单价
                    if (Form1denglu.main.kehuliandanjia == "1" && textBox6.Text.Trim().Length > 0)
                    {
                        CheckCustomerPrice(textBox3.Text, "shangcidanjia");
                    }
                    else
                    {
                        jiancepinpin();
                    }

                }


            }
        }


        /// <summary>
        /// Looks up the item in textBox7 in the pinming table and applies its rate and price, then
        /// runs jisuan. It resets the textBox33 label to danjianame on every call, even when unit
        /// prices are off.
        /// </summary>
        private void jiancepinpin()
        {
            if (kezhixing)
            {
                textBox33.ForeColor = Color.Black;
                textBox33.Text = Form1denglu.main.danjianame;
                //启动运算才可以计算
                if (Form1denglu.main.qiyongdanjia == "1")
                {
                    //局部变量，来存储单价，回头好用
                    string dajxds = "";
                    // If the query fails, dajxds stays "" and the code below still runs.
                    try
                    {

                        //sql变量存的查询条件
                        string comss = "select koulv,pinmingdanjia,fangxi from pinming where pinmingname = '" + textBox7.Text.Trim().Replace("'", "''") + "' ";
                        System.Data.DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, comss);
                        // When several rows match, each overwrites the previous one, so the last
                        // row's values are used.
                        foreach (DataRow dr in dt.Rows)
                        {
                            //开启扣率管理在这里取值
                            if (Form1denglu.main.guanliankoulv == "1" && Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong=="%")
                            {
                                // The koulv column goes into textBox16 only when rates are linked
                                // (guanliankoulv), qiyonglingkou is on and gongshikouzhong is "%".
                                textBox16.Text = dr[0].ToString();
                            }

                            dajxds = dr[1].ToString();
                        }
                    }
                    catch { }
                    //如果代磅收费
                    if (textBox1.Text.Trim() == "代磅收费")
                    {
                        //单价位置显示收费金额
                        textBox3.Text = Form1denglu.main.bilishoufei.ToString();

                        try
                        {

                            // For 代磅收费 the unit price shows bilishoufei. textBox19 is set to "0"
                            // only when there is no weight and no fixed chexingjine amount.
                            if (textBox10.Text.Trim().Length == 0 || double.Parse(textBox10.Text.Trim()) == 0)
                            {

                                if (chexingjine == 0)
                                {
                                    textBox19.Text = "0";
                                }

                            }
                        }
                        catch { }
                    }
                    else
                    {
                        // The pinming price is written only with duodanjia "0", no fixed
                        // chexingjine, and zhijiedanjia neither "0" nor "3". When no row matched,
                        // textBox3 is set to "".
                        if (Form1denglu.main.duodanjia == "0" && chexingjine == 0 && Form1denglu.main.zhijiedanjia != "0" && Form1denglu.main.zhijiedanjia != "3")
                        //2：指单价开启的时候
                        {
                            textBox3.Text = dajxds;


                        }
                    }

                    try
                    {
                        // jisuan runs after every lookup while unit prices are on. Its failures
                        // are swallowed separately.
                        jisuan();
                    }
                    catch { }
                }

            }
        }

        //判定车牌模式
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            //车牌程序
            if (Form1denglu.main.bei5jin.Length == 2)
            {
                // A bei5jin of length 2 always goes to bei5butie, without the kezhixing check used
                // in the other branch.
                bei5butie();
            }
            else
            {
                if (kezhixing && Form1denglu.main.bei5jin.Length == 1)
                {
                    // && binds tighter than ||, so this reads: qiyongchexing "1", or (qiyongdanjia
                    // "1" and zhijiedanjia "3"), or yunfeixiao not "0".
                    if (Form1denglu.main.qiyongchexing == "1" || (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "3" || Form1denglu.main.yunfeixiao != "0"))
                    {
                        chexingjiance();
                    }
                }

            }
        }

        /// <summary>
        /// Applies the vehicle text in textBox1 to the price and freight fields. The 代磅收费 text uses
        /// bilishoufei. Otherwise, with qiyongchexing on, the guige row sets chexingjine and the
        /// freight; with it off, only the guige price or freight is used. An empty textBox1 clears
        /// the fixed amount and falls back to the item or customer price.
        /// </summary>
        private void chexingjiance()
        {
            //判定是否有此单品名
            if (textBox1.Text.Trim().Length > 0)
            {
                //如果为代磅模式的时候
                if (textBox1.Text.Trim() == "代磅收费")
                {
                    textBox33.ForeColor = Color.Black;
                    textBox33.Text = Form1denglu.main.danjianame;
                    //单价位置显示收费金额
                    textBox3.Text = Form1denglu.main.bilishoufei.ToString();

                    // textBox19 is set to "0" only if no fixed amount was in force, and only after
                    // that is chexingjine cleared. The order decides whether an earlier fixed
                    // amount in textBox19 survives.
                    if (chexingjine == 0)
                    {
                        textBox19.Text = "0";
                    }
                    chexingjine = 0;

                    try
                    {
                        // jisuan is skipped while textBox16 holds "-".
                        if(textBox16.Text.Trim()!="-"){
                        jisuan();
                        }
                    }
                    catch { }
                }
                else
                { 
                //常规模式

                    #region 车牌模式单价计算

                    //如果开启车牌这个模块的时候
                    if (Form1denglu.main.qiyongchexing == "1")
                    {

                        try
                        {
                            //sql变量存的查询条件
                            string comssll = "select jine,yunfeijine from guige where name='" + textBox1.Text.Trim().Replace("'", "''") + "' ";
                            System.Data.DataTable dtll = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, comssll);
                            foreach (DataRow dr in dtll.Rows)
                            {

                                // chexingjine takes the jine column. When several rows match, the
                                // last one wins.
                                chexingjine = Double.Parse(dr[0].ToString());


                                //这个玩意是用来计算运费的
                                if (Form1denglu.main.yunfeixiao == "1")
                                {
                                    // With yunfeixiao "1", a positive yunfeijine is a fixed
                                    // freight per vehicle. It fills textBox66 and textBox69 and
                                    // zeroes the rate and the deduction, so the weight-based
                                    // freight does not apply.
                                    double yunfeieeejia = Convert.ToDouble(dr[1].ToString());
                                    if (yunfeieeejia > 0)
                                    {
                                        textBox66.Text = yunfeieeejia.ToString();
                                        textBox65.Text = "0";
                                        textBox63.Text = "0";
                                        textBox69.Text = yunfeieeejia.ToString();
                                    }
                                    //说明此时车牌中的单号为0
                                    else
                                    {
                                        // With no fixed freight and yunfeinei "0", the default
                                        // rate morenyunjia is put in textBox65 and sunhao
                                        // recomputes the difference and the freight from it.
                                        if(Form1denglu.main.yunfeinei =="0")
                                        {
                                        textBox65.Text = Form1denglu.main.morenyunjia;
                                        sunhao();
                                        }
                                    }
                                }
                                else if (Form1denglu.main.yunfeixiao == "2")
                                {
                                    //运费取值，车牌就那几个列，所以车牌中获取运费价格
                                    textBox65.Text = dr[1].ToString();
                                }
                            }
                        }
                        catch
                        {
                            // A parse failure in the row clears the fixed amount so that the price
                            // lookup below runs.
                            chexingjine = 0;
                        }


                        //单价直接置为0

                        if (chexingjine > 0)
                        {
                            // A fixed amount replaces the unit price: textBox3 becomes "0" and
                            // textBox19 carries the amount itself.
                            textBox3.Text = "0";
                            textBox19.Text = chexingjine.ToString();
                            textBox33.ForeColor = Color.Black;
                            textBox33.Text = Form1denglu.main.danjianame;
                        }
                        else
                        {
                            chexingjine = 0;
                            //客户品名强行捆绑单价
                            if (Form1denglu.main.kehuliandanjia == "1" && textBox6.Text.Trim().Length > 0)
                            {
                                CheckCustomerPrice(textBox3.Text, "shangcidanjia");
                            }
                            else
                            {
                                jiancepinpin();
                            }

                            // gaidanjia runs after the customer or item price has been chosen.
                            gaidanjia();
                        }
                    }

                    #endregion
                    
                    //档口选单价，直接摒弃车牌单价，以档口为主导
                    else
                    {

                        #region 车牌公实金额确定
                        // In this mode the guige danjia becomes the unit price and the method
                        // returns, so the freight code below does not run for it. A missing row
                        // gives 0.
                        if (Form1denglu.main.bei5jin.Length == 1 && Form1denglu.main.zhijiedanjia == "3" && Form1denglu.main.guigeduodanjia == "0" && textBox33.Text != "订价")
                        {
                            chexingjine = 0;
                            //局部变量，来存储单价，回头好用
                            double danjiass = 0;
                            try
                            {
                                //sql变量存的查询条件
                                string comssll = "select danjia from guige where name='" + textBox1.Text.Trim().Replace("'", "''") + "' ";
                                System.Data.DataTable dtll = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, comssll);
                                foreach (DataRow dr in dtll.Rows)
                                {

                                    danjiass = Double.Parse(dr[0].ToString());
                                }
                            }
                            catch
                            {
                                chexingjine = 0;
                            }
                            //开启车牌在这里取值
                            textBox3.Text = danjiass.ToString();
                            return;
                        }
                        #endregion

                        //上函数为车牌模式下的单价确定，下函数为车牌模式下的开启运费功能后的计算
                        #region 车牌运费计算

                        if (Form1denglu.main.yunfeixiao == "1")
                        {

                            try
                            {
                                //sql变量存的查询条件
                                string comssll = "select yunfeijine from guige where name='" + textBox1.Text.Trim().Replace("'", "''") + "' ";
                                System.Data.DataTable dtll = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, comssll);
                                foreach (DataRow dr in dtll.Rows)
                                {
                                    // The same fixed or default freight rule as above, except that
                                    // textBox65 is not set to "0" when a fixed freight is found.
                                    double yunfeieeejia = Convert.ToDouble(dr[0].ToString());

                                    //当单价不为0的情况下

                                    if (yunfeieeejia > 0)
                                    {
                                        textBox66.Text = yunfeieeejia.ToString();
                                        textBox63.Text = "0";
                                        textBox69.Text = yunfeieeejia.ToString();
                                    }
                                    //说明此时车牌中的单号为0

                                    else
                                    {
                                        if(Form1denglu.main.yunfeinei =="0")
                                        {
                                        textBox65.Text = Form1denglu.main.morenyunjia;
                                        sunhao();

                                        }
                                    }
                                }

                            }
                            catch { }

                        }
                        else if (Form1denglu.main.yunfeixiao == "2")
                        {

                            // With yunfeixiao "2" the guige yunfeijine is used as the rate. Since
                            // textBox65 changes, the KeyUp recalculation does not run; the freight
                            // is recomputed only on a later sunhao or edit.
                            try
                            {
                                //sql变量存的查询条件
                                string comssll = "select yunfeijine from guige where name='" + textBox1.Text.Trim().Replace("'", "''") + "' ";
                                System.Data.DataTable dtll = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, comssll);
                                foreach (DataRow dr in dtll.Rows)
                                {
                                    //运费取值，车牌就那几个列，所以车牌中获取运费价格
                                    textBox65.Text = dr[0].ToString();
                                }

                            }
                            catch { }

                        }
                        else
                        {
                            //对单价进行处理
                            if (textBox1.Text.Trim() == "代磅收费")
                            {
                                // With freight off, only the unit price is set: bilishoufei for
                                // 代磅收费, or morendanjia when unit prices are on with zhijiedanjia
                                // "0".
                                textBox3.Text = Form1denglu.main.bilishoufei.ToString();
                            }
                            else
                            {
                                if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "0")
                                //1;如果开启运费功能，但是没开启车牌的时候
                                {
                                    textBox3.Text = Form1denglu.main.morendanjia.ToString();
                                }

                            }
                        }
                        #endregion
                    }

                }

            }
            else
            {
                //如果开启运费功能但是没开启车牌的时候，在这里处理运费为0
                if (Form1denglu.main.yunfeixiao == "1")
                {

                    // An empty vehicle text clears any fixed freight first, and the default rate
                    // is applied as in the other branches.
                    textBox66.Text = "0";

                    if(Form1denglu.main.yunfeinei =="0")
                    {
                    textBox65.Text = Form1denglu.main.morenyunjia;
                    sunhao();
                    }
                }

                // Clearing chexingjine here means the textBox19 reset and the price lookup below
                // run without a fixed amount in the way.
                chexingjine = 0;

                if (textBox1.Text.Trim().Length == 0)
                //只有车牌为空情况下才跳转
                {
                    if (chexingjine == 0)
                    {
                        textBox19.Text = "0";
                    }
                    //客户品名强行捆绑单价
                    if (Form1denglu.main.kehuliandanjia == "1" && textBox6.Text.Trim().Length > 0)
                    {
                        CheckCustomerPrice(textBox3.Text, "shangcidanjia");
                    }
                    else
                    {
                        jiancepinpin();
                    }

                    // gaidanjia again follows the price lookup, as in the qiyongchexing branch.
                    gaidanjia();
                }
                //不在开启车牌扣率模式，不在车牌停止单价计算
                if (textBox33.Text != "订价" && Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "0")
                {
                    // The default price morendanjia overrides the looked-up price unless textBox33
                    // shows 订价.
                    textBox3.Text = Form1denglu.main.morendanjia.ToString();

                }
            }
        }

        #endregion





        /// <summary>
        /// Clicking a freight of exactly "0" empties the box, so the user types a new value instead
        /// of editing around the zero.
        /// </summary>
        private void textBox66_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                //如果运费为0，则点击把运费初始化
                if (textBox66.Text.Length > 0 && textBox66.Text == "0")
                {
                    textBox66.Text = "";

                    // The IME mode is set so typing can start at once.
                    textBox66.ImeMode = ImeMode.Hangul;
                }
            }
            catch { }
        }

        /// <summary>
        /// Each key in textBox21 re-runs shoufeibianhua.
        /// </summary>
        private void textBox21_KeyUp(object sender, KeyEventArgs e)
        {
            shoufeibianhua();
        }

        /// <summary>
        /// Applies the numeric check below only while kezhixing is true.
        /// </summary>
        private void textBox61_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing)
            {
            try
            {
                TextBox xzzjj = (TextBox)sender;

                //负责过隔线

                float o;
                // Text that Single.TryParse rejects is blanked. Because the parse accepts
                // thousands separators, "1,200" stays, while "12a" or a lone "-" typed mid-entry
                // is cleared.
                if (!Single.TryParse(xzzjj.Text, out o) || xzzjj.Text.Trim().Length > 1 && this.Text[0] == '.')
                {
                    xzzjj.Text = "";
                }
            }
            catch { }
        }
        }

        /// <summary>
        /// Same numeric check for the difference box, without the kezhixing condition.
        /// </summary>
        private void textBox46_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox xzzjj = (TextBox)sender;

                //负责过隔线

                float o;
                if (!Single.TryParse(xzzjj.Text, out o) || xzzjj.Text.Trim().Length > 1 && this.Text[0] == '.')
                {
                    xzzjj.Text = "";
                }
            }
            catch { }


        }

        /// <summary>
        /// Same numeric check for the rate box.
        /// </summary>
        private void textBox65_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox xzzjj = (TextBox)sender;

                //负责过隔线

                float o;
                if (!Single.TryParse(xzzjj.Text, out o) || xzzjj.Text.Trim().Length > 1 && this.Text[0] == '.')
                {
                    xzzjj.Text = "";
                }
            }
            catch { }
        }

        /// <summary>
        /// Same numeric check as textBox65_TextChanged.
        /// </summary>
        private void textBox65_TextChanged_1(object sender, EventArgs e)
        {
            try
            {
                TextBox xzzjj = (TextBox)sender;

                //负责过隔线

                float o;
                if (!Single.TryParse(xzzjj.Text, out o) || xzzjj.Text.Trim().Length > 1 && this.Text[0] == '.')
                {
                    xzzjj.Text = "";
                }
            }
            catch { }
        }

        /// <summary>
        /// After the numeric check, every change to the freight result recalculates the total
        /// through CalculateTotalAmount, including the changes made by jiesuanyunfei and
        /// ApplyFreightRounding.
        /// </summary>
        private void textBox66_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox xzzjj = (TextBox)sender;

                //负责过隔线

                float o;
                if (!Single.TryParse(xzzjj.Text, out o) || xzzjj.Text.Trim().Length > 1 && this.Text[0] == '.')
                {
                    xzzjj.Text = "";
                }
                CalculateTotalAmount();

            }
            catch { }
        }

        /// <summary>
        /// Same numeric check for the gross freight box.
        /// </summary>
        private void textBox69_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox xzzjj = (TextBox)sender;

                //负责过隔线

                float o;
                if (!Single.TryParse(xzzjj.Text, out o) || xzzjj.Text.Trim().Length > 1 && this.Text[0] == '.')
                {
                    xzzjj.Text = "";
                }
            }
            catch { }
        }

        /// <summary>
        /// Same numeric check for the deduction box.
        /// </summary>
        private void textBox63_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox xzzjj = (TextBox)sender;

                //负责过隔线

                float o;
                if (!Single.TryParse(xzzjj.Text, out o) || xzzjj.Text.Trim().Length > 1 && this.Text[0] == '.')
                {
                    xzzjj.Text = "";
                }
            }
            catch { }
        }

        /// <summary>
        /// Same numeric check for textBox21.
        /// </summary>
        private void textBox21_TextChanged_1(object sender, EventArgs e)
        {
            try
            {
                TextBox xzzjj = (TextBox)sender;

                //负责过隔线

                float o;
                if (!Single.TryParse(xzzjj.Text, out o) || xzzjj.Text.Trim().Length > 1 && this.Text[0] == '.')
                {
                    xzzjj.Text = "";
                }
            }
            catch { }
        }

        /// <summary>
        /// Same numeric check for textBox72.
        /// </summary>
        private void textBox72_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox xzzjj = (TextBox)sender;

                //负责过隔线

                float o;
                if (!Single.TryParse(xzzjj.Text, out o) || xzzjj.Text.Trim().Length > 1 && this.Text[0] == '.')
                {
                    xzzjj.Text = "";
                }
            }
            catch { }
        }

        /// <summary>
        /// Same numeric check for textBox2, applied only while kezhixing is true.
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            if (kezhixing)
            {
            try
            {
                TextBox xzzjj = (TextBox)sender;

                //负责过隔线

                float o;
                if (!Single.TryParse(xzzjj.Text, out o) || xzzjj.Text.Trim().Length > 1 && this.Text[0] == '.')
                {
                    xzzjj.Text = "";
                }
            }
            catch { }
            }
        }
    }
    }
