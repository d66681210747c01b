/*
 * Drives the pricing and weighing fields of the Ellanor123 form: it colours the input controls,
 * checks numeric entries, and recomputes unit price, per-vehicle charge, freight and net weight as
 * the user edits fields. Prices come from the pinming, guige and danwei tables through
 * AccessHelper, queried by typed names or zhujifu codes, and the Form1denglu.main string flags
 * decide which lookup applies. The handlers share form fields such as chexingjine, chexingjianse,
 * chexingxuan, yiqianpinming, yiqiandanjia, previousUnit, maopi, cishusiji, yunfeijine and
 * originalFreight. A value set in one handler changes what the next one does. For example,
 * chexingjiance runs only while chexingxuan is true and clears it when done, and the once-only
 * recalculation for an empty size waits until comboBox3_MouseClick resets cishusiji.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO.Ports;

namespace JALBELIO
{
    public partial class Ellanor123 : ImeForm
    {
        /// <summary>
        /// Sets the font colour of the data-entry controls from the configured ziR/ziG/ziB
        /// components and gives a second group of boxes and panel4 one fixed background. If
        /// anything in the try block throws, the catch gives a smaller set of controls a fixed blue
        /// and sets no backgrounds, so controls such as textBox43 or comboBox11 keep the colour
        /// they already had.
        /// </summary>
        private void shezhiyanse()
        {
            try
            {
                // Color.FromArgb throws ArgumentException when any component is outside 0–255, so
                // one bad configured value sends control to the fallback colours in the catch.
                Color ziti = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                chehaoBox.ForeColor = ziti;
                textBox3.ForeColor = ziti;
                comboBox2.ForeColor = ziti;
                comboBox3.ForeColor = ziti;
                comboBox4.ForeColor = ziti;
                textBox4.ForeColor = ziti;
                comboBox5.ForeColor = ziti;
                textBox2.ForeColor = ziti;
                textBox5.ForeColor = ziti;
                comboBox6.ForeColor = ziti;
                comboBox7.ForeColor = ziti;
                comboBox8.ForeColor = ziti;
                comboBox9.ForeColor = ziti;
                textBox43.ForeColor = ziti;
                textBox48.ForeColor = ziti;
                textBox41.ForeColor = ziti;
                textBox37.ForeColor = ziti;
                textBox39.ForeColor = ziti;
                textBox11.ForeColor = ziti;
                textBox12.ForeColor = ziti;
                comboBox1.ForeColor = ziti;
                textBox9.ForeColor = ziti;
                textBox10.ForeColor = ziti;
                textBox1.ForeColor = ziti;
                textBox6.ForeColor = ziti;
                textBox7.ForeColor = ziti;
                textBox8.ForeColor = ziti;
                textBox9.ForeColor = ziti;
                textBox51.ForeColor = ziti;
                comboBox11.ForeColor = ziti;
                comboBox12.ForeColor = ziti;
                textBox46.ForeColor = ziti;
                textBox53.ForeColor = ziti;
                textBox55.ForeColor = ziti;
                textBox59.ForeColor = ziti;
                textBox63.ForeColor = ziti;
                textBox58.ForeColor = ziti;
                textBox62.ForeColor = ziti;


                // Every control in this group gets the same literal RGB value, so changing the
                // shade means editing each of these lines.
                textBox52.BackColor = Color.FromArgb(250, 251, 211);
                textBox54.BackColor = Color.FromArgb(250, 251, 211);
                textBox56.BackColor = Color.FromArgb(250, 251, 211);
                textBox60.BackColor = Color.FromArgb(250, 251, 211);
                textBox57.BackColor = Color.FromArgb(250, 251, 211);
                textBox61.BackColor = Color.FromArgb(250, 251, 211);
                textBox24.BackColor = Color.FromArgb(250, 251, 211);
                textBox18.BackColor = Color.FromArgb(250, 251, 211);
                textBox17.BackColor = Color.FromArgb(250, 251, 211);
                textBox19.BackColor = Color.FromArgb(250, 251, 211);
                textBox20.BackColor = Color.FromArgb(250, 251, 211);
                textBox21.BackColor = Color.FromArgb(250, 251, 211);
                textBox31.BackColor = Color.FromArgb(250, 251, 211);
                textBox32.BackColor = Color.FromArgb(250, 251, 211);
                textBox33.BackColor = Color.FromArgb(250, 251, 211);
                textBox25.BackColor = Color.FromArgb(250, 251, 211);
                panel4.BackColor = Color.FromArgb(250, 251, 211);
                textBox13.BackColor = Color.FromArgb(250, 251, 211);
                textBox14.BackColor = Color.FromArgb(250, 251, 211);
                textBox15.BackColor = Color.FromArgb(250, 251, 211);
                textBox27.BackColor = Color.FromArgb(250, 251, 211);
                textBox16.BackColor = Color.FromArgb(250, 251, 211);
                textBox22.BackColor = Color.FromArgb(250, 251, 211);
                textBox23.BackColor = Color.FromArgb(250, 251, 211);
                textBox28.BackColor = Color.FromArgb(250, 251, 211);
                textBox29.BackColor = Color.FromArgb(250, 251, 211);
                textBox30.BackColor = Color.FromArgb(250, 251, 211);
                textBox36.BackColor = Color.FromArgb(250, 251, 211);
                textBox38.BackColor = Color.FromArgb(250, 251, 211);
                textBox40.BackColor = Color.FromArgb(250, 251, 211);
                textBox42.BackColor = Color.FromArgb(250, 251, 211);
                textBox50.BackColor = Color.FromArgb(250, 251, 211);
                textBox45.BackColor = Color.FromArgb(250, 251, 211);
            }
            catch
            {
                // Runs after a failure at any point in the try block, so foreground colours
                // already set there may be overwritten with this blue.
                Color ziti = Color.FromArgb(11, 96, 210);
                textBox8.ForeColor = ziti;
                chehaoBox.ForeColor = ziti;
                textBox3.ForeColor = ziti;
                comboBox2.ForeColor = ziti;
                comboBox3.ForeColor = ziti;
                comboBox4.ForeColor = ziti;
                textBox4.ForeColor = ziti;
                comboBox5.ForeColor = ziti;
                textBox11.ForeColor = ziti;
                textBox12.ForeColor = ziti;
                textBox5.ForeColor = ziti;
                comboBox6.ForeColor = ziti;
                textBox2.ForeColor = ziti;
                comboBox1.ForeColor = ziti;
                textBox6.ForeColor = ziti;
                textBox7.ForeColor = ziti;
                textBox10.ForeColor = ziti;
                textBox9.ForeColor = ziti;
                comboBox7.ForeColor = ziti;
                comboBox8.ForeColor = ziti;
                comboBox9.ForeColor = ziti;
            }
        }

        /// <summary>
        /// Clears textBox12 when it does not parse as a float or when it has more than one
        /// character and starts with '.', so ".5" is removed even though it parses. Under jiluG "1"
        /// it then either calls shoufei(22) or resets the amount.
        /// </summary>
        private void textBox12_TextChanged(object sender, EventArgs e)
        {
            try
            {
                float yyy;
                if (!float.TryParse(textBox12.Text, out yyy))
                {
                    textBox12.Text = "";
                }
                else if (textBox12.Text.Trim().Length > 1 && textBox12.Text[0] == '.')
                {
                    textBox12.Text = "";
                }


                // With jiluG "1", a positive value such as "3" calls shoufei(22). A value of zero
                // or blank zeroes textBox9 only when no per-vehicle amount (chexingjine) is in
                // force, so a size-based charge is not wiped.
                if (Form1denglu.main.jiluG == "1")
                {
                    if (textBox12.Text.Trim().Length > 0 && double.Parse(textBox12.Text.Trim()) > 0)
                    {
                        shoufei(22);
                    }

                    else
                    {
                        if (chexingjine == 0)
                        {
                            textBox9.Text = "0";
                        }

                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Opens the product picker dialog.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            tanchupinming();
        }

        /// <summary>
        /// Fills the unit price for the selected product, and it only acts when qiyongdanjia is "1"
        /// and zhijiedanjia is "2". It reads koulv, pinmingdanjia and fangxi from pinming and
        /// chooses between the "代磅收费" rate, the last-used price and the catalogue price. It may
        /// copy fangxi into textBox11, then calls shoufeipanduan and zeroes the totals when the
        /// final price is zero or not a number.
        /// </summary>
        private void pinmdanjiashoufei()
        {
            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "2")
            {
                string danjia = "";
                string fangxi = "";
                try
                {
                    // Each single quote in the product name is doubled so that it stays part of
                    // the SQL string literal.
                    string sql6 = "select koulv,pinmingdanjia,fangxi from pinming where pinmingname = '" + comboBox2.Text.Trim().Replace("'", "''") + "' ";
                    DataTable dt6 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql6);
                    // When several rows share the name, the last row's values are kept. When none
                    // match, danjia and fangxi stay "" and textBox5 is left unchanged.
                    foreach (DataRow dr6 in dt6.Rows)
                    {

                        if (Form1denglu.main.guanliankoulv == "1" && Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                        {
                            // koulv is copied only when guanliankoulv and qiyonglingkou are both
                            // "1" and gongshikouzhong is "%".
                            textBox5.Text = dr6[0].ToString();
                        }
                        danjia = dr6[1].ToString();
                        fangxi = dr6[2].ToString();


                    }
                }
                catch { }



                // The "代磅收费" size uses the configured bilishoufei rate instead of any product
                // price and cancels a per-vehicle amount. textBox9 is zeroed only when label23 is
                // blank or parses as 0. A non-numeric label23 throws and is swallowed, leaving
                // textBox9 as it was.
                if (comboBox4.Text.Trim() == "代磅收费")
                {
                    textBox4.Text = Form1denglu.main.bilishoufei.ToString();
                    chexingjine = 0;
                    chexingjianse = false;
                    try
                    {
                        if (label23.Text.Trim().Length == 0 || double.Parse(label23.Text.Trim()) == 0)
                        {
                            textBox9.Text = "0";
                        }
                    }
                    catch { }
                }
                else
                {

                    try
                    {
                        // Reuses the previous price only when product and unit both match the last
                        // record. For example, with yiqianpinming "A", yiqiandanjia 3.5, comboBox2
                        // "A" and comboBox3 equal to previousUnit, textBox4 becomes "3.5". Every
                        // other case takes the catalogue danjia, but only when duodanjia is "0".
                        // Otherwise textBox4 keeps whatever it held.
                        if (yiqianpinming.Trim().Length > 0 && yiqiandanjia > 0)
                        {

                            if (comboBox2.Text.Trim() == yiqianpinming.Trim())
                            {
                                if (comboBox3.Text.Trim() == previousUnit.Trim())
                                {
                                    textBox4.Text = yiqiandanjia.ToString();

                                }
                                else
                                {
                                    if (Form1denglu.main.duodanjia == "0")
                                    {
                                        textBox4.Text = danjia;
                                    }
                                }
                            }
                            else
                            {
                                if (Form1denglu.main.duodanjia == "0")
                                {
                                    textBox4.Text = danjia;
                                }
                            }

                        }
                        else
                        {
                            if (Form1denglu.main.duodanjia == "0")
                            {
                                textBox4.Text = danjia;
                            }
                        }




                    }
                    catch { }

                }

                try
                {
                    // fangxi is copied only while textBox11 is exactly "0", so a value the user
                    // entered is not replaced. If the product was not found, fangxi is "", which
                    // is not "-", so fangshu still runs on an empty box.
                    if (Form1denglu.main.qiyongfangliang == "1" && textBox11.Text == "0")
                    {

                        textBox11.Text = fangxi;
                        if (textBox11.Text.Trim() != "-")
                        {
                            fangshu();
                        }
                    }
                }

                catch { }

                try
                {
                    // shoufeipanduan runs before the zero-price check, so when the price is 0 the
                    // check below overrides the textBox9 and label40 totals it may have set.
                    shoufeipanduan();




                    try
                    {
                        // A price of 0 and a price that fails to parse (for example an empty
                        // textBox4) both end in the same reset. The window title is set to "毛重"
                        // when maopi is "mz" or "mao", and to "皮重" for any other value.
                        if (double.Parse(textBox4.Text.Trim()) == 0)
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
                catch
                {

                }
            }
        }

        /// <summary>
        /// Opens the unit picker dialog. The next three handlers do the same for the size, first
        /// remark and second remark pickers.
        /// </summary>
        private void button11_Click_1(object sender, EventArgs e)
        {
            tanchudanwei();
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
        /// With a two-character bei5jin only bei5butie runs. Otherwise chexingjiance runs only
        /// while comboBox4 itself has focus and textBox3 does not, so text set in code while
        /// another control is focused does not trigger a price recalculation.
        /// </summary>
        private void comboBox4_TextChanged(object sender, EventArgs e)
        {
            if (Form1denglu.main.bei5jin.Length == 2)
            {
                bei5butie();
            }
            else
            {
                if (!textBox3.Focused)
                {
                    if (comboBox4.Focused)
                    {
                        chexingjiance();
                    }
                }
            }
        }


        /// <summary>
        /// Recalculates the price, per-vehicle amount and freight after the size in comboBox4
        /// changes. It runs only while chexingxuan is true and clears that flag at the end, so each
        /// time chexingxuan is set it allows one pass. Each branch is chosen by which configuration
        /// flag is set, checked in the order written.
        /// </summary>
        private void chexingjiance()
        {
            if (chexingxuan)
            {
                // Nothing is recalculated unless size pricing (qiyongchexing "1"), size-based unit
                // price (zhijiedanjia "3") or size freight (yunfeixiao not "0") is enabled.
                if (Form1denglu.main.qiyongchexing == "1" || Form1denglu.main.zhijiedanjia == "3" || Form1denglu.main.yunfeixiao != "0")
                {
                    try
                    {
                        // The title is reset from maopi first, in case an earlier zero-price pass
                        // changed it.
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


                    if (comboBox4.Text.Trim().Length > 0)
                    {
                        // The "代磅收费" size sets the label in textBox22 and the bilishoufei rate,
                        // and drops any per-vehicle amount. The total is zeroed when the net
                        // weight is blank or 0, and is otherwise recomputed by shoufeipanduan.
                        if (comboBox4.Text.Trim() == "代磅收费")
                        {
                            textBox22.ForeColor = Color.Black;
                            textBox22.Text = Form1denglu.main.danjianame;
                            textBox4.Text = Form1denglu.main.bilishoufei.ToString();
                            chexingjine = 0;
                            chexingjianse = false;
                            try
                            {
                                if (label23.Text.Trim().Length == 0 || double.Parse(label23.Text.Trim()) == 0)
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

                            if (Form1denglu.main.qiyongchexing == "1")
                            {
                                string sql3 = "";
                                DataTable dt3;

                                try
                                {
                                    // Reads the size's fixed amount (jine) and freight amount
                                    // (yunfeijine). When several rows match, the last one wins. A
                                    // parse failure zeroes chexingjine in the catch but keeps
                                    // anything already written to label39 or the freight boxes.
                                    sql3 = "select jine,yunfeijine from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
                                    dt3 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql3);
                                    foreach (DataRow dr3 in dt3.Rows)
                                    {
                                        chexingjine = double.Parse(dr3[0].ToString());
                                        label39.Text = chexingjine.ToString();

                                        // In freight mode "1", a positive size freight such as 30
                                        // zeroes textBox37 and textBox41 and puts 30 into
                                        // textBox48. A zero freight instead restores the default
                                        // rate morenyunjia and calls sunhao, but only when
                                        // yunfeinei is "0".
                                        if (Form1denglu.main.yunfeixiao == "1")
                                        {
                                            if (originalFreight == "0" || chexingxuan)
                                            {
                                                yunfeijine = double.Parse(dr3[1].ToString());
                                                textBox39.Text = yunfeijine.ToString();
                                                if (yunfeijine > 0)
                                                {
                                                    textBox37.Text = "0";
                                                    textBox41.Text = "0";
                                                    textBox48.Text = yunfeijine.ToString();
                                                }
                                                else
                                                {
                                                    if (Form1denglu.main.yunfeinei == "0")
                                                    {
                                                        textBox37.Text = Form1denglu.main.morenyunjia;
                                                        sunhao();
                                                    }
                                                }
                                            }
                                        }
                                        else if (Form1denglu.main.yunfeixiao == "2")
                                        {
                                            // In freight mode "2" the raw yunfeijine column text
                                            // goes straight into textBox37 without being parsed.
                                            textBox37.Text = dr3[1].ToString();
                                        }

                                    }

                                }
                                catch
                                {
                                    chexingjine = 0;
                                }


                                // A positive size amount replaces per-unit pricing. With jine 50,
                                // the unit price becomes "0" and textBox9 shows "50". A zero
                                // amount falls back to the customer-linked price when
                                // kehuliandanjia is "1", and to the product price otherwise.
                                // chexingjianse is set to true in both cases.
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


                                    if (label23.Text.Trim().Length == 0 || double.Parse(label23.Text.Trim()) == 0)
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

                                // Recomputes the charge after whichever pricing branch ran above.
                                shoufeipanduan();
                            }
                            else if (Form1denglu.main.zhijiedanjia == "3" && Form1denglu.main.guigeduodanjia == "0" && textBox22.Text != "订价")
                            {
                                if (Form1denglu.main.bei5jin.Length == 1)
                                {
                                    chexingjine = 0;

                                    double danjiaxiaoxie = 0;
                                    try
                                    {
                                        string sql23 = "select danjia from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
                                        danjiaxiaoxie = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql23).ToString());

                                    }
                                    catch
                                    {
                                        chexingjine = 0;
                                    }
                                    textBox4.Text = danjiaxiaoxie.ToString();

                                    shoufeipanduan();
                                }
                            }
                            else if (Form1denglu.main.yunfeixiao == "1")
                            {
                                // Freight-only lookup with the same rules as freight mode "1"
                                // above. If it fails, yunfeijine is zeroed and the freight boxes
                                // keep their old values.
                                if (originalFreight == "0" || chexingxuan)
                                {
                                    try
                                    {
                                        string sql6 = "select yunfeijine from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
                                        yunfeijine = Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql6));
                                        textBox39.Text = yunfeijine.ToString();
                                        if (yunfeijine > 0)
                                        {
                                            textBox37.Text = "0";
                                            textBox41.Text = "0";
                                            textBox48.Text = yunfeijine.ToString();
                                        }
                                        else
                                        {
                                            if (Form1denglu.main.yunfeinei == "0")
                                            {
                                                textBox37.Text = Form1denglu.main.morenyunjia;
                                                sunhao();
                                            }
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
                                // Freight mode "2" copies the size's freight amount into
                                // textBox37. Failures are swallowed and the box is left as it was.
                                if (chexingxuan)
                                {
                                    {
                                        try
                                        {
                                            string sql6 = "select yunfeijine from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
                                            double sq17 = Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql6));
                                            textBox37.Text = sq17.ToString();
                                        }
                                        catch { }



                                    }
                                }
                            }
                            else if (textBox22.Text != "订价")
                            {
                                if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "0" && yiqiandanjia <= 0)
                                {
                                    textBox4.Text = Form1denglu.main.morendanjia.ToString();
                                }
                            }






                        }
                    }
                    else
                    {
                        // An empty size clears fengding and the per-vehicle amount and restores
                        // freight. In mode "1", an originalFreight other than "0" is shown again
                        // in textBox39 instead of the default rate.
                        fengding = 0;
                        if (Form1denglu.main.yunfeixiao == "1")
                        {
                            if (originalFreight == "0")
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
                                textBox39.Text = originalFreight;
                            }

                        }
                        else if (Form1denglu.main.yunfeixiao == "2")
                        {
                            textBox37.Text = Form1denglu.main.morenyunjia;
                        }




                        chexingjine = 0;

                        if (comboBox4.Text.Trim().Length == 0)
                        {
                            // cishusiji limits this recalculation to one pass.
                            // comboBox3_MouseClick resets the counter to 0, which allows one more
                            // pass.
                            if (cishusiji < 1)
                            {
                                cishusiji = cishusiji + 1;
                                if (Form1denglu.main.kehuliandanjia == "1")
                                {
                                    textBox9.Text = "0";
                                    chakehuguanlian();
                                }
                                else
                                {
                                    if (Form1denglu.main.qiyongdanjia == "1")
                                    {
                                        pinmdanjiashoufei();
                                    }
                                    else
                                    {
                                        // With neither customer-linked nor product pricing
                                        // enabled, the charge is recomputed only if label23 holds
                                        // any text. Otherwise the total is zeroed.
                                        if (label23.Text.Length > 0)
                                        {
                                            shoufeipanduan();
                                        }
                                        else
                                        {
                                            textBox9.Text = "0";
                                        }
                                    }
                                }
                            }
                        }

                        // The default price is applied here under the same conditions as in the
                        // branch for a non-empty size.
                        if (textBox22.Text != "订价")
                        {
                            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "0" && yiqiandanjia <= 0)
                            {
                                textBox4.Text = Form1denglu.main.morendanjia.ToString();
                            }
                        }
                    }

                    // Cleared so later comboBox4 text changes do nothing until chexingxuan is set
                    // to true again.
                    chexingxuan = false;

                }
            }
        }

        /// <summary>
        /// Clears a "0" in textBox5 on click, so the user can type over it, but only while one of
        /// the save buttons (button4 or button5) is enabled.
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

        /// <summary>
        /// Same clearing rule for the unit price box. It also sets the IME mode on every click,
        /// whatever the text.
        /// </summary>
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
                textBox4.ImeMode = ImeMode.Hangul;
            }
            catch { }

        }

        /// <summary>
        /// Same clearing rule for the amount box textBox9.
        /// </summary>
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

        /// <summary>
        /// Same clearing rule for textBox11, the box that pinmdanjiashoufei fills with fangxi.
        /// </summary>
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

        /// <summary>
        /// Same clearing rule for textBox12.
        /// </summary>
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
        /// Sets the IME mode. When per-product multi-pricing is on (qiyongdanjia "1", zhijiedanjia
        /// "2", duodanjia "1"), it opens the product picker instead of letting the user type.
        /// </summary>
        private void comboBox2_MouseClick_1(object sender, MouseEventArgs e)
        {
            comboBox2.ImeMode = ImeMode.Hangul;

            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "2" && Form1denglu.main.duodanjia == "1")
            {
                tanchupinming();
            }
        }

        /// <summary>
        /// Resetting cishusiji lets the empty-size recalculation in chexingjiance run one more
        /// time.
        /// </summary>
        private void comboBox3_MouseClick(object sender, MouseEventArgs e)
        {
            cishusiji = 0;
            comboBox3.ImeMode = ImeMode.Hangul;
        }

        /// <summary>
        /// When each size can have several prices (guigeduodanjia "1"), clicking opens the size
        /// picker.
        /// </summary>
        private void comboBox4_MouseClick(object sender, MouseEventArgs e)
        {
            comboBox4.ImeMode = ImeMode.Hangul;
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

        /// <summary>
        /// ApplyControlSettings runs after the style dialog closes, so any settings changed there
        /// are applied to this form at once.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            string s = "";
            Fenggeshezhi fenggeshezhi = new Fenggeshezhi();
            fenggeshezhi.ShowDialog(this, ref s);

            ApplyControlSettings();
        }

        /// <summary>
        /// The two tooltip texts differ only in the order of maozhongname and pizhongname, chosen
        /// by whether checkBox2's caption ends with pizhongname.
        /// </summary>
        private void checkBox2_MouseHover(object sender, EventArgs e)
        {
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


            // Checking checkBox1 unchecks checkBox2 and checkBox3. It then moves focus to textBox3
            // when that box has at most one character, and to button4 otherwise.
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


                // If any process named "calc" is already running nothing happens. Otherwise
                // calc.exe is started by full path with show-command 1, and any error is
                // swallowed.
                Process[] lookProcess = Process.GetProcessesByName("calc");
                if (lookProcess.Length > 0)
                {


                }
                else
                {
                    ShellExecute(IntPtr.Zero, new StringBuilder("Open"),
                    new StringBuilder("C:\\WINDOWS\\system32\\calc.exe"),
                    new StringBuilder(""),
                    new StringBuilder(""), 1);
                }
            }
            catch { }
        }

        private void comboBox2_KeyUp(object sender, KeyEventArgs e)
        {
            comboBox2.ImeMode = ImeMode.Hangul;
        }

        /// <summary>
        /// Clears the current card number and card picture, then opens the Shoudongzhipi dialog and
        /// loads the plate it returns. Last, it calls the reconnect routine chosen by qiyongneidao.
        /// Each of the three try blocks is separate, so the reconnect still runs when the dialog
        /// step throws.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            try
            {
                DisposeCard();
                CardNumberLabel.Text = string.Empty;
                if (pictureBox2.Image != null)
                {
                    pictureBox2.Image = null;
                    pictureBox2.Visible = false;
                }
            }
            catch { }



            try
            {
                string FormerValue = "";
                Shoudongzhipi shoudongzhipi = new Shoudongzhipi("调用");
                shoudongzhipi.ShowDialog(this, ref FormerValue);
                // With qiyongshengfenzimu "1", the first character goes to chehaoBox and the rest
                // to textBox3, so "A123" becomes "A" and "123". An empty result makes Substring
                // throw, which skips shuruchehao and the textBox5 rule.
                if (Form1denglu.main.qiyongshengfenzimu == "1")
                {
                    chehaoBox.Text = FormerValue.Substring(0, 1);
                    textBox3.Text = FormerValue.Substring(1);
                }
                else
                {
                    textBox3.Text = FormerValue;
                }
                shuruchehao();
                if (FormerValue.Contains("鄂内转"))
                {
                    // When the returned text contains "鄂内转", textBox5 is set to "8".
                    textBox5.Text = "8";
                }


            }
            catch { }



            try
            {
                // Only the codes "55", "44" and "33" trigger a call. Any other value does nothing.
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
        /// Mirrors textBox1 into label22 and sets which weight labels are visible. When textBox8
        /// and textBox1 both hold positive numbers it puts textBox8 minus textBox1 in label23, then
        /// runs shizhong, shoufeipanduan, fangshu (when qiyongfangliang is "1") and sunhao in that
        /// order.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (textBox1.Text.Length > 0)
            {
                label22.Text = textBox1.Text;
                if (Form1denglu.main.qiyongshurupizhong == "1")
                {
                    label22.Visible = false;
                }
                else
                {
                    label22.Visible = true;
                }

                // In display mode 44, label22 starts hidden. It is shown together with label21,
                // label23 and label38 (when qiyonglingkou is not "0") once a serial exists and
                // both save buttons are disabled. It is shown alone when button4 is enabled and
                // maopi is "mz". isSwapped then moves a visible label22 over to label21.
                if (Form1denglu.main.bei1cinei == 44)
                {
                    label22.Visible = false;
                    if (serialNumberLabel.Text.Trim().Length > 0 && !button4.Enabled && !button5.Enabled)
                    {
                        label21.Visible = true;
                        label22.Visible = true;
                        label23.Visible = true;
                        if (Form1denglu.main.qiyonglingkou != "0")
                        {
                            label38.Visible = true;
                        }
                    }
                    else if (serialNumberLabel.Text.Trim().Length > 0 && button4.Enabled && maopi == "mz")
                    {
                        label22.Visible = true;
                        label21.Visible = false;
                        label23.Visible = false;
                        label38.Visible = false;
                    }

                    if (isSwapped)
                    {
                        if (label22.Visible == true)
                        {
                            label21.Visible = true;
                            label22.Visible = false;
                        }
                    }
                }





                try
                {
                    // A blank, zero or non-numeric value in either box leaves label23 with its
                    // previous value, and the catch also skips the follow-up calculations.
                    if (textBox8.Text.Length > 0 && double.Parse(textBox8.Text) > 0 && textBox1.Text.Length > 0 && double.Parse(textBox1.Text) > 0)
                    {
                        double jietu = double.Parse(textBox8.Text) - double.Parse(textBox1.Text);

                        // In "kg" mode the raw difference is shown. Otherwise it is rounded to
                        // zhongliangweishu decimals and a trailing ".00" is removed. For example, 35.2 − 15.2
                        // with 2 decimals formats as "20.00" and is shown as "20".
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            label23.Text = jietu.ToString();
                        }
                        else
                        {
                            string jingzhong = jietu.ToString("f" + Form1denglu.main.zhongliangweishu);
                            label23.Text = jingzhong.EndsWith(".00") ? jingzhong.Substring(0, jingzhong.Length - 3) : jingzhong;
                        }


                        // shizhong gets label23 parsed back, so it receives the rounded value that
                        // is shown, not the raw difference.
                        shizhong(double.Parse(label23.Text));




                        // A failure in shoufeipanduan is swallowed here so that fangshu and sunhao
                        // still run.
                        try
                        {
                            shoufeipanduan();
                        }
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
        /// Unlike the boxes above, textBox2 clears a "0" on click even when both save buttons are
        /// disabled.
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

        /// <summary>
        /// Same validation as textBox12: text that does not parse as a float, or a multi-character
        /// value starting with '.', is cleared.
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {

            try
            {
                float yyy;
                if (!float.TryParse(textBox2.Text, out yyy))
                {
                    textBox2.Text = "";
                }
                else if (textBox2.Text.Trim().Length > 1 && textBox2.Text[0] == '.')
                {
                    textBox2.Text = "";
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs only when the net weight in label23 is positive. An empty textBox5 becomes "0"
        /// first, then queding is called unless tihuanguo is set. Focus, IME mode and caret are put
        /// back on textBox2 afterwards, with the caret at the end of the text, so typing continues
        /// there.
        /// </summary>
        private void textBox2_KeyUp(object sender, KeyEventArgs e)
        {
            if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
            {
                if (textBox5.Text.Trim().Length == 0)
                {
                    textBox5.Text = "0";
                }
                if (!tihuanguo)
                {
                    queding();
                }
                textBox2.Focus();
                textBox2.ImeMode = ImeMode.Hangul;
                textBox2.SelectionStart = textBox2.Text.Length;

            }
        }



        /// <summary>
        /// Enter with pinmingtanchu "1" turns a zhujifu code typed in comboBox2 into the full
        /// product name. An empty lookup result leaves the typed text. Enter on a blank box, or any
        /// Enter when pinmingtanchu is not "1", jumps to button4 if it is enabled and to button5
        /// otherwise.
        /// </summary>
        private void comboBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.pinmingtanchu == "1")
            {
                if (e.KeyCode == Keys.Enter)
                {


                    if (comboBox2.Text.Trim().Length > 0)
                    {
                        string quanming = "";
                        string sql1 = "select pinmingname from pinming where zhujifu ='" + this.comboBox2.Text.Trim().Replace("'", "''") + "' ";
                        try
                        {

                            quanming = Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql1));


                            if (quanming.Trim().Length > 0)
                            {
                                comboBox2.Text = quanming;
                                comboBox2.Focus();
                                comboBox2.SelectionStart = comboBox2.Text.Trim().Length;
                            }
                        }
                        catch { }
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


        /// <summary>
        /// Enter with danweitanchu "1" looks up the unit by zhujifu code and fills the linked size
        /// and remark boxes, prepaid visibility and any customer price. When bei6jin is "11" the
        /// code must be longer than 9 characters, otherwise any non-blank code is looked up. A
        /// shorter entry skips the lookup and moves focus straight to the save button.
        /// </summary>
        private void comboBox3_KeyDown(object sender, KeyEventArgs e)
        {
            if (Form1denglu.main.danweitanchu == "1")
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Form1denglu.main.bei6jin == "11" && comboBox3.Text.Trim().Length > 9) || (Form1denglu.main.bei6jin != "11" && comboBox3.Text.Trim().Length > 0))
                    {
                        string quanming = "";

                        string sql1 = "select danweiname,liushui,guige,bei1,bei2,bei3,pin1,dan1,pin2,dan2,pin3,dan3,pin4,dan4,pin5,dan5,pin6,dan6,bei4,bei5 from danwei where zhujifu ='" + this.comboBox3.Text.Trim().Replace("'", "''") + "' ";
                        try
                        {

                            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql1);
                            foreach (DataRow dr in dt.Rows)
                            {
                                quanming = dr[0].ToString();
                                comboBox3.Text = quanming;
                                if (Form1denglu.main.qiyongyucunkuan == "1")
                                {
                                    // When the unit has a liushui longer than two characters,
                                    // erhao is "44" and the user is not "管理员", the price and
                                    // amount controls are hidden. In every other case they are
                                    // shown again.
                                    prepaidSerial = dr[1].ToString();
                                    if (prepaidSerial.Length > 2 && Form1denglu.main.erhao == "44" && Form1denglu.main.name != "管理员")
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
                                    // Underscores are stripped from each linked value. While
                                    // comboBox3 has focus, setting comboBox4 here does not run
                                    // chexingjiance, because comboBox4_TextChanged requires
                                    // comboBox4 to be focused. It runs bei5butie instead when
                                    // bei5jin has two characters.
                                    comboBox4.Text = dr[2].ToString().Replace("_", "");
                                }
                                if (Form1denglu.main.guanlianbei1 == "1")
                                {
                                    comboBox5.Text = dr[3].ToString().Replace("_", "");
                                }
                                if (Form1denglu.main.guanlianbei2 == "1")
                                {
                                    comboBox6.Text = dr[4].ToString().Replace("_", "");
                                }
                                if (Form1denglu.main.guanlianbei3 == "1")
                                {
                                    comboBox7.Text = dr[5].ToString().Replace("_", "");
                                }
                                // Compares the selected product with the pin1–pin6 columns
                                // (indexes 6, 8 to 16) in order. The first match copies the price
                                // in the column after it and marks textBox22 "订价" in dark red. No
                                // match restores danjianame in black. This is skipped when a size
                                // amount applies or no product is chosen.
                                if (Form1denglu.main.kehuliandanjia == "1" && chexingjine == 0 && comboBox2.Text.Length > 0)
                                {
                                    if (comboBox2.Text == dr[6].ToString())
                                    {
                                        textBox22.ForeColor = Color.DarkRed;
                                        textBox22.Text = "订价";
                                        textBox4.Text = dr[7].ToString();
                                    }
                                    else if (comboBox2.Text == dr[8].ToString())
                                    {
                                        textBox22.ForeColor = Color.DarkRed;
                                        textBox22.Text = "订价";
                                        textBox4.Text = dr[9].ToString();
                                    }
                                    else if (comboBox2.Text == dr[10].ToString())
                                    {
                                        textBox22.ForeColor = Color.DarkRed;
                                        textBox22.Text = "订价";
                                        textBox4.Text = dr[11].ToString();
                                    }
                                    else if (comboBox2.Text == dr[12].ToString())
                                    {
                                        textBox22.ForeColor = Color.DarkRed;
                                        textBox22.Text = "订价";
                                        textBox4.Text = dr[13].ToString();
                                    }
                                    else if (comboBox2.Text == dr[14].ToString())
                                    {
                                        textBox22.ForeColor = Color.DarkRed;
                                        textBox22.Text = "订价";
                                        textBox4.Text = dr[15].ToString();
                                    }
                                    else if (comboBox2.Text == dr[16].ToString())
                                    {
                                        textBox22.ForeColor = Color.DarkRed;
                                        textBox22.Text = "订价";
                                        textBox4.Text = dr[17].ToString();
                                    }
                                    else
                                    {
                                        textBox22.ForeColor = Color.Black;
                                        textBox22.Text = Form1denglu.main.danjianame;
                                    }
                                }

                                if (Form1denglu.main.guanlianbei4 == "1")
                                {
                                    comboBox8.Text = dr[18].ToString().Replace("_", "");
                                }
                                if (Form1denglu.main.guanlianbei5 == "1")
                                {
                                    comboBox9.Text = dr[19].ToString().Replace("_", "");
                                }


                            }
                        }
                        catch { }


                        // Focus moves on only when the text is longer than 4 characters after the
                        // lookup. Otherwise the cursor stays in comboBox3.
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
