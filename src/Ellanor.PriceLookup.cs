/*
 * Handles input on a weighing-record form: it checks numeric entries, turns a typed shortcut code
 * into a full name, picks the unit price and fee, and recomputes net weight when a weight changes.
 * Pricing goes through chexingjiance and pinmdanjiashoufei. They read rows from the pinming and
 * guige tables, write textBox4 (unit price) and textBox9 (fee), and then call shoufeipanduan. The
 * handlers share form fields such as chexingjine, chexingjianse, chexingxuan, yunfeijine,
 * yiqiandanjia and cishusiji. Settings on Form1denglu.main are compared as strings, so "1" and "0"
 * select the branches. On most combo boxes, pressing Enter moves focus to button4 when it is
 * enabled, and to button5 otherwise.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Drawing.Imaging;

namespace JALBELIO
{
    public partial class Ellanor : ImeForm
    {
        /// <summary>
        /// Keeps textBox12 numeric, and starts the tare-based fee calculation when jiluG is "1".
        /// </summary>
        private void textBox12_TextChanged(object sender, EventArgs e)
        {
            try
            {
                float fValue;
                // Text that does not parse as a float under the current culture is cleared, as is
                // text longer than one character that starts with '.'. For example, "12a" and ".5"
                // are cleared, while "12" and "5." are kept.
                if (!float.TryParse(textBox12.Text, out fValue) ||
                    (textBox12.Text.Trim().Length > 1 && textBox12.Text[0] == '.'))
                {
                    textBox12.Text = "";
                }

                // A positive tare calls shoufei(22). If the tare is empty or zero and no per-spec
                // flat amount (chexingjine) is set, the fee is reset to "0" instead.
                if (Form1denglu.main.jiluG == "1")
                {
                    if (textBox12.Text.Trim().Length > 0 && Double.Parse(textBox12.Text.Trim()) > 0)
                    {
                        shoufei(22);          //皮重框的费用输入
                    }
                    else if (chexingjine == 0)
                    {
                        textBox9.Text = "0";
                    }
                }
            }
            catch { }
        }

        private void button10_Click(object sender, EventArgs e)
        {
            // Opens the product picker, the same one comboBox2 opens on click in multi-price mode.
            tanchupinming();
        }

        /// <summary>
        /// Sets the unit price from the selected product, or from the "代磅收费" rate. It then fills
        /// the volume field and recalculates the fee. It does anything only when qiyongdanjia is
        /// "1" and zhijiedanjia is "2".
        /// </summary>
        private void pinmdanjiashoufei()
        {
            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "2")
            {
                string shoufei = "";
                string cmd = "";
                //判断品名的单价，有的话收费，没有的话取代磅默认单价
                try
                {
                    // Quotes in the product name are doubled before the name goes into the SQL
                    // literal. If several rows match, the last row wins. If none match, shoufei
                    // and cmd stay empty strings.
                    string sql = "select koulv,pinmingdanjia,fangxi from pinming where pinmingname = '" + comboBox2.Text.Trim().Replace("'", "''") + "' ";
                    DataTable tableA = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                    foreach (DataRow row in tableA.Rows)
                    {
                        // The product's koulv is copied into textBox5 only when all three
                        // deduction settings line up, with gongshikouzhong exactly "%".
                        if (Form1denglu.main.guanliankoulv == "1" &&
                            Form1denglu.main.qiyonglingkou == "1" &&
                            Form1denglu.main.gongshikouzhong == "%")
                        {
                            textBox5.Text = row[0].ToString();
                        }

                        shoufei = row[1].ToString();
                        cmd = row[2].ToString();
                    }
                }
                catch
                {
                }

                // "代磅收费" overrides the product price with the bilishoufei rate and clears the flat
                // spec amount. The fee is reset only when the net weight in label23 is empty or
                // zero.
                if (comboBox4.Text.Trim() == "代磅收费")
                {
                    textBox4.Text = Form1denglu.main.bilishoufei.ToString();   //设置单价
                    chexingjine = 0;
                    chexingjianse = false;

                    try
                    {
                        if (label23.Text.Trim().Length == 0 || Double.Parse(label23.Text.Trim()) == 0)
                        {
                            textBox9.Text = "0";
                        }
                    }
                    catch { }
                }
                else
                {
                    // Precedence order: a remembered price (yiqiandanjia) is reused only when both
                    // the product and the unit match the remembered ones. Otherwise the database
                    // price is used, but only in single-price mode (duodanjia "0"). For example,
                    // with yiqianpinming "A" at 12.5, choosing "A" with the same unit gives 12.5,
                    // and a different unit gives the pinming price. When duodanjia is not "0",
                    // textBox4 is left unchanged.
                    try
                    {
                        if (yiqianpinming.Trim().Length > 0 && yiqiandanjia > 0)
                        {
                            if (comboBox2.Text.Trim() == yiqianpinming.Trim())
                            {
                                if (comboBox3.Text.Trim() == yiqiandanwei.Trim())
                                {
                                    textBox4.Text = yiqiandanjia.ToString();   //设置单价
                                }
                                else if (Form1denglu.main.duodanjia == "0")
                                {
                                    textBox4.Text = shoufei;   //设置单价
                                }
                            }
                            else if (Form1denglu.main.duodanjia == "0")
                            {
                                textBox4.Text = shoufei;   //设置单价
                            }
                        }
                        else if (Form1denglu.main.duodanjia == "0")
                        {
                            textBox4.Text = shoufei;   //设置单价
                        }
                    }
                    catch { }
                }


                try
                {
                    // The product's fangxi value fills the volume box only while that box still
                    // reads exactly "0". fangshu is skipped when the value is "-".
                    if (Form1denglu.main.qiyongfangliang == "1" && textBox11.Text == "0")
                    {
                        textBox11.Text = cmd;
                        if (textBox11.Text.Trim() != "-"){fangshu();}
                    }
                }
                catch { }

                // shoufeipanduan runs first. The price check afterwards only happens if
                // shoufeipanduan does not throw.
                try { shoufeipanduan();
                    try
                    {
                        // A zero price, or one that cannot be parsed (for example, empty), zeroes
                        // the fee and label40. It also resets the window title to "毛重" or "皮重"
                        // depending on maopi.
                        if (Double.Parse(textBox4.Text.Trim()) == 0)
                        {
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
                    }
                    catch
                    {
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
                }
                catch { }
            }
        }

        private void button11_Click_1(object sender, EventArgs e)
        {
            // Opens the unit picker.
            tanchudanwei();
        }

        private void button12_Click(object sender, EventArgs e)
        {
            // Opens the spec picker, the same one comboBox4 opens on click when guigeduodanjia is
            // "1".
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

        private void comboBox4_TextChanged(object sender, EventArgs e)
        {
            // When bei5jin has exactly two characters, spec changes go to bei5butie and the normal
            // pricing logic is skipped.
            if (Form1denglu.main.bei5jin.Length == 2)
            {
                bei5butie();
                return;
            }

            // Pricing runs only while the user is in comboBox4 itself. Programmatic changes made
            // while textBox3 or another control has focus do not re-price.
            if (!textBox3.Focused && comboBox4.Focused)
            {
                chexingjiance();
            }
        }

        /// <summary>
        /// Re-prices after the spec (comboBox4) changes. It handles three cases: a "代磅收费" spec, a
        /// named spec with its own amount or price, and an empty spec. It acts only while
        /// chexingxuan is true.
        /// </summary>
        void chexingjiance()
        {
            if (chexingxuan)
            {
                // Any of the three settings enables the logic. chexingxuan is cleared at the end
                // only when this branch runs.
                if (Form1denglu.main.qiyongchexing == "1" ||
                    Form1denglu.main.zhijiedanjia == "3" ||
                    Form1denglu.main.yunfeixiao != "0")
                {
                    try
                    {
                        if (maopi == "mz" || maopi == "mao")
                        {
                            this.Text = "毛重";
                        }
                        else
                        {
                            this.Text = "皮重";
                        }
                    }
                    catch { }

                    // A non-empty spec is priced from its guige row. An empty spec falls to the
                    // else branch, which restores the freight and product defaults.
                    if (comboBox4.Text.Trim().Length > 0)
                    {
                        // Mirrors the "代磅收费" branch of pinmdanjiashoufei. It also restores the
                        // price label in textBox22, and it runs shoufeipanduan when a net weight
                        // is present instead of leaving the fee alone.
                        if (comboBox4.Text.Trim() == "代磅收费")
                        {
                            textBox22.ForeColor = Color.Black;
                            textBox22.Text = Form1denglu.main.danjianame;

                            textBox4.Text = Form1denglu.main.bilishoufei.ToString();   //设置单价
                            chexingjine = 0;
                            chexingjianse = false;

                            try
                            {
                                if (label23.Text.Trim().Length == 0 || Double.Parse(label23.Text.Trim()) == 0)
                                {
                                    textBox9.Text = "0";
                                }
                                else
                                {
                                    shoufeipanduan();
                                }
                            }
                            catch { }

                        }
                        else
                        {
                            //查询规格对应的金额
                            if (Form1denglu.main.qiyongchexing == "1")
                            {
                                try
                                {
                                    // Reads the spec's flat amount (jine) and its freight amount
                                    // (yunfeijine) by exact name. If several rows match, the last
                                    // row's values remain.
                                    string sql5 = "select jine,yunfeijine from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";

                                    DataTable dt5 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql5);
                                    foreach (DataRow row in dt5.Rows)
                                    {
                                        chexingjine = Double.Parse(row[0].ToString());
                                        label39.Text = chexingjine.ToString();                                     

                                        //用户端一次性选择的时候需要判断下
                                        if (Form1denglu.main.yunfeixiao == "1")
                                        {
                                            // In freight mode "1", the spec's freight applies when
                                            // there was no original freight (yuanlaiyunfei "0") or
                                            // when the spec was just chosen.
                                            if (yuanlaiyunfei == "0" || chexingxuan == true)
                                            {
                                                yunfeijine = Double.Parse(row[1].ToString());
                                                textBox39.Text = yunfeijine.ToString();

                                                // A positive spec freight replaces the per-unit
                                                // freight rate. It zeroes textBox37 and textBox41
                                                // and puts the amount in textBox48. Otherwise, when
                                                // yunfeinei is "0", the default rate is restored and
                                                // sunhao recomputes from it.
                                                if (yunfeijine>0)
                                                {
                                                    textBox37.Text ="0";  //加入车型收费选择了时候，清掉运输单价
                                                    textBox41.Text ="0";

                                                    textBox48.Text = yunfeijine.ToString();
                                                }
                                                else if (Form1denglu.main.yunfeinei == "0")
                                                {
                                                    textBox37.Text = Form1denglu.main.morenyunjia;

                                                    sunhao();
                                                }
                                            }
                                        }
                                        else if (Form1denglu.main.yunfeixiao == "2")
                                        {
                                            // In freight mode "2", the spec's freight amount is
                                            // used directly as the freight rate in textBox37.
                                            textBox37.Text = row[1].ToString();
                                        }
                                    }
                                }
                                catch
                                {
                                    // A failed query or an unparsable jine (for example, an empty
                                    // column) leaves no flat amount, so the code below takes the
                                    // per-unit price path.
                                    chexingjine = 0;
                                }

                                // A positive flat amount replaces weight-based pricing. For
                                // example, jine 50 sets the price to "0" and the fee to "50".
                                if (chexingjine > 0)
                                {
                                    textBox4.Text = "0";
                                    textBox9.Text = chexingjine.ToString();
                                    chexingjianse = true;

                                    textBox22.ForeColor = Color.Black;
                                    textBox22.Text = Form1denglu.main.danjianame;
                                }
                                else
                                {
                                    // With no flat amount, the fee is reset when there is no net
                                    // weight. The price then comes from the customer-linked price
                                    // when kehuliandanjia is "1", and from the product otherwise.
                                    chexingjine = 0;
                                    chexingjianse = true;

                                    if (label23.Text.Trim().Length == 0 || Double.Parse(label23.Text.Trim()) == 0)
                                    {
                                        textBox9.Text = "0";
                                    }

                                    if (Form1denglu.main.kehuliandanjia == "1")
                                    {
                                         chakehuguanlian();
                                    }
                                    else
                                    {
                                        pinmdanjiashoufei();
                                    }
                                }

                                // Runs after either branch, so the fee reflects whatever price or
                                // amount was just set.
                                shoufeipanduan();
                            }
                            else if (Form1denglu.main.zhijiedanjia == "3" &&
                                     Form1denglu.main.guigeduodanjia == "0" &&
                                     textBox22.Text != "订价") //之前如果手动调价，这里就不用重设调价
                            {
                                // Reached only when spec-based unit prices are on (zhijiedanjia
                                // "3", guigeduodanjia "0") and the price is not a customer "订价".
                                // The price is taken from guige.danjia. If the lookup or parse
                                // fails, danjiaV stays 0, so the price becomes "0".
                                if (Form1denglu.main.bei5jin.Length == 1)
                                {
                                    chexingjine = 0;

                                    double danjiaV = 0;

                                    try
                                    {
                                        string sqla = "select danjia from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";

                                       
                                        danjiaV = Double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sqla).ToString());
                                    }
                                    catch
                                    {
                                        chexingjine = 0;
                                    }

                                    textBox4.Text = danjiaV.ToString();                                   
                                    shoufeipanduan();
                                }
                            }                         
                            else if (Form1denglu.main.yunfeixiao == "1")
                            { 
                               // Same freight rules as the flat-amount path, but the yunfeijine
                               // column is read as a single scalar. Any failure sets yunfeijine to
                               // 0 and leaves the text boxes as they were.
                               if(yuanlaiyunfei == "0" || chexingxuan == true)
                               {
                                   try
                                   {
                                       string sql4 = "select yunfeijine from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";

                                    
                                       yunfeijine =Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql4));
                                       textBox39.Text = yunfeijine.ToString();

                                       if (yunfeijine > 0)
                                       {
                                           textBox37.Text = "0"; //加入车型收费选择了时候，清掉运输单价
                                           textBox41.Text = "0";

                                           textBox48.Text = yunfeijine.ToString();
                                       }
                                       else if (Form1denglu.main.yunfeinei == "0")
                                       {
                                           textBox37.Text = Form1denglu.main.morenyunjia;

                                           sunhao();
                                       }
                                   }
                                   catch
                                   {
                                       yunfeijine = 0;
                                   }
                               }                  
                            }
                            else if (Form1denglu.main.yunfeixiao == "2")
                            {
                                // In freight mode "2", the freight rate is refreshed only when the
                                // spec has just been chosen.
                                if (chexingxuan == true)
                                {
                                    try
                                    {
                                        string sql4 = "select yunfeijine from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
                                        textBox37.Text = Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql4)).ToString();
                                    }
                                    catch{}
                                }
                            }
                            else if (textBox22.Text != "订价" && 
                                Form1denglu.main.qiyongdanjia == "1"
                                    && Form1denglu.main.zhijiedanjia == "0" && yiqiandanjia <= 0)
                            {
                                // This fallback applies only when no customer "订价" is shown,
                                // direct pricing is off (zhijiedanjia "0") and there is no
                                // remembered price. The configured default price is used.
                                textBox4.Text = Form1denglu.main.morendanjia.ToString();   //设置单价，选择客户后 不再 设置费用0
                            }
                        }
                    }
                    else
                    {
                        // An empty spec clears fengding. The freight falls back to the original
                        // value when one exists (yuanlaiyunfei not "0"); otherwise it is cleared
                        // and the default rate is restored.
                        fengding = 0;

                        if (Form1denglu.main.yunfeixiao == "1")
                        {
                            if (yuanlaiyunfei == "0")
                            {
                                yunfeijine = 0;
                                textBox39.Text = "0";
                                if (Form1denglu.main.yunfeinei == "0")
                                {
                                    textBox37.Text = Form1denglu.main.morenyunjia;

                                    sunhao();
                                }
                            }
                            else
                            {                                
                                textBox39.Text = yuanlaiyunfei;
                            }
                        }
                        else if (Form1denglu.main.yunfeixiao == "2")
                        {
                            textBox37.Text = Form1denglu.main.morenyunjia;
                        }

                        chexingjine = 0;

                        // cishusiji limits the re-pricing for an empty spec to one pass. The first
                        // pass raises it from 0 to 1, and later passes skip this block until
                        // clicking comboBox3 resets it.
                        if (comboBox4.Text.Trim().Length == 0 && cishusiji < 1)
                        {
                           
                            cishusiji++;

                            // Precedence: customer-linked price first (with the fee zeroed
                            // beforehand), then the product price, then a plain recalculation when
                            // a net weight text exists. Without a net weight, the fee is set to
                            // "0".
                            if (Form1denglu.main.kehuliandanjia == "1")
                            {
                                textBox9.Text = "0";
                                chakehuguanlian();
                            }
                            else if (Form1denglu.main.qiyongdanjia == "1")
                            {
                                pinmdanjiashoufei();
                            }
                            else if (label23.Text.Length > 0)
                            {
                                shoufeipanduan();
                            }
                            else
                            {
                                textBox9.Text = "0";
                            }
                        }

                        if (textBox22.Text != "订价" && Form1denglu.main.qiyongdanjia == "1"
                                && Form1denglu.main.zhijiedanjia == "0" && yiqiandanjia <= 0)
                        {
                            textBox4.Text = Form1denglu.main.morendanjia.ToString();   //设置单价，选择客户后 不再 设置费用0
                        }
                    }

                    // Clearing the flag stops later text changes from re-pricing until chexingxuan
                    // is set true again.
                    chexingxuan = false;
                }
            }
        }

        /// <summary>
        /// While either save button is enabled, clicking a field that reads "0" empties it, so
        /// typing replaces the zero instead of appending to it.
        /// </summary>
        private void textBox5_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox5.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox5.Text = "";
                    }
                }
            }
            catch { }
        }

        private void textBox4_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox4.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox4.Text = "";
                    }
                }

                // Sets the IME mode on every click, whether or not the field was cleared.
                textBox4.ImeMode = ImeMode.Hangul;
            }
            catch { }
        }

        private void textBox9_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox9.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox9.Text = "";
                    }
                }
            }
            catch { }
        }

        private void textBox11_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox11.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox11.Text = "";
                    }
                }
            }
            catch { }
        }

        private void textBox12_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox12.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox12.Text = "";
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// In multi-price product mode (qiyongdanjia "1", zhijiedanjia "2", duodanjia "1"),
        /// clicking the product box opens the product picker.
        /// </summary>
        private void comboBox2_MouseClick_1(object sender, MouseEventArgs e)
        {
            comboBox2.ImeMode = ImeMode.Hangul;
            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "2" && Form1denglu.main.duodanjia == "1")
            {
                tanchupinming();
            }
        }

        private void comboBox3_MouseClick(object sender, MouseEventArgs e)
        {
            // Resetting cishusiji allows chexingjiance to re-price for an empty spec once more.
            cishusiji = 0;
            comboBox3.ImeMode = ImeMode.Hangul;
        }

        private void comboBox4_MouseClick(object sender, MouseEventArgs e)
        {
            comboBox4.ImeMode = ImeMode.Hangul;
            // When each spec has several prices, clicking the spec box opens the spec picker
            // instead of leaving free entry.
            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.guigeduodanjia == "1")
            {
                tanchuguige();
            }
        }

        private void comboBox5_MouseClick(object sender, MouseEventArgs e)
        {
            comboBox5.ImeMode = ImeMode.Hangul;
        }

        private void comboBox6_MouseClick(object sender, MouseEventArgs e)
        {
            comboBox6.ImeMode = ImeMode.Hangul;
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            string fs = "";
            Fenggeshezhi fenggeshezhi = new Fenggeshezhi();
            // The string passed by reference is not read afterwards. fengfengge runs after the
            // dialog closes to apply the settings.
            fenggeshezhi.ShowDialog(this, ref fs);
            fengfengge();
        }

        private void checkBox2_MouseHover(object sender, EventArgs e)
        {
            // The tooltip direction follows the checkbox caption. It is assembled from the
            // configurable names on main for net, gross and tare weight.
            if (checkBox2.Text == "作为下次" + Form1denglu.main.pizhongname)
            {
                toolTip3.SetToolTip(checkBox2, "保存" + Form1denglu.main.jingzhongname + "的同时　将本次" + Form1denglu.main.maozhongname + "做为下次" + Form1denglu.main.pizhongname);
            }
            else
            {
                toolTip3.SetToolTip(checkBox2, "保存" + Form1denglu.main.jingzhongname + "的同时　将本次" + Form1denglu.main.pizhongname + "做为下次" + Form1denglu.main.maozhongname);
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Checking checkBox1 unchecks the other two, so at most one of the three stays checked
            // this way. Focus goes to textBox3 while it holds at most one character, and to
            // button4 otherwise.
            if (checkBox1.Checked)
            {
                checkBox2.Checked = false;
                checkBox3.Checked = false;
                if (textBox3.TextLength <= 1)
                {
                    textBox3.Focus();
                }
                else
                {
                    button4.Focus();
                }
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // The calculator is launched only when no process named "calc" is running, using a
                // fixed system32 path. Any failure is ignored.
                Process[] instance = Process.GetProcessesByName("calc");
                if (instance.Length <= 0)
                {    //应用程序未启动  
                    ShellExecute(IntPtr.Zero, new StringBuilder("Open"), new StringBuilder(@"C:\WINDOWS\system32\calc.exe"), new StringBuilder(""), new StringBuilder(""), 1);
                }
            }
            catch { }
        }
 
        private void comboBox2_KeyUp(object sender, KeyEventArgs e)
        {
            comboBox2.ImeMode = ImeMode.Hangul;
        }

        private void button15_Click(object sender, EventArgs e)
        {
            try
            {
                // Card state is cleared first: the card is disposed, the card number is blanked
                // and any card picture is hidden.
                DisposeCard();
                 lab_kahao.Text=string .Empty ;
                if (pictureBox2.Image != null)
                {
                    this.pictureBox2.Image = null;
                    pictureBox2.Visible = false;
                }
            }
            catch 
            {
            }

            try
            {
                string daihao = "";
                // The dialog returns the plate through the ref string. When qiyongshengfenzimu is
                // "1", the first character goes into chehaoBox and the rest into textBox3.
                Shoudongzhipi shoudongzhipi = new Shoudongzhipi("调用");

                 
                shoudongzhipi.ShowDialog(this, ref daihao);

                if (Form1denglu.main.qiyongshengfenzimu == "1")
                {
                    // An empty result throws here. The exception is caught, so shuruchehao and the
                    // "鄂内转" check are skipped, but the reconnection block below still runs.
                    chehaoBox.Text = daihao.Substring(0, 1);
                    textBox3.Text = daihao.Substring(1);
                }
                else
                {
                    textBox3.Text = daihao; 
                }
                shuruchehao();


                if (daihao.Contains("鄂内转"))
                {
                    // Plates containing "鄂内转" get textBox5 set to "8".
                    textBox5.Text = "8";
                }
            }
            catch { }

            try
            {
                // Reconnects according to qiyongneidao, with one call each for "55", "44" and
                // "33". Any other value does nothing, and errors are ignored.
                if (Form1denglu.main.qiyongneidao == "55")
                {
                    Form1denglu.main.putianlianjie();
                }
                else if (Form1denglu.main.qiyongneidao == "44")
                {
                    Form1denglu.main.xinzhongxinchushi();
                }
                else if (Form1denglu.main.qiyongneidao == "33")
                {
                    Form1denglu.main.lianjie();
                }
            }
            catch { }
        }

        /// <summary>
        /// Copies the new weight into label22, sets the weight labels' visibility, and recomputes
        /// net weight and the values derived from it whenever textBox1 is non-empty.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (textBox1.Text.Length > 0)
            {
                label22.Text = textBox1.Text;           //第二次称重中心时产生，第一次称重中心时，毛重或皮重磅房重量会掉下去

                if (Form1denglu.main.qiyongshurupizhong == "1")
                {
                    label22.Visible = false;
                }
                else
                {
                    label22.Visible = true;
                }

                // bei1cinei is compared as an integer, unlike the string settings. At 44, the
                // label set shown depends on whether a record number exists and which save button
                // is enabled.
                if (Form1denglu.main.bei1cinei == 44)
                {
                    label22.Visible = false;

                    if (liushuihaol.Text.Trim().Length > 0 && !button4.Enabled && !button5.Enabled)
                    {
                        label21.Visible = true;
                        label22.Visible = true;
                        label23.Visible = true;

                        if (Form1denglu.main.qiyonglingkou != "0")
                        {
                            label38.Visible = true;
                        }
                    }
                    else if (liushuihaol.Text.Trim().Length > 0 && button4.Enabled && maopi == "mz")
                    {
                        label22.Visible = true;

                        label21.Visible = false;
                        label23.Visible = false;
                        label38.Visible = false;
                    }

                    // When zhuanhuanguo is set, label21 is shown in place of label22.
                    if (zhuanhuanguo && label22.Visible)
                    {
                        label21.Visible = true;
                        label22.Visible = false;
                    }
                }

                try
                {
                    // Net weight is computed only when textBox8 and textBox1 are both positive
                    // numbers. It is textBox8 minus textBox1.
                    if (textBox8.Text.Length > 0 && Double.Parse(textBox8.Text) > 0 &&
                    textBox1.Text.Length > 0 && Double.Parse(textBox1.Text) > 0)
                    {
                        double jingzhong = Double.Parse(textBox8.Text) - Double.Parse(textBox1.Text);

                        // In "kg" mode the raw difference is shown, for example 35200 - 12700
                        // gives "22500". Otherwise it is formatted to zhongliangweishu decimals,
                        // and a trailing ".00" is removed. For example, 30.5 - 10.5 with two
                        // decimals gives "20.00", shown as "20", while three decimals keep
                        // "20.000".
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            label23.Text = jingzhong.ToString();
                        }
                        else
                        {
                            string jingzhongText = jingzhong.ToString("f" + Form1denglu.main.zhongliangweishu);
                            label23.Text = jingzhongText.EndsWith(".00") ? jingzhongText.Substring(0, jingzhongText.Length - 3) : jingzhongText;
                        }

                        // The derived steps run in order: shizhong, then the fee (errors ignored),
                        // volume when enabled, and finally sunhao. A parse failure anywhere skips
                        // the rest.
                        shizhong(Double .Parse (label23.Text ));

                        try { shoufeipanduan(); }
                        catch { }

                        if (Form1denglu.main.qiyongfangliang == "1")
                        {
                            fangshu();
                        }
                        sunhao();
                    }
                }
                catch { }

               
            }
        }

        /// <summary>
        /// Unlike the other fields, this clears a "0" on click whatever the save buttons' state.
        /// </summary>
        private void textBox2_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox2.Text.Trim() == "0")
                {
                    textBox2.Text = "";
                }
 
            }
            catch { }
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                float fValue;
                // Same validation as textBox12: non-numeric text, and text longer than one
                // character starting with '.', is cleared.
                if (!float.TryParse(textBox2.Text, out fValue) ||
                    (textBox2.Text.Trim().Length > 1 && textBox2.Text[0] == '.'))
                {
                    textBox2.Text = "";
                }

                 
            }
            catch { }
        }

        private void textBox2_KeyUp(object sender, KeyEventArgs e)
        {
            // Acts only once a positive net weight exists. An empty textBox5 is set to "0" before
            // queding runs, and queding is skipped when tihuanguo is set.
            if (label23.Text.Trim().Length > 0 && Double.Parse(label23.Text.Trim() ) > 0)    {

                if (textBox5.Text.Trim().Length == 0)
                {
                    textBox5.Text = "0";
                }

                if (!tihuanguo)
                {
                    queding();
                }

                // Focus and the caret are put back at the end of textBox2, so typing continues
                // where it left off after queding.
                textBox2.Focus();
                textBox2.ImeMode = ImeMode.Hangul;
                textBox2.SelectionStart = textBox2.Text.Length;
            }
        }

        private void comboBox2_KeyDown(object sender, KeyEventArgs e)
        {
            // When pinmingtanchu is "1", pressing Enter replaces a shortcut code (zhujifu) with
            // the product's full name. A code with no match leaves the typed text, because
            // Convert.ToString turns a null result into an empty string.
            if (Form1denglu.main.pinmingtanchu == "1")
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (comboBox2.Text.Trim().Length > 0)
                    {
                        //用拼音带出产品名的规范写法

                        string pinmingname = "";

                        try
                        {
                            string sql = "select pinmingname from pinming where zhujifu ='" + comboBox2.Text.Trim().Replace("'", "''") + "' ";
                            pinmingname = Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql));
                            if (pinmingname.Trim().Length > 0)
                            {
                                comboBox2.Text = pinmingname;
                                comboBox2.Focus();
                                comboBox2.SelectionStart = comboBox2.Text.Trim().Length;
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Enter on an empty box moves on to whichever save button is enabled.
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
            }
            else
            {
                if (e.KeyCode == Keys.Enter)
                {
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
        }

        private void comboBox3_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.danweitanchu == "1")
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // When bei6jin is "11", a lookup needs more than nine characters. Otherwise
                    // any non-empty text is looked up.
                    if ((Form1denglu.main.bei6jin == "11" && comboBox3.Text.Trim().Length > 9) ||
                       (Form1denglu.main.bei6jin != "11" && comboBox3.Text.Trim().Length > 0))
                    {
                        string danweiname = "";

                        try
                        {
                            // Column order matters: the row indexes below depend on it. The
                            // columns are name, liushui, guige, bei1 to bei3, six pin/dan pairs,
                            // then bei4 and bei5.
                            string sql = "select danweiname,liushui,guige,bei1,bei2,bei3,pin1,dan1,pin2,dan2,pin3,dan3,pin4,dan4,pin5,dan5,pin6,dan6,bei4,bei5 from danwei where zhujifu ='" + comboBox3.Text.Trim().Replace("'", "''") + "' ";

                            DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                            foreach (DataRow row in dataTable.Rows)
                            {
                                danweiname = row[0].ToString();
                                comboBox3.Text = danweiname;

                                if (Form1denglu.main.qiyongyucunkuan == "1")
                                {
                                    yucunliushui = row[1].ToString();

                                    // The price and fee fields are hidden when the customer has a
                                    // liushui value longer than two characters, erhao is "44", and
                                    // the user is not "管理员". Otherwise they are shown again.
                                    if (yucunliushui.Length > 2 && Form1denglu.main.erhao == "44" && Form1denglu.main.name != "管理员")
                                    {
                                        textBox22.Visible = false;
                                        textBox4.Visible = false;
                                        label35.Visible = false;
                                        textBox23.Visible = false;
                                        textBox9.Visible = false;
                                        label43.Visible = false;
                                    }
                                    else
                                    {
                                        textBox22.Visible = true;
                                        textBox4.Visible = true;
                                        label35.Visible = true;
                                        textBox23.Visible = true;
                                        textBox9.Visible = true;
                                        label43.Visible = true;
                                    }
                                }

                                if (Form1denglu.main.guanlianguige == "1")
                                {
                                    // Linked spec and remark values are copied with underscores
                                    // removed, and only when the matching guanlian setting is "1".
                                    comboBox4.Text = row[2].ToString().Replace("_", ""); ;
                                }

                                if (Form1denglu.main.guanlianbei1 == "1")
                                {
                                    comboBox5.Text = row[3].ToString().Replace("_", ""); ;
                                }//备注1获取

                                if (Form1denglu.main.guanlianbei2 == "1")
                                {
                                    comboBox6.Text = row[4].ToString().Replace("_", ""); ;
                                } //备注2获取

                                if (Form1denglu.main.guanlianbei3 == "1")
                                {
                                    comboBox7.Text = row[5].ToString().Replace("_", ""); ;
                                } //备注3获取

                                //客户联动单价
                                if (Form1denglu.main.kehuliandanjia == "1" && chexingjine == 0 && comboBox2.Text.Length >0)
                                {
                                    // The product is compared with the six pin columns in order,
                                    // and the first match sets the price to its paired dan column
                                    // and marks textBox22 "订价" in dark red. For example, a match
                                    // on pin3 uses dan3. With no match, the normal price label is
                                    // restored.
                                    if (comboBox2.Text == row[6].ToString())
                                    {
                                        textBox22.ForeColor = Color.DarkRed;
                                        textBox22.Text = "订价";
                                        textBox4.Text = row[7].ToString();
                                    }
                                    else if (comboBox2.Text == row[8].ToString())
                                    {
                                        textBox22.ForeColor = Color.DarkRed;
                                        textBox22.Text = "订价";
                                        textBox4.Text = row[9].ToString();
                                    }
                                    else if (comboBox2.Text == row[10].ToString())
                                    {
                                        textBox22.ForeColor = Color.DarkRed;
                                        textBox22.Text = "订价";
                                        textBox4.Text = row[11].ToString();
                                    }
                                    else if (comboBox2.Text == row[12].ToString())
                                    {
                                        textBox22.ForeColor = Color.DarkRed;
                                        textBox22.Text = "订价";
                                        textBox4.Text = row[13].ToString();
                                    }
                                    else if (comboBox2.Text == row[14].ToString())
                                    {
                                        textBox22.ForeColor = Color.DarkRed;
                                        textBox22.Text = "订价";
                                        textBox4.Text = row[15].ToString();
                                    }
                                    else if (comboBox2.Text == row[16].ToString())
                                    {
                                        textBox22.ForeColor = Color.DarkRed;
                                        textBox22.Text = "订价";
                                        textBox4.Text = row[17].ToString();
                                    }
                                    else
                                    {
                                        textBox22.ForeColor = Color.Black;
                                        textBox22.Text = Form1denglu.main.danjianame;
                                    }
                                }

                                if (Form1denglu.main.guanlianbei4 == "1")
                                {
                                    comboBox8.Text = row[18].ToString().Replace("_", ""); ;
                                }

                                if (Form1denglu.main.guanlianbei5 == "1")
                                {
                                    comboBox9.Text = row[19].ToString().Replace("_", ""); ;
                                }
                            }
                        }
                        catch
                        {
                        }

                        // After the lookup, focus moves to a save button only when the name is
                        // longer than four characters. Shorter text keeps focus in the box.
                        if (comboBox3.Text.Trim().Length > 4)
                        {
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
                    else
                    {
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
            }
            else
            {
                if ((e.KeyCode == Keys.Enter))
                {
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
        }

        /// <summary>
        /// When guigetanchu is "1", pressing Enter resolves a spec code. It applies the spec's
        /// freight and flat amount directly, without the chexingxuan and yuanlaiyunfei checks used
        /// in chexingjiance.
        /// </summary>
        private void comboBox4_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.guigetanchu == "1")
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (comboBox4.Text.Trim().Length > 0)
                    {
                        //用拼音带出产品名的规范写法
                        string guigename = "";

                        try
                        {
                            // Selects name, yunfeijine and jine, so row[1] is the freight amount
                            // and row[2] is the flat amount. A parse failure on either skips the
                            // rest of that row and any later rows.
                            string sql = "select name,yunfeijine,jine from guige where zhujifu ='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";

                            DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                            foreach (DataRow row in dataTable.Rows)
                            {
                                guigename = row[0].ToString();
                                comboBox4.Text = guigename;

                                //查询规格对应的运费
                                if (Form1denglu.main.yunfeixiao == "1")
                                {
                                    yunfeijine = double.Parse(row[1].ToString());
                                    textBox39.Text = yunfeijine.ToString();

                                    // A positive freight amount replaces the freight rate.
                                    // Otherwise, when yunfeinei is "0", the default rate is
                                    // restored and sunhao recomputes from it.
                                    if (yunfeijine > 0)
                                    {
                                        textBox37.Text = "0"; //加入车型收费选择了时候，清掉运输单价
                                        textBox41.Text = "0";

                                        textBox48.Text = yunfeijine.ToString();
                                    }
                                    else if (Form1denglu.main.yunfeinei == "0")
                                    {
                                        textBox37.Text = Form1denglu.main.morenyunjia;

                                        sunhao();
                                    }
                                }
                                else if (Form1denglu.main.yunfeixiao == "2")
                                {
                                    textBox37.Text = row[1].ToString();
                                }

                               

                                //查询规格对应的金额
                                if (Form1denglu.main.qiyongchexing == "1")
                                {
                                    chexingjine = Double.Parse(row[2].ToString());
                                    label39.Text = chexingjine.ToString();

                                    // A positive flat amount becomes the fee with a zero price.
                                    // Otherwise the price is re-derived from the customer link or
                                    // the product.
                                    if (chexingjine > 0)
                                    {
                                        textBox4.Text = "0";
                                        textBox9.Text = chexingjine.ToString();
                                        chexingjianse = true;

                                        textBox22.ForeColor = Color.Black;
                                        textBox22.Text = Form1denglu.main.danjianame;
                                    }
                                    else
                                    {
                                        chexingjine = 0;
                                        chexingjianse = true;

                                        if (label23.Text.Trim().Length == 0 || Double.Parse(label23.Text.Trim()) == 0)
                                        {
                                            textBox9.Text = "0";
                                        }

                                        //湖南要判断给单价
                                        if (Form1denglu.main.kehuliandanjia == "1")
                                        {
                                            chakehuguanlian();
                                        }
                                        else
                                        {
                                            pinmdanjiashoufei();
                                        }
                                    }
                                }

                                // After a match, focus stays in the spec box with the caret at the
                                // end, instead of moving to a save button.
                                comboBox4.Focus();
                                comboBox4.SelectionStart = comboBox4.Text.Trim().Length;
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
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
            }
            else
            {
                if (e.KeyCode == Keys.Enter)
                {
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
        }

        private void comboBox5_KeyDown(object sender, KeyEventArgs e)
        {
            // Same shortcut resolution as the product box, but it reads name from the bei1 table.
            if (Form1denglu.main.bei1tanchu == "1")
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (comboBox5.Text.Trim().Length > 0)
                    {
                        //用拼音带出产品名的规范写法
                        string bei1name = "";

                        try
                        {
                            string sql = "select name from bei1 where zhujifu ='" + comboBox5.Text.Trim().Replace("'", "''") + "' ";
                            bei1name = Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql));

                            if (bei1name.Trim().Length > 0)
                            {
                                comboBox5.Text = bei1name;
                                comboBox5.Focus();
                                comboBox5.SelectionStart = comboBox5.Text.Trim().Length;
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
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
            }
            else
            {
                if (e.KeyCode == Keys.Enter)
                {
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
        }

        private void comboBox6_KeyDown(object sender, KeyEventArgs e)
        {
            // Same shortcut resolution, but the bei2 table's column is bei2name rather than name.
            if (Form1denglu.main.bei2tanchu == "1")
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (comboBox6.Text.Trim().Length > 0)
                    {
                        //用拼音带出产品名的规范写法
                        string bei2name = "";

                        try
                        {
                            string sql = "select bei2name from bei2 where zhujifu ='" + comboBox6.Text.Trim().Replace("'", "''") + "' ";
                            bei2name = Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql));

                            if (bei2name.Trim().Length > 0)
                            {
                                comboBox6.Text = bei2name;
                                comboBox6.Focus();
                                comboBox6.SelectionStart = comboBox6.Text.Trim().Length;
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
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
            }
            else
            {
                if (e.KeyCode == Keys.Enter)
                {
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
        }
    }

}
