/*
 * Implements the save path of a weighing form. button5_Click calls rutongbaocun, which looks for
 * an earlier unfinished record on the same vehicle (maoi for gross, checked before pii for tare).
 * Depending on the Form1denglu.main.chongfu setting, it asks the operator before calling
 * dianbaocun. dianbaocun fills blank numeric boxes with "0" and runs a chain of checks; any of
 * them can return without saving. It then either writes a zero-net record itself or hands off to
 * zhixingbaocun, and it shares state with the rest of the form through fields such as huancheng,
 * shangciriqi, ycxinxi and pzyichang. The other three methods are helpers: ChangeZhuangTai tags a
 * huayan row with the current serial number, gengxinhetong recomputes a unit's running total for
 * the current calendar year, and bobaohanshu fills the main form's voice strings and calls
 * bofangyuyin.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
namespace JALBELIO
{
    public partial class Ellanor : ImeForm
    {
        /// <summary>
        /// Tags the huayan row whose liushuihao equals the argument, setting biaoji and recording
        /// liushuihaol.Text as bangdanliushui. A null argument is treated as an empty string. Any
        /// database error is swallowed, so the caller gets no sign of failure.
        /// </summary>
        void ChangeZhuangTai(string huayanliushui)
        {
            try
            {
                // Single quotes are doubled in both values so they can sit inside the quoted SQL
                // literals.
                string sql3 = "update huayan set biaoji='已过磅',bangdanliushui='" + liushuihaol.Text.Replace("'", "''") + "' where liushuihao='" + (huayanliushui ?? "").Replace("'", "''") + "'";
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
            }
            catch { }
        }
        /// <summary>
        /// 更新 本年 交售量
        /// </summary>
        void gengxinhetong()
        {
            // The label23 check runs outside any try, so a non-numeric label23 throws to the
            // caller before anything is queried. A zero or negative net weight skips the update
            // entirely.
            if (comboBox3.Text.Length > 0 && label23.Text.Length > 0 && double.Parse(label23.Text) > 0)
            {
                // Stays 0 if the query or the parse fails, which then blocks the update below.
                double huizonghesuliang = 0;
                try
                {
                    // Sums shizhong divided by 1000 for this unit's completed rows (wancheng =
                    // '1'). The trailing "and" is completed by one of the two date clauses below.
                    string sql2 = "select sum(shizhong)/1000 from chengzhong where danwei='" + comboBox3.Text.Replace("'", "''") + "' and";
                    // Jet (Access) connections need #-delimited date literals, and other providers
                    // get quoted strings. Both use the current culture's short date format.
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        // For any current year Y, the bounds are Y-01-01 and Y-12-31. The upper
                        // bound comes from adding one year to Y-01-01 and then subtracting one
                        // day.
                        sql2 = sql2 + " riqi >= #" + DateTime.Parse(DateTime.Now.ToString("yyyy-01-01")).ToShortDateString() + "# and riqi <=#" + DateTime.Parse(DateTime.Now.ToString("yyyy-01-01")).AddYears(1).AddDays(-1).ToShortDateString() + "# and wancheng = '1' ";
                    }
                    else
                    {
                        sql2 = sql2 + " riqi >= '" + DateTime.Parse(DateTime.Now.ToString("yyyy-01-01")).ToShortDateString() + "' and riqi <='" + DateTime.Parse(DateTime.Now.ToString("yyyy-01-01")).AddYears(1).AddDays(-1).ToShortDateString() + "' and wancheng = '1' ";
                    }
                    // When no rows match, the scalar converts to an empty string or is null. In
                    // either case the parse or ToString fails inside the try, and the total stays
                    // 0.
                    huizonghesuliang = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql2).ToString());
                }
                catch
                {

                }
                // Only a positive total is written, so a unit whose total is zero keeps whatever
                // bennianleiji it held before.
                if (huizonghesuliang > 0)
                {
                    try
                    {
                        // Rounds to two decimals by formatting and re-parsing, for example 12.3456
                        // becomes "12.35" and then 12.35. The number is then concatenated into a
                        // quoted string literal.
                        string sql4 = "UPDATE danwei SET bennianleiji = '"
    + double.Parse(huizonghesuliang.ToString("f2")) + "' where danweiname = '" + comboBox3.Text.Replace("'", "''") + "'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql4);
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// 播报函
        /// </summary>
        void bobaohanshu()
        {
            // Any exception anywhere in the announcement logic, such as a label that doesn't
            // parse, ends the method silently with nothing further played.
            try
            {//开启播报1
                // A bei3xiao of "0" skips the weight announcement, and the xiangling branch then
                // plays with an empty daxiess.
                if (Form1denglu.main.bei3xiao != "0")
                {
                    // Subsidy case: bei5jin is two characters long, both combo boxes carry the buy
                    // markers, and the amount in textBox9 is negative. With "-25", the minus sign
                    // is stripped and "25" is spoken.
                    if (Form1denglu.main.bei5jin.Length == 2 && comboBox4.Text.Contains("买") && comboBox9.Text.Contains("买签") && textBox9.Text.Trim().Length > 0 && Convert.ToDouble(textBox9.Text.Trim()) < 0)
                    {
                        // Spaces and the unit text (kgdun) are stripped from the net weight before
                        // Daxie.daxie turns it into spoken form.
                        Form1denglu.main.daxiess = "净重" + Daxie.daxie(double.Parse(label23.Text.Trim().Replace(" ", "").Replace(Form1denglu.main.kgdun, "")));
                        Form1denglu.main.jiness = "已经向您卡内充值补贴金额" + JinDaxie.ConvertSum(textBox9.Text.Trim().Replace("-", ""));
                        Form1denglu.main.bofangyuyin();
                    }
                    else
                    {
                        // Mode "2" only sets the plate text in chechess. jiness is left as it was
                        // from any earlier call.
                        if (Form1denglu.main.bei3xiao == "2")
                        {
                            Form1denglu.main.chechess = "车号" + chehaoBox.Text.Trim() + textBox3.Text.Trim();
                        }
                        else if (Form1denglu.main.bei3xiao == "3" && textBox9.Text.Trim().Length > 0 && (Convert.ToDouble(textBox9.Text.Trim()) > 0 || Form1denglu.main.bei5jin.Length == 2))
                        {
                            // Mode "3" speaks the amount when it is positive, or also when it is
                            // zero or negative if bei5jin is two characters long.
                            Form1denglu.main.jiness = "金额" + JinDaxie.ConvertSum(textBox9.Text.Trim());
                        }
                        else
                        {
                            // Clears jiness so an amount from a previous weighing is not spoken
                            // again.
                            Form1denglu.main.jiness = "";
                        }
                        // Picks the first positive value in the order net (label23), tare
                        // (label22), gross (label21), and plays it once.
                        if (label23.Text.Trim().Length > 0 && Convert.ToDouble(label23.Text.Trim()) > 0)
                        {
                            Form1denglu.main.daxiess = "净重" + Daxie.daxie(double.Parse(label23.Text.Trim().Replace(" ", "").Replace(Form1denglu.main.kgdun, "")));
                            Form1denglu.main.bofangyuyin();
                        }
                        else if (label22.Text.Trim().Length > 0 && Convert.ToDouble(label22.Text.Trim()) > 0)
                        {
                            Form1denglu.main.daxiess = "皮重" + Daxie.daxie(double.Parse(label22.Text.Trim().Replace(" ", "").Replace(Form1denglu.main.kgdun, "")));
                            Form1denglu.main.bofangyuyin();
                        }
                        else if (label21.Text.Trim().Length > 0 && Convert.ToDouble(label21.Text.Trim()) > 0)
                        {
                            Form1denglu.main.daxiess = "毛重" + Daxie.daxie(double.Parse(label21.Text.Trim().Replace(" ", "").Replace(Form1denglu.main.kgdun, "")));
                            Form1denglu.main.bofangyuyin();
                        }
                        else
                        {
                            // No positive weight: bofangyuyin is still called with an empty
                            // daxiess.
                            Form1denglu.main.daxiess = "";
                            Form1denglu.main.bofangyuyin();
                        }
                        if (Form1denglu.main.bei6jin == "11")
                        {
                            try
                            {
                                // Example: amount 50 and hetongyue 80 gives 80 <= 100, so
                                // xiaofeiedu is set. Otherwise xiaofeiedu keeps whatever value it
                                // already had.
                                if (textBox9.Text.Trim().Length > 0 && Convert.ToDouble(textBox9.Text.Trim()) > 0 && hetongyue <= (Convert.ToDouble(textBox9.Text.Trim()) * 2))
                                {
                                    xiaofeiedu = "建议充值";
                                }
                                // The suffix goes onto the amount text when there is one, and onto
                                // the weight text otherwise. This happens after bofangyuyin has
                                // already been called above.
                                if (Form1denglu.main.jiness.Length > 0)
                                {
                                    Form1denglu.main.jiness = Form1denglu.main.jiness + xiaofeiedu;
                                }
                                else
                                {
                                    Form1denglu.main.daxiess = Form1denglu.main.daxiess + xiaofeiedu;
                                }


                            }
                            catch { }
                        }
                    }
                }
                else if (Form1denglu.main.xiangling == "1")//播报
                {
                    // Prompt-tone-only mode plays with an empty weight string.
                    Form1denglu.main.daxiess = "";
                    Form1denglu.main.bofangyuyin();
                }
            }
            catch
            { }
        }


        private void button5_Click(object sender, EventArgs e)
        {

            // All save logic lives in rutongbaocun, so the button does nothing else.
            rutongbaocun();

        }
        /// <summary>
        /// Decides whether dianbaocun runs. Only the chongfu values "1", "2" and "3" lead to a save
        /// when an earlier record exists, and only after a Yes answer.
        /// </summary>
        void rutongbaocun()
        {
            try
            {
                try
                {
                    // When impurity deduction is on for this product but textBox5 is zero with a
                    // positive net weight, answering Yes aborts the save so the deduction can be
                    // entered. A parse error here is caught and the check is simply skipped.
                    if (Form1denglu.main.qiyonglingkou == "1" && comboBox2.Text == "万寿菊" && Convert.ToDouble(textBox5.Text) == 0 && Convert.ToDouble(label23.Text) > 0)
                    {
                        if (MessageBox.Show("请慎重考虑一下是否要扣除杂质???????", "扣杂提示！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }
                catch { }
                // A gross record takes priority over a tare record. The chongfu checks are
                // separate ifs, but since chongfu holds one value, at most one dialog appears.
                if (maoi > 0)//如果有毛重记录
                {
                    if (Form1denglu.main.chongfu == "2")
                    {
                        if (MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.maozhongname + ":" + label29.Text + " 尚未回皮！！！上次过磅时间:" + label31.Text + " 你是否要再过一次新的毛重！", "该车有记录尚未回皮！！  提示：管理员可在【特殊设置】设置处理方式！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            dianbaocun();
                        }
                    }
                    if (Form1denglu.main.chongfu == "3")
                    {
                        if (MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.maozhongname + ":" + label29.Text + " 已经存在！上次过磅时间:" + label31.Text + " 你是否要替换！", "提示：管理员 可在【特殊设置】设置处理方式！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            dianbaocun();
                        }
                    }
                    if (Form1denglu.main.chongfu == "1")
                    {
                        if (MessageBox.Show(Form1denglu.main.chehaoname + ":" + chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.maozhongname + ":" + label29.Text + " 已经存在！尚未回皮！！上次过磅时间:" + label31.Text + " 你是否要删除以前的未回皮记录！ 重新增加一条？", "提示：建议用管理员登陆软件，通过记录查询！修改或手工录单补充完整本车以前的未回皮记录！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            dianbaocun();
                        }
                    }

                    // Mode "4" only shows the Yijingcunzai dialog and never calls dianbaocun from
                    // this branch. Any chongfu value other than "1" to "4" also saves nothing.
                    if (Form1denglu.main.chongfu == "4")//2017年4月12日 新增问询窗口
                    {
                        string title1 = chehaoBox.Text.Trim() + textBox3.Text.Trim() + " ";
                        string title2 = Form1denglu.main.maozhongname + ":" + label29.Text + " 已经存在!";
                        string title3 = "上次过磅时间:" + label31.Text;
                        Yijingcunzai chayijingcunzai = new Yijingcunzai(title1, title2, title3);
                        chayijingcunzai.ShowDialog();
                    }


                }
                else if (pii > 0)
                {
                    // The tare branch mirrors the gross branch: Yes on modes "1", "2" or "3"
                    // saves.
                    if (Form1denglu.main.chongfu == "2")
                    {
                        if (MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.pizhongname + ":" + label29.Text + " 已经存在！上次过磅时间:" + label31.Text + " 你是否要再过一次新的" + Form1denglu.main.pizhongname + "?", "提示：管理员 可在【特殊设置】设置处理方式！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            dianbaocun();
                        }
                    }
                    if (Form1denglu.main.chongfu == "3")
                    {
                        if (MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.pizhongname + ":" + label29.Text + " 已经存在！上次过磅时间:" + label31.Text + " 你是否要替换！", "提示：管理员 可在【特殊设置】设置处理方式！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            dianbaocun();
                        }
                    }
                    if (Form1denglu.main.chongfu == "1")
                    {
                        if (MessageBox.Show(Form1denglu.main.chehaoname + ": " + Form1denglu.main.pizhongname + ":" + label29.Text + " 已经存在！空车记录！！上次过磅时间:" + label31.Text + " 你是否要删除以前的空车记录！ 重新增加一条？", "提示：管理员 可在【特殊设置】设置处理方式，当前采用了提示删除的方式！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            dianbaocun();
                        }
                    }
                    if (Form1denglu.main.chongfu == "4")//2017年4月12日 新增问询窗口
                    {
                        // In mode "4" the tare case only shows a message, so the save is refused.
                        MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.pizhongname + ":" + label29.Text + " 已经存在！请先查询处理以前的过磅记录再过磅! ", "保存失败! 上次过磅时间:" + label31.Text);
                    }
                }
                else
                {
                    // No earlier record exists, so the save proceeds without asking.
                    dianbaocun();
                }
            }
            catch
            {
                // Also reached by any exception thrown out of dianbaocun or what it calls. The
                // only recovery is resetting textBox5 to "0".
                textBox5.Text = "0";
            }
        }
        /// <summary>
        /// Runs the checks in a fixed order: fee settlement, blank filling, dual-scale flag,
        /// re-weigh interval, then validations that each return early. It finally either writes a
        /// zero-net record or calls zhixingbaocun. huancheng must be set before the dual-scale
        /// prompts near the end read it.
        /// </summary>
        void dianbaocun()
        {
            #region 补录单偿还欠费
            // shoufeijisuan is set to true before shoufeipanduan runs, so that call sees it.
            if (Form1denglu.main.shoufeimoshi2 == "0" && comboBox4.Text == "代磅收费" && maopi == "mz" && Form1denglu.main.bei33.ToString() == "1")//2017-9-12 当前在线版本均补录单可支付费用。
            {
                shoufeijisuan = true;
                shoufeipanduan();
            }

            #endregion

            #region 处理空白
            // Empty boxes become "0" so later double.Parse calls on them do not fail. Text that is
            // only whitespace is not empty and is left alone.
            if (textBox46.Text.Length == 0)
            {
                textBox46.Text = "0";
            }
            if (textBox48.Text.Length == 0)
            {
                textBox48.Text = "0";
            }
            if (textBox43.Text.Length == 0)
            {
                textBox43.Text = "0";
            }
            if (textBox51.Text.Length == 0)
            {
                textBox51.Text = "0";
            }
            if (textBox37.Text.Length == 0)
            {
                textBox37.Text = "0";
            }
            if (textBox39.Text.Length == 0)
            {
                textBox39.Text = "0";
            }
            if (textBox11.Text.Length == 0)//原运费变短途运费
            {
                textBox11.Text = "0";
            }
            if (textBox5.Text.Length == 0)
            {
                textBox5.Text = "0";
            }
            if (textBox4.Text.Length == 0)
            {
                textBox4.Text = "0";
            }
            // A default sign status is filled in only when bei5jin is two characters long and
            // nothing was chosen.
            if (Form1denglu.main.bei5jin.Length == 2 && comboBox9.Text.Trim().Length == 0)
            {
                comboBox9.Text = "未签";
            }//计量特殊 要求的

            #endregion
            #region 双秤判断
            // Flags a scale change when both scale numbers are positive and differ on a weighing
            // with positive net weight. huancheng is only ever set to true here, never reset to
            // false.
            if (Form1denglu.main.bei6namexiao == "1" && tebieshu1 > 0 && tebieshu2 > 0 && tebieshu1 != tebieshu2 && label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
            {
                huancheng = true;
            }
            #endregion
            #region 二次过磅时间限制

            try
            {
                // xianzhishijian is the minimum number of minutes between weighings, and 0
                // disables the check.
                if (xianzhishijian != 0)
                {
                    // shangciriqi is reused if already known. Otherwise it is loaded from the
                    // plate's latest completed record, and "top 1" means the loop sees at most one
                    // row.
                    if (shangciriqi.Length == 0)
                    {
                        string sql111 = "select top 1 riqi from chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng = '1' order by riqi desc";
                        DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql111);
                        foreach (DataRow row in dt.Rows)
                        {
                            shangciriqi = row["riqi"].ToString();
                        }
                    }
                    if (shangciriqi.Length > 0)
                    {
                        DateTime ddddd1 = DateTime.Now;
                        DateTime ddddd2 = DateTime.Parse(shangciriqi);
                        TimeSpan ts2 = ddddd1.Subtract(ddddd2);
                        // Keeps the whole-minute part by cutting the text at ".", for example
                        // 37.85 gives 37. If the text has no ".", Substring throws and the catch
                        // below skips the whole check.
                        int yjgbsj = int.Parse(ts2.TotalMinutes.ToString().Substring(0, ts2.TotalMinutes.ToString().IndexOf(".")));
                        if (xianzhishijian != 0)
                        {
                            // The last weighing is more than 20 minutes in the future compared
                            // with the clock, so the save is refused.
                            if (yjgbsj < -20)
                            {
                                MessageBox.Show("上次过磅时间：" + ddddd2.ToString() + "！本次过磅时间" + ddddd1.ToString() + "！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！", "［二次称重限制提示］");
                                return;
                            }
                            else if (yjgbsj < xianzhishijian)
                            {
                                string renwentishi011 = "";
                                Tishixianzhishijian tishixianzhishijian = new Tishixianzhishijian(ddddd2.ToString(), ddddd1.ToString(), yjgbsj);
                                tishixianzhishijian.ShowDialog(this, ref renwentishi011);
                                if (renwentishi011 == "1")
                                {
                                    chengzhongzhuangtai = "频繁过磅";
                                    this.ycxinxi = this.ycxinxi + "本车上次时间:" + ddddd2.ToString() + "与当前仅隔:" + yjgbsj + "分钟!有作弊嫌疑!";
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }
                    }

                }
            }
            catch
            {

            }

            #endregion
            #region 特殊业务 控件有效性验证
            bool maimaichafen = true;
            if (!comboBox3.Text.Contains("卖") && !comboBox3.Text.Contains("地产菜") && !comboBox3.Text.Contains("磅房用卡"))
            {
                maimaichafen = false;
            }

            #endregion

            //相关重要的限制条件 必须判断通过才执行 不再执行后续代码 上部分 return
            #region 原发重量合理性判断
            if (Form1denglu.main.qiyongyuanfa != "0" && Form1denglu.main.kgdun == "吨" && textBox6.TextLength > 0 && double.Parse(textBox6.Text.Trim()) > 200)
            {
                MessageBox.Show(Form1denglu.main.yuanfaname + "大于 200吨 ？不 符合实际 ！保存失败！！", "保存失败！！！！！！！！！！！");
                return;
            }

            #endregion
            #region 判断车号是否为空
            // An empty textBox3 is allowed only when chehaoBox holds exactly "牛". That case then
            // requires a matching product in comboBox2 and a non-empty comboBox4.
            if (textBox3.TextLength == 0 && chehaoBox.Text != "牛")//牛是固定文字不允许删除
            {
                MessageBox.Show("没有输入！！" + Form1denglu.main.chehaoname, "保存失败！！！！！！！！！！！");
                return;
            }
            if (chehaoBox.Text == "牛" && !comboBox2.Text.Contains("牛"))
            {
                MessageBox.Show("选择成秤牛 没有选择 牛的" + Form1denglu.main.pinmingname + "  如：小牛 ！！", "保存失败！！！！！！！！！！！");
                return;
            }
            if (chehaoBox.Text == "牛" && comboBox4.Text.Length == 0)
            {
                MessageBox.Show("没有输入 牛的数量！！", "保存失败！！！！！！！！！！！");
                return;
            }
            #endregion
            #region 三级联动判断
            // When both settings are "1" and a positive gross exists, textBox39 must be positive.
            // Blank input was already turned into "0" above, so it fails this check.
            if (Form1denglu.main.qiyongyunfei == "1" && Form1denglu.main.bei4nei == "1")
            {
                if (label21.Text.Trim().Length > 0 && double.Parse(label21.Text) > 0 && (textBox39.Text.Trim().Length == 0 || double.Parse(textBox39.Text) <= 0))
                {
                    MessageBox.Show("必须输入！！" + Form1denglu.main.yunfeiname, "保存失败！！！！");
                    return;
                }
            }


            #endregion
            #region 买卖颠倒
            // Under bei6jin "11", a weighing with only a gross time must not be "买", and one with
            // only a tare time must not be "卖". Any comboBox4 text containing "特殊" is exempt.
            if (Form1denglu.main.bei6jin == "11" && !comboBox4.Text.Contains("特殊") && label23.Text.Trim().Length > 0 && Convert.ToDouble(label23.Text.Trim()) > 0 && maozhongshijias.Length > 0 && pizhongshijias.Length == 0 && comboBox4.Text.Trim() == "买")
            {
                MessageBox.Show("买卖颠倒!请按实际情况选择 卖!", "买卖颠倒!不允许保存!");
                return;
            }
            if (Form1denglu.main.bei6jin == "11" && !comboBox4.Text.Contains("特殊") && label23.Text.Trim().Length > 0 && Convert.ToDouble(label23.Text.Trim()) > 0 && pizhongshijias.Length > 0 && maozhongshijias.Length == 0 && comboBox4.Text.Trim() == "卖")
            {
                MessageBox.Show("买卖颠倒!请按实际情况选择 买!", "买卖颠倒!不允许保存!");
                return;
            }
            // A sell or weighing-fee transaction for a unit without the three markers is blocked
            // behind a warning dialog, whatever the dialog's answer.
            if (Form1denglu.main.bei6jin == "11" && !maimaichafen && (comboBox4.Text.Contains("卖") || comboBox4.Text.Contains("代磅收费")) && label23.Text.Trim().Length > 0 && Convert.ToDouble(label23.Text.Trim()) > 0)
            {
                A11111jingshi a1111 = new A11111jingshi();
                a1111.ShowDialog();
                return;

            }
            #endregion
            #region 过磅相关验证
            // A unit marked "买签" requires comboBox9 to contain "买签" too.
            if (Form1denglu.main.bei6jin == "11" && !comboBox9.Text.Contains("买签") && comboBox3.Text.Contains("买签") && label23.Text.Trim().Length > 0 && Convert.ToDouble(label23.Text.Trim()) > 0)
            {
                A11112jingshi22 a11112 = new A11112jingshi22();
                a11112.ShowDialog();
                return;

            }

            #endregion
            #region 空车过磅捆秆机 特殊业务参考  计重模式0 手工录单 功能
            // Zero-net branch: a positive entry in textBox8 and a positive weight in textBox1 but
            // a net of 0. Any kouhuokuannei other than "11" routes here instead of the normal
            // save.
            if (Form1denglu.main.kouhuokuannei != "11" && textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0 && textBox1.Text.Trim().Length > 0 && double.Parse(textBox1.Text.Trim()) > 0 && double.Parse(label23.Text.Trim()) == 0)
            {


                // Only bei6jin "11" may store a zero-net record. Other modes clear the form and
                // stop.
                if (Form1denglu.main.bei6jin == "11")
                {

                    string renwentishi01 = "";
                    Jingzhongwei0 jzw = new Jingzhongwei0();
                    jzw.ShowDialog(this, ref renwentishi01);
                    // Only a reply of "1" from Jingzhongwei0 writes the record. Any other reply
                    // falls out of the method without saving or closing.
                    if (renwentishi01 == "1")
                    {
                        string sql1 = "";
                        // Writes gross and tare both equal to textBox1, with net and shizhong at
                        // 0, and marks the row complete. In tonne mode the value is multiplied by
                        // 1000, so 12.5 is stored as 12500.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            sql1 = "UPDATE chengzhong set maozhong='" + double.Parse(textBox1.Text.Trim()) + "',pizhong='" + double.Parse(textBox1.Text.Trim()) + "',jingzhong='0',shizhong='0',tiaoma='" + (tiaomacode ?? "").Replace("'", "''") + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + leijifahuo + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',tebiewenzi='" + chazhangliushui.Text.Trim().Replace("'", "''") + "',wancheng = '1' where liushuihao= '" + liushuihaol.Text.Replace("'", "''") + "'";
                        }
                        else
                        {
                            sql1 = "UPDATE chengzhong set maozhong='" + double.Parse(textBox1.Text.Trim()) * 1000 + "',pizhong='" + double.Parse(textBox1.Text.Trim()) * 1000 + "',jingzhong='0',shizhong='0',tiaoma='" + (tiaomacode ?? "").Replace("'", "''") + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + leijifahuo + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',tebiewenzi='" + chazhangliushui.Text.Trim().Replace("'", "''") + "',wancheng = '1' where liushuihao= '" + liushuihaol.Text.Replace("'", "''") + "'";
                        }
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1);
                        // Copies the four capture images from the linshi folder to the zhuapai
                        // folder under the serial-number prefix, overwriting any existing files.
                        // Each copy has its own try, so one missing image does not stop the rest.
                        if (Form1denglu.main.shipin == "1")
                        {
                            if (maopi == "mz")
                            {
                                Form1denglu.main.maopibangfei = "mao";
                                try
                                {
                                    // The subfolder name is the part of liushuihaol.Text before
                                    // the position returned by kongge.
                                    string dirstr1 = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                    string dirstr2 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                    try
                                    {
                                        File.Copy(dirstr1 + "\\" + liushuihaol.Text + "mao1.JPG", dirstr2 + "\\" + liushuihaol.Text + "mao1.JPG", true);
                                    }
                                    catch { }
                                    try
                                    {
                                        File.Copy(dirstr1 + "\\" + liushuihaol.Text + "mao2.JPG", dirstr2 + "\\" + liushuihaol.Text + "mao2.JPG", true);
                                    }
                                    catch { }
                                    try
                                    {
                                        File.Copy(dirstr1 + "\\" + liushuihaol.Text + "mao3.JPG", dirstr2 + "\\" + liushuihaol.Text + "mao3.JPG", true);
                                    }
                                    catch { }
                                    try
                                    {
                                        File.Copy(dirstr1 + "\\" + liushuihaol.Text + "mao4.JPG", dirstr2 + "\\" + liushuihaol.Text + "mao4.JPG", true);
                                    }
                                    catch { }
                                    if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")//mz 毛皮标识
                                    {
                                        if (liushuihaol.Text.Trim().Contains("预存") || lishipi)
                                        {
                                            Form1denglu.main.imgToDB(liushuihaol.Text, dirstr2, "mao", "insert");

                                        }
                                        else
                                        {
                                            Form1denglu.main.imgToDB(liushuihaol.Text, dirstr2, "mao", "update");

                                        }
                                    }
                                }
                                catch
                                { }
                            }
                            else
                            {
                                Form1denglu.main.maopibangfei = "pi";
                                try
                                {
                                    string dirstr1 = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                    string dirstr2 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                    try
                                    {
                                        File.Copy(dirstr1 + "\\" + liushuihaol.Text + "pi1.JPG", dirstr2 + "\\" + liushuihaol.Text + "pi1.JPG", true);
                                    }
                                    catch { }
                                    try
                                    {
                                        File.Copy(dirstr1 + "\\" + liushuihaol.Text + "pi2.JPG", dirstr2 + "\\" + liushuihaol.Text + "pi2.JPG", true);
                                    }
                                    catch { }
                                    try
                                    {
                                        File.Copy(dirstr1 + "\\" + liushuihaol.Text + "pi3.JPG", dirstr2 + "\\" + liushuihaol.Text + "pi3.JPG", true);
                                    }
                                    catch { }
                                    try
                                    {
                                        File.Copy(dirstr1 + "\\" + liushuihaol.Text + "pi4.JPG", dirstr2 + "\\" + liushuihaol.Text + "pi4.JPG", true);
                                    }
                                    catch { }
                                    if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")//mz 毛皮标识
                                    {
                                        if (liushuihaol.Text.Trim().Contains("预存") || lishipi)
                                        {
                                            Form1denglu.main.imgToDB(liushuihaol.Text, dirstr2, "pi", "insert");
                                        }
                                        else
                                        {
                                            Form1denglu.main.imgToDB(liushuihaol.Text, dirstr2, "pi", "update");
                                        }
                                    }
                                }
                                catch
                                { }
                            }
                        }

                        // After the direct update the main form reloads, the user is told it
                        // succeeded, and this form closes. zhixingbaocun is not called on this
                        // path.
                        Form1denglu.main.data();//调用 软件读取函数 无任务保存  判断关系不大
                        MessageBox.Show("保存成功！！！！！！");
                        this.Close();
                        return;
                    }
                }
                else
                {
                    // Clears the form and puts the cursor back in textBox3 for a new entry.
                    MessageBox.Show("净重为 0  保存失败！！！！！！！！！！！！！");
                    textBox3.Text = "";
                    qingchu();
                    textBox3.Focus();
                    textBox3.ImeMode = ImeMode.Hangul;
                    textBox3.SelectionStart = textBox3.Text.Length;
                    return;
                }
            }
            else//原始保存 包括 空车过磅捆秆机 业务 计量模式0
            {


                #region 第一次判断 判断异次过磅
                // A non-administrator can never save a dual-scale mismatch. The dialog's answer is
                // ignored and the method returns.
                if (Form1denglu.main.name != "管理员" && huancheng)
                {
                    string renwentishi011 = "0";
                    Shuangchengtishi bbj = new Shuangchengtishi(Form1denglu.main.chehaoname + ":" + chehaoBox.Text.Trim() + textBox3.Text.Trim(), tebieshu1.ToString() + "号秤", tebieshu2.ToString() + "号秤", "两次过磅秤号不同!请司机换磅！", "解除此限制需用管理员登陆操作保存！或者 高级设置-综合设置- 一机双秤 可改此设置!", "司机换磅");
                    bbj.ShowDialog(this, ref renwentishi011);
                    return;
                }
                string renwentishi01 = "0";
                // renwentishi01 starts as "0", so an administrator continues only if the dialog
                // sets it to "1". Without a mismatch it is forced to "1".
                if (Form1denglu.main.name == "管理员" && huancheng)
                {
                    Shuangchengtishi bbj = new Shuangchengtishi(Form1denglu.main.chehaoname + ":" + chehaoBox.Text.Trim() + textBox3.Text.Trim(), tebieshu1.ToString() + "号秤", tebieshu2.ToString() + "号秤", "两次过磅秤号不同!请司机换磅！", "过磅员不允许保存由于您是管理员-可提示选择!", "继续保存");
                    bbj.ShowDialog(this, ref renwentishi01);
                }
                else
                {
                    renwentishi01 = "1";
                }
                if (renwentishi01 != "1")
                {
                    return;
                }//双秤

                #endregion

                // With the "相乘" formula and qiyonglingkou on, a positive deduction in textBox5
                // needs a deduction name in comboBox1.
                if (Form1denglu.main.gongshikouzhong == "相乘" && Form1denglu.main.qiyonglingkou == "1" && double.Parse(textBox5.Text.Trim()) > 0 && comboBox1.Text.Trim().Length == 0)
                {
                    MessageBox.Show("必须选择另扣物名称！");
                    return;
                }//扣直杂 利用扣直杂为零

                #region 处理以前有皮重 新的增加了过磅重量 判断是否回皮  提示信息

                // When quedingtishiR is "1", the new weight in textBox1 is compared with the
                // previous tare shown in label29. This happens only when label27 shows the
                // previous-tare caption.
                if (Form1denglu.main.quedingtishiR == "1")
                {
                    try
                    {
                        if (label27.Text == "上次" + Form1denglu.main.pizhongname + ":" && label29.Text.Replace(Form1denglu.main.kgdun, "").Trim().Length > 0)
                        {
                            double qddsczhong = 0;
                            double qdstishiguobang = 0;
                            qddsczhong = double.Parse(label29.Text.Replace(Form1denglu.main.kgdun, "").Trim());
                            // quedingtishiG is a kilogram threshold, converted to tonnes in tonne
                            // mode. Example: "200" gives 0.2, and a previous 15.30 against a
                            // current 15.60 differs by 0.30, which is over 0.2 and triggers the
                            // warning.
                            if (Form1denglu.main.kgdun == "吨")
                            {
                                qdstishiguobang = double.Parse(Form1denglu.main.quedingtishiG) / 1000;
                            }
                            else
                            {
                                qdstishiguobang = double.Parse(Form1denglu.main.quedingtishiG);
                            }


                            double chazhidaxiao = Math.Abs(double.Parse(textBox1.Text) - qddsczhong);
                            if (chazhidaxiao > qdstishiguobang)
                            {
                                string tishiyuju123 = "";
                                // The previous serial shown comes from shangcipiliu under the
                                // "riqi" numbering rule and from shangcizidingliu otherwise.
                                if (Form1denglu.main.liushuiguize == "riqi")
                                {
                                    // Formatting with f2 then removing ".00" gives "0.30" for 0.3
                                    // but "300" for 300.
                                    tishiyuju123 = "上次:" + shangcipiliu + " " + Form1denglu.main.pizhongname + ":" + label29.Text.Replace(Form1denglu.main.kgdun, "") + "和本次" + Form1denglu.main.pizhongname + ":" + label22.Text + " 相差:" + chazhidaxiao.ToString("f2").Replace(".00", "") + Form1denglu.main.kgdun;
                                }
                                else
                                {
                                    tishiyuju123 = "上次:" + shangcizidingliu + " " + Form1denglu.main.pizhongname + ":" + label29.Text.Replace(Form1denglu.main.kgdun, "") + "和本次" + Form1denglu.main.pizhongname + ":" + label22.Text + " 相差:" + chazhidaxiao.ToString("f2").Replace(".00", "") + Form1denglu.main.kgdun;
                                }
                                // Yes sets pzyichang to "1", but only a Chayixinxi reply
                                // containing "原因" appends the reason to ycxinxi and saves. A No
                                // answer or any other reply ends without saving.
                                if (MessageBox.Show("两次" + Form1denglu.main.pizhongname + " 存在较大差异！！！警示！是否继续保存？", tishiyuju123, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                {

                                    pzyichang = "1";
                                    string rengongxiugai1 = "";

                                    Chayixinxi chayixinxi = new Chayixinxi(tishiyuju123);
                                    chayixinxi.ShowDialog(this, ref rengongxiugai1);
                                    if (rengongxiugai1.Contains("原因"))
                                    {
                                        this.ycxinxi = this.ycxinxi + rengongxiugai1;
                                        zhixingbaocun();
                                    }

                                }
                            }
                            else
                            {
                                // Within tolerance: unless an anomaly was already recorded,
                                // pzyichang is reset and ycxinxi becomes " ". That replaces any
                                // note added earlier in this method, such as the one from the
                                // re-weigh interval check.
                                if (!(pzyichang == "1"))
                                {
                                    pzyichang = "0";
                                    ycxinxi = " ";
                                }
                                zhixingbaocun();

                            }
                        }
                        else
                        {
                            if (!(pzyichang == "1"))
                            {
                                pzyichang = "0";
                                ycxinxi = " ";
                            }
                            // A parse failure anywhere in this block ends without saving, and
                            // the catch below shows the error.
                            zhixingbaocun();


                        }//增加质量跳数 判断函数
                    }
                    catch (Exception ex)
                    {
                        // Errors from parsing or from zhixingbaocun inside this block are shown
                        // here instead of reaching rutongbaocun's catch.
                        System.Windows.Forms.MessageBox.Show("保存失败！" + ex.Message, "保存失败！！！！");
                    }
                }
                else
                {
                    // When the previous-tare comparison is turned off, the same reset rule applies
                    // before saving.
                    if (!(pzyichang == "1"))
                    {
                        pzyichang = "0";
                        ycxinxi = " ";
                    }
                    zhixingbaocun();
                }
        #endregion

            }
            #endregion
        }
    }
}
