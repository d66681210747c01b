/*
 * Works out the fees and prepayment deductions for a hand-entered weighing ticket, prints it, and
 * keeps the form's numeric inputs tidy. Edits to the weight fields (textBox8, textBox5, textBox2)
 * call shizhong, fangshu and related helpers. Those helpers lead to shoufeipanduan, which picks
 * one weight text according to settings in Form1denglu.main and passes it to shoufei. The picker
 * dialogs rebuild their combo lists from shared arrays only when the dialog has set
 * Form1denglu.main.gaibian, and then select the value the dialog returned. Printing goes through
 * button6_Click and zhengchangdayin, which either print directly or start a worker thread
 * controlled by the Running11 flag. Many handlers wrap their work in empty catch blocks, so a
 * parse failure silently ends the step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using System.Windows.Forms;
using System.Threading;

using System.Data.Odbc;

using System.Drawing.Imaging;
using System.Data.OleDb;

namespace JALBELIO
{
    public partial class Shougongludan : Shougongjichu
    {
        /// <summary>
        /// Doubles every single quote so the value can be placed inside a single-quoted SQL
        /// literal, and turns null into an empty string. For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Marks the huayan row whose liushuihao equals the argument as '已过磅' and stores the
        /// current ticket number from liushuihaol in it. Any exception is swallowed, and an update
        /// that matches no row is not reported either, so the caller cannot tell whether anything
        /// changed.
        /// </summary>
        private void ChangeZhuangTai(string huayanliushui)
        {
            try
            {
                string sqlserver2 = "update huayan set biaoji='已过磅',bangdanliushui='" + EscapeSqlText(liushuihaol.Text) + "' where liushuihao='" + EscapeSqlText(huayanliushui) + "'";
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlserver2);
            }
            catch { }
        }

        /// <summary>
        /// Reads the customer's active prepayment, deducts this ticket from the money balance, the
        /// tonnage balance or both, and shows what is left. Reading errors are swallowed and
        /// no deduction is made.
        /// </summary>
        protected override void chuliyucun()
        {
            try
            {
                //预存款
                string sqlserver55 = "select yukuan,yudun,yucunliushui,bencicundun,bencicunkuan,yuduntixing,yukuantixing from yucunkuan where danwei='" + EscapeSqlText(comboBox5.Text.Trim()) + "' and biaozhi= '正在执行' ";

                // When qiyongyucundun is "1", the lookup also filters on the product in comboBox4.
                // The same pinming filter is appended to the yucunkuan update further down, so the
                // read and the write target the same rows.
                if (Form1denglu.main.qiyongyucundun == "1")
                {
                    sqlserver55 = sqlserver55 + " and pinming='" + EscapeSqlText(comboBox4.Text.Trim()) + "'";
                }

                System.Data.DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlserver55);
                // When several rows match, each one overwrites the fields, so the last row wins.
                // When no row matches, ccd, yudundun and the other fields keep the values they had
                // before this call, and those stale values drive the deduction below.
                foreach (DataRow dr in dt.Rows)
                {
                    // Columns 0 and 1 are read by position, so they depend on yukuan and yudun
                    // staying first and second in the select list.
                    ccd = System.Convert.ToDouble(dr[0]);
                    yudundun = System.Convert.ToDouble(dr[1]);
                    yucunliushui = dr["yucunliushui"].ToString();

                    if (Form1denglu.main.qiyongyucundun == "1")
                    {
                        // bencicunshu takes the tonnage column or the money column depending on
                        // the same qiyongyucundun setting that narrowed the query.
                        bencicunshu = System.Convert.ToDouble(dr["bencicundun"]);
                    }
                    else
                    {
                        bencicunshu = System.Convert.ToDouble(dr["bencicunkuan"]);
                    }

                    yuduntixing = System.Convert.ToDouble(dr["yuduntixing"]);
                    yukuantixing = System.Convert.ToDouble(dr["yukuantixing"]);
                }
            }
            catch { return; }

            {
                {
                    // A balance exactly equal to 0.044 is left out of the deduction. The block
                    // runs only when at least one of the two balances differs from that value, and
                    // the comparison is an exact double equality.
                    if ((ccd != 0.044) || (yudundun != 0.044))
                    {

                        //进款
                        if (Form1denglu.main.erliannei == "11")
                        {
                            // The amount is taken from textBox55 when erliannei is "11" and from
                            // textBox13 otherwise. For example, ccd 1000 with an amount of 120.5
                            // gives em = 879.5. Text that does not parse throws here, outside any
                            // try block in this method.
                            em = ccd - double.Parse(textBox55.Text);
                        }
                        else
                        {
                            em = ccd - double.Parse(textBox13.Text.Trim());
                        }
                        //进吨
                        dun = 0;
                        // In kg mode the weight in textBox9 is converted to tons before it is
                        // subtracted. For example, yudundun 50 with 12500 kg gives dun = 37.5. In
                        // the other mode the value is subtracted as it is.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            dun = yudundun - double.Parse(textBox9.Text.Trim()) / 1000;
                        }
                        else
                        {
                            dun = yudundun - double.Parse(textBox9.Text.Trim());
                        }
                        // Exactly one of the three branches below fills these strings: money only,
                        // tonnage only, or both. The outer check guarantees that at least one
                        // balance is in use.
                        string sqlserver53 = "";
                        string sqlserver54 = "";

                        if ((ccd != 0.044) && (yudundun == 0.044))
                        {
                            sqlserver53 = "UPDATE Danwei set yukuan= '" + em + "'  where danweiname='" + EscapeSqlText(comboBox5.Text.Trim()) + "'";
                            sqlserver54 = "UPDATE yucunkuan set yukuan= '" + em + "'  where danwei='" + EscapeSqlText(comboBox5.Text.Trim()) + "' and biaozhi = '正在执行' ";
                        }
                        else if ((yudundun != 0.044) && (ccd == 0.044))
                        {
                            // The tonnage is formatted with two decimals and then ".00" is
                            // removed. So 37.5 is written as "37.50" and 37 is written as "37".
                            sqlserver53 = "UPDATE Danwei set yudun = '" + dun.ToString("f2").Replace(".00", "") + "'  where danweiname='" + EscapeSqlText(comboBox5.Text.Trim()) + "'";
                            sqlserver54 = "UPDATE yucunkuan set yudun= '" + dun.ToString("f2").Replace(".00", "") + "'  where danwei='" + EscapeSqlText(comboBox5.Text.Trim()) + "' and biaozhi = '正在执行' ";
                        }
                        else if ((ccd != 0.044) && (yudundun != 0.044))
                        {
                            sqlserver53 = "UPDATE Danwei set yukuan= '" + em + "',yudun = '" + dun.ToString("f2").Replace(".00", "") + "' where danweiname='" + EscapeSqlText(comboBox5.Text.Trim()) + "'";
                            sqlserver54 = "UPDATE yucunkuan set yukuan= '" + em + "',yudun = '" + dun.ToString("f2").Replace(".00", "") + "' where danwei='" + EscapeSqlText(comboBox5.Text.Trim()) + "' and biaozhi = '正在执行' ";
                        }

                        try
                        {
                            // With qiyongyucundun "1", only the yucunkuan row for this unit,
                            // status and product is updated and Danwei is left alone. Otherwise
                            // both the Danwei row and the yucunkuan row are updated, in that
                            // order.
                            if (Form1denglu.main.qiyongyucundun == "1")
                            {
                                sqlserver54 = sqlserver54 + " and pinming='" + EscapeSqlText(comboBox4.Text.Trim()) + "'";

                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlserver54);
                            }
                            else
                            {
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlserver53);//去执行修改单位预存款额 
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlserver54);//去执行修改预存款额额 
                            }

                            // This flag and the label change are reached only if the updates
                            // return without throwing. A failed update skips them, and the catch
                            // hides the failure.
                            yucunyichulu = true;
                            // qiyongyucunkuan decides which balance becomes hetongyue and is shown
                            // in label23: the money balance em, or the tonnage rounded to two
                            // places with a "吨" suffix.
                            if (Form1denglu.main.qiyongyucunkuan == "1")
                            {
                                hetongyue = em;
                                label23.Text = "余额:" + em.ToString();
                            }
                            else
                            {
                                hetongyue =System.Convert.ToDouble( dun.ToString("f2").Replace(".00", ""));
                                label23.Text = "余额:" + dun.ToString("f2").Replace(".00", "") + " 吨";

                            }

                            // leijifahuo is the stored amount minus what remains, rounded to two
                            // places. For example, bencicunshu 100 and hetongyue 37.5 give 62.5.
                            // bencicunshu is chosen by qiyongyucundun, while hetongyue is chosen
                            // by qiyongyucunkuan.
                            leijifahuo = System.Convert.ToDouble((bencicunshu - hetongyue).ToString("f2").Replace(".00", ""));
                            // Records the change in a shared flag on Form1denglu.main.
                            Form1denglu.main.gaibiancunkuan = "yuncunkuangai";
                        }
                        catch { }

                        // This check sits outside the inner try, so it runs even if the balance
                        // update failed. It needs three things: textBox13 contains a minus sign,
                        // bei5jin is exactly two characters long, and comboBox11 reads "买签".
                        if (textBox13.Text.Contains("-") && Form1denglu.main.bei5jin.Length == 2 && comboBox11.Text == "买签")
                        {
                            comboBox10.Text = "已向卡内充值补贴★★★★★★";
                        }
                    }

                }
            }

        }

        /// <summary>
        /// Handles the print button. When qiyongxp is "1", bei66 decides the case. With 999,
        /// textBox7 must hold a positive value. With 888, textBox6 must hold a positive value. With
        /// 777, no field is checked. If the case matches and textBox8 is empty or zero, the ticket
        /// goes to yulan2.dayin with 0. Every other case goes to zhengchangdayin.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            try
            {
                if (Form1denglu.main.qiyongxp == "1")
                {
                    // Non-numeric text in these fields makes double.Parse throw, and the outer
                    // catch then ends the click without printing anything.
                    if (Form1denglu.main.bei66 == 999 && textBox7.Text.Trim().Length > 0 && double.Parse(textBox7.Text.Trim()) > 0)
                    {
                        if (textBox8.Text.Trim().Length == 0 || double.Parse(textBox8.Text.Trim()) == 0)
                        {
                            yulan2.dayin(liushuihaol.Text.Trim(), 0);

                            // When bei2xiao is "0", the button is disabled after this print, so it
                            // cannot be pressed again until something re-enables it.
                            if (Form1denglu.main.bei2xiao == "0")
                            {
                                button6.Enabled = false;
                            }
                        }
                        else
                        {
                            zhengchangdayin();
                        }
                    }
                    else if (Form1denglu.main.bei66 == 888 && textBox6.Text.Trim().Length > 0 && double.Parse(textBox6.Text.Trim()) > 0)
                    {
                        if (textBox8.Text.Trim().Length == 0 || double.Parse(textBox8.Text.Trim()) == 0)
                        {
                            yulan2.dayin(liushuihaol.Text.Trim(), 0);

                            if (Form1denglu.main.bei2xiao == "0")
                            {
                                button6.Enabled = false;
                            }
                        }
                        else
                        {
                            zhengchangdayin();
                        }
                    }
                    else if (Form1denglu.main.bei66 == 777)
                    {
                        if (textBox8.Text.Trim().Length == 0 || double.Parse(textBox8.Text.Trim()) == 0)
                        {
                            yulan2.dayin(liushuihaol.Text.Trim(), 0);

                            if (Form1denglu.main.bei2xiao == "0")
                            {
                                button6.Enabled = false;
                            }
                        }
                        else
                        {
                            zhengchangdayin();
                        }
                    }
                    else
                    {
                        zhengchangdayin();
                    }
                }
                else
                {
                    zhengchangdayin();
                }
            }
            catch { }
        }

        /// <summary>
        /// Body of the worker thread started by zhengchangdayin. Running11 is cleared at the top of
        /// each pass, so one start gives one print. Another pass happens only if Running11 is set
        /// true again during the 800 ms sleep. Any exception clears the flag and ends the thread.
        /// </summary>
        private void shangchuancc()
        {
            try
            {
                while (Running11)
                {
                    Running11 = false;
                    // Prints with the default ticket layout morenbangdan, the ticket number and
                    // the print count dayincishu as a string.
                    yulan.dayin(Form1denglu.main.morenbangdan, liushuihaol.Text.Trim(), dayincishu.ToString());

                    if (Form1denglu.main.bei2xiao == "0")
                    {
                        // The button belongs to the UI thread, so it is disabled through
                        // BeginInvoke rather than directly from this worker thread.
                        this.BeginInvoke(new MethodInvoker(delegate { button6.Enabled = false; }));
                    }

                    Thread.Sleep(800);
                }
            }
            catch { Running11 = false; }
        }

        /// <summary>
        /// Chooses how the ticket is printed after button6_Click has ruled out its special cases.
        /// Any exception, including one from building the path, ends the method silently.
        /// </summary>
        private void zhengchangdayin()
        {
            try
            {
                // The path is built from the photo root, a folder named by the first kongge(...)
                // characters of the ticket number, and then the full ticket number. For example,
                // if kongge returns 4 for "T001-5", the path ends in T001\T001-5.
                Form1denglu.main.a4lujing = zhaopianlujing + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text)) + "\\" + liushuihaol.Text;

                // With qiyongpaiche "2", an outbound type in comboBox7 (出货, 出库, 销售, 发料 or 发货)
                // prints straight through yulan3. An inbound type falls through to the threaded
                // print in the final else.
                if (Form1denglu.main.qiyongpaiche == "2" && (comboBox7.Text == "出货" || comboBox7.Text == "出库" || comboBox7.Text == "销售" || comboBox7.Text == "发料" || comboBox7.Text == "发货"))
                {
                    try
                    {
                        yulan3.dayin(liushuihaol.Text.Trim());

                        if (Form1denglu.main.bei2xiao == "0")
                        {
                            button6.Enabled = false;
                        }
                    }
                    catch { }
                }
                else if (Form1denglu.main.qiyongpaiche == "1" && Form1denglu.main.dayintishi == "1")
                {
                    // The Dayintishi dialog returns its choice through the ref string. "1" starts
                    // the threaded print, "2" prints through yulan3, and any other value prints
                    // nothing.
                    string a = "";
                    Dayintishi d = new Dayintishi();
                    d.ShowDialog(this, ref a);
                    if (a == "1")
                    {
                        Running11 = true;
                        // Each print creates a new thread and thread1 keeps only the latest one.
                        // IsBackground is assigned after Start.
                        thread1 = new Thread(new ThreadStart(shangchuancc));
                        thread1.Start();
                        thread1.IsBackground = true;
                    }
                    else if (a == "2")
                    {
                        try
                        {
                            yulan3.dayin(liushuihaol.Text.Trim());

                            if (Form1denglu.main.bei2xiao == "0")
                            {
                                button6.Enabled = false;
                            }
                        }
                        catch { }
                    }

                }
                else
                {
                    Running11 = true;
                    thread1 = new Thread(new ThreadStart(shangchuancc));
                    thread1.Start();
                    thread1.IsBackground = true;
                }
            }
            catch { }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lets through only digits, '.', and backspace (char 8). A space is caught first and
        /// always suppressed, and every other key is marked handled so it never reaches the box.
        /// </summary>
        private void textBox6_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == ' ')
                {
                    e.Handled = true;
                    return;
                }

                e.Handled = !(e.KeyChar >= '0' && e.KeyChar <= '9');
                if (e.KeyChar == '.' || e.KeyChar == (char)(8))
                {
                    e.Handled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs only when textBox3 has text. The Guige dialog fills a six-slot array by ref. Slot 0
        /// is the chosen entry for comboBox6, slot 1 goes to chexingjine and textBox13, slot 2 to
        /// textBox10, slot 3 to the freight fields, and slot 4 to fengding. A parse failure on any
        /// slot jumps to the catch and skips every later step.
        /// </summary>
        private void tanchuguige()
        {
            try
            {
                if (textBox3.Text.Trim().Length > 0)
                {
                    Guige yulanbaobiao = new Guige("mmmmmmmm");
                    string[] aa = new string[6];
                    yulanbaobiao.ShowDialog(this, ref aa);
                    // The dialog sets gaibian to "guige" when its list changed. Switching the
                    // value to "31guige" means the list is rebuilt only once per change.
                    if (Form1denglu.main.gaibian == "guige")
                    {
                        Form1denglu.main.gaibian = "31guige";
                        try
                        {
                            comboBox6.Items.Clear();
                            // With guigexiala "1", an entry of eight spaces is placed first so
                            // that a blank choice exists.
                            if (Form1denglu.main.guigexiala == "1")
                            {
                                comboBox6.Items.Remove("        ");
                                comboBox6.Items.Add("        ");
                            }
                            // The loop stops at Length - 1, so the last element of guigezu is not
                            // added. "代磅收费" is skipped inside the loop and appended at the end
                            // only when bei33 is 1.
                            for (int gg = 0; gg < Form1denglu.main.guigezu.Length - 1; gg++)
                            {
                                if (Form1denglu.main.guigezu[gg].Trim() != "代磅收费")
                                {
                                    comboBox6.Items.Add(Form1denglu.main.guigezu[gg].Trim());
                                }
                            }

                            if (Form1denglu.main.bei33.ToString() == "1")//代磅收费 
                            {
                                comboBox6.Items.Add("代磅收费");
                            }
                        }
                        catch { }
                    }
                    if (aa[0].Trim().Length > 0)
                    {
                        // In drop-down mode the returned entry is removed, then added again and
                        // selected, so it appears once, at the end of the list. Otherwise it is
                        // only written into the text.
                        if (Form1denglu.main.guigexiala == "1")
                        {
                            comboBox6.Items.Remove(aa[0]);
                            comboBox6.Items.Add(aa[0]);
                            comboBox6.SelectedIndex = comboBox6.Items.IndexOf(aa[0]);
                        }
                        else
                        {
                            comboBox6.Text = aa[0];
                        }
                    }
                    // The fee part runs only when bei5jin is exactly one character long.
                    if (Form1denglu.main.bei5jin.Length == 1)
                    {
                        // A positive amount in slot 1 becomes a fixed amount. It is shown in
                        // textBox13 and label21, and the unit price textBox10 is then set to "0".
                        // Without it, pinmdanjiashoufei sets the price. chexingjianse is set true
                        // on every path.
                        if (Form1denglu.main.qiyongchexing == "1" && aa[0].Trim().Length > 0)
                        {
                            if (double.Parse(aa[1]) > 0)
                            {
                                chexingjine = double.Parse(aa[1]);
                                chexingjianse = true;
                                textBox13.Text = aa[1];
                                label21.Text = chexingjine.ToString();

                            }
                            else
                            {
                                chexingjine = 0;
                                chexingjianse = true;
                            }
                        }
                        else
                        {
                            chexingjine = 0;
                            chexingjianse = true;
                        }

                        if (chexingjine > 0)
                        {
                            textBox10.Text = "0";
                        }
                        else
                        {
                            pinmdanjiashoufei();
                        }


                        // Slot 2 overwrites the price only when all four hold: qiyongdanjia is
                        // "1", no fixed amount is set, zhijiedanjia is "3", and textBox22 is not
                        // "订价".
                        if (Form1denglu.main.qiyongdanjia == "1" && chexingjine == 0 && Form1denglu.main.zhijiedanjia == "3" && textBox22.Text != "订价")
                        {
                            textBox10.Text = aa[2];
                        }

                        // With yunfeixiao "1", slot 3 is the freight amount. A positive value
                        // zeroes textBox43 and textBox46 and copies the amount into textBox48.
                        // Zero or less restores morenyunjia into textBox43 when yunfeinei is "0".
                        // With yunfeixiao "2", slot 3 goes into textBox43 only.
                        if (Form1denglu.main.yunfeixiao == "1")
                        {
                            yunfeijine = double.Parse(aa[3]);
                            textBox49.Text = aa[3];

                            if (yunfeijine > 0)
                            {
                                textBox43.Text = "0";
                                textBox46.Text = "0";
                                textBox48.Text = aa[3];
                            }
                            else
                            {
                                if (Form1denglu.main.yunfeinei == "0")
                                {
                                    textBox43.Text = Form1denglu.main.morenyunjia;
                                }
                            }
                        }
                        else if (Form1denglu.main.yunfeixiao == "2")
                        {
                            textBox43.Text = aa[3];
                        }

                        if (Form1denglu.main.fajianbaocun == "11")
                        {
                            fengding = Convert.ToDouble(aa[4]);
                        }

                        // Recalculated last so the fee uses the fixed amount, price and freight
                        // values set just above.
                        shoufeipanduan();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Follows the same dialog-and-rebuild pattern as tanchuguige, for comboBox7, with gaibian
        /// going from "bei1" to "31bei1". The source array depends on baobiaott: bei1zujin for 进货,
        /// bei1zuxiao for 销售, bei1zunei for 内倒, and bei1zu otherwise.
        /// </summary>
        private void tanchubei1()
        {
            try
            {
                if (textBox3.Text.Trim().Length > 0)
                {
                    string aa = "";
                    bei1 bei11 = new bei1("mmmmmmmm");
                    bei11.ShowDialog(this, ref aa);
                    if (Form1denglu.main.gaibian == "bei1")
                    {
                        Form1denglu.main.gaibian = "31bei1";
                        try
                        {
                            comboBox7.Items.Clear();
                            if (Form1denglu.main.bei1xiala == "1")
                            {
                                comboBox7.Items.Remove("        ");
                                comboBox7.Items.Add("        ");
                            }
                            if (Form1denglu.main.baobiaott == "进货")
                            {
                                // As in the other pickers, each loop stops at Length - 1, so the
                                // last array element is never listed.
                                for (int gg = 0; gg < Form1denglu.main.bei1zujin.Length - 1; gg++)
                                {
                                    comboBox7.Items.Add(Form1denglu.main.bei1zujin[gg].Trim());
                                }
                            }
                            else if (Form1denglu.main.baobiaott == "销售")
                            {
                                for (int gg = 0; gg < Form1denglu.main.bei1zuxiao.Length - 1; gg++)
                                {
                                    comboBox7.Items.Add(Form1denglu.main.bei1zuxiao[gg].Trim());
                                }
                            }
                            else if (Form1denglu.main.baobiaott == "内倒")
                            {
                                for (int gg = 0; gg < Form1denglu.main.bei1zunei.Length - 1; gg++)
                                {
                                    comboBox7.Items.Add(Form1denglu.main.bei1zunei[gg].Trim());
                                }
                            }
                            else
                            {
                                for (int gg = 0; gg < Form1denglu.main.bei1zu.Length - 1; gg++)
                                {
                                    comboBox7.Items.Add(Form1denglu.main.bei1zu[gg].Trim());
                                }
                            }
                        }
                        catch { }
                    }

                    if (aa.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei1xiala == "1")
                        {
                            comboBox7.Items.Remove(aa);
                            comboBox7.Items.Add(aa);
                            comboBox7.SelectedIndex = comboBox7.Items.IndexOf(aa);
                        }
                        else
                        {
                            comboBox7.Text = aa;
                        }
                    }

                    // Sets the IME mode and moves the caret to the end of the chosen text, so
                    // typing continues after it.
                    comboBox7.ImeMode = ImeMode.Hangul;
                    comboBox7.SelectionStart = comboBox7.Text.Length;
                }
            }
            catch { }
        }

        /// <summary>
        /// A lone "-" is ignored, so the user can go on typing a negative number. Only a positive
        /// value triggers the recalculation, first zhixinglingkou and then fangshu. Text that does
        /// not parse falls into the catch.
        /// </summary>
        private void textBox5_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (textBox5.Text.Trim() != "-" && double.Parse(textBox5.Text.Trim()) > 0)
                {
                    zhixinglingkou();
                    fangshu();
                }
            }
            catch { }
        }

        /// <summary>
        /// Has no try block of its own and depends on its caller's catch. It runs only when
        /// textBox8 has text, textBox5 or textBox2 has text, and textBox8 is positive. In that case
        /// shizhong recomputes textBox9 and fees are then recalculated.
        /// </summary>
        private void zhixinglingkou()//只执行扣杂
        {
            if (textBox8.Text.Trim().Length > 0)
            {
                if (textBox5.Text.Trim().Length > 0 || textBox2.Text.Trim().Length > 0)
                {
                    if (double.Parse(textBox8.Text.Trim()) > 0)
                    {
                        shizhong(double.Parse(textBox8.Text.Trim()));

                        // A negative result shows the warning, resets textBox9 to "0", clears the
                        // form, puts zimu back into textBox3 and returns before any fee is
                        // calculated.
                        if (double.Parse(textBox9.Text) < 0)
                        {
                            MessageBox.Show("扣重不符合逻辑!净重扣杂后出现负值!");
                            textBox9.Text = "0";
                            qingchu();
                            textBox3.Text = Form1denglu.main.zimu;
                            textBox3.Focus();
                            // Moves the caret one place right of where assigning Text left it.
                            textBox3.SelectionStart = textBox3.SelectionStart + 1;
                            return;
                        }

                        shoufeipanduan();
                    }
                }
            }
            else
            {
                // With textBox8 empty, the derived fields are zeroed. textBox13 and textBox51 are
                // kept when a fixed amount is set, because that amount does not depend on weight.
                textBox9.Text = "0";
                if (chexingjine == 0)
                {
                    textBox13.Text = "0";
                    textBox51.Text = "0";
                }
                textBox34.Text = "0";
                textBox35.Text = "0";
                textBox48.Text = "0";
                textBox49.Text = "0";
            }
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {

            // With no weight entered nothing is recalculated. This handler has no try block, so
            // non-numeric weight text throws out of the event.
            if (textBox8.Text.Trim().Length == 0)
            {
                return;
            }
            // shizhong recomputes textBox9 from textBox8. Unlike zhixinglingkou, the negative case
            // below does not reset textBox9 to "0" before calling qingchu.
            shizhong(double.Parse(textBox8.Text.Trim()));

            if (double.Parse(textBox9.Text) < 0)
            {
                MessageBox.Show("扣重不符合逻辑!净重扣杂后出现负值!");
                qingchu();
                textBox3.Text = Form1denglu.main.zimu;
                textBox3.Focus();
                textBox3.SelectionStart = textBox3.SelectionStart + 1;
                return;
            }

            shoufeipanduan();
        }

        /// <summary>
        /// Follows the same pattern as tanchubei1, for comboBox8, with a single source array bei2zu
        /// and gaibian going from "bei2" to "31bei2".
        /// </summary>
        private void tanchubei2()
        {
            try
            {
                if (textBox3.Text.Trim().Length > 0)
                {
                    string aa = "";
                    Bei2 bei11 = new Bei2("mmmmmmmm");
                    bei11.ShowDialog(this, ref aa);
                    if (Form1denglu.main.gaibian == "bei2")
                    {
                        Form1denglu.main.gaibian = "31bei2";
                        try
                        {
                            comboBox8.Items.Clear();
                            if (Form1denglu.main.bei2xiala == "1")
                            {
                                comboBox8.Items.Remove("        ");
                                comboBox8.Items.Add("        ");
                            }
                            for (int gg = 0; gg < Form1denglu.main.bei2zu.Length - 1; gg++)
                            {
                                comboBox8.Items.Add(Form1denglu.main.bei2zu[gg].Trim());
                            }
                        }
                        catch { }
                    }
                    if (aa.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei2xiala == "1")
                        {
                            comboBox8.Items.Remove(aa);
                            comboBox8.Items.Add(aa);
                            comboBox8.SelectedIndex = comboBox8.Items.IndexOf(aa);
                        }
                        else
                        {
                            comboBox8.Text = aa;
                        }
                    }

                    comboBox8.ImeMode = ImeMode.Hangul;
                    comboBox8.SelectionStart = comboBox8.Text.Length;
                }
            }
            catch { }
        }

        /// <summary>
        /// Does nothing unless shoufeijisuan is true. It picks which weight text to pass to
        /// shoufei. A positive chexingjine blocks every shoufei call, because the fixed amount
        /// takes the fee's place. textBox6, textBox8 and textBox9 have thousands separators
        /// stripped before parsing, but textBox7 does not.
        /// </summary>
        protected override void shoufeipanduan()
        {
            if (shoufeijisuan)
            {
                try
                {
                    // bei33 "1" with "代磅收费" selected in comboBox6 uses shoufeimoshi2. "2" charges
                    // on textBox7 when it is positive and then on textBox6. "0" charges on
                    // textBox6. Any other value charges on textBox9 when qiyonglingkou is "1" and
                    // on textBox8 otherwise.
                    if (Form1denglu.main.bei33.ToString() == "1")//代磅收费 
                    {
                        if (comboBox6.Text == "代磅收费")//代磅收费 
                        {
                            if (Form1denglu.main.shoufeimoshi2 == "2")
                            {
                                // When both calls run, they run in this order, so the textBox6
                                // call comes last.
                                if (textBox7.Text.Trim().Length > 0 && double.Parse(textBox7.Text.Trim()) > 0 && chexingjine == 0)
                                {
                                    shoufei(double.Parse(textBox7.Text.Trim()));
                                }
                                if (textBox6.Text.Trim().Length > 0 && chexingjine == 0)
                                {
                                    shoufei(double.Parse(textBox6.Text.Trim().Replace(",", "")));
                                }
                            }
                            else if (Form1denglu.main.shoufeimoshi2 == "0")
                            {
                                if (textBox6.Text.Trim().Length > 0 && chexingjine == 0)
                                {
                                    shoufei(double.Parse(textBox6.Text.Trim().Replace(",", "")));
                                }
                            }
                            else
                            {
                                if (Form1denglu.main.qiyonglingkou == "1")
                                {
                                    if (textBox9.Text.Trim().Length > 0 && chexingjine == 0)
                                    {
                                        shoufei(double.Parse(textBox9.Text.Trim().Replace(",", "")));
                                    }
                                }
                                else
                                {
                                    if (textBox8.Text.Trim().Length > 0 && chexingjine == 0)
                                    {
                                        shoufei(double.Parse(textBox8.Text.Trim().Replace(",", "")));
                                    }
                                }
                            }
                        }
                        else//非代磅收费 
                        {

                            // With a fixed amount, no weight-based fee is computed. The price is
                            // set to "0", and textBox13, dingxingjine and textBox51 all take
                            // chexingjine.
                            if (Form1denglu.main.qiyongchexing == "1" && chexingjine > 0)
                            {
                                textBox10.Text = "0";
                                textBox13.Text = chexingjine.ToString();
                                dingxingjine = chexingjine;
                                textBox51.Text = dingxingjine.ToString();
                            }
                            else if (Form1denglu.main.zongzhongshoufei == "1")
                            {
                                // zongzhongshoufei is checked before maozhongshoufei, so with both
                                // set to "1" the textBox7-then-textBox6 sequence is used.
                                if (textBox7.Text.Trim().Length > 0 && double.Parse(textBox7.Text.Trim()) > 0 && chexingjine == 0)
                                {
                                    shoufei(double.Parse(textBox7.Text.Trim()));
                                }
                                if (textBox6.Text.Trim().Length > 0 && chexingjine == 0)
                                {
                                    shoufei(double.Parse(textBox6.Text.Trim().Replace(",", "")));
                                }
                            }
                            else if (Form1denglu.main.maozhongshoufei == "1")
                            {
                                if (textBox6.Text.Trim().Length > 0 && chexingjine == 0)
                                {
                                    shoufei(double.Parse(textBox6.Text.Trim().Replace(",", "")));
                                }
                            }
                            else
                            {
                                if (Form1denglu.main.qiyonglingkou == "1")
                                {
                                    if (textBox9.Text.Trim().Length > 0 && chexingjine == 0)
                                    {
                                        shoufei(double.Parse(textBox9.Text.Trim().Replace(",", "")));
                                    }
                                }
                                else
                                {
                                    if (textBox8.Text.Trim().Length > 0 && chexingjine == 0)
                                    {
                                        shoufei(double.Parse(textBox8.Text.Trim().Replace(",", "")));
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        // When bei33 is not "1", kaiqishoufei not being "0" selects the same
                        // shoufeimoshi2 choices as the 代磅收费 branch.
                        if (Form1denglu.main.kaiqishoufei != "0")
                        {
                            if (Form1denglu.main.shoufeimoshi2 == "2")
                            {
                                if (textBox7.Text.Trim().Length > 0 && double.Parse(textBox7.Text.Trim()) > 0 && chexingjine == 0)
                                {
                                    shoufei(double.Parse(textBox7.Text.Trim()));
                                }
                                if (textBox6.Text.Trim().Length > 0 && chexingjine == 0)
                                {
                                    shoufei(double.Parse(textBox6.Text.Trim().Replace(",", "")));
                                }
                            }
                            else if (Form1denglu.main.shoufeimoshi2 == "0")
                            {
                                if (textBox6.Text.Trim().Length > 0 && chexingjine == 0)
                                {
                                    shoufei(double.Parse(textBox6.Text.Trim().Replace(",", "")));
                                }
                            }
                            else
                            {
                                if (Form1denglu.main.qiyonglingkou == "1")
                                {
                                    if (textBox9.Text.Trim().Length > 0 && chexingjine == 0)
                                    {
                                        shoufei(double.Parse(textBox9.Text.Trim().Replace(",", "")));
                                    }
                                }
                                else
                                {
                                    if (textBox8.Text.Trim().Length > 0 && chexingjine == 0)
                                    {
                                        shoufei(double.Parse(textBox8.Text.Trim().Replace(",", "")));
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With kaiqishoufei "0", fees are computed only when qiyongdanjia is
                            // "1", using the same zongzhongshoufei, maozhongshoufei and
                            // qiyonglingkou order as the non-代磅 branch.
                            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.qiyongdanjia == "1")
                            {
                                if (Form1denglu.main.zongzhongshoufei == "1")
                                {
                                    if (textBox7.Text.Trim().Length > 0 && double.Parse(textBox7.Text.Trim()) > 0 && chexingjine == 0)
                                    {
                                        shoufei(double.Parse(textBox7.Text.Trim()));
                                    }
                                    if (textBox6.Text.Trim().Length > 0 && chexingjine == 0)
                                    {
                                        shoufei(double.Parse(textBox6.Text.Trim().Replace(",", "")));
                                    }
                                }
                                else if (Form1denglu.main.maozhongshoufei == "1")
                                {
                                    if (textBox6.Text.Trim().Length > 0 && chexingjine == 0)
                                    {
                                        shoufei(double.Parse(textBox6.Text.Trim().Replace(",", "")));
                                    }
                                }
                                else
                                {
                                    if (Form1denglu.main.qiyonglingkou == "1")
                                    {
                                        if (textBox9.Text.Trim().Length > 0 && chexingjine == 0)
                                        {
                                            shoufei(double.Parse(textBox9.Text.Trim().Replace(",", "")));
                                        }
                                    }
                                    else
                                    {
                                        if (textBox8.Text.Trim().Length > 0 && chexingjine == 0)
                                        {
                                            shoufei(double.Parse(textBox8.Text.Trim().Replace(",", "")));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Puts the listed inputs into ImeMode.Hangul every time the form is activated.
        /// </summary>
        private void Shougongludan_Activated(object sender, EventArgs e)
        {
            comboBox1.ImeMode = ImeMode.Hangul;
            comboBox2.ImeMode = ImeMode.Hangul;
            comboBox3.ImeMode = ImeMode.Hangul;
            chehaoBox.ImeMode = ImeMode.Hangul;
            comboBox4.ImeMode = ImeMode.Hangul;
            comboBox5.ImeMode = ImeMode.Hangul;
            textBox3.ImeMode = ImeMode.Hangul;
            comboBox7.ImeMode = ImeMode.Hangul;
            textBox5.ImeMode = ImeMode.Hangul;
            textBox6.ImeMode = ImeMode.Hangul;
            textBox7.ImeMode = ImeMode.Hangul;
            textBox8.ImeMode = ImeMode.Hangul;
            textBox9.ImeMode = ImeMode.Hangul;
            textBox10.ImeMode = ImeMode.Hangul;
            comboBox6.ImeMode = ImeMode.Hangul;
            comboBox8.ImeMode = ImeMode.Hangul;
            textBox13.ImeMode = ImeMode.Hangul;
            textBox32.ImeMode = ImeMode.Hangul;
            textBox34.ImeMode = ImeMode.Hangul;

            try
            {
                // Compares the current virtual screen size with Form2main.kuan and Form2main.gao.
                // Any difference clears both bRunning flags and exits the whole application.
                // Errors in the check are ignored.
                Rectangle bounds = SystemInformation.VirtualScreen;
                int hg = bounds.Width;
                int ch = bounds.Height;

                if (hg != Form2main.kuan || ch != Form2main.gao)
                {
                    Form1denglu.main.bRunning = false;
                    Form1denglu.main.bRunning2 = false;

                    Application.Exit();
                }

            }
            catch { }
        }

        /// <summary>
        /// Recomputes everything that depends on textBox8 after each edit. Text that does not parse
        /// as float is cleared. In WinForms, assigning a different Text raises TextChanged again,
        /// so the handler then runs once more with the empty value.
        /// </summary>
        private void textBox8_TextChanged(object sender, EventArgs e)
        {
            try
            {
                float f;
                if (!float.TryParse(textBox8.Text, out f) || (textBox8.Text.Trim().Length > 1 && this.Text[0] == '.'))
                {
                    textBox8.Text = "";
                }

                try
                {
                    // When there is no deduction (textBox5 and textBox2 are both empty or "0"),
                    // the result weight textBox9 copies textBox8 directly.
                    if (textBox5.Text.Length == 0 || textBox5.Text == "0")
                    {
                        if (textBox2.Text.Length == 0 || textBox2.Text == "0")
                        {
                            textBox9.Text = textBox8.Text;
                        }
                    }
                }
                catch { }

                // fangshu, sunhao and chexingjiance run before the fee, so shoufeipanduan sees the
                // values they set.
                fangshu();
                sunhao();

                chexingjiance();

                try
                {
                    if (shoufeijisuan)
                    {
                        shoufeipanduan();

                        // When qiyongdanjia and zhijiedanjia are both "1", textBox13 is
                        // overwritten with the unit price from textBox10 after the fee was
                        // computed.
                        if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "1")
                        {
                            textBox13.Text = textBox10.Text;
                        }
                    }

                    try
                    {
                        // A zero price shows the fixed amount if there is one. Otherwise it zeroes
                        // the amounts and resets the form title. If textBox10 does not parse, the
                        // catch below does the same zeroing when shoufeijisuan is set.
                        if (textBox10.Text.Trim().Length > 0 && double.Parse(textBox10.Text.Trim()) == 0 && Form1denglu.main.qiyongdanjia == "1")
                        {
                            if (Form1denglu.main.qiyongchexing == "1" && chexingjine > 0)
                            {
                                textBox13.Text = chexingjine.ToString();
                            }
                            else
                            {
                                if (chexingjine == 0)
                                {
                                    textBox51.Text = "0";
                                    label21.Text = "0";
                                    textBox13.Text = "0";
                                }
                                this.Text = "手工录单";
                            }
                        }


                    }
                    catch
                    {
                        if (shoufeijisuan)
                        {
                            textBox51.Text = "0";
                            textBox13.Text = "0";
                            label21.Text = "0";
                        }
                        this.Text = "手工录单";
                    }

                }
                catch { }

                try
                {
                    // An empty or "0" weight is copied into textBox9, and textBox34 and, when
                    // allowed, textBox13 are zeroed. A real weight fills comboBox1 and comboBox2
                    // with main.name when zhijiejingzhong is not "0".
                    if (textBox8.Text.Length == 0 || textBox8.Text == "0")
                    {
                        textBox9.Text = textBox8.Text;
                        textBox34.Text = "0";
                        if (shoufeijisuan && chexingjine == 0)
                        {
                            textBox13.Text = "0";
                        }
                    }
                    else
                    {
                        if (Form1denglu.main.zhijiejingzhong != "0")
                        {
                            comboBox1.Text = Form1denglu.main.name;
                            comboBox2.Text = Form1denglu.main.name;
                        }
                    }
                }
                catch { }
            }
            catch { }
        }

        /// <summary>
        /// A lone "-" is kept so a negative value can be typed. Other text that does not parse is
        /// cleared. shizhong runs only when textBox5 has text and textBox8 parses as positive, and
        /// an unparsable textBox8 ends the handler in the catch.
        /// </summary>
        private void textBox5_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBox5.Text != "-")
                {
                    float f;
                    if (!float.TryParse(textBox5.Text, out f) || (textBox5.Text.Trim().Length > 1 && this.Text[0] == '.'))
                    {
                        textBox5.Text = "";
                    }
                }

                if (textBox5.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0)
                {
                    if (double.Parse(textBox8.Text.Trim()) > 0)
                    {
                        shizhong(double.Parse(textBox8.Text));
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads the box from sender, so it applies to any TextBox wired to it. Invalid text is
        /// cleared. jiesuanyunfei runs before textBox49 is parsed, so an unparsable textBox49 skips
        /// only the yunfeizhekou step.
        /// </summary>
        private void textBox32_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox t = (TextBox)sender;
                float f;
                if (!float.TryParse(t.Text, out f) || (t.Text.Trim().Length > 1 && this.Text[0] == '.'))
                {
                    t.Text = "";
                }

                jiesuanyunfei();

                yunfeizhekou(double.Parse(textBox49.Text));
            }
            catch { }
        }

        /// <summary>
        /// Invalid text is cleared. When jiluG is "1", the value is positive and no fixed amount is
        /// set, shoufei is called with the constant argument 22 instead of a value read from a
        /// field.
        /// </summary>
        private void textBox34_TextChanged(object sender, EventArgs e)
        {
            try
            {
                float f;
                if (!float.TryParse(textBox34.Text, out f) || (textBox34.Text.Trim().Length > 1 && this.Text[0] == '.'))
                {
                    textBox34.Text = "";
                }

                if (Form1denglu.main.jiluG == "1" && textBox34.Text.Trim().Length > 0 && chexingjine == 0 && double.Parse(textBox34.Text.Trim()) > 0)
                {
                    shoufei(22);
                }

            }
            catch { }
        }

        /// <summary>
        /// Recomputes on every key release. There is no try block, so an exception from fangshu
        /// propagates out of the event.
        /// </summary>
        private void textBox32_KeyUp(object sender, KeyEventArgs e)
        {
            fangshu();
        }

        /// <summary>
        /// Clicking a field that shows "0" empties it for typing, but only while button5 or button4
        /// is enabled. The handlers below repeat this for their own fields, and the textBox9
        /// handler also treats "0.00" as empty.
        /// </summary>
        private void textBox6_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox6.Text.Trim() == "0")
                {
                    if (button5.Enabled == true || button4.Enabled == true)
                    {
                        textBox6.Text = "";
                    }
                }
                
                textBox6.ImeMode = ImeMode.Hangul;
            }
            catch
            { }
        }

        private void textBox7_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox7.Text.Trim() == "0")
                {
                    if (button5.Enabled == true || button4.Enabled == true)
                    {
                        textBox7.Text = "";
                    }
                }
                
                textBox7.ImeMode = ImeMode.Hangul;
            }
            catch
            { }
        }

        /// <summary>
        /// Unlike the other click handlers, this one does not set the IME mode.
        /// </summary>
        private void textBox5_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox5.Text.Trim() == "0")
                {
                    if (button5.Enabled == true || button4.Enabled == true)
                    {
                        textBox5.Text = "";
                    }
                }

            }
            catch { }
        }

        private void textBox10_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox10.Text.Trim() == "0")
                {
                    if (button5.Enabled == true || button4.Enabled == true)
                    {
                        textBox10.Text = "";
                    }
                }
                
                textBox10.ImeMode = ImeMode.Hangul;
            }
            catch
            { }
        }

        private void textBox32_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox32.Text.Trim() == "0")
                {
                    if (button5.Enabled == true || button4.Enabled == true)
                    {
                        textBox32.Text = "";
                    }
                }
                
                textBox32.ImeMode = ImeMode.Hangul;

            }
            catch
            { }
        }

        private void textBox13_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox13.Text.Trim() == "0")
                {
                    if (button5.Enabled == true || button4.Enabled == true)
                    {
                        textBox13.Text = "";
                    }
                }
                
                textBox13.ImeMode = ImeMode.Hangul;
            }
            catch
            { }
        }

        private void textBox9_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox9.Text.Trim() == "0" || textBox9.Text.Trim() == "0.00")
                {
                    if (button5.Enabled == true || button4.Enabled == true)
                    {
                        textBox9.Text = "";
                    }
                }
                
                textBox9.ImeMode = ImeMode.Hangul;
            }
            catch
            { }
        }

        private void textBox8_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox8.Text.Trim() == "0")
                {
                    if (button5.Enabled == true || button4.Enabled == true)
                    {
                        textBox8.Text = "";
                    }
                }
                
                textBox8.ImeMode = ImeMode.Hangul;
            }
            catch
            { }
        }

        private void textBox34_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox34.Text.Trim() == "0")
                {
                    if (button5.Enabled == true || button4.Enabled == true)
                    {
                        textBox34.Text = "";
                    }
                }
               
                textBox34.ImeMode = ImeMode.Hangul;
            }
            catch
            { }
        }

        private void button10_Click(object sender, EventArgs e)
        {
            tanchupinming();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            tanchudanwei();
        }

    }
}
