/*
 * Deducts this weighing from a unit's stored balances, derives a quantity from the net weight, and
 * handles input events on the weighing form. chuliyucun and chuliweikoukuan read the active
 * yucunkuan row for the unit in comboBox3. They subtract this weighing's amount (textBox9, or
 * textBox46 when erliannei is "11") and, in chuliyucun, the weight in label38, then write the
 * results back to Danwei and yucunkuan and set hetongyue, label37 and depositProcessed. fangshu
 * turns label38 and the factor in textBox11 into the text of textBox12. The other handlers clear
 * non-numeric input, open pickers whose result fills the plate fields before shuruchehao runs, and
 * rerun queding, shizhong or sunhao when an input changes. Behaviour is switched by string flags
 * on Form1denglu.main, and almost every step swallows exceptions, so a failure leaves fields as
 * they were.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Ellanor123 : ImeForm
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b. A null value gives an empty string rather than throwing.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        #region 预存
        /// <summary>
        /// Must run after the amount box and label38 hold this weighing's figures, because both are
        /// subtracted from the stored balances. The read and the write are in separate try blocks.
        /// A failed read returns at once, so nothing is written and depositProcessed is not set.
        /// </summary>
        private void chuliyucun() //处理过完磅 剩余预存
        {
 
            try
            {
                #region 统一享有预存
                // Only rows marked 正在执行 for the unit in comboBox3 are read. When qiyongyucundun is
                // "1", the filter on pinming below narrows the read the same way the later
                // yucunkuan update is narrowed.
                string s1 = "select yukuan,yudun,yucunliushui,bencicundun,bencicunkuan,yuduntixing,yukuantixing from yucunkuan where danwei='" + EscapeSql(comboBox3.Text.Trim()) + "' and biaozhi= '正在执行' ";
                if (Form1denglu.main.qiyongyucundun == "1")
                {
                    s1 += " and pinming='" + EscapeSql(comboBox2.Text.Trim()) + "'";
                }
                DataTable dt1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, s1);
                // If several rows match, the loop leaves the last row's values in the fields. If
                // none match, the fields keep whatever earlier values they held, and the deduction
                // below works from those.
                foreach (DataRow dr1 in dt1.Rows)
                {
                    // dr1[0] and dr1[1] are read by position in the select list, so reordering the
                    // selected columns would swap yukuan and yudun here.
                    depositAmount = double.Parse(dr1[0].ToString());
                    yudundun = double.Parse(dr1[1].ToString());
                    prepaidSerial = dr1["yucunliushui"].ToString();
                    // bencicunshu comes from bencicundun in the qiyongyucundun mode and from
                    // bencicunkuan otherwise. It is only used later, to work out
                    // CumulativeShipment as bencicunshu minus hetongyue.
                    if (Form1denglu.main.qiyongyucundun == "1")
                    {
                        bencicunshu = Convert.ToDouble(dr1["bencicundun"]);
                    }
                    else
                    {
                        bencicunshu = Convert.ToDouble(dr1["bencicunkuan"]);
                    }
                    yuduntixing = Convert.ToDouble(dr1["yuduntixing"]);
                    yukuantixing = Convert.ToDouble(dr1["yukuantixing"]);
                }
                #endregion
 
            }
            catch
            {
                // Any parse or query error abandons the whole method, so a bad stored value never
                // leads to a partial update.
                return;
            }


            try
            {
                // The update runs when either balance differs from 0.044. The three branches below
                // then pick which columns to write: yukuan only, yudun only, or both. Together
                // they cover every case that passes this test, so sql1 and sql2 are always set
                // before execution.
                if (depositAmount != 0.044 || yudundun != 0.044)
                {//用于判断是否是统一享有预存
                    // When erliannei is "11", the amount to deduct is taken from textBox46 instead
                    // of textBox9.
                    if (Form1denglu.main.erliannei == "11") //秒杀模式下重量框显示不了本次预扣数量
                        depositRemaining = depositAmount - double.Parse(this.textBox46.Text);
                    else
                        depositRemaining = depositAmount - double.Parse(textBox9.Text);
                    // creditRemaining is reset first so a value from an earlier weighing never
                    // survives into this calculation.
                    creditRemaining = 0;
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        // In kg mode the weight is converted to the stored unit first: yudundun 50
                        // with label38 12000 gives 50 - 12000/1000 = 38.
                        creditRemaining = yudundun - double.Parse(label38.Text.Trim()) / 1000;
                    }
                    else
                    {
                        creditRemaining = yudundun - double.Parse(label38.Text.Trim());
                    }
                    string sql1; string sql2;
                    sql1 = ""; sql2 = "";
                    // yukuan alone is written when only depositAmount passed the test.
                    // depositRemaining is concatenated with default number formatting, so it is
                    // not rounded the way yudun is.
                    if (depositAmount != 0.044 && yudundun == 0.044)
                    {
                        sql1 = "UPDATE Danwei set  yukuan= '" + depositRemaining + "'  where danweiname='" + EscapeSql(comboBox3.Text.Trim()) + "'";
                        sql2 = "UPDATE yucunkuan set  yukuan= '" + depositRemaining + "'  where danwei='" + EscapeSql(comboBox3.Text.Trim()) + "' and biaozhi = '正在执行' ";
                    }
                    else if (yudundun != 0.044 && depositAmount == 0.044)
                    {
                        // The f2 format followed by Replace(".00", "") drops a whole-number
                        // fraction: 38 becomes "38.00" and then "38", while 37.5 stays "37.50".
                        sql1 = "UPDATE Danwei set  yudun = '" + creditRemaining.ToString("f2").Replace(".00", "") + "'  where danweiname='" + EscapeSql(comboBox3.Text.Trim()) + "'";
                        sql2 = "UPDATE yucunkuan set yudun= '" + creditRemaining.ToString("f2").Replace(".00", "") + "'  where danwei='" + EscapeSql(comboBox3.Text.Trim()) + "' and biaozhi = '正在执行' ";
                    }
                    else if (depositAmount != 0.044 && yudundun != 0.044)
                    {
                        // With both balances set, one statement per table writes yukuan and the
                        // formatted yudun together, so the two columns cannot drift apart within a
                        // table.
                        sql1 = "UPDATE Danwei set yukuan= '" + depositRemaining + "',yudun = '" + creditRemaining.ToString("f2").Replace(".00", "") + "' where danweiname='" + EscapeSql(comboBox3.Text.Trim()) + "'";
                        sql2 = "UPDATE yucunkuan set yukuan= '" + depositRemaining + "',yudun = '" + creditRemaining.ToString("f2").Replace(".00", "") + "' where danwei='" + EscapeSql(comboBox3.Text.Trim()) + "' and biaozhi = '正在执行' ";
                    }
                    // In the qiyongyucundun mode only yucunkuan is updated, narrowed by pinming,
                    // and Danwei is left untouched. Otherwise Danwei is written first and then
                    // yucunkuan. The filter is appended because sql2 already ends in its where
                    // clause.
                    if (Form1denglu.main.qiyongyucundun == "1")
                    {
                        sql2 += " and pinming='" + EscapeSql(comboBox2.Text.Trim()) + "'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql2);
                    }
                    else
                    {
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1);
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql2);
                    }

                    // qiyongyucunkuan decides which remaining balance becomes hetongyue and is
                    // shown in label37. The yudun side goes through the same f2 rounding as the
                    // stored value, so both agree.
                    if (Form1denglu.main.qiyongyucunkuan == "1")  //预存款
                    {
                        hetongyue = depositRemaining;
                        label37.Text = "余额:" + depositRemaining.ToString();
                    }
                    else //预存吨
                    {
                        hetongyue = Convert.ToDouble(creditRemaining.ToString("f2").Replace(".00", ""));
                        label37.Text = "余额:" + creditRemaining.ToString("f2").Replace(".00", "");
                    }
                    //本次存欠数减去退回合同余额数等于本次实际发货数
                    CumulativeShipment = Convert.ToDouble((bencicunshu - hetongyue).ToString("f2").Replace(".00", ""));

                    // Reached only when the reads, the parses and both updates finished without an
                    // exception.
                    depositProcessed = true;
                    //以下为预存买签的自动存款处理
                    #region 预存自动存款
                    if (Form1denglu.main.qiyongyuancheng == "1" && Form1denglu.main.shangchuanmoshi == "0") //如果启用了预存自动存款，且不是及时上传模式
                    {
                        try
                        {

                            //变更为预存单位
                            Random ran = new Random();
                            int RandKey = ran.Next(0, 10);
                            if (RandKey < 7)
                            {
                                Form1denglu.main.gaibiancunkuan = this.comboBox3.Text;
                            }
                            else
                            {
                                Form1denglu.main.gaibiancunkuan = "yuncunkuangai";
                            }
                        }
                        catch
                        {
                        }
                    }
                    #endregion
                    //预存买签用于预存不够及时充值
                    #region 如果是预存买签
                    if (textBox9.Text.Contains("-") &&
                                    Form1denglu.main.bei5jin.Length == 2 &&
                                    comboBox9.Text.Contains("买签")
                                    )
                    {
                        // Reached only when textBox9 contains a minus sign, bei5jin is exactly two
                        // characters long and comboBox9 contains 买签.
                        this.comboBox8.Text = "已向卡内充值补贴★★★★★★";
                    }
                    #endregion
                }




            }
            catch
            {
            }
        }

        /// <summary>
        /// Deducts only the yukuan balance, with no qiyongyucundun or pinming narrowing. Each of
        /// the three writes has its own try, so a failure in one does not stop the others. The new
        /// balance em is also stored in shuifenkouzhong of the chengzhong row whose liushuihao
        /// matches serialNumberLabel.
        /// </summary>
        private void chuliweikoukuan()
        {
            // ccd starts at 0.044. If the query fails or returns no rows it stays there, the later
            // test fails, and nothing is written.
            double ccd = 0.044;
            double em = 0;
            try
            {
                string s1 = "select yukuan from yucunkuan where danwei='" + EscapeSql(comboBox3.Text.Trim()) + "' and biaozhi= '正在执行' ";
                DataTable dt1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, s1);
                foreach (DataRow dr1 in dt1.Rows)
                {
                    // As in chuliyucun, the last matching row wins when several rows are marked
                    // 正在执行.
                    ccd = double.Parse(dr1[0].ToString());
                }
            }
            catch
            {
            }
            try
            {


                if (ccd != 0.044)
                {

                    // The amount to subtract is chosen the same way as in chuliyucun: textBox46 in
                    // erliannei mode "11", otherwise textBox9.
                    if (Form1denglu.main.erliannei == "11")
                        em = ccd - double.Parse(this.textBox46.Text);
                    else
                        em = ccd - double.Parse(textBox9.Text);

                    string sql1; string sql2;
                    sql1 = ""; sql2 = "";
                    // This repeats the enclosing test, so both statements are always built here.
                    if (ccd != 0.044)
                    {
                        sql1 = "UPDATE Danwei set yukuan= '" + em + "' where danweiname='" + EscapeSql(comboBox3.Text.Trim()) + "'";
                        sql2 = "UPDATE yucunkuan set yukuan= '" + em + "' where danwei='" + EscapeSql(comboBox3.Text.Trim()) + "' and biaozhi = '正在执行' ";

                    }
                    try
                    {
                        // Danwei is written before yucunkuan. If the first write fails, the second
                        // is still attempted.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1);
                    }
                    catch
                    {
                    }

                    try
                    {
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql2);
                    }
                    catch
                    {
                    }
                    try
                    {
                        //20161128 这里进行违约扣款
                        string  addweiyu = "UPDATE chengzhong set " +
                               "shuifenkouzhong='" + em + "' " +
                               "where liushuihao = '" + EscapeSql(this.serialNumberLabel.Text) + "'";
                        // The value stored in shuifenkouzhong is the remaining balance em, not the
                        // amount deducted. The row is matched by the serial number currently shown
                        // on the form.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, addweiyu);
                    }
                    catch
                    {
                    }
                    // Unlike the yudun path in chuliyucun, em is kept and shown without f2
                    // rounding.
                    hetongyue = em;
                    label37.Text = "余额:" + em.ToString();

                    // Set even if some or all of the three writes above failed, because each
                    // failure is swallowed.
                    depositProcessed = true;
                    //预存买签用于预存不够及时充值
                    #region 如果是预存买签
                    if (textBox9.Text.Contains("-") &&
                                    Form1denglu.main.bei5jin.Length == 2 &&
                                    comboBox9.Text.Contains("买签")
                                    )
                    {
                        // Uses the same three-part test on textBox9, bei5jin and comboBox9 as
                        // chuliyucun.
                        this.comboBox8.Text = "已向卡内充值补贴★★★★★★";
                    }
                    #endregion

                }
            }
            catch
            {
            }

        }
        #endregion



        #region 计数//根据重量和比重计算方数
        /// <summary>
        /// Derives textBox12 from the weight in label38 and the factor in textBox11 only when
        /// qiyongfangliang is "1". Otherwise both boxes are cleared. If label38 is empty or not
        /// positive, textBox12 is left unchanged. A missing or non-positive factor sets it to "0".
        /// Any parse error is swallowed.
        /// </summary>
        private void fangshu()
        {
            try
            {
                #region 如果开启了方量输入
                if (Form1denglu.main.qiyongfangliang == "1")
                {
                    if (label38.Text.Trim().Length > 0 && double.Parse(label38.Text.Trim()) > 0)
                    {
                        if (textBox11.Text.Trim().Length > 0 && double.Parse(textBox11.Text.Trim()) > 0)
                        {
                            double fang1 = 0;
                            #region 比重0-3
                            // beiyong1 "0" or "3" divides the weight in the stored unit by the
                            // factor: 12000 kg with factor 1.5 gives 12 / 1.5 = 8.
                            if (Form1denglu.main.beiyong1 == "0" || Form1denglu.main.beiyong1 == "3")
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    fang1 = double.Parse(label38.Text.Trim()) / 1000 / double.Parse(textBox11.Text.Trim());
                                }
                                else
                                {
                                    fang1 = double.Parse(label38.Text.Trim()) / double.Parse(textBox11.Text.Trim());
                                }
                            }
                            #endregion
                            #region 比重1-2
                            else if (Form1denglu.main.beiyong1 == "1" || Form1denglu.main.beiyong1 == "2")
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // beiyong1 "1" or "2" multiplies instead: 12000 kg with factor
                                    // 0.5 gives 12 × 0.5 = 6.
                                    fang1 = double.Parse(label38.Text.Trim()) / 1000 * double.Parse(textBox11.Text.Trim());
                                }
                                else
                                {
                                    fang1 = double.Parse(label38.Text.Trim()) * double.Parse(textBox11.Text.Trim());
                                }
                            }
                            #endregion
                            #region 比重4
                            else if (Form1denglu.main.beiyong1 == "4")
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // beiyong1 "4" multiplies the raw kg figure, so the ton branch
                                    // scales by 1000 first. Either way, 12000 kg with factor 0.5
                                    // gives 6000.
                                    fang1 = double.Parse(label38.Text.Trim()) * double.Parse(textBox11.Text.Trim());
                                }
                                else
                                {
                                    fang1 = double.Parse(label38.Text.Trim()) * 1000 * double.Parse(textBox11.Text.Trim());
                                }
                            }
                            #endregion
                            #region 比重5
                            else if (Form1denglu.main.beiyong1 == "5")
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    // beiyong1 "5" divides the raw kg figure: 12000 kg with factor
                                    // 1.5 gives 8000. Any beiyong1 value not handled here leaves
                                    // fang1 at 0.
                                    fang1 = double.Parse(label38.Text.Trim()) / double.Parse(textBox11.Text.Trim());
                                }
                                else
                                {
                                    fang1 = double.Parse(label38.Text.Trim()) * 1000 / double.Parse(textBox11.Text.Trim());
                                }
                            }
                            #endregion
                            #region 用于截取数据方数
                            // Mode "a" formats with one extra decimal and then cuts characters off
                            // the end of the text, so the last kept digit is not rounded up again.
                            if (Form1denglu.main.fangshi == "a")
                            {
                                if (Form1denglu.main.fangweishu1 == "1")
                                {
                                    // With fangweishu1 "1", 8.4567 becomes "8.46" and then "8.4".
                                    // If the cut fails, the two-decimal text stays in the box.
                                    textBox12.Text = fang1.ToString("f2");
                                    try
                                    {
                                        string sss = textBox12.Text.Trim();
                                        textBox12.Text = sss.Substring(0, sss.Length - 1);

                                    }
                                    catch
                                    {

                                    }
                                }
                                else if (Form1denglu.main.fangweishu1 == "2")
                                {
                                    // With fangweishu1 "2", three decimals are formatted and the
                                    // last is dropped: 8.4567 becomes "8.457" and then "8.45".
                                    textBox12.Text = fang1.ToString("f3");
                                    try
                                    {
                                        string sss = textBox12.Text.Trim();
                                        textBox12.Text = sss.Substring(0, sss.Length - 1);

                                    }
                                    catch
                                    {

                                    }
                                }
                                else if (Form1denglu.main.fangweishu1 == "0")
                                {
                                    textBox12.Text = fang1.ToString("f1");
                                    try
                                    {
                                        string sss = textBox12.Text.Trim();
                                        // With fangweishu1 "0", both the digit and the decimal
                                        // point are removed: 8.46 becomes "8.5" and then "8".
                                        textBox12.Text = sss.Substring(0, sss.Length - 2);
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                            else if (Form1denglu.main.fangshi == "b")
                            {
                                // Mode "b" rounds to the chosen number of places. Replace(".00",
                                // "") only has an effect in the two-decimal case, because f1 and
                                // f0 strings never contain ".00".
                                if (Form1denglu.main.fangweishu2 == "1")
                                {
                                    textBox12.Text = fang1.ToString("f1").Replace(".00", "");
                                }
                                else if (Form1denglu.main.fangweishu2 == "2")
                                {
                                    textBox12.Text = fang1.ToString("f2").Replace(".00", "");
                                }
                                else if (Form1denglu.main.fangweishu2 == "0")
                                {
                                    textBox12.Text = fang1.ToString("f0").Replace(".00", "");
                                }
                            }
                            else
                            {
                                // Any other fangshi value uses two decimals with a whole-number
                                // fraction stripped: 8.00 is shown as "8".
                                textBox12.Text = fang1.ToString("f2").Replace(".00", "");
                            }
                            #endregion
                        }
                        else
                        {
                            textBox12.Text = "0";
                        }
                    }
                }
                else
                {
                    // With volume input off, the factor and the result are blanked so no stale
                    // value is carried forward.
                    textBox11.Text = "";
                    textBox12.Text = "";
                }
                #endregion
            }
            catch
            {

            }
        }
        #endregion

        #region 字体颜色

        /// <summary>
        /// Pure white is refused with a message, and this form is closed without saving anything.
        /// Any other choice is stored as R, G and B on main, applied through shezhiyanse, and then
        /// written to the Color table. That update has no where clause, so every row receives the
        /// colour.
        /// </summary>
        private void 字体颜色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (colorDialog1.Color.R == 255 && colorDialog1.Color.G == 255 && colorDialog1.Color.B == 255)
                    {
                        MessageBox.Show("不允许用白色字体！");
                        this.Close();
                        return;
                    }
                    Form1denglu.main.ziR = colorDialog1.Color.R; Form1denglu.main.ziG = colorDialog1.Color.G; Form1denglu.main.ziB = colorDialog1.Color.B;

                    shezhiyanse();
                    string sql1 = "UPDATE Color set ziR='" + Form1denglu.main.ziR.ToString() + "' " +
                                                                          ",ziG='" + Form1denglu.main.ziG.ToString() + "'" +
                                                                          ",ziB='" + Form1denglu.main.ziB.ToString() + "'";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1);
                    return;

                }
                return;
            }
            catch
            {
                return;
            }
        }
        #endregion

        #region 输入方量或扣杂,使重量立即改变
        //textBox5为扣杂流入的框
        private void textBox5_KeyUp(object sender, KeyEventArgs e)
        {
            // Acts only while label23 has text and button5 is enabled. shoufeipanduan always runs
            // before the weight test.
            if (label23.Text.Trim().Length > 0 && button5.Enabled)
            {
                shoufeipanduan();
                if (double.Parse(label23.Text.Trim()) > 0)
                {
                    // queding recomputes only when tihuanguo is false. Focus is then returned to
                    // textBox5 so the user can keep typing into the deduction box.
                    if (!tihuanguo)
                    {
                        queding();
                    }
                    textBox5.Focus();
                    this.textBox5.ImeMode = System.Windows.Forms.ImeMode.Hangul;
                    textBox5.SelectionStart = textBox5.Text.Length; //控制光标
                    return;
                }
                else
                {
                    // A weight of zero or less resets the derived weight, amount, volume and
                    // related totals to "0".
                    label38.Text = "0";
                    this.textBox9.Text = "0";
                    textBox12.Text = "0";
                    textBox7.Text = "0";
                    textBox39.Text = "0";
                    textBox48.Text = "0";
                    textBox51.Text = "0";
                }

            }
        }
        /// <summary>
        /// The same recompute as textBox5_KeyUp, but it needs textBox5 to have text and label23 to
        /// be positive, and focus moves on to button4.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (label23.Text.Trim().Length > 0)
            {
                if (textBox5.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                {
                    if (!tihuanguo)
                    {
                        queding();
                    }
                    button4.Focus();
                }
            }
        }
        #endregion



        /// <summary>
        /// Runs only when textBox3 has a plate. The Bei2 dialog returns its choice through the ref
        /// string. If the dialog left gaibian as "bei2", comboBox6's list is rebuilt from bei2zu
        /// and gaibian becomes "31bei2". Focus always ends on button4 if it is enabled, otherwise
        /// on button5.
        /// </summary>
        private void tanchubei2()
        {
            try
            {

                if (textBox3.Text.Trim().Length > 0)
                {
                    string strtest = "";//返回值
                    Bei2 bei2 = new Bei2("mmmmmmmm");

                    bei2.ShowDialog(this, ref strtest);
                    if (Form1denglu.main.gaibian == "bei2")
                    {
                        Form1denglu.main.gaibian = "31bei2";
                        try
                        {
                            this.comboBox6.Items.Clear();
                            if (Form1denglu.main.bei2xiala == "1")
                            {
                                // The list was just cleared, so this Remove never finds anything.
                                // The blank entry is added first in dropdown mode.
                                this.comboBox6.Items.Remove("        ");
                                this.comboBox6.Items.Add("        ");
                            }
                            // The loop stops at Length - 1, so the last element of bei2zu is never
                            // added to the list.
                            for (int i = 0; i < Form1denglu.main.bei2zu.Length - 1; i++)
                            {
                                this.comboBox6.Items.Add(Form1denglu.main.bei2zu[i].Trim());
                            }
                        }
                        catch
                        {

                        }
                    }
                    // In dropdown mode the chosen value is removed, added again at the end and
                    // selected, so it appears only once. Otherwise it is simply written as the
                    // combo's text.
                    if (strtest.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei2xiala == "1")
                        {
                            this.comboBox6.Items.Remove(strtest);
                            this.comboBox6.Items.Add(strtest);
                            this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(strtest);
                        }
                        else
                        {
                            this.comboBox6.Text = strtest;
                        }
                    }
                    this.comboBox6.ImeMode = System.Windows.Forms.ImeMode.Hangul;
                    comboBox6.SelectionStart = comboBox6.Text.Length; //控制光标
                    button4.Focus();


                }
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same flow as tanchubei2, but for comboBox7, bei3zu and bei3xiala. gaibian is set to
        /// "31bei3" whether the rebuild succeeds or throws.
        /// </summary>
        private void tanchubei3()
        {
            try
            {
                if (textBox3.Text.Trim().Length > 0)
                {
                    string strtest = "";//定义返回值
                    bei3 bei3 = new bei3("mmmmmmmm");
                    bei3.ShowDialog(this, ref strtest);
                    if (Form1denglu.main.gaibian == "bei3")
                    {

                        try
                        {
                            this.comboBox7.Items.Clear();
                            if (Form1denglu.main.bei3xiala == "1")
                            {
                                this.comboBox7.Items.Remove("        ");
                                this.comboBox7.Items.Add("        ");
                            }
                            // As with bei2zu, the final element of bei3zu is skipped.
                            for (int i = 0; i < Form1denglu.main.bei3zu.Length - 1; i++)
                            {
                                this.comboBox7.Items.Add(Form1denglu.main.bei3zu[i].Trim());
                            }
                        }
                        catch
                        {
                            Form1denglu.main.gaibian = "31bei3";
                        }
                        Form1denglu.main.gaibian = "31bei3";
                    }
                    if (strtest.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei3xiala == "1")
                        {
                            this.comboBox7.Items.Remove(strtest);
                            this.comboBox7.Items.Add(strtest);
                            this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(strtest);
                        }
                        else
                        {
                            this.comboBox7.Text = strtest;
                        }
                    }
                    this.comboBox7.ImeMode = System.Windows.Forms.ImeMode.Hangul;
                    comboBox7.SelectionStart = comboBox7.Text.Length; //控制光标
                    button4.Focus();

                }

                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
            catch
            {
            }
        }



        /// <summary>
        /// Calls kognzhongse on main whenever this form closes, whatever the reason.
        /// </summary>
        private void maopizhong_FormClosed(object sender, FormClosedEventArgs e)
        {

            Form1denglu.main.kognzhongse();
        }



        /// <summary>
        /// Reapplies the Hangul IME mode to every input box each time the form is activated. It
        /// then compares the virtual screen size with Form2main.kuan and gao. Any difference in
        /// width or height clears both running flags and exits the whole application.
        /// </summary>
        private void maopizhong_Activated(object sender, EventArgs e)
        {


            comboBox1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            chehaoBox.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            comboBox2.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            comboBox3.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox3.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox4.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox5.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            comboBox5.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            comboBox6.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            comboBox4.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox9.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox10.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox11.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox12.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox6.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            textBox7.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            //防止电脑桌面变动
            try
            {
                Rectangle vs = System.Windows.Forms.SystemInformation.VirtualScreen;
                int width = vs.Width;
                int height = vs.Height;

                if (width != Form2main.kuan || height != Form2main.gao)
                {
                    Form1denglu.main.bRunning = false;
                    Form1denglu.main.bRunning2 = false;
                    Application.Exit();

                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// With text present, shoufeipanduan runs first and sunhao runs last. When qiyongdanjia and
        /// zhijiedanjia are both "1", the value is copied straight into textBox9. An empty box
        /// resets the title and four amount fields, but only when qiyongdanjia is "1".
        /// </summary>
        private void textBox4_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (textBox4.Text.Length > 0)
                {
                    shoufeipanduan();
                    if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "1")
                    {
                        textBox9.Text = textBox4.Text;
                    }
                    try
                    {
                        // A zero value zeroes textBox9 and label40, unless qiyongchexing is "1"
                        // and a serial number is shown. In every case the title is set from maopi,
                        // with "mz" and "mao" both meaning 毛重.
                        if (double.Parse(textBox4.Text.Trim()) == 0 && Form1denglu.main.qiyongdanjia == "1")
                        {

                            if (Form1denglu.main.qiyongchexing != "1" || serialNumberLabel.Text.Trim().Length <= 0)
                            {
                                textBox9.Text = "0";
                                label40.Text = "0";
                            }
                            if (maopi == "mz" || maopi == "mao")
                            {
                                this.Text = "毛重";
                            }
                            else
                            {
                                this.Text = "皮重";
                            }


                        }
                    }
                    catch
                    {
                        // A value that fails to parse is treated like zero, except that the
                        // qiyongchexing exception does not apply here.
                        textBox9.Text = "0";
                        label40.Text = "0";

                        if (maopi == "mz" || maopi == "mao")
                        {
                            this.Text = "毛重";
                        }
                        else
                        {
                            this.Text = "皮重";
                        }
                    }
                    this.sunhao();
                    return;
                }
                else
                {
                    if (Form1denglu.main.qiyongdanjia == "1")
                    {

                        if (maopi == "mz" || maopi == "mao")
                        {
                            // The empty-box path uses the configured maozhongname and pizhongname
                            // for the title, not the fixed words used for zero.
                            this.Text = Form1denglu.main.maozhongname;
                        }
                        else
                        {

                            this.Text = Form1denglu.main.pizhongname;
                        }
                        textBox9.Text = "0";
                        label40.Text = "0";
                        this.textBox51.Text = "0";
                        this.label39.Text = "0";
                    }

                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Resets cishusiji and opens the maozhongjilu picker, passing maopi, qichushijian negated
        /// and bangdangeshis. The picker returns a serial number. shuruchehao and the focus change
        /// run even when nothing was picked.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            try
            {
                cishusiji = 0;
                string strtest = "";//定义返回值
                grossRecordForm = new maozhongjilu(maopi, -qichushijian, bangdangeshis, "qiye");
                grossRecordForm.ShowDialog(this, ref strtest);
                if (strtest.Length > 0)
                {

                    try
                    {
                        // The returned serial number is turned into a plate by reading chehao from
                        // chengzhong. Any failure in this lookup leaves the plate fields
                        // unchanged.
                        string sql1 = "select chehao from chengzhong where liushuihao= '" + EscapeSql(strtest) + "'";
                        string s1 = "";
                        s1 = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql1).ToString();
                        if (Form1denglu.main.qiyongshengfenzimu == "1")
                        {
                            // With qiyongshengfenzimu "1", the first character goes to chehaoBox
                            // and the rest to textBox3: a stored plate X12345 gives "X" and
                            // "12345".
                            this.chehaoBox.Text = s1.Substring(0, 1);
                            textBox3.Text = s1.Substring(1);
                        }
                        else
                        {
                            textBox3.Text = s1;
                        }
                    }
                    catch
                    {
                    }
                }

                this.shuruchehao();
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// The pizhongjilu picker returns a plate directly rather than a serial number. Unlike
        /// button1_Click, shuruchehao and the focus change run only when something was picked.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

            try
            {
                cishusiji = 0;
                string strtest = "";//定义返回值
                pizhongji = new pizhongjilu(maopi, -qichushijian, bangdangeshis, "qiye");
                pizhongji.ShowDialog(this, ref strtest);
                if (strtest.Length > 0)
                {
                    if (Form1denglu.main.qiyongshengfenzimu == "1")
                    {
                        this.chehaoBox.Text = strtest.Substring(0, 1);
                        #region 切换皮重区域
                        // When the plate's first character differs from dangqianshengfen, main
                        // switches to it through tianpizh. pibaocun is true only for the duration
                        // of that call.
                        if (Form1denglu.main.dangqianshengfen != this.chehaoBox.Text)
                        {
                            Form1denglu.main.dangqianshengfen = this.chehaoBox.Text;
                            Form1denglu.main.pibaocun = true;
                            Form1denglu.main.tianpizh(this.chehaoBox.Text);
                            Form1denglu.main.pibaocun = false;
                        }
                        #endregion
                        textBox3.Text = strtest.Substring(1);
                    }
                    else
                    {
                        textBox3.Text = strtest;
                    }
                    this.shuruchehao();

                    // A picked plate containing 鄂内转 puts "8" into textBox5 after shuruchehao has
                    // run.
                    if (strtest.Contains("鄂内转"))
                    {
                        this.textBox5.Text = "8";
                    }
                    if (button4.Enabled)
                    {
                        button4.Focus();
                    }
                    else
                    {
                        button5.Focus();
                    }

                }
            }
            catch
            {
            }
        }


        #region bu chong pai she
        /// <summary>
        /// 处理未拍摄补拍摄
        /// </summary>
        private void buchongpaishe() //处理未拍追加上 一条未拍的
        {
            try
            {
                // Acts only when shipin is "1" and label44 differs from the serial number on the
                // form. The capture call receives the serial number twice, together with the
                // combined plate.
                if (Form1denglu.main.shipin == "1")
                {
                    //验证信息是否更改了车号 和客户名单位信息
                    if (label44.Text != serialNumberLabel.Text)
                    {
                        string cheh = this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim();
                        // maopi "mz" captures under "mao", taking textBox8 normally or textBox1
                        // with 颠倒置换 appended to the plate when isSwapped is set. Any other maopi
                        // value captures under "pi" with the two boxes reversed. maopibangfei
                        // records which of the two was used.
                        if (maopi == "mz")
                        {
                            if (isSwapped == false)
                            {
                                Form1denglu.main.zhuatupian("mao",
                               serialNumberLabel.Text.Trim(),
                               cheh,
                                   textBox8.Text,
                               serialNumberLabel.Text.Trim());
                                Form1denglu.main.maopibangfei = "mao";
                            }
                            else
                            {
                                Form1denglu.main.zhuatupian("mao",
                           serialNumberLabel.Text.Trim(),
                           cheh + "颠倒置换",
                               textBox1.Text,
                           serialNumberLabel.Text.Trim());
                                Form1denglu.main.maopibangfei = "mao";
                            }

                        }
                        else
                        {
                            if (isSwapped == false)
                            {
                                Form1denglu.main.zhuatupian("pi",
                                serialNumberLabel.Text.Trim(),
                                cheh,
                                    textBox1.Text,
                                serialNumberLabel.Text.Trim());
                                Form1denglu.main.maopibangfei = "pi";
                            }
                            else
                            {
                                Form1denglu.main.zhuatupian("pi",
                               serialNumberLabel.Text.Trim(),
                               cheh + "颠倒置换",
                                   textBox8.Text,
                               serialNumberLabel.Text.Trim());
                                Form1denglu.main.maopibangfei = "pi";
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                cishusiji = 0;
                // && binds tighter than ||, so this reads as (qiyongxiaoshou "1" and maopi "mz")
                // or qiyongxiaoshou "11".
                if (Form1denglu.main.qiyongxiaoshou == "1" && maopi == "mz" || Form1denglu.main.qiyongxiaoshou == "11")
                {//当毛重，开启了销售模式，所有判断可以获取1单
                    string strtest = "";//定义返回值
                    Huayan huayan = new Huayan("未过磅");
                    // The Huayan picker returns a plate, which is split into the province letter
                    // and the rest under the same rule as the other pickers before shuruchehao
                    // runs.
                    huayan.ShowDialog(this, ref strtest);
                    if (strtest.Length > 0)
                    {
                        try
                        {
                            if (Form1denglu.main.qiyongshengfenzimu == "1")
                            {//省份不为空 ,这里选择了单子后，设置省份与车号
                                this.chehaoBox.Text = strtest.Substring(0, 1);
                                textBox3.Text = strtest.Substring(1);
                            }
                            else
                            {
                                textBox3.Text = strtest;
                            }
                        }
                        catch
                        {
                        }
                        this.shuruchehao();
                    }
                }
                else
                {
                    // When qiyongpaiche is "1" and dayintishi is "0", the button prints the
                    // current serial number, but only once label23 holds a positive weight.
                    // Otherwise a message naming jingzhongname is shown.
                    if (Form1denglu.main.qiyongpaiche == "1" && Form1denglu.main.dayintishi == "0")
                    {
                        try
                        {
                            if (this.label23.Text.Trim().Length > 0 && double.Parse(this.label23.Text.Trim()) > 0)
                            {
                                yulan3.dayin(serialNumberLabel.Text.Trim());
                            }
                            else
                            {
                                MessageBox.Show("还没有 " + Form1denglu.main.jingzhongname + " 不能打印！");
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Otherwise qiyonglingdan chooses the dialog: "0" opens Jingzhong, "1"
                        // opens Lingdanguobang, and any other value opens lingdanshoufei2.
                        if (Form1denglu.main.qiyonglingdan == "0")
                        {
                            jingz = new Jingzhong("qiye");
                            jingz.ShowDialog();
                        }
                        else if (Form1denglu.main.qiyonglingdan == "1")
                        {
                            Lingdanguobang lingdang = new Lingdanguobang();
                            lingdang.ShowDialog();
                        }
                        else
                        {
                            lingdanshoufei2 lingda2 = new lingdanshoufei2("guobang");
                            lingda2.ShowDialog();
                        }
                    }
                }
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }

            }
            catch
            {
            }
        }

        private void textBox5_TextChanged(object sender, EventArgs e)
        {
            try
            {
                float result1; //数字
                // Non-numeric text is cleared. An empty box also fails TryParse, so it stays empty
                // and the code carries on below.
                if (!float.TryParse(textBox5.Text, out result1))
                {
                    //输入非数字时清空，避免无效输入
                    textBox5.Text = "";
                }
                else
                {
                    if (textBox5.Text.Trim().Length > 1 && this.Text[0] == '.')
                    {
                        textBox5.Text = "";
                    }
                }
                // With a positive label23, shizhong recomputes from label23 when textBox5 is
                // positive, or when textBox5 is empty and textBox2 is positive. Otherwise label38
                // takes the raw weight and shijikouliang becomes "0". A textBox5 of "0" matches
                // neither case and leaves label38 unchanged.
                if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                {
                    if (textBox5.Text.Trim().Length > 0)
                    {
                        if (double.Parse(textBox5.Text.Trim()) > 0)
                        {
                            shizhong(double.Parse(label23.Text));
                        }
                    }
                    else if(textBox2.Text.Trim().Length>0)
                    {
                        if(double.Parse(textBox2.Text.Trim())>0)
                        {
                            shizhong(double.Parse(label23.Text));
                        }
                        else
                        {
                            this.label38.Text = this.label23.Text;
                            shijikouliang = "0";
                        }
                    }
                    else 
                    {
                        this.label38.Text = this.label23.Text;
                        shijikouliang = "0";

                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 只能输入小数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            // The sender is cast before the try, so this handler must only be attached to TextBox
            // controls.
            System.Windows.Forms.TextBox textbox = (System.Windows.Forms.TextBox)sender;
            try
            {
                float result1; //数字
                // Non-numeric text is cleared, the same way as in textBox5_TextChanged.
                if (!float.TryParse(textbox.Text, out result1))
                {
                    //输入非数字时清空，避免无效输入
                    textbox.Text = "";
                }
                else
                {
                    if (textbox.Text.Trim().Length > 1 && this.Text[0] == '.')
                    {
                        textbox.Text = "";
                    }
                }
                // The zero test is an exact string match, so "0" triggers it but "0.0" does not.
                // It also needs qiyongchexing "0", kaiqishoufei "0" and qiyongdanjia "1".
                if (this.textBox4.Text == "0" && Form1denglu.main.qiyongchexing == "0" && Form1denglu.main.kaiqishoufei == "0"
                     && Form1denglu.main.qiyongdanjia == "1")
                {
                    // The amounts are reset only when textBox43 is empty or "0". textBox43 is then
                    // forced to "0" unless bei4jin or qiyongkouhuokuan is "0".
                    if (this.textBox43.Text.Trim().Length == 0 || textBox43.Text.Trim() == "0")
                    {
                        this.textBox9.Text = "0";
                        dingxingjine = 0;
                        label39.Text = "0";
                        this.textBox51.Text = "0";
                        if (Form1denglu.main.bei4jin != "0" && Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            this.textBox43.Text = "0";
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
