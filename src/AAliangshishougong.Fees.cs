/*
 * Holds the charge, balance and printing logic of an entry form whose text boxes carry weights and
 * prices as text. Change, key and click events parse those boxes as doubles and recompute derived
 * boxes, then shoufeipanduan uses flag strings on the shared Form1denglu.main object to pick one
 * weight box and pass it to shoufei. chuliyucun reads the running yucunkuan row for the selected
 * unit, subtracts this ticket's money and weight, and writes the new balances back to Danwei
 * and/or yucunkuan. Printing goes through button6_Click and zhengchangdayin, which print on the UI
 * thread or start a worker thread running shangchuancc. Most handlers wrap their work in try
 * blocks whose catch ignores the exception, so a parse failure silently ends the rest of that
 * handler.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Threading;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO.Ports;
using System.Linq;

namespace JALBELIO
{
	public partial class AAliangshishougong : Shougongjichu
	{
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal built by
        /// string concatenation, as in O'Neil becoming O''Neil; null becomes an empty string, so
        /// callers never get null back.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// Marks the huayan row whose liushuihao matches the argument with biaoji '已过磅' and stores
        /// the current ticket number from liushuihaol as its bangdanliushui.
        /// </summary>
        private void ChangeZhuangTai(string huayanliushui)
        {
            try
            {
                string sql1 = "update huayan set biaoji='已过磅',bangdanliushui='" + EscapeQuotes(liushuihaol.Text) + "' where liushuihao='" + EscapeQuotes(huayanliushui) + "'";
                // Any exception from the update is caught and dropped, so the caller gets no sign
                // whether a row was found or the write failed.
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1);
            }
            catch { }
        }
        /// <summary>
        /// Deducts the current ticket from the unit's running prepaid record: reads balances,
        /// computes remaining money em and remaining weight dun, writes them back, and shows the
        /// new balance in label23. The balances and results live in fields shared with the rest of
        /// the form, not in locals.
        /// </summary>
        protected override void chuliyucun()
        {
            try
            {
                // The column order matters, because rows[0] and rows[1] below are read by position
                // as yukuan and yudun.
                string hetongshu = "select yukuan,yudun,yucunliushui,bencicundun,bencicunkuan from yucunkuan where danwei='" +
                  EscapeQuotes(comboBox5.Text.Trim()) + "' and biaozhi= '正在执行' ";
                // With qiyongyucundun "1" the lookup, and later the update, is also restricted to
                // the item in comboBox4, so each item keeps its own balance row.
                if (Form1denglu.main.qiyongyucundun == "1")
                {
                    hetongshu = hetongshu + " and pinming='" + EscapeQuotes(comboBox4.Text.Trim()) + "'";
                }
                DataTable pingming = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, hetongshu);
                // If several rows match, the fields keep the last row's values. If none match,
                // ccd, yudundun, yucunliushui and bencicunshu keep whatever they held before this
                // call, because they are fields and are not reset here.
                foreach (DataRow rows in pingming.Rows)
                {
                    ccd = Convert.ToDouble(rows[0]);
                    yudundun = Convert.ToDouble(rows[1]);
                    yucunliushui = rows["yucunliushui"].ToString();
                    // bencicunshu takes the deposited weight when balances are kept per item,
                    // otherwise the deposited money. It is used only for leijifahuo at the end.
                    if (Form1denglu.main.qiyongyucundun == "1")
                    {
                        bencicunshu = Convert.ToDouble(rows["bencicundun"]);
                    }
                    else
                    {
                        bencicunshu = Convert.ToDouble(rows["bencicunkuan"]);
                    }
                }
            }
            catch { return; }

            // A failed query or a non-numeric column has already returned above with nothing
            // changed. Nothing is written when both balances equal 0.044; otherwise exactly one of
            // the three branches below matches, and it writes only the balance or balances that
            // differ from 0.044.
            if (ccd != 0.044 || yudundun != 0.044)
            {
                // Remaining money is the balance minus the amount in textBox13, e.g. ccd 1000 and
                // textBox13 "150" give em 850. This parse is outside any try, so a non-numeric
                // textBox13 throws out of chuliyucun.
                em = ccd - double.Parse(textBox13.Text.Trim());

                dun = 0;
                // When kgdun is "kg", textBox9 holds kilograms and is divided by 1000 before being
                // subtracted from the ton balance, e.g. yudundun 20 and textBox9 "3500" give dun
                // 16.5. Otherwise the value is subtracted as it stands.
                if (Form1denglu.main.kgdun == "kg")
                {
                    dun = yudundun - double.Parse(textBox9.Text.Trim()) / 1000;
                }
                else
                {
                    dun = yudundun - double.Parse(textBox9.Text.Trim());
                }
                // sql1 updates the unit's row in Danwei by danweiname; sql2 updates the running
                // yucunkuan row by danwei and biaozhi.
                String sql1 = "";
                String sql2 = "";
                if (ccd != 0.044 && yudundun == 0.044)
                {
                    // em is concatenated with the default double ToString, so it keeps every
                    // decimal the subtraction produced, unlike dun, which is rounded to two
                    // places.
                    sql1 = "UPDATE Danwei set yukuan= '" + em +
                                    "'  where danweiname='" + EscapeQuotes(comboBox5.Text.Trim()) + "'";
                    sql2 = "UPDATE yucunkuan set yukuan= '" + em +
                                    "'  where danwei='" + EscapeQuotes(comboBox5.Text.Trim()) + "' and biaozhi = '正在执行' ";
                   
                }
                else if (yudundun != 0.044 && ccd == 0.044)
                {
                    // dun is formatted with two decimals and ".00" is stripped, so 16.5 is written
                    // as "16.50" but 16 as "16"; the same formatting is repeated wherever dun is
                    // written or shown.
                    sql1 = "UPDATE Danwei set yudun = '" + dun.ToString("f2").Replace(".00", "") + "'  where danweiname='" + EscapeQuotes(comboBox5.Text.Trim()) + "'";
                    sql2 = "UPDATE yucunkuan set yudun= '" + dun.ToString("f2").Replace(".00", "") + "'  where danwei='" + EscapeQuotes(comboBox5.Text.Trim()) + "' and biaozhi = '正在执行' ";
                  
                }
                else if (ccd != 0.044 && yudundun != 0.044)
                {
                    sql1 = "UPDATE Danwei set yukuan= '" + em + "',"
                                                    + "yudun = '" + dun.ToString("f2").Replace(".00", "") + "' where danweiname='" + EscapeQuotes(comboBox5.Text.Trim()) + "'";
                    sql2 = "UPDATE yucunkuan set yukuan= '" + em + "',yudun = '" + dun.ToString("f2").Replace(".00", "") + "' where danwei='" + EscapeQuotes(comboBox5.Text.Trim()) + "' and biaozhi = '正在执行' ";
                   
                }
                try
                {
                    // With per-item balances only yucunkuan is updated, with the extra pinming
                    // filter so only that item's row changes, and Danwei is left alone. Otherwise
                    // both statements run, Danwei first.
                    if (Form1denglu.main.qiyongyucundun == "1")
                    {
                        sql2 = sql2 + " and pinming='" + EscapeQuotes(comboBox4.Text.Trim()) + "'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql2);
                    }
                    else
                    {
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql1);
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql2);
                    }
                    // Set only after the updates return without throwing; a failing update skips
                    // this flag and every step below it.
                    yucunyichulu = true;
                    // With qiyongyucunkuan "1" the money balance is shown and kept in hetongyue;
                    // otherwise the rounded ton balance is shown with a 吨 suffix, and hetongyue
                    // holds that same rounded number.
                    if (Form1denglu.main.qiyongyucunkuan == "1")
                    {
                        hetongyue = em;
                        label23.Text = "余额:" + em.ToString();                       
                    }
                    else
                    {
                        hetongyue = Convert.ToDouble(dun.ToString("f2").Replace(".00", ""));
                        label23.Text = "余额:" + dun.ToString("f2").Replace(".00", "") + " 吨";
                    }
                    // Amount used so far is the deposit minus what is left, rounded to two
                    // decimals through the same string trick, e.g. bencicunshu 30 and hetongyue
                    // 16.5 give 13.5.
                    leijifahuo = Convert.ToDouble((bencicunshu - hetongyue).ToString("f2").Replace(".00", ""));
                    Form1denglu.main.gaibiancunkuan = "yuncunkuangai";
                }
                catch { }
            }
        }

        /// <summary>
        /// Chooses between the short print yulan2.dayin(..., 0) and the full path zhengchangdayin.
        /// The short print is used only when qiyongxp is "1", bei66 is 999, 888 or 777 with its own
        /// precondition met, and textBox8 is empty or zero; every other case goes to
        /// zhengchangdayin.
        /// </summary>
        private void button6_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (Form1denglu.main.qiyongxp == "1")
                {
                    // bei66 999 requires a positive textBox7, 888 a positive textBox6, and 777
                    // nothing. A non-numeric box throws into the outer catch, and nothing is
                    // printed.
                    if (Form1denglu.main.bei66 == 999 && textBox7.Text.Trim().Length > 0 && (double.Parse(textBox7.Text.Trim()) > 0))
                    {
                        if (textBox8.Text.Trim().Length == 0 || double.Parse(textBox8.Text.Trim()) == 0)
                        {
                            yulan2.dayin(liushuihaol.Text.Trim(), 0);
                            // With bei2xiao "0" the print button is disabled after one print from
                            // this form.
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
                    else if (Form1denglu.main.bei66 == 888 && textBox6.Text.Trim().Length > 0 && (double.Parse(textBox6.Text.Trim()) > 0))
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
        /// Runs on the worker thread that zhengchangdayin starts. Running11 is cleared at the top
        /// of the pass, so one start prints once, unless something sets Running11 to true again
        /// during the 800 ms sleep, which causes another pass.
        /// </summary>
        private void shangchuancc()
        {
            try
            {
                while (Running11)
                {
                    Running11 = false;
                    // Prints with the default template morenbangdan, the ticket number and the
                    // print count dayincishu.
                    yulan.dayin(Form1denglu.main.morenbangdan, liushuihaol.Text.Trim(), dayincishu.ToString());
                    if (Form1denglu.main.bei2xiao == "0")
                    {
                        // The button is changed through BeginInvoke because WinForms controls may
                        // only be touched on the thread that created them.
                        this.BeginInvoke(new MethodInvoker(delegate { button6.Enabled = false; }));
                    }
                    Thread.Sleep(800);
                }
            }
            catch
            {
                // An exception from the print clears Running11, so the loop does not run again.
                Running11 = false;
            }
        }
        /// <summary>
        /// Prepares the output path and then prints, either directly or through a choice dialog.
        /// </summary>
        private void zhengchangdayin()
        {
            try
            {
                // a4lujing is zhaopianlujing, then the ticket number cut at the index kongge
                // returns, then a backslash and the full number; e.g. "AB12-0007" with kongge
                // returning 4 gives zhaopianlujing + "AB12\AB12-0007".
                Form1denglu.main.a4lujing = zhaopianlujing + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text)) + "\\" + liushuihaol.Text;
                // With qiyongpaiche and dayintishi both "1", the Dayintishi dialog returns a
                // choice in zhuangtai: "1" starts the threaded print and "2" prints at once
                // through yulan3 on the UI thread. Any other value prints nothing.
                if (Form1denglu.main.qiyongpaiche == "1" && Form1denglu.main.dayintishi == "1")
                {
                    string zhuangtai = "";
                    Dayintishi pdgh = new Dayintishi();
                    pdgh.ShowDialog(this, ref zhuangtai);

                    if (zhuangtai == "1")
                    {
                        Running11 = true;
                        // Each print creates a new thread and overwrites thread1; earlier threads
                        // are neither joined nor stopped.
                        thread1 = new Thread(new ThreadStart(shangchuancc));
                        thread1.Start();
                        // A background thread does not keep the process alive once the foreground
                        // threads have ended.
                        thread1.IsBackground = true;
                    }
                    else if (zhuangtai == "2")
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
                    // Without the dialog, printing always goes through the worker thread.
                    Running11 = true;
                    thread1 = new Thread(new ThreadStart(shangchuancc));
                    thread1.Start();
                    thread1.IsBackground = true;
                }
            }
            catch
            {
            }
        }

		/// <summary>
		/// Closes the form.
		/// </summary>
		private void button1_Click_1(object sender, System.EventArgs e)
		{
            Close();
        }

        /// <summary>
        /// Filters keystrokes in textBox6 so that only digits, '.' and backspace get through. Only
        /// single characters are checked; the text as a whole is checked by the code that later
        /// parses it.
        /// </summary>
        private void textBox6_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Space is rejected before the general rule, and the method returns at once.
                if (e.KeyChar == 32) //如果你输入的是空格
                {
                    e.Handled = true; //则不让你输入
                    return;
                }
                // Handled true drops the key, so every non-digit is rejected first, and the next
                // step lets '.' and backspace (code 8) through again.
                e.Handled = e.KeyChar < '0' || e.KeyChar > '9';
                if (e.KeyChar == '.' || e.KeyChar == 8) //这里必须对退格键放行，否则不可以删除错误的数据  
                {
                    e.Handled = false;
                }
            }
            catch { }
        }
   
        /// <summary>
        /// Opens the Guige dialog when textBox3 has text and applies the four values it returns in
        /// zhi. zhi[0] becomes the comboBox6 selection, zhi[1] the amount chexingjine, zhi[2] a
        /// price for textBox10, and zhi[3] yunfeijine and textBox49. The charge is then decided
        /// again.
        /// </summary>
        private void tanchuguige()
        {
            try
            {
                    if (textBox3.Text.Trim().Length > 0)
                    {
                        Guige geshi = new Guige("mmmmmmmm");
                        string[] zhi = new string[6];
                        geshi.ShowDialog(this, ref zhi);
                        // The dialog sets gaibian to "guige" when the list changed. It is switched
                        // to "31guige" right away, so the list is rebuilt once for each change.
                        if (Form1denglu.main.gaibian == "guige")
                        {
                            Form1denglu.main.gaibian = "31guige";
                            try
                            {
                                comboBox6.Items.Clear();
                                if (Form1denglu.main.guigexiala == "1")
                                {
                                    // After Clear the Remove does nothing, so this puts one blank
                                    // eight-space entry at the top of the list when guigexiala is
                                    // "1".
                                    comboBox6.Items.Remove((object)"        ");
                                    comboBox6.Items.Add((object)"        ");
                                }
                                // The loop stops at Length-1, so the last element of guigezu is
                                // never added. "代磅收费" is skipped here and appended once at the
                                // end, only when bei33 is 1.
                                for (int i = 0; i < Form1denglu.main.guigezu.Length - 1; i++)
                                {
                                    if (Form1denglu.main.guigezu[i].Trim() != "代磅收费")
                                    {
                                        comboBox6.Items.Add((object)(Form1denglu.main.guigezu[i].Trim()));
                                    }
                                }
                                if (Form1denglu.main.bei33.ToString() == "1")
                                {
                                    comboBox6.Items.Add((object)"代磅收费");
                                }
                            }
                            catch { }
                        }
                        // zhi[0] empty means no spec came back, and the combo box is left as it
                        // was.
                        if (zhi[0].Trim().Length > 0)
                        {
                            if (Form1denglu.main.guigexiala == "1")
                            {
                                // Remove then Add moves the returned spec to the end without
                                // duplicating it, and then selects it.
                                comboBox6.Items.Remove((object)zhi[0]);
                                comboBox6.Items.Add((object)zhi[0]);
                                comboBox6.SelectedIndex = comboBox6.Items.IndexOf((object)(zhi[0]));
                            }
                            else
                            {
                                comboBox6.Text = zhi[0];
                            }
                        }
                        // chexingjine comes from zhi[1] only when qiyongchexing is "1" and a spec
                        // came back; otherwise it is 0. chexingjianse is set true in every case.
                        // e.g. zhi[1] "50" gives chexingjine 50, textBox13 "50" and label21 "50".
                        if (Form1denglu.main.qiyongchexing == "1" && zhi[0].Trim().Length > 0)
                        {
                            // An empty or non-numeric zhi[1] throws here into the outer catch, so
                            // all of the steps below are skipped.
                            if (double.Parse(zhi[1]) > 0)
                            {
                                chexingjine = double.Parse(zhi[1]);
                                chexingjianse = true;

                                textBox13.Text = zhi[1];
                                label21.Text = chexingjine.ToString();//hcz  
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
                        // A positive amount zeroes the price in textBox10; otherwise
                        // pinmdanjiashoufei runs instead.
                        if (chexingjine > 0)
                        {
                            textBox10.Text = "0";
                        }
                        else
                        {
                            pinmdanjiashoufei();
                        }
                        // With qiyongdanjia "1", zhijiedanjia "3" and no amount, the dialog's
                        // price zhi[2] overwrites textBox10, unless textBox22 reads "订价".
                        if (Form1denglu.main.qiyongdanjia == "1" && chexingjine == 0 && Form1denglu.main.zhijiedanjia == "3")//cc
                        {
                            if (textBox22.Text != "订价")
                            {
                                textBox10.Text = zhi[2];
                            }
                        }
                        // With yunfeixiao "1", a positive zhi[3] zeroes textBox43 and textBox46
                        // and copies the amount into textBox48. A zero or negative value fills
                        // textBox43 with morenyunjia, but only when yunfeinei is "0".
                        if (Form1denglu.main.yunfeixiao == "1")
                        {
                            yunfeijine = double.Parse(zhi[3]);//hcz1
                            textBox49.Text = zhi[3];
                            if (yunfeijine > 0)
                            {
                                textBox43.Text = "0";
                                textBox46.Text = "0";
                                textBox48.Text = zhi[3];
                            }
                            else
                            {
                                if (Form1denglu.main.yunfeinei == "0")
                                {
                                    textBox43.Text = Form1denglu.main.morenyunjia.ToString();
                                }
                            }
                        }
                        // Runs last, so the charge sees every field set above.
                        shoufeipanduan();
                    }
            }
            catch (Exception)
            {
            }
        }
		/// <summary>
		/// Works like tanchuguige but for comboBox7 and a single returned string. When the bei1
		/// dialog reports a change, the list is rebuilt from the array that matches baobiaott:
		/// bei1zujin for 进货, bei1zuxiao for 销售, bei1zunei for 内倒, and bei1zu for anything else. In
		/// each case the last element is left out.
		/// </summary>
		private void tanchubei1()
		{
			try
			{
				if (textBox3.Text.Trim().Length>0)
				{
					string zhi="";
					bei1 dgh=new bei1("mmmmmmmm");
					dgh.ShowDialog(this,ref zhi);
					if (Form1denglu.main.gaibian=="bei1")
					{
						Form1denglu.main.gaibian="31bei1";
						try
						{
							comboBox7.Items.Clear();
							if (Form1denglu.main.bei1xiala=="1")
							{
                                comboBox7.Items.Remove((object)"        ");
                                comboBox7.Items.Add((object)"        ");
							}
							if (Form1denglu.main.baobiaott=="进货")
							{
								for (int i=0;i<Form1denglu.main.bei1zujin.Length-1;i++)
								{
                                    comboBox7.Items.Add((object)(Form1denglu.main.bei1zujin[i].Trim()));
								}
							}
							else if (Form1denglu.main.baobiaott=="销售")
							{
								for (int i=0;i<Form1denglu.main.bei1zuxiao.Length-1;i++)
								{
                                    comboBox7.Items.Add((object)(Form1denglu.main.bei1zuxiao[i].Trim()));
								}
							}
                            else if (Form1denglu.main.baobiaott == "内倒")
                            {
                                for (int i = 0; i < Form1denglu.main.bei1zunei.Length - 1; i++)
                                {
                                    comboBox7.Items.Add((object)(Form1denglu.main.bei1zunei[i].Trim()));
                                }
                            }
							else
							{
								for (int i=0;i<Form1denglu.main.bei1zu.Length-1;i++)
								{
                                    comboBox7.Items.Add((object)(Form1denglu.main.bei1zu[i].Trim()));
								}
							}
						}
						catch {}
					}
					// An empty result leaves the combo box as it was; with bei1xiala "1" the value
					// is moved to the end of the list and selected.
					if (zhi.Trim().Length>0)
					{
						if (Form1denglu.main.bei1xiala=="1")
						{
                            comboBox7.Items.Remove((object)zhi);
                            comboBox7.Items.Add((object)zhi);
                            comboBox7.SelectedIndex = comboBox7.Items.IndexOf((object)zhi);
						}
						else
						{
							comboBox7.Text=zhi;
						}                       
					}
                    // The caret goes after the text just set, so typing continues at the end.
                    comboBox7.ImeMode = ImeMode.Hangul;
                    comboBox7.SelectionStart = comboBox7.Text.Length;
				}
			}
			catch{}
		}
       
        /// <summary>
        /// After each key, a positive textBox5 runs zhixinglingkou and then fangshu. The "-" check
        /// lets a lone minus sign be typed without a failed parse, and zero, negative or
        /// non-numeric text does nothing.
        /// </summary>
        private void textBox5_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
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
        /// Recomputes textBox9 through shizhong when textBox8 is positive and textBox5 or textBox2
        /// has text. A negative result resets the entry; otherwise the charge is decided again.
        /// None of this is inside a try, so a non-numeric textBox8 or textBox9 throws to the
        /// caller; textBox5_KeyUp catches it.
        /// </summary>
        private void zhixinglingkou()
        {
            if (textBox8.Text.Trim().Length > 0)
            {
                if ((textBox5.Text.Trim().Length > 0 || textBox2.Text.Trim().Length > 0) && double.Parse(textBox8.Text.Trim()) > 0)
                {
                    shizhong(double.Parse(textBox8.Text.Trim()));
                    // A negative result shows the message, sets textBox9 to "0", calls qingchu,
                    // and puts zimu back into textBox3 with the focus.
                    if (double.Parse(textBox9.Text) < 0)
                    {
                        MessageBox.Show("扣重不符合逻辑!净重扣杂后出现负值!");
                        textBox9.Text = "0";
                        qingchu();
                        textBox3.Text = Form1denglu.main.zimu;
                        textBox3.Focus();
                        // Setting Text moves the caret to 0, so this places it after the first
                        // character.
                        textBox3.SelectionStart = textBox3.SelectionStart + 1;
                    }
                    else
                    {
                        shoufeipanduan();
                    }
                }
            }
            else
            {
                // With no weight, the derived boxes go back to "0"; textBox13 and textBox51 are
                // kept when a vehicle-type amount is set.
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
        private void comboBox3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // With no weight entered nothing is recalculated. Nothing catches errors here, so a
            // non-numeric textBox8 throws out of the event handler.
            if (textBox8.Text.Trim().Length == 0)
            {
                return;
            }
            // Same recomputation as zhixinglingkou, except that a negative textBox9 is left as it
            // is rather than set to "0" before qingchu runs.
            shizhong(double.Parse(textBox8.Text.Trim()));
            if (double.Parse(textBox9.Text) < 0)
            {
                MessageBox.Show("扣重不符合逻辑!净重扣杂后出现负值!");
                qingchu();
                textBox3.Text = Form1denglu.main.zimu;
                textBox3.Focus();
                textBox3.SelectionStart = textBox3.SelectionStart + 1;
            }
            else
            {
                shoufeipanduan();
            }
        }
        /// <summary>
        /// Same pattern as tanchubei1 for comboBox8 and the Bei2 dialog, using "bei2" as the change
        /// signal and bei2zu, minus its last element, as the list source.
        /// </summary>
        private void tanchubei2()
        {
            try
            {
                if (textBox3.Text.Trim().Length > 0)
                {
                    string zhi = "";
                    Bei2 dgh = new Bei2("mmmmmmmm");
                    dgh.ShowDialog(this, ref zhi);
                    if (Form1denglu.main.gaibian == "bei2")
                    {
                        Form1denglu.main.gaibian = "31bei2";
                        try
                        {
                            comboBox8.Items.Clear();
                            if (Form1denglu.main.bei2xiala == "1")
                            {
                                comboBox8.Items.Remove((object)"        ");
                                comboBox8.Items.Add((object)"        ");
                            }
                            for (int i = 0; i < Form1denglu.main.bei2zu.Length - 1; i++)
                            {
                                comboBox8.Items.Add((object)(Form1denglu.main.bei2zu[i].Trim()));
                            }
                        }
                        catch { }
                    }
                    // An empty result leaves the combo box unchanged; with bei2xiala "1" the value
                    // is moved to the end of the list and selected.
                    if (zhi.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei2xiala == "1")
                        {
                            comboBox8.Items.Remove((object)zhi);
                            comboBox8.Items.Add((object)zhi);
                            comboBox8.SelectedIndex = comboBox8.Items.IndexOf((object)zhi);
                        }
                        else
                        {
                            comboBox8.Text = zhi;
                        }
                    }
                    comboBox8.ImeMode = ImeMode.Hangul;
                    comboBox8.SelectionStart = comboBox8.Text.Length;
                }
            }
            catch { }
        }
        /// <summary>
        /// Picks which weight box feeds shoufei, and does nothing while shoufeijisuan is false. The
        /// bei33 "1" branch is checked first, then kaiqishoufei other than "0", then qiyongdanjia
        /// "1". In each, the "both" setting charges on textBox7 when it is positive and then on
        /// textBox6, so textBox6 is charged last. The gross setting uses textBox6 only, and any
        /// other setting uses textBox9 when qiyonglingkou is "1", else textBox8. No weight is
        /// charged while chexingjine is nonzero.
        /// </summary>
        protected override void shoufeipanduan()//cc
        {
            if (shoufeijisuan)
            {
                try
                {
                    if (Form1denglu.main.bei33.ToString() == "1")
                    {
                        // When "代磅收费" is selected, shoufeimoshi2 picks the box: "2" both, "0"
                        // textBox6, and any other value the net box.
                        if (comboBox6.Text == "代磅收费")
                        {
                            if (Form1denglu.main.shoufeimoshi2 == "2")//cc
                            {
                                if (textBox7.Text.Trim().Length > 0 && double.Parse(textBox7.Text.Trim()) > 0)
                                {
                                    if (chexingjine == 0)
                                    {
                                        shoufei(double.Parse(textBox7.Text.Trim()));
                                    }
                                }
                                if (textBox6.Text.Trim().Length > 0 )
                                {
                                    if ( chexingjine == 0)
                                    {
                                        // Commas are removed before parsing, so "12,340" becomes
                                        // 12340; textBox7 is parsed without that step.
                                        shoufei(double.Parse(textBox6.Text.Trim().Replace(",", "")));
                                    }
                                }
                            }
                            else if (Form1denglu.main.shoufeimoshi2 == "0")
                            {
                                if (textBox6.Text.Trim().Length > 0)
                                {
                                    if (chexingjine == 0)
                                    {
                                        shoufei(double.Parse(textBox6.Text.Trim().Replace(",", "")));
                                    }
                                }
                            }
                            else
                            {
                                if (Form1denglu.main.qiyonglingkou == "1")
                                {
                                    if (textBox9.Text.Trim().Length > 0)
                                    {
                                        if (chexingjine == 0 )
                                        {
                                            shoufei(double.Parse(textBox9.Text.Trim().Replace(",", "")));
                                        }
                                    }
                                }
                                else
                                {
                                    if (textBox8.Text.Trim().Length > 0)
                                    {
                                        if (chexingjine == 0)//chengkula
                                        {
                                            shoufei(double.Parse(textBox8.Text.Trim().Replace(",", "")));
                                        }
                                    }
                                }
                            }
                        }
                        else if (Form1denglu.main.qiyongchexing == "1" && chexingjine > 0)//hcz
                        {
                            textBox10.Text = "0";
                            textBox13.Text = chexingjine.ToString();
                            dingxingjine = chexingjine;
                            textBox51.Text = dingxingjine.ToString();
                        }
                        else if (Form1denglu.main.zongzhongshoufei == "1")
                        {
                            if (textBox7.Text.Trim().Length > 0 && double.Parse(textBox7.Text.Trim()) > 0)
                            {
                                if (chexingjine == 0)
                                {
                                    shoufei(double.Parse(textBox7.Text.Trim()));
                                }
                            }
                            if (textBox6.Text.Trim().Length > 0 )
                            {
                                if ( chexingjine == 0)
                                {
                                    shoufei(double.Parse(textBox6.Text.Trim().Replace(",", "")));
                                }
                            }
                        }
                        else if (Form1denglu.main.maozhongshoufei == "1")
                        {
                            if (textBox6.Text.Trim().Length > 0)
                            {
                                if (chexingjine == 0)
                                {
                                    shoufei(double.Parse(textBox6.Text.Trim().Replace(",", "")));
                                }
                            }
                        }
                        else
                        {
                            if (Form1denglu.main.qiyonglingkou == "1")
                            {
                                if (textBox9.Text.Trim().Length > 0)
                                {
                                    if (chexingjine == 0)
                                    {
                                        shoufei(double.Parse(textBox9.Text.Trim().Replace(",", "")));
                                    }
                                }
                            }
                            else
                            {
                                if (textBox8.Text.Trim().Length > 0)
                                {
                                    if (chexingjine == 0)//chengkula
                                    {
                                        shoufei(double.Parse(textBox8.Text.Trim().Replace(",", "")));
                                    }
                                }
                            }
                        }
                    }
                    else if (Form1denglu.main.kaiqishoufei != "0")
                    {
                        if (Form1denglu.main.shoufeimoshi2 == "2")
                        {
                            if (textBox7.Text.Trim().Length > 0 && double.Parse(textBox7.Text.Trim()) > 0)
                            {
                                if (chexingjine == 0)
                                {
                                    shoufei(double.Parse(textBox7.Text.Trim()));
                                }
                            }
                            if (textBox6.Text.Trim().Length > 0 )
                            {
                                if ( chexingjine == 0)
                                {
                                    shoufei(double.Parse(textBox6.Text.Trim().Replace(",", "")));
                                }
                            }
                        }
                        else if (Form1denglu.main.shoufeimoshi2 == "0")
                        {
                            if (textBox6.Text.Trim().Length > 0)
                            {
                                if (chexingjine == 0)
                                {
                                    shoufei(double.Parse(textBox6.Text.Trim().Replace(",", "")));
                                }
                            }
                        }
                        else
                        {
                            if (Form1denglu.main.qiyonglingkou == "1")
                            {
                                if (textBox9.Text.Trim().Length > 0)
                                {
                                    if (chexingjine == 0)
                                    {
                                        shoufei(double.Parse(textBox9.Text.Trim().Replace(",", "")));
                                    }
                                }
                            }
                            else
                            {
                                if (textBox8.Text.Trim().Length > 0)
                                {
                                    if (chexingjine == 0)//chengkula
                                    {
                                        shoufei(double.Parse(textBox8.Text.Trim().Replace(",", "")));
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.qiyongdanjia == "1")
                        {
                            // Without bei33 or kaiqishoufei, a charge is made only under
                            // qiyongdanjia "1", with the same choice of box as in the bei33
                            // branch.
                            if (Form1denglu.main.zongzhongshoufei == "1")
                            {
                                if (textBox7.Text.Trim().Length > 0 && double.Parse(textBox7.Text.Trim()) > 0)
                                {
                                    if (chexingjine == 0)
                                    {
                                        shoufei(double.Parse(textBox7.Text.Trim()));
                                    }
                                }
                                if (textBox6.Text.Trim().Length > 0 )
                                {
                                    if (chexingjine == 0)
                                    {
                                        shoufei(double.Parse(textBox6.Text.Trim().Replace(",", "")));
                                    }
                                }
                            }
                            else if (Form1denglu.main.maozhongshoufei == "1")
                            {
                                if (textBox6.Text.Trim().Length > 0)
                                {
                                    if (chexingjine == 0)
                                    {
                                        shoufei(double.Parse(textBox6.Text.Trim().Replace(",", "")));
                                    }
                                }
                            }
                            else
                            {
                                if (Form1denglu.main.qiyonglingkou == "1")
                                {
                                    if (textBox9.Text.Trim().Length > 0)
                                    {
                                        if (chexingjine == 0)
                                        {
                                            shoufei(double.Parse(textBox9.Text.Trim().Replace(",", "")));
                                        }
                                    }
                                }
                                else
                                {
                                    if (textBox8.Text.Trim().Length > 0)
                                    {
                                        if (chexingjine == 0)//chengkula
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
        /// Each time the form is activated, the listed boxes are set to ImeMode.Hangul.
        /// </summary>
        private void Shougongludan_Activated(object sender, System.EventArgs e)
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
                // If the virtual screen size no longer matches Form2main.kuan and gao, bRunning
                // and bRunning2 are cleared and Application.Exit ends the whole program, not just
                // this form.
                Rectangle rect = SystemInformation.VirtualScreen;
                int width = rect.Width;
                int height = rect.Height;
                if (width != Form2main.kuan || height != Form2main.gao)
                {
                    Form1denglu.main.bRunning = false;
                    Form1denglu.main.bRunning2 = false;
                    System.Windows.Forms.Application.Exit();
                }
            }
            catch { }
        }
        /// <summary>
        /// Central recompute after any change to the weight in textBox8: validate, mirror the
        /// weight into textBox9, run fangshu, sunhao and chexingjiance, decide the charge, fix up
        /// price-dependent totals, and finally sync textBox34, textBox56 and the operator combo
        /// boxes.
        /// </summary>
        private void textBox8_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                float iValure;
                // Text that does not parse as a float is cleared, and clearing the box raises this
                // handler again with empty text.
                if (!float.TryParse(textBox8.Text, out iValure) || (textBox8.Text.Trim().Length > 1 && this.Text[0] == '.'))
                {
                    textBox8.Text = "";
                }
                try
                {
                    if (textBox5.Text.Length == 0 || textBox5.Text == "0")
                    {
                        if (textBox2.Text.Length == 0 || textBox2.Text == "0")
                        {
                            // With no deduction entered in textBox5 or textBox2 (empty or "0"),
                            // the net weight equals the weight, e.g. textBox8 "12.5" gives
                            // textBox9 "12.5".
                            textBox9.Text = textBox8.Text;
                            
                        }
                    }
                }
                catch { }
                fangshu();
                sunhao();
                chexingjiance();
                try
                {
                    if (shoufeijisuan)
                    {
                        shoufeipanduan();
                        // With qiyongdanjia "1" and zhijiedanjia "1", textBox13 takes the price in
                        // textBox10 as it stands.
                        if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "1")
                        {
                            textBox13.Text = textBox10.Text;
                        }
                    }
                    try
                    {
                        // A zero price under qiyongdanjia shows the vehicle-type amount if there
                        // is one, otherwise zeroes the totals and resets the title. A non-numeric
                        // textBox10 lands in the catch below, which zeroes the totals only while
                        // charging is on.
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
                    // An empty or zero weight copies that value into textBox9 and zeroes textBox34
                    // and textBox56, and also textBox13 when charging is on and no vehicle-type
                    // amount is set.
                    if (textBox8.Text.Length == 0 || textBox8.Text == "0")
                    {
                        textBox9.Text = textBox8.Text;
                        textBox34.Text = "0";
                        textBox56.Text = "0";
                        if (shoufeijisuan && chexingjine == 0)
                        {
                            textBox13.Text = "0";
                        }
                    }
                    else
                    {
                        // With a weight present and zhijiejingzhong other than "0", both comboBox1
                        // and comboBox2 are filled with main.name; textBox56 always mirrors the
                        // weight.
                        if (Form1denglu.main.zhijiejingzhong != "0")
                        {
                            comboBox1.Text = Form1denglu.main.name;
                            comboBox2.Text = Form1denglu.main.name;
                        }
                        textBox56.Text = textBox8.Text;
                    }
                }
                catch { }
            }
            catch { }
        }
        /// <summary>
        /// Clears non-numeric text. When the box has text and textBox8 is positive, shizhong
        /// recomputes from textBox8; an empty or non-numeric textBox8 throws into the catch, and
        /// nothing is recomputed.
        /// </summary>
        private void textBox5_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                float iValure;
                if (!float.TryParse(textBox5.Text, out iValure) || (textBox5.Text.Trim().Length > 1 && this.Text[0] == '.'))
                {
                    textBox5.Text = "";
                }
                if (textBox5.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0 && double.Parse(textBox8.Text.Trim()) > 0)
                {
                    shizhong(double.Parse(textBox8.Text));
                }
            }
            catch { }
        }
        /// <summary>
        /// The validation reads sender, so it works for any TextBox wired to this handler. It sits
        /// in its own try so that the textBox69 step below still runs if validation throws.
        /// </summary>
        private void textBox32_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                TextBox box = (TextBox)sender;
                float iValure;
                if (!float.TryParse(box.Text, out iValure) || (box.Text.Trim().Length > 1 && this.Text[0] == '.'))
                {
                    box.Text = "";
                }
            }
            catch { }
            try
            { 
                // A positive textBox32 sets textBox69 to suanzazhi(textBox67, textBox9); zero or
                // empty clears it. A parse failure leaves textBox69 unchanged.
                if (textBox32.Text.Trim().Length > 0 && Convert.ToDouble(textBox32.Text.Trim()) > 0)
                {
                    double zazhi = suanzazhi(Convert.ToDouble(textBox67.Text.Trim()),Convert.ToDouble(textBox9.Text.Trim()));
                    textBox69.Text = Convert.ToString(zazhi);
                }
                else
                {
                    textBox69.Text = "";
                }
            }
            catch { }
        }
        /// <summary>
        /// Clears non-numeric text. With jiluG "1", a positive textBox34 and no vehicle-type
        /// amount, it calls shoufei with the fixed argument 22 rather than a value from a box.
        /// </summary>
        private void textBox34_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                float iValure;
                if (!float.TryParse(textBox34.Text, out iValure) || (textBox34.Text.Trim().Length > 1 && this.Text[0] == '.'))
                {
                    textBox34.Text = "";
                }
                if (Form1denglu.main.jiluG == "1")
                {
                    if (textBox34.Text.Trim().Length > 0 && chexingjine == 0 && double.Parse(textBox34.Text.Trim()) > 0)
                    {
                        shoufei(22);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Runs fangshu after each key. There is no try here, so an exception from fangshu leaves
        /// the event handler.
        /// </summary>
        private void textBox32_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            fangshu();
        }
        /// <summary>
        /// Each MouseClick handler in this group empties a box that reads "0", so typing can start
        /// at once, but only while button5 or button4 is enabled. Most also set the box's ImeMode
        /// to Hangul.
        /// </summary>
        private void textBox6_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (textBox6.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox6.Text = "";
                    }
                }
                textBox6.ImeMode = ImeMode.Hangul;
            }
            catch { }
        }
        private void textBox7_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (textBox7.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox7.Text = "";
                    }
                }
                textBox7.ImeMode = ImeMode.Hangul;
            }
            catch { }
        }
        /// <summary>
        /// Unlike its neighbours, this handler leaves textBox5's ImeMode as it is.
        /// </summary>
        private void textBox5_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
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
        private void textBox10_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (textBox10.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox10.Text = "";
                    }
                }
                textBox10.ImeMode = ImeMode.Hangul;
            }
            catch { }
        }
        private void textBox32_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (textBox32.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox32.Text = "";
                    }
                }
                textBox32.ImeMode = ImeMode.Hangul;
            }
            catch { }
        }
        private void textBox13_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (textBox13.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox13.Text = "";
                    }
                }
                textBox13.ImeMode = ImeMode.Hangul;
            }
            catch { }
        }
        /// <summary>
        /// textBox9 is also cleared when it reads "0.00", because the net weight can be shown with
        /// two decimals.
        /// </summary>
        private void textBox9_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (textBox9.Text.Trim() == "0" || textBox9.Text.Trim() == "0.00")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox9.Text = "";
                    }
                }
                textBox9.ImeMode = ImeMode.Hangul;
            }
            catch { }
        }
        private void textBox8_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (textBox8.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox8.Text = "";
                    }
                }
                textBox8.ImeMode = ImeMode.Hangul;
            }
            catch { }
        }
        private void textBox34_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (textBox34.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox34.Text = "";
                    }
                }
                textBox34.ImeMode = ImeMode.Hangul;
            }
            catch { }
        }
        /// <summary>
        /// Buttons 10 to 14 each open one picker; 12, 13 and 14 call tanchuguige, tanchubei1 and
        /// tanchubei2.
        /// </summary>
        private void button10_Click(object sender, System.EventArgs e)
        {
            tanchupinming();
        }
        private void button11_Click(object sender, System.EventArgs e)
        {
            tanchudanwei();
        }
        private void button12_Click(object sender, System.EventArgs e)
        {
            tanchuguige();
        }
        private void button13_Click(object sender, System.EventArgs e)
        {
            tanchubei1();
        }
        private void button14_Click(object sender, System.EventArgs e)
        {
            tanchubei2();
        }

        /// <summary>
        /// The item picker opens on click only when duodanjia and qiyongdanjia are both "1" and
        /// zhijiedanjia is "2".
        /// </summary>
        private void comboBox4_MouseClick(object sender, MouseEventArgs e)
        {
            comboBox4.ImeMode = ImeMode.Hangul;
            if (Form1denglu.main.duodanjia == "1" && Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "2")
            {
                tanchupinming();
            }
        }
        /// <summary>
        /// Sets comboBox5's ImeMode to Hangul on each click.
        /// </summary>
        private void comboBox5_MouseClick(object sender, MouseEventArgs e)
        {
            comboBox5.ImeMode = ImeMode.Hangul;
        }
	}
}
