/*
 * Loads the five newest weighing records for a plate into a grid, clears card and ID state when
 * the plate box is typed in, and works out net weight after deductions. data22 pulls rows from
 * chengzhong and scales the weights by 1000 unless kgdun is "kg". shizhong runs two deduction
 * stages in order: the second stage parses the shijikouliang value left by the first and adds to
 * it. Results go to the fields shijikouliang and zhongliang and to label38. The return value comes
 * from the first stage alone.
 */
using System;
using System.Data.OleDb;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace JALBELIO
{
    public partial class Ellanor : ImeForm
    {
        /// <summary>
        /// Fills dgvInfo with up to five past records for chehao1, newest first, and sets column
        /// widths and headers in the order the select lists its columns.
        /// </summary>
        private void data22(string chehao1)
        {
            string text = "";
            try
            {
                // A null plate becomes an empty string, and each single quote is doubled so the
                // plate can sit inside the quoted SQL literal.
                string chehaoSafe = (chehao1 ?? "").Replace("'", "''");
                if (Form1denglu.main.kgdun == "kg")
                {
                    // Rows whose wancheng is '9' are left out, and the rows are ordered by riqi
                    // descending so that top 5 keeps the latest records.
                    text = "select top 5 maozhong,pizhong,jingzhong,danjia,feiyong,kouhuokuan,bei4,shijiliushui from chengzhong where chehao = '" +
                           chehaoSafe + "' and wancheng <> '9' order by riqi desc";
                }
                else
                {
                    // Outside kg mode the three weights are divided by 1000 in the query itself,
                    // so 12500 becomes 12.5; price and the other columns are not scaled.
                    text = "select top 5 maozhong/1000 as maozhong,pizhong/1000 as pizhong,jingzhong/1000 as jingzhong,danjia,feiyong,kouhuokuan,bei4,shijiliushui from chengzhong where chehao =  '" +
                           chehaoSafe + "' and wancheng <> '9' order by riqi desc";
                }
                // The table is also kept in dtInfo, so other code can read the rows shown in the
                // grid.
                dtInfo = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, text);
                dgvInfo.DataSource = dtInfo;
                dgvInfo.Columns[0].Width = 70;
                dgvInfo.Columns[1].Width = 70;
                dgvInfo.Columns[2].Width = 70;
                dgvInfo.Columns[3].Width = 70;
                dgvInfo.Columns[4].Width = 70;
                dgvInfo.Columns[5].Width = 70;
                dgvInfo.Columns[6].Width = 70;
                dgvInfo.Columns[0].HeaderText = "毛重";
                dgvInfo.Columns[1].HeaderText = "皮重";
                dgvInfo.Columns[2].HeaderText = "净重";
                dgvInfo.Columns[3].HeaderText = "单价";
                dgvInfo.Columns[4].HeaderText = "金额";
                dgvInfo.Columns[5].HeaderText = "停车";
                // Column 6 is bei4, and its header comes from the configured bei4name rather than
                // a fixed label.
                dgvInfo.Columns[6].HeaderText = Form1denglu.main.bei4name;
                dgvInfo.Columns[7].Width = 90;
                dgvInfo.Columns[7].HeaderText = "日期";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on every key release in the box. When liushuihaol holds text or shuaguozheng is
        /// set, the card label, label8 and the ID state are cleared first. shuruchehao then runs in
        /// every case.
        /// </summary>
        private void textBox3_KeyUp(object sender, KeyEventArgs e)
        {
            if (liushuihaol.Text.Length > 0 || shuaguozheng)
            {
                try
                {
                    lab_kahao.Text = "";
                    label8.Text = string.Empty;
                    qingshenfenzheng();
                }
                catch
                {
                }
            }
            shuruchehao();
        }

        /// <summary>
        /// Keeps button6 enabled only while button4 is disabled, and disabled while button4 is
        /// enabled.
        /// </summary>
        private void button4_KeyUp(object sender, KeyEventArgs e)
        {
            if (button4.Enabled)
            {
                button6.Enabled = false;
            }
            else
            {
                button6.Enabled = true;
            }
        }
        /// <summary>
        /// Works out the weight after deductions. It writes the deduction to shijikouliang, the
        /// unit weight to zhongliang and the displayed net to label38. An empty count or moisture
        /// box is set to "0" first, as queding does; any other parse failure is swallowed, so the
        /// fields keep whatever was set before the exception.
        /// </summary>
        private string shizhong(double jingzhong)
        {
            // num stays 0.0 unless the first stage computes a net, so with qiyonglingkou not "1"
            // the method returns "0" in kg mode.
            double num = 0.0;
            try
            {

                // First stage: the deduction comes from textBox5, in a mode chosen by
                // gongshikouzhong.
                if (Form1denglu.main.qiyonglingkou.Trim() == "1")
                {
                    if (textBox5.Text.Trim().Length == 0) { textBox5.Text = "0"; }
                    if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                    {
                        // A zero entry means no deduction, so the displayed net is copied from
                        // label23.
                        if (double.Parse(textBox5.Text.Trim()) == 0)
                        {
                            label38.Text = label23.Text.Trim();
                            shijikouliang = "0";
                            zhongliang = "0";
                        }
                        else if (comboBox1.Text.Trim().Length == 0)
                        {
                            // With no item chosen in comboBox1, textBox5 is taken as a plain
                            // weight. For example, jingzhong 1000 and 20 give num 980, shown as
                            // "980.00" when the digit count is 2.
                            double num8 = double.Parse(textBox5.Text.Trim());
                            num = jingzhong - num8;
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                // kg mode formats with baoliuweishu digits; the other mode uses
                                // zhongliangweishu.
                                shijikouliang = num8.ToString("F" + Form1denglu.main.baoliuweishu);
                                label38.Text = num.ToString("F" + Form1denglu.main.baoliuweishu);
                            }
                            else
                            {
                                shijikouliang = num8.ToString("F" + Form1denglu.main.zhongliangweishu);
                                label38.Text = num.ToString("F" + Form1denglu.main.zhongliangweishu);
                            }
                            zhongliang = "0";
                        }
                        else if (comboBox1.Text.Trim().Length > 0)
                        {
                            // Looks up the unit weight for the chosen item; the quote is doubled
                            // as in data22.
                            string cmdText = "select zhongliang from lingkoujiegou where lingkouwu='" +
                                             comboBox1.Text.Trim().Replace("'", "''") + "'";
                            try
                            {
                                // If no row matches, the scalar converts to an empty string, the
                                // parse below throws, and the inner catch leaves num at 0 with
                                // zhongliang set to "".
                                zhongliang =
                                    Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, cmdText));
                                double num13 = double.Parse(zhongliang);
                                double num14 = double.Parse(textBox5.Text.Trim());
                                double num15 = 0.0;
                                // A unit weight of 0 uses textBox5 as the deduction itself;
                                // otherwise the two are multiplied. For example, 2.5 × 4 = 10, so
                                // 1000 becomes 990.
                                if (num13 == 0.0)
                                {
                                    num15 = num14;
                                }
                                else
                                {
                                    num15 = num13*num14;
                                }
                                num = jingzhong - num15;
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    shijikouliang = num15.ToString("F" + Form1denglu.main.baoliuweishu);
                                    label38.Text = num.ToString("F" + Form1denglu.main.baoliuweishu);
                                }
                                else
                                {
                                    shijikouliang = num15.ToString("F" + Form1denglu.main.zhongliangweishu);
                                    label38.Text = num.ToString("F" + Form1denglu.main.zhongliangweishu);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    else if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                    {
                        // In this mode textBox5 is subtracted directly as a weight, with no
                        // unit-weight lookup.
                        zhongliang = "0";
                        num = jingzhong - double.Parse(textBox5.Text.Trim());
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            shijikouliang = double.Parse(textBox5.Text.Trim()).ToString("F" + Form1denglu.main.baoliuweishu);
                            label38.Text = num.ToString("F" + Form1denglu.main.baoliuweishu);
                        }
                        else
                        {
                            shijikouliang = double.Parse(textBox5.Text.Trim()).ToString("F" + Form1denglu.main.zhongliangweishu);
                            label38.Text = num.ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                    }
                    else
                    {
                        zhongliang = "0";
                        // Any other mode treats textBox5 as a percentage of net. For example, 3 on
                        // 1000 deducts 30 and leaves 970.
                        num = jingzhong - jingzhong*double.Parse(textBox5.Text.Trim())/100.0;
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            shijikouliang =
                                (jingzhong*double.Parse(textBox5.Text.Trim())/100.0).ToString("F" +
                                                                                              Form1denglu.main.
                                                                                                  baoliuweishu);
                            label38.Text = num.ToString("F" + Form1denglu.main.baoliuweishu);
                        }
                        else
                        {
                            shijikouliang =
                                (jingzhong*double.Parse(textBox5.Text.Trim())/100.0).ToString("F" +
                                                                                              Form1denglu.main.
                                                                                                  zhongliangweishu);
                            label38.Text = num.ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                    }
                    // A zero entry with no item chosen overrides every mode and resets the stage
                    // to no deduction.
                    if ((double.Parse(textBox5.Text.Trim()) == 0) && (comboBox1.Text.Trim().Length == 0))
                    {
                        zhongliang = "0";
                        shijikouliang = "0";
                        label38.Text = label23.Text.Trim();
                    }
                }
                else
                {
                    // With the stage off, the deduction is zero and the net shown is label23
                    // unchanged.
                    zhongliang = "0";
                    shijikouliang = "0";
                    label38.Text = label23.Text.Trim();
                }
                // Second stage: this runs after the first, because it parses shijikouliang as its
                // base, and adds a deduction from textBox2.
                if (Form1denglu.main.qiyongkou2 == "1")
                {
                    if (textBox2.Text.Trim().Length == 0) { textBox2.Text = "0"; }
                    double num16 = 0.0;
                    double num17 = 0.0;
                    double num32;
                    double num21;
                    double num22;
                    // With a standard (guobiao) above zero, only the part of textBox2 over the
                    // standard counts. For example, 15 against a standard of 13 on 10000 adds
                    // 10000 × 2 / 100 = 200. Below the standard, only the first deduction counts.
                    if (Form1denglu.main.guobiao > 0.0)
                    {
                        double num29 = double.Parse(textBox2.Text.Trim());
                        if (num29 < Form1denglu.main.guobiao)
                        {
                            num17 = double.Parse(shijikouliang);
                            num16 = jingzhong - num17;
                            shijikouliang = (num17).ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                        else
                        {
                            num17 = double.Parse(shijikouliang) +
                                    jingzhong*(num29 - Form1denglu.main.guobiao)/100.0;
                        }
                    }
                    else
                    {
                        // Here textBox2 is added as a weight. For example, a first-stage 10 plus 5
                        // gives 15.
                        if (Form1denglu.main.wulianxiao == "重量")
                        {
                            num32 = double.Parse(shijikouliang);
                            num21 = double.Parse(textBox2.Text.Trim());
                            num17 = num32 + num21;
                        }
                        else if (Form1denglu.main.rengongnei == "0")
                        {
                            num32 = double.Parse(shijikouliang);
                            num21 = jingzhong*double.Parse(textBox2.Text.Trim())/100.0;
                            num17 = num32 + num21;
                        }
                        else
                        {
                            try
                            {
                                // Only the part above 16 counts. For example, 18 on 1000 adds 1000
                                // × (0.18 − 0.16) = 20. At 16 or below, only the first-stage
                                // deduction remains. A parse failure leaves num17 at 0, so the net
                                // shown equals jingzhong.
                                if (double.Parse(textBox2.Text.Trim()) > 16.0)
                                {
                                    num32 = double.Parse(shijikouliang);
                                    num21 = jingzhong*(double.Parse(textBox2.Text.Trim())/100.0 - 0.16);
                                    num17 = num32 + num21;
                                }
                                else
                                {
                                    num17 = double.Parse(shijikouliang);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    // With rengongnei "11", the deduction always gets two decimals, and so does
                    // the kg-mode net; otherwise the configured digit counts apply.
                    if (Form1denglu.main.rengongnei == "11")
                    {
                        num32 = jingzhong;
                        num21 = num17;
                        num16 = num32 - num21;
                        shijikouliang = (num17).ToString("F2");
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            num32 = num16;
                            num22 = 2.0;
                            label38.Text = num32.ToString("F" + num22);
                        }
                        else
                        {
                            num32 = num16;
                            label38.Text = num32.ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                    }
                    else
                    {
                        num32 = jingzhong;
                        num21 = num17;
                        num16 = num32 - num21;
                        // The deduction uses zhongliangweishu even in kg mode; only the net
                        // follows baoliuweishu.
                        shijikouliang = (num17).ToString("F" + Form1denglu.main.zhongliangweishu);
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            num32 = num16;
                            label38.Text = num32.ToString("F" + Form1denglu.main.baoliuweishu);
                        }
                        else
                        {
                            num32 = num16;
                            label38.Text = num32.ToString("F" + Form1denglu.main.zhongliangweishu);
                        }
                    }
                }
            }
            catch
            {
            }
            // kg mode returns num with default formatting, so 980 gives "980". The other mode uses
            // zhongliangweishu digits, so 3 gives "980.000". Second-stage results reach only
            // label38 and shijikouliang, not this value.
            if (Form1denglu.main.kgdun == "kg")
            {
                return num.ToString();
            }
            return num.ToString("F" + Form1denglu.main.zhongliangweishu);
        }
    }
}
