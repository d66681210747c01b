/*
 * Implements the save path of a weighing form. button5_Click calls rutongbaocun, which checks
 * whether the vehicle still has a pending gross or tare record and, depending on the chongfu
 * setting, asks the operator before calling dianbaocun. dianbaocun fills blank numeric boxes with
 * "0" and runs a chain of checks: time since the last weighing, vehicle number, cattle entries,
 * freight, buy/sell direction, zero net weight and scale mismatch. It then either writes a
 * zero-net record itself or passes control to zhixingbaocun. Other helpers mark a lab record,
 * update the yearly cumulative total per unit and build the voice announcement, all driven by
 * settings on Form1denglu.main and SQL strings built by concatenation with single quotes doubled.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.IO;
using System.Net.Sockets;
   
using System.Data.SqlClient;
   
using JALBELIO;
using System.Net.Mail;

namespace JALBELIO
{
    public partial class Ellanor123 : ImeForm
	{
        /// <summary>
        /// Marks the huayan row whose liushuihao equals the argument by setting biaoji to '已过磅' and
        /// storing this form's serialNumberLabel text in bangdanliushui. A null argument is matched
        /// as an empty string. Any database exception is swallowed, so a failed update leaves no
        /// trace for the caller.
        /// </summary>
        private void ChangeZhuangTai(string huayanliushui)
        {
            try
            {
                // Each value has its single quotes doubled, so text such as an apostrophe stays
                // inside the SQL literal instead of ending it.
                string strsql_UPDATE = "update huayan set biaoji='已过磅',bangdanliushui='" + serialNumberLabel.Text.Replace("'", "''") + "' where liushuihao='" + (huayanliushui ?? "").Replace("'", "''") + "'";
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, strsql_UPDATE);
            }
            catch
            { }
        }
        /// <summary>
        /// Recomputes the current-year total for the unit in comboBox3 and writes it to
        /// danwei.bennianleiji. It runs only when a unit is chosen and label23 holds a positive
        /// number. A failing or empty query leaves the stored total unchanged.
        /// </summary>
        private void gengxinhetong()
        {
            if (comboBox3.Text.Length > 0 && label23.Text.Length > 0 && Convert.ToDouble(label23.Text) > 0)
            {
                double b = 0;
                try
                {
                    // Sums shizhong over the unit's rows and divides by 1000. The string ends in
                    // "and" on purpose, because one of the two branches below appends the date and
                    // completion conditions.
                    string sql = "select sum(shizhong)/1000 from chengzhong where danwei='" + comboBox3.Text.Replace("'", "''") + "' and";
                    // The Jet OLE DB provider needs dates wrapped in # signs, while other
                    // connection strings get quoted date text. The filter is the same in both
                    // branches.
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        // ToString("yyyy-01-01") gives January 1 of the current year.
                        // AddYears(1).AddDays(-1) turns that into December 31, so the range covers
                        // the whole calendar year. Only completed rows (wancheng = '1') are
                        // counted, and ToShortDateString follows the current culture's date
                        // format.
                        sql = sql + " riqi >= #" + DateTime.Parse(DateTime.Now.ToString("yyyy-01-01")).ToShortDateString() + "# and riqi <=#" + DateTime.Parse(DateTime.Now.ToString("yyyy-01-01")).AddYears(1).AddDays(-1).ToShortDateString() + "# and wancheng = '1' ";
                    }
                    else
                    {
                        sql = sql + " riqi >= '" + DateTime.Parse(DateTime.Now.ToString("yyyy-01-01")).ToShortDateString() + "' and riqi <='" + DateTime.Parse(DateTime.Now.ToString("yyyy-01-01")).AddYears(1).AddDays(-1).ToShortDateString() + "' and wancheng = '1' ";
                    }
                    // When no rows match, SUM returns NULL, ToString gives an empty string and
                    // double.Parse throws. The catch then leaves b at 0.
                    b = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql).ToString());

                }
                catch
                { }
                // Only a positive total is written, so a year with no completed weighings never
                // overwrites the stored value with zero.
                if (b > 0)
                {
                    // Rounds to two decimals through text. For example, 12.3456 becomes "12.35"
                    // and is stored as 12.35.
                    string strsql = "UPDATE danwei SET bennianleiji = '" + double.Parse(b.ToString("f2")) + "' where danweiname = '" + comboBox3.Text.Replace("'", "''") + "'";
                    try
                    {
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, strsql);
                    }
                    catch
                    { }
                }
            }
        }
        /// <summary>
        /// Fills the shared announcement strings on Form1denglu.main (chechess, jiness, daxiess)
        /// and calls bofangyuyin to play them. When bei3xiao is "0", it only clears daxiess and
        /// plays if xiangling is "1". Any parse failure inside is swallowed and skips the rest of
        /// the announcement.
        /// </summary>
        private void bobaohanshu()
        {
            try
            {
                if (Form1denglu.main.bei3xiao != "0")
                {

                    // Special case for a buy with comboBox9 containing "买签" and a negative
                    // textBox9 amount while bei5jin is two characters long. It announces the net
                    // weight and the amount, then returns, which skips the weight cascade and the
                    // bei6jin suffix below.
                    if (Form1denglu.main.bei5jin.Length == 2 && comboBox4.Text.Contains("买") && comboBox9.Text.Contains("买签") && textBox9.Text.Trim().Length > 0 && Convert.ToDouble(textBox9.Text.Trim()) < 0)
                    {

                        // Spaces and the unit text in kgdun are stripped before parsing. For
                        // example, with kgdun "吨", "12.5 吨" parses as 12.5.
                        Form1denglu.main.daxiess = "净重" + Daxie.daxie(double.Parse(label23.Text.Trim().Replace(" ", "").Replace(Form1denglu.main.kgdun, "")));
                        // Removing "-" reads the negative amount as its absolute value, so "-30"
                        // is announced as 30.
                        Form1denglu.main.jiness = "已经向您卡内充值补贴金额" + JinDaxie.ConvertSum(textBox9.Text.Trim().Replace("-", ""));


                        Form1denglu.main.bofangyuyin();
                        return;
                    }
                    // With "2" only the vehicle text is set, and jiness keeps whatever value it
                    // already had. With "3" the amount is set when positive, or when bei5jin is
                    // two characters long. Every other value clears jiness.
                    if (Form1denglu.main.bei3xiao == "2")
                    {
                        Form1denglu.main.chechess = "车号" + chehaoBox.Text.Trim() + textBox3.Text.Trim();
                    }
                    else if (Form1denglu.main.bei3xiao == "3" && textBox9.Text.Trim().Length > 0 && (Convert.ToDouble(textBox9.Text.Trim()) > 0 || Form1denglu.main.bei5jin.Length == 2))
                    {
                        Form1denglu.main.jiness = "金额" + JinDaxie.ConvertSum(textBox9.Text.Trim());
                    }
                    else
                    {
                        Form1denglu.main.jiness = "";
                    }

                    // Weights are tried in the order net (label23), tare (label22), gross
                    // (label21). The first positive one becomes daxiess, and when none is positive
                    // an empty daxiess is still played.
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
                        Form1denglu.main.daxiess = "";
                        Form1denglu.main.bofangyuyin();

                    }
                    // When bei6jin is "11", ConsumptionLimitText is appended to jiness if it has
                    // text, otherwise to daxiess. Parse errors here are caught separately so they
                    // don't affect the outer handler.
                    if (Form1denglu.main.bei6jin == "11")
                    {
                        try
                        {
                            // Sets the text when hetongyue is at most twice the amount. For
                            // example, amount 50 and hetongyue 100 gives 100 <= 100, so the text
                            // is set. Otherwise the field keeps its previous value.
                            if (textBox9.Text.Trim().Length > 0 && Convert.ToDouble(textBox9.Text.Trim()) > 0 && (hetongyue <= Convert.ToDouble(textBox9.Text.Trim()) * 2))
                            {
                                ConsumptionLimitText = "建议充值";
                            }
                            if (Form1denglu.main.jiness.Length > 0)
                            {
                                Form1denglu.main.jiness += ConsumptionLimitText;
                            }
                            else
                            {
                                Form1denglu.main.daxiess += ConsumptionLimitText;
                            }
                        }
                        catch
                        { }
                    }
                }
                else if (Form1denglu.main.xiangling == "1")
                {
                    Form1denglu.main.daxiess = "";
                    Form1denglu.main.bofangyuyin();
                }
            }
            catch
            {
            }
        }
        
		/// <summary>
		/// Save button handler; all of the work is in rutongbaocun.
		/// </summary>
		private void button5_Click(object sender, System.EventArgs e)
		{
            rutongbaocun();
           
		}
        /// <summary>
        /// Decides whether and how to call dianbaocun based on earlier unfinished records for the
        /// same vehicle. Any exception from here or from dianbaocun resets textBox5 to "0" and
        /// shows the error message.
        /// </summary>
        private void rutongbaocun()
        {
            try
            {
                try
                {
                    // When qiyonglingkou is "1", comboBox2 is "万寿菊", no deduction is entered in
                    // textBox5 and the net weight is positive, the operator is warned. Answering
                    // Yes cancels the save and No continues. Parse errors only skip this check.
                    if (Form1denglu.main.qiyonglingkou == "1" && comboBox2.Text == "万寿菊" && Convert.ToDouble(textBox5.Text) == 0 && Convert.ToDouble(label23.Text) > 0)
                    {
                        if (System.Windows.Forms.MessageBox.Show("请慎重考虑一下是否要扣除杂质???????", "扣杂提示！", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                        {

                            return;
                        }
                    }

                }
                catch
                { }
                // A pending gross record is checked before a pending tare record, and only one of
                // the two branches runs. For chongfu "1", "2" and "3", answering Yes calls
                // dianbaocun. For "4" a notice is shown with no save, and any other chongfu value
                // does nothing at all.
                if (PendingGrossCount > 0)
                {
                    if (Form1denglu.main.chongfu == "2")
                    {
                        if (System.Windows.Forms.MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.maozhongname + ":" + label29.Text + " 尚未回皮！！！上次过磅时间:" + label31.Text + " 你是否要再过一次新的毛重！", "该车有记录尚未回皮！！  提示：管理员可在【特殊设置】设置处理方式！", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                        {
                            dianbaocun();
                        }
                    }
                    else if (Form1denglu.main.chongfu == "3")
                    {
                        if (System.Windows.Forms.MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.maozhongname + ":" + label29.Text + " 已经存在！上次过磅时间:" + label31.Text + " 你是否要替换！", "提示：管理员 可在【特殊设置】设置处理方式！", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                        {
                            dianbaocun();
                        }
                    }
                    else if (Form1denglu.main.chongfu == "1")
                    {
                        if (System.Windows.Forms.MessageBox.Show(Form1denglu.main.chehaoname + ":" + chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.maozhongname + ":" + label29.Text + " 已经存在！尚未回皮！！上次过磅时间:" + label31.Text + " 你是否要删除以前的未回皮记录！ 重新增加一条？", "提示：建议用管理员登陆软件，通过记录查询！修改或手工录单补充完整本车以前的未回皮记录！", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                        {

                            dianbaocun();
                        }
                    }
                    else if (Form1denglu.main.chongfu == "4")
                    {
                        // For chongfu "4" the vehicle, the previous weight and the previous time
                        // are passed as three separate lines to the Yijingcunzai dialog. No save
                        // follows.
                        string sss = chehaoBox.Text.Trim() + textBox3.Text.Trim() + " ";
                        string sss1 = Form1denglu.main.maozhongname + ":" + label29.Text + " 已经存在!";
                        string sss2 = "上次过磅时间:" + label31.Text;
                        Yijingcunzai alreadyExistsDialog = new Yijingcunzai(sss, sss1, sss2);
                        alreadyExistsDialog.ShowDialog();

                    }
                }
                else if (PendingTareCount > 0)
                {
                    if (Form1denglu.main.chongfu == "2")
                    {
                        if (System.Windows.Forms.MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.pizhongname + ":" + label29.Text + " 已经存在！上次过磅时间:" + label31.Text + " 你是否要再过一次新的" + Form1denglu.main.pizhongname + "?", "提示：管理员 可在【特殊设置】设置处理方式！", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                        {
                            dianbaocun();
                        }

                    }
                    else if (Form1denglu.main.chongfu == "3")
                    {
                        if (System.Windows.Forms.MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.pizhongname + ":" + label29.Text + " 已经存在！上次过磅时间:" + label31.Text + " 你是否要替换！", "提示：管理员 可在【特殊设置】设置处理方式！", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                        {
                            dianbaocun();
                        }
                    }
                    else if (Form1denglu.main.chongfu == "1")
                    {
                        if (System.Windows.Forms.MessageBox.Show(Form1denglu.main.chehaoname + ": " + Form1denglu.main.pizhongname + ":" + label29.Text + " 已经存在！空车记录！！上次过磅时间:" + label31.Text + " 你是否要删除以前的空车记录！ 重新增加一条？", "提示：管理员 可在【特殊设置】设置处理方式，当前采用了提示删除的方式！", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                        {

                            dianbaocun();
                        }
                    }
                    else if (Form1denglu.main.chongfu == "4")
                    {
                        // In the tare branch, chongfu "4" only reports the existing record, and
                        // the save ends there.
                        System.Windows.Forms.MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.pizhongname + ":" + label29.Text + " 已经存在！请先查询处理以前的过磅记录再过磅! ", "保存失败! 上次过磅时间:" + label31.Text);
                    }
                }
                else
                {
                    // With no pending record of either kind, the save proceeds without asking.
                    dianbaocun();
                }
            }
            catch (Exception ex)
            {
                textBox5.Text = "0";
                System.Windows.Forms.MessageBox.Show("保存失败！" + ex.Message, "保存失败！！！！");
            }
        }
        /// <summary>
        /// Validates the entry and, when it passes, either stores a zero-net record itself or calls
        /// zhixingbaocun. Each failed check shows a message and returns before anything is written.
        /// </summary>
        private void dianbaocun()
        {
            // Fee calculation runs only for gross weighings (maopi "mz") of type "代磅收费" under
            // these settings. The flag is set before shoufeipanduan is called.
            if (Form1denglu.main.shoufeimoshi2 == "0" && comboBox4.Text == "代磅收费" && maopi == "mz" && Form1denglu.main.bei33.ToString()=="1")
            {
                shoufeijisuan = true;
                shoufeipanduan();
            }


            // Empty numeric boxes are set to "0" so that later double.Parse calls on them don't
            // throw. Only empty text is replaced; whitespace-only text is left as it is.
            if (textBox46.Text.Length == 0)
            {
                textBox46.Text = "0";
            }
            if (textBox53.Text.Length == 0)
            {
                textBox53.Text = "0";
            }
            if (textBox55.Text.Length == 0)
            {
                textBox55.Text = "0";
            }
            if (textBox59.Text.Length == 0)
            {
                textBox59.Text = "0";
            }
            if (textBox63.Text.Length == 0)
            {
                textBox63.Text = "0";
            }
            if (textBox58.Text.Length == 0)
            {
                textBox58.Text = "0";
            }
            if (textBox62.Text.Length == 0)
            {
                textBox62.Text = "0";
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
            if (textBox11.Text.Length == 0)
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
            // When bei5jin is two characters long, an empty comboBox9 defaults to "未签".
            if (Form1denglu.main.bei5jin.Length == 2 && comboBox9.Text.Trim().Length == 0)
            {
                comboBox9.Text = "未签";
            }
            // Flags a record whose two weighings came from different scales (tebieshu1 and
            // tebieshu2 are both positive and differ) and whose net weight is positive. This
            // method only ever sets huancheng to true.
            if (Form1denglu.main.bei6namexiao == "1" && tebieshu1 > 0 && tebieshu2 > 0 && tebieshu1 != tebieshu2 && label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
            {
                huancheng = true;
            }
            
            try
            {
                // xianzhishijian is the minimum number of minutes allowed between two weighings of
                // the same vehicle; 0 turns the check off.
                if (xianzhishijian != 0)
                {

                    // The last weighing time is queried only when shangciriqi is still empty, so a
                    // value set earlier is reused. The query takes the latest completed row for
                    // the combined vehicle number.
                    if (shangciriqi.Length == 0)
                    {
                        string shangciriqis = "select top 1 riqi from chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng = '1' order by riqi desc";

                        System.Data.DataTable retDS = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, shangciriqis);
                        foreach (System.Data.DataRow row in retDS.Rows)
                        {
                            shangciriqi = row["riqi"].ToString();

                        }
                    }
                    {
                        if (shangciriqi.Length > 0)
                        {
                            DateTime time_1 = DateTime.Now;
                            DateTime time_2 = DateTime.Parse(shangciriqi);

                            TimeSpan sss = time_1.Subtract(time_2);
                            // Keeps the whole minutes by cutting the text of TotalMinutes at the
                            // '.'. For example, 95.7 becomes 95 and -30.2 becomes -30. If the text
                            // has no '.', Substring throws and the catch below skips the whole
                            // time check.
                            int f = int.Parse(sss.TotalMinutes.ToString().Substring(0, sss.TotalMinutes.ToString().IndexOf(".")));

                            if (xianzhishijian != 0)
                            {
                                // A last time more than 20 minutes ahead of now counts as a
                                // changed system clock, and the save is refused.
                                if (f<-20)
                                {
                                    System.Windows.Forms.MessageBox.Show("上次过磅时间："+time_2+"！本次过磅时间"+time_1+"！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！", "［二次称重限制提示］");
                                    return;

                                }
                                // Too soon: for example, with a limit of 30 and f = 12 the dialog
                                // opens. Only a reply of "1" continues, and it marks the record as
                                // "频繁过磅" and appends a note to AbnormalInfo. Any other reply
                                // aborts the save.
                                if (f < xianzhishijian)
                                {
                                    string fanhuishi = "";
                                    Tishixianzhishijian tishixianzhishijian = new Tishixianzhishijian(time_2.ToString(), time_1.ToString(), f);
                                    tishixianzhishijian.ShowDialog(this, ref fanhuishi);

                                    if (fanhuishi != "1")
                                    {
                                        return;
                                    }
                                    chengzhongzhuangtai = "频繁过磅";
                                    AbnormalInfo += "本车上次时间:"+time_2.ToString()+"与当前仅隔:" +f+"分钟!有作弊嫌疑!";
                                }
                            }
                        }
                    }

                }
            }
            catch
            { }
            // In ton mode, when qiyongyuanfa is enabled, a value above 200 in textBox6 is refused.
            if (Form1denglu.main.qiyongyuanfa != "0" && Form1denglu.main.kgdun == "吨" && textBox6.TextLength > 0 && double.Parse(textBox6.Text.Trim()) > 200)
            {
                System.Windows.Forms.MessageBox.Show(Form1denglu.main.yuanfaname + "大于 200吨 ？不 符合实际 ！保存失败！！", "保存失败！！！！！！！！！！！");
                return;
            }
            // A vehicle number is required unless chehaoBox is "牛". For "牛", the product must
            // contain "牛" and comboBox4 must hold the count.
            if (textBox3.TextLength == 0 && chehaoBox.Text != "牛")
            {
                System.Windows.Forms.MessageBox.Show("没有输入！！" + Form1denglu.main.chehaoname, "保存失败！！！！！！！！！！！");
                return;
            }
            if (chehaoBox.Text == "牛" && comboBox2.Text.Contains("牛") == false)
            {
                System.Windows.Forms.MessageBox.Show("选择成秤牛 没有选择 牛的" + Form1denglu.main.pinmingname + "  如：小牛 ！！", "保存失败！！！！！！！！！！！");
                return;
            }
            if (chehaoBox.Text == "牛" && comboBox4.Text.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("没有输入 牛的数量！！", "保存失败！！！！！！！！！！！");
                return;
            }
            // When freight is enabled and bei4nei is "1", a record with a positive gross weight
            // must have a positive freight value in textBox39.
            if (Form1denglu.main.qiyongyunfei == "1" && Form1denglu.main.bei4nei == "1" && label21.Text.Trim().Length > 0 && double.Parse(label21.Text) > 0)
            {
                if (textBox39.Text.Trim().Length == 0 || double.Parse(textBox39.Text) <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("必须输入！！" + Form1denglu.main.yunfeiname, "保存失败！！！！");
                    return;
                }
            }
            // With bei6jin "11", a record that has only a gross time may not be saved as "买", and
            // one with only a tare time may not be saved as "卖". Entries whose comboBox4 contains
            // "特殊" are exempt.
            if (Form1denglu.main.bei6jin == "11" && !comboBox4.Text.Contains("特殊") && label23.Text.Trim().Length > 0 && Convert.ToDouble(label23.Text.Trim()) > 0 && maozhongshijias.Length > 0 && pizhongshijias.Length == 0 && comboBox4.Text.Trim() == "买")
            {
                System.Windows.Forms.MessageBox.Show("买卖颠倒!请按实际情况选择 卖!", "买卖颠倒!不允许保存!");
                return;
            }
            if (Form1denglu.main.bei6jin == "11" && !comboBox4.Text.Contains("特殊") && label23.Text.Trim().Length > 0 && Convert.ToDouble(label23.Text.Trim()) > 0 && pizhongshijias.Length > 0 && maozhongshijias.Length == 0 && comboBox4.Text.Trim() == "卖")
            {
                System.Windows.Forms.MessageBox.Show("买卖颠倒!请按实际情况选择 买!", "买卖颠倒!不允许保存!");
                return;
            }
         

            // This branch covers a zero net weight with positive values in textBox8 and textBox1.
            // When bei6jin is "11" the operator may confirm and store the record directly;
            // otherwise the form is cleared and nothing is saved. If the dialog returns anything
            // but "1", nothing happens.
            if (Form1denglu.main.kouhuokuannei != "11" && textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0 && textBox1.Text.Trim().Length > 0 && double.Parse(textBox1.Text.Trim()) > 0 && double.Parse(label23.Text.Trim()) == 0)
            {
                if (Form1denglu.main.bei6jin == "11")
                {
                    string ss = "";
                    Jingzhongwei0 jingzhongwei0 = new Jingzhongwei0();
                    jingzhongwei0.ShowDialog(this, ref ss);
                    if (ss == "1")
                    {
                        string strsql_UPDATE;
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            // In kg mode the gross and tare are both set to the textBox1 value.
                            // Net and shizhong are set to 0 and the record is marked complete
                            // (wancheng '1').
                            strsql_UPDATE = "UPDATE chengzhong set maozhong='" + double.Parse(textBox1.Text.Trim()) + "',pizhong='" + double.Parse(textBox1.Text.Trim()) + "',jingzhong='0',shizhong='0',tiaoma='" + (tiaomacode ?? "").Replace("'", "''") + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + CumulativeShipment + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',tebiewenzi='" + chazhangliushui.Text.Trim().Replace("'", "''") + "',wancheng = '1' where liushuihao= '" + serialNumberLabel.Text.Replace("'", "''") + "'";
                        }
                        else
                        {
                            // In ton mode the value is converted to kg before storing, so 15.2 is
                            // written as 15200.
                            strsql_UPDATE = "UPDATE chengzhong set maozhong='" + double.Parse(textBox1.Text.Trim()) * 1000 + "',pizhong='" + double.Parse(textBox1.Text.Trim()) * 1000 + "',jingzhong='0',shizhong='0',tiaoma='" + (tiaomacode ?? "").Replace("'", "''") + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + CumulativeShipment + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',tebiewenzi='" + chazhangliushui.Text.Trim().Replace("'", "''") + "',wancheng = '1' where liushuihao= '" + serialNumberLabel.Text.Replace("'", "''") + "'";
                        }
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, strsql_UPDATE);
                        
                        
                        
                        // When shipin is "1", the four numbered gross or tare photos are copied
                        // from the linshi folder to the zhuapai folder, overwriting existing
                        // files. The subfolder name is the serial prefix up to the position kongge
                        // returns. Each copy has its own catch, so a missing photo doesn't stop
                        // the others.
                        if (Form1denglu.main.shipin == "1")
                        {
                            if (maopi == "mz")
                            {
                                Form1denglu.main.maopibangfei = "mao";
                                try
                                {
                                    string dd = Form1denglu.main.tupianduanfile + "\\linshi\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                    string dddd = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                    try
                                    {
                                        File.Copy(dd + "\\" + serialNumberLabel.Text + "mao1.JPG", dddd + "\\" + serialNumberLabel.Text + "mao1.JPG", true);
                                    }
                                    catch
                                    { }
                                    try
                                    {
                                        File.Copy(dd + "\\" + serialNumberLabel.Text + "mao2.JPG", dddd + "\\" + serialNumberLabel.Text + "mao2.JPG", true);
                                    }
                                    catch
                                    { }
                                    try
                                    {
                                        File.Copy(dd + "\\" + serialNumberLabel.Text + "mao3.JPG", dddd + "\\" + serialNumberLabel.Text + "mao3.JPG", true);
                                    }
                                    catch
                                    { }
                                    try
                                    {
                                        File.Copy(dd + "\\" + serialNumberLabel.Text + "mao4.JPG", dddd + "\\" + serialNumberLabel.Text + "mao4.JPG", true);
                                    }
                                    catch
                                    { }
                                    // Images are stored in the database only when maopiriqi is
                                    // "11" and bei6jin is not "11". A serial containing "预存", or a
                                    // set lishipi, uses "insert"; every other case uses "update".
                                    if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")
                                    {
                                        if (serialNumberLabel.Text.Trim().Contains("预存") || lishipi)
                                        {
                                            Form1denglu.main.imgToDB(serialNumberLabel.Text, dddd, "mao", "insert");
                                        }
                                        else
                                        {
                                            Form1denglu.main.imgToDB(serialNumberLabel.Text, dddd, "mao", "update");
                                        }
                                    }

                                }
                                catch
                                { }
                            }
                            else
                            {
                                // Any maopi value other than "mz" is handled as a tare weighing,
                                // and its files use the "pi" names.
                                Form1denglu.main.maopibangfei = "pi";
                                try
                                {

                                    string dd = Form1denglu.main.tupianduanfile + "\\linshi\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                    string dddd = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + serialNumberLabel.Text.Substring(0, kongge(serialNumberLabel.Text));
                                    try
                                    {
                                        File.Copy(dd + "\\" + serialNumberLabel.Text + "pi1.JPG", dddd + "\\" + serialNumberLabel.Text + "pi1.JPG", true);
                                    }
                                    catch
                                    { }
                                    try
                                    {
                                        File.Copy(dd + "\\" + serialNumberLabel.Text + "pi2.JPG", dddd + "\\" + serialNumberLabel.Text + "pi2.JPG", true);
                                    }
                                    catch
                                    { }
                                    try
                                    {
                                        File.Copy(dd + "\\" + serialNumberLabel.Text + "pi3.JPG", dddd + "\\" + serialNumberLabel.Text + "pi3.JPG", true);
                                    }
                                    catch
                                    { }
                                    try
                                    {
                                        File.Copy(dd + "\\" + serialNumberLabel.Text + "pi4.JPG", dddd + "\\" + serialNumberLabel.Text + "pi4.JPG", true);
                                    }
                                    catch
                                    { }
                                    if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")
                                    {
                                        if (serialNumberLabel.Text.Trim().Contains("预存") || lishipi)
                                        {
                                            Form1denglu.main.imgToDB(serialNumberLabel.Text, dddd, "pi", "insert");
                                        }
                                        else
                                        {
                                            Form1denglu.main.imgToDB(serialNumberLabel.Text, dddd, "pi", "update");
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        // Refreshes the main form's data, reports success and closes this form.
                        // The return keeps the normal save path from running as well.
                        Form1denglu.main.data();
                        System.Windows.Forms.MessageBox.Show("保存成功！！！！！！");
                        this.Close();
                        return;
                    }
                }
                else
                {
                    // Without the bei6jin "11" confirmation, a zero net weight is refused. The
                    // vehicle box is cleared, qingchu runs and focus returns to textBox3 for a new
                    // entry.
                    System.Windows.Forms.MessageBox.Show("净重为 0  保存失败！！！！！！！！！！！！！");
                    this.textBox3.Text = "";

                    qingchu();
                    textBox3.Focus();
                    this.textBox3.ImeMode = System.Windows.Forms.ImeMode.Hangul;
                    textBox3.SelectionStart = this.textBox3.Text.Length;
                    return;
                }
            }
            else
            {
                // A non-administrator can't save a record flagged with huancheng. The dialog's
                // reply is ignored and the method returns.
                if (Form1denglu.main.name != "管理员" && huancheng)
                {

                    string ffff = "0";
                    Shuangchengtishi shuangchengtishi = new Shuangchengtishi(Form1denglu.main.chehaoname + ":" + chehaoBox.Text.Trim() + textBox3.Text.Trim(), tebieshu1.ToString() + "号秤", tebieshu2.ToString() + "号秤", "两次过磅秤号不同!请司机换磅！", "解除此限制需用管理员登陆操作保存！或者 高级设置-综合设置- 一机双秤 可改此设置!", "司机换磅");
                    shuangchengtishi.ShowDialog(this, ref ffff);
                    return;
                }
                else
                {
                    string fhs = "0";
                    // An administrator sees the same warning and continues only when the dialog
                    // returns "1". Records without huancheng continue directly.
                    if (Form1denglu.main.name == "管理员" && huancheng)
                    {
                        Shuangchengtishi shuangchengtishi = new Shuangchengtishi(Form1denglu.main.chehaoname + ":" + chehaoBox.Text.Trim() + textBox3.Text.Trim(), tebieshu1.ToString() + "号秤", tebieshu2.ToString() + "号秤", "两次过磅秤号不同!请司机换磅！", "过磅员不允许保存由于您是管理员-可提示选择!", "继续保存");
                        shuangchengtishi.ShowDialog(this, ref fhs);
                    }
                    else
                    {
                        fhs = "1";
                    }
                    if (fhs == "1")
                    {
                        // With the "相乘" formula and qiyonglingkou "1", a positive deduction in
                        // textBox5 requires a name in comboBox1.
                        if (Form1denglu.main.gongshikouzhong == "相乘" && Form1denglu.main.qiyonglingkou == "1" && double.Parse(textBox5.Text.Trim()) > 0 && comboBox1.Text.Trim().Length == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("必须选择另扣物名称！");
                            return;
                        }

                        double d = 0;
                        double d2 = 0;
                        // With quedingtishiR "1", the new weight in textBox1 is compared with the
                        // previous tare shown in label29. The comparison runs only while label27
                        // reads "上次" + pizhongname + ":".
                        if (Form1denglu.main.quedingtishiR == "1")
                        {
                            try
                            {
                                if (label27.Text == "上次" + Form1denglu.main.pizhongname + ":" && label29.Text.Replace(Form1denglu.main.kgdun, "").Trim().Length > 0)
                                {
                                    d = double.Parse(label29.Text.Replace(Form1denglu.main.kgdun, "").Trim());
                                    if (Form1denglu.main.kgdun == "吨")
                                    {
                                        // The allowed difference quedingtishiG is in kg and is
                                        // divided by 1000 in ton mode. For example, G = 200 gives
                                        // 0.2; a new value of 15.5 against a previous 15.1 differs
                                        // by 0.4, which exceeds 0.2 and triggers the warning.
                                        d2 = double.Parse(Form1denglu.main.quedingtishiG) / 1000;
                                    }
                                    else
                                    {
                                        d2 = double.Parse(Form1denglu.main.quedingtishiG);
                                    }
                                    double ddd = Math.Abs(double.Parse(textBox1.Text) - d);
                                    if (ddd > d2)
                                    {
                                        string ssss = "";
                                        // liushuiguize "riqi" picks which previous serial is shown
                                        // (shangcipiliu); any other rule uses shangcizidingliu.
                                        if (Form1denglu.main.liushuiguize == "riqi")
                                        {
                                            // The difference is formatted with two decimals, and a
                                            // trailing ".00" is dropped. For example, 3.00 shows
                                            // as "3" and 0.40 stays "0.40".
                                            ssss = "上次:" + shangcipiliu + " " + Form1denglu.main.pizhongname + ":" + label29.Text.Replace(Form1denglu.main.kgdun, "") + "和本次" + Form1denglu.main.pizhongname + ":" + label22.Text + " 相差:" + ddd.ToString("f2").Replace(".00", "") + Form1denglu.main.kgdun;
                                        }
                                        else
                                        {
                                            ssss = "上次:" + shangcizidingliu + " " + Form1denglu.main.pizhongname + ":" + label29.Text.Replace(Form1denglu.main.kgdun, "") + "和本次" + Form1denglu.main.pizhongname + ":" + label22.Text + " 相差:" + ddd.ToString("f2").Replace(".00", "") + Form1denglu.main.kgdun;
                                        }

                                        // Yes sets pzyichang to "1" and opens Chayixinxi. The save
                                        // goes ahead only if the returned text contains "原因", and
                                        // that text is appended to AbnormalInfo. No, or a reply
                                        // without "原因", saves nothing.
                                        if (System.Windows.Forms.MessageBox.Show("两次" + Form1denglu.main.pizhongname + " 存在较大差异！！！警示！是否继续保存？", ssss, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            pzyichang = "1";
                                            string f = "";
                                            Chayixinxi chayixinxi = new Chayixinxi(ssss);
                                            chayixinxi.ShowDialog(this, ref f);
                                            if (f.Contains("原因"))
                                            {
                                                AbnormalInfo += f;
                                                zhixingbaocun();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Unless a difference was already flagged (pzyichang "1"),
                                        // the flag is reset to "0" and AbnormalInfo is set to " ".
                                        // That assignment replaces any note appended to
                                        // AbnormalInfo earlier in this method.
                                        if (pzyichang != "1")
                                        {
                                            pzyichang = "0";
                                            AbnormalInfo = " ";
                                        }
                                        zhixingbaocun();
                                    }
                                }
                                else
                                {
                                    if (pzyichang != "1")
                                    {
                                        pzyichang = "0";
                                        AbnormalInfo = " ";
                                    }
                                    zhixingbaocun();
                                }
                            }
                            catch (Exception ex)
                            {
                                // Parse failures in the comparison, and exceptions thrown by
                                // zhixingbaocun in this branch, are reported here instead of
                                // reaching rutongbaocun's handler.
                                System.Windows.Forms.MessageBox.Show("保存失败！" + ex.Message, "保存失败！！！！");
                            }
                        }
                        else
                        {
                            // Without the comparison setting, the same flag reset applies and the
                            // save proceeds directly.
                            if (pzyichang != "1")
                            {
                                pzyichang = "0";
                                AbnormalInfo = " ";
                            }
                            zhixingbaocun();
                        }
                        
                    }
                }
            }
            
        }
	}
}
