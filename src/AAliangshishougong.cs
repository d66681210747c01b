/*
 * Fills the weighing entry form from stored records once enough characters have been typed into
 * textBox3, combining chehaoBox and textBox3 into the lookup key chehao. Lookups run in a fixed
 * order, each able to overwrite what an earlier one wrote: huayan rows from the last two days,
 * then the preset in chechehao, then pending chengzhong rows with wancheng '2', then those with
 * wancheng '0', and optionally the newest finished row with wancheng '1'. Shared state records the
 * outcome: maopibb ends as "yuzhi", "pi", "mao" or "wu", and yuanpizhong, yuanmaozhong, the yiqian
 * snapshot, tiaomacode and huayanbiaoji carry values to other members of the class. Settings all
 * come from Form1denglu.main. Most failures are swallowed by empty catch blocks, and some catch
 * blocks call qingchu to reset the form.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using JALBELIO;
namespace JALBELIO
{
	public partial class AAliangshishougong : Shougongjichu
	{
		/// <summary>
		/// Runs the whole lookup chain for the current key. The first two branches are gated on the
		/// length of textBox3, while the final auto-recall block runs either way. Because each
		/// query writes straight into controls, the order of the blocks decides which value wins
		/// when several tables match. For example, a vehicle with both a preset tare and a pending
		/// gross row ends with the gross row's fields and maopibb "mao".
		/// </summary>
		private void shuruchehao()
		{
			// Locals are declared up front and reused across the blocks. chehaobaocun holds the
			// length of textBox3 as text, and howlong and howlong9 hold elapsed whole minutes
			// since the stored weighing time.
			string chehaobaocun;
			string chehao;
			string mychehao;
			DateTime shijian;
			DataTable riqidt;
			string myselect;
			DataTable mydata;
			string pizhongdatestr;
			string mytupian;
			DateTime tim;
			DateTime timpi;
			TimeSpan howlongms;
			int howlong;
			string timhaom1;
			string maozhongdatestr;
			string myselect9;
			DataTable mydata9;
			DateTime tim9;
			DateTime timmao;
			TimeSpan howlongms9;
			int howlong9;
			string myselect1;
			DataTable mydata1;
			// The length is of the untrimmed textBox3 text. With chehaozuishao at 5, "12345"
			// passes the check below and "1234" goes to the else branch.
			int myGet2 = textBox3.Text.Length;
			chehaobaocun = myGet2.ToString();
			// The form is reset before the length check, so even a too-short entry clears
			// previously loaded values.
			qingchu();
			// The literal compared with chehaoBox.Text lets that one prefix bypass the minimum
			// length.
			if (int.Parse(chehaobaocun) >= Form1denglu.main.chehaozuishao || chehaoBox.Text == "牛")
			{
                // In this configuration an empty comboBox1 gets its first item. The empty catch
                // absorbs the out-of-range error raised when the list has no items.
                if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "相乘")
                {
                    try
                    {
                        if (comboBox1.Text.Trim().Length == 0)
                        {
                            comboBox1.Text = comboBox1.Items[0].ToString();
                        }
                    }
                    catch
                    {
                    }
                }
				// Entry controls are unlocked before any data is loaded, so the user can edit
				// fields even when no record is found.
				textBox75.Enabled = true;
				textBox76.Enabled = true;
				comboBox1.Enabled = true;
				comboBox2.Enabled = true;
				comboBox14.Enabled = true;
				comboBox13.Enabled = true;
				textBox46.Enabled = true;
				textBox43.Enabled = true;
				textBox53.Enabled = true;
				textBox49.Enabled = true;
				textBox48.Enabled = true;
				textBox51.Enabled = true;
				textBox46.ReadOnly = false;
				textBox43.ReadOnly = false;
				textBox53.ReadOnly = false;
				textBox49.ReadOnly = false;
				textBox2.ReadOnly = false;
				textBox6.ReadOnly = false;
				textBox7.ReadOnly = false;
				textBox8.ReadOnly = false;
				textBox9.ReadOnly = false;
				textBox5.ReadOnly = false;
				textBox11.ReadOnly = false;
				textBox10.ReadOnly = false;
				textBox13.ReadOnly = false;
				textBox32.ReadOnly = false;
				textBox34.ReadOnly = false;
				textBox35.ReadOnly = false;
				textBox11.Enabled = true;
				textBox35.Enabled = true;
				textBox2.Enabled = true;
				textBox10.Enabled = true;
				comboBox7.Enabled = true;
				comboBox6.Enabled = true;
				comboBox8.Enabled = true;
				comboBox9.Enabled = true;
				comboBox10.Enabled = true;
				comboBox11.Enabled = true;
				button9.Enabled = true;
				button15.Enabled = true;
				textBox67.Enabled = true;
				button7.Enabled = true;
				button8.Enabled = true;
				button16.Enabled = true;
				textBox66.Enabled = true;
				textBox64.Enabled = true;
				textBox61.Enabled = true;
				textBox58.Enabled = true;
				textBox57.Enabled = true;
				textBox56.Enabled = true;
				textBox63.Enabled = true;
				button10.Enabled = true;
				button11.Enabled = true;
				button12.Enabled = true;
				button13.Enabled = true;
				button14.Enabled = true;
				// chehao is the untrimmed concatenation of the two inputs. It is trimmed and has
				// its single quotes doubled before going into each SQL string.
				chehao = chehaoBox.Text + textBox3.Text;
				
				// button4 is highlighted and buttons 5 and 6 are cleared, marking button4 as the
				// active choice.
				button4.Enabled = true;
				button4.BackColor = System.Drawing.Color.PaleGreen;
				button5.BackColor = System.Drawing.Color.Transparent;
				button6.BackColor = System.Drawing.Color.Transparent;
				// The huayan lookup is skipped entirely when qiyongxiaoshou is "0".
				if (Form1denglu.main.qiyongxiaoshou != "0")
				{
					mychehao = "";
					// The window runs from two days before now up to now. For example, at 10:00 it
					// covers rows with riqi between 10:00 two days earlier and 10:00 today.
					shijian = DateTime.Now;
					// Jet OLE DB connection strings need date literals wrapped in #. The else
					// branch quotes them as strings for other providers.
					if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
					{
						mychehao = "select * from huayan where chehao='" + chehaoBox.Text.Trim().Replace("'", "''") + textBox3.Text.Trim().Replace("'", "''") + "' and biaoji='未过磅' and riqi between #" + shijian.AddDays(-2) + "# and #" + shijian + "#";
					}
					else
					{
						mychehao = "select * from huayan where chehao='" + chehaoBox.Text.Trim().Replace("'", "''") + textBox3.Text.Trim().Replace("'", "''") + "' and biaoji='未过磅' and riqi between '" + shijian.AddDays(-2) + "' and '" + shijian + "'";
					}
					try
					{
						// Any query or conversion error aborts the rest of the huayan block
						// silently. Fields already assigned from a row keep their values.
						riqidt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, mychehao);
						// Every matching row is written into the same controls, so with several
						// matches the last row returned wins.
						foreach (DataRow mydr1 in riqidt.Rows)
						{
                            comboBox4.Text = mydr1["pinming"].ToString();
                            huayanlishui = mydr1["liushuihao"].ToString();
                            textBox41.Text = huayanlishui; ;
                            comboBox5.Text = mydr1["danwei"].ToString();
							comboBox6.Text = mydr1["guige"].ToString();
							comboBox7.Text = mydr1["bei1"].ToString();
							comboBox8.Text = mydr1["bei2"].ToString();
							comboBox9.Text = mydr1["bei3"].ToString();
							comboBox10.Text = mydr1["bei4"].ToString();
							comboBox11.Text = mydr1["bei5"].ToString();
							comboBox13.Text = mydr1["bei6"].ToString();
							comboBox14.Text = mydr1["bei7"].ToString();
							textBox66.Text = Convert.ToString(mydr1["fujian1"]);
							textBox58.Text = Convert.ToString(mydr1["fujian2"]);
							textBox76.Text = Convert.ToString(mydr1["fujian3"]);
							textBox64.Text = Convert.ToString(mydr1["fujian4"]);
							textBox57.Text = Convert.ToString(mydr1["fujian5"]);
							textBox75.Text = Convert.ToString(mydr1["fujian6"]);
							// huayanbiaoji being set stops the later chengzhong rows from
							// overwriting the six fujian text boxes. This method never clears it.
							huayanbiaoji = true;

							// kou1 is divided by 1000 only in the "相加" mode when the unit setting
							// is not "kg". For example, 250 shows as 0.25. In any other mode it is
							// shown unscaled.
							if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
							{
								if (Form1denglu.main.kgdun == "kg")
								{
									textBox5.Text = Convert.ToString(mydr1["kou1"]);
								}
								else
								{
									textBox5.Text = Convert.ToString(Convert.ToDouble(mydr1["kou1"]) / 1000);
								}
							}
							else
							{
								textBox5.Text = Convert.ToString(mydr1["kou1"]);
							}
							// When kgdun is not "kg", stored weights are scaled down by 1000, so a
							// stored 15230 shows as 15.23. kou2 is scaled only when wulianxiao is
							// "重量", while yuanfa is always scaled in this branch.
							if (Form1denglu.main.kgdun == "kg")
							{
								textBox2.Text = mydr1["kou2"].ToString();
								textBox11.Text = Convert.ToString(mydr1["yuanfa"]);
							}
							else
							{
								if (Form1denglu.main.wulianxiao == "重量")
								{
									textBox2.Text = (double.Parse(mydr1["kou2"].ToString()) / 1000).ToString();
								}
								else
								{
									textBox2.Text = mydr1["kou2"].ToString();
								}
								textBox11.Text = Convert.ToString(Convert.ToDouble(mydr1["yuanfa"]) / 1000);

							}
							textBox10.Text = Convert.ToString(mydr1["danjia"]);
							textBox43.Text = Convert.ToString(mydr1["yunfeidanjia"]);
						}
					}
					catch
					{
					}
				}
				// Covers the chechehao preset and the wancheng '2' lookup. Its catch calls
				// qingchu, so an error outside the inner try blocks wipes anything loaded so far.
				try
				{
					// Looks for a stored preset for this exact key in chechehao.
					myselect = "select * from chechehao where chehao ='" + chehao.Trim().Replace("'", "''") + "'";
					try
					{
						mydata = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, myselect);
						// maopibb becomes "yuzhi" for each preset row found. A later stage can
						// replace it.
						foreach (DataRow mydr in mydata.Rows)
						{
							maopibb = "yuzhi";
							// Remove followed by Add moves the value to the end of the drop-down
							// list without duplicating it, and selecting it by index then shows
							// it. With the list option off, or an empty value, only the text is
							// set. The same pattern repeats for every combo box below.
							if (Form1denglu.main.pinmingxiala == "1" && mydr["pinming"].ToString().Trim().Length > 0)
							{
								comboBox4.Items.Remove(mydr["pinming"].ToString());
								comboBox4.Items.Add(mydr["pinming"].ToString());
								comboBox4.SelectedIndex = comboBox4.Items.IndexOf(mydr["pinming"].ToString());
							}
							else
							{
								comboBox4.Text = mydr["pinming"].ToString();
							}
							if (Form1denglu.main.danweixiala == "1" && mydr["danwei"].ToString().Trim().Length > 0)
							{
								comboBox5.Items.Remove(mydr["danwei"].ToString());
								comboBox5.Items.Add(mydr["danwei"].ToString());
								comboBox5.SelectedIndex = comboBox5.Items.IndexOf(mydr["danwei"].ToString());
							}
							else
							{
								comboBox5.Text = mydr["danwei"].ToString();
							}
							if (Form1denglu.main.kgdun == "kg")
							{
								textBox7.Text = mydr["pizhong"].ToString();
							}
							else
							{
								textBox7.Text = (double.Parse(mydr["pizhong"].ToString()) / 1000).ToString();
							}
							// yuanpizhong keeps the preset tare as it was loaded, in display
							// units. It is parsed from the text box after any division by 1000.
							yuanpizhong = double.Parse(textBox7.Text);
							// The index returned by kongge splits the stored time text. The part
							// before it goes to dateTimePicker1 and the part after it to
							// dateTimePicker5. A parse failure lands in the catch and skips the
							// rest of the row.
							pizhongdatestr = mydr["pizhongshijian"].ToString().Trim();
							dateTimePicker1.Value = DateTime.Parse(pizhongdatestr.Substring(0, kongge(pizhongdatestr)).Trim());
							dateTimePicker5.Value = DateTime.Parse(pizhongdatestr.Substring(kongge(pizhongdatestr)).Trim());
							comboBox2.Text = mydr["pizhongsibang"].ToString().Trim();
							liushuihaol.Text = mydr["liushuihao"].ToString();
							// chazhangliushui starts as a copy of the preset serial, but the
							// tebiewenzi of a later chengzhong row replaces it.
							chazhangliushui.Text = liushuihaol.Text;
							textBox10.Text = mydr["danjia"].ToString();
							if (Form1denglu.main.bei1xiala == "1" && mydr["bei1"].ToString().Trim().Length > 0)
							{
								comboBox7.Items.Remove(mydr["bei1"].ToString());
								comboBox7.Items.Add(mydr["bei1"].ToString());
								comboBox7.SelectedIndex = comboBox7.Items.IndexOf(mydr["bei1"].ToString());
							}
							else
							{
								comboBox7.Text = mydr["bei1"].ToString();
							}
							if (Form1denglu.main.guigexiala == "1" && mydr["guige"].ToString().Trim().Length > 0)
							{
								comboBox6.Items.Remove(mydr["guige"].ToString());
								comboBox6.Items.Add(mydr["guige"].ToString());
								comboBox6.SelectedIndex = comboBox6.Items.IndexOf(mydr["guige"].ToString());
							}
							else
							{
								comboBox6.Text = mydr["guige"].ToString();
							}
							if (Form1denglu.main.bei2xiala == "1" && mydr["bei2"].ToString().Trim().Length > 0)
							{
								comboBox8.Items.Remove(mydr["bei2"].ToString());
								comboBox8.Items.Add(mydr["bei2"].ToString());
								comboBox8.SelectedIndex = comboBox8.Items.IndexOf(mydr["bei2"].ToString());
							}
							else
							{
								comboBox8.Text = mydr["bei2"].ToString();
							}
							// lab_kahao is set only when the stored kahao has more than two
							// characters. Otherwise it keeps whatever it showed before.
							if (Form1denglu.main.qiyongneidao != "0" && mydr["kahao"].ToString().Length > 2)
							{
								lab_kahao.Text = mydr["kahao"].ToString();
							}
							textBox5.Enabled = true;
							comboBox3.Enabled = true;
							textBox5.ReadOnly = false;
							try
							{
								// Only the qiyongneidao values "33", "44" and "55" show the label
								// and picture. Errors here are swallowed without aborting the
								// preset row, because the fields above are already filled.
								if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55" )
								{
									mytupian = "";
									// The dizhi part is cut to its first 15 characters so the
									// label stays short.
									if (mydr["dizhi"].ToString().Trim().Length > 15)
									{
										label36.Text = mydr["xingming"].ToString() + " " + Convert.ToString(mydr["dizhi"]).Substring(0, 15);
									}
									else
									{
										label36.Text = mydr["xingming"].ToString() + " " + Convert.ToString(mydr["dizhi"]);
									}
									label36.Visible = true;
									// The image bytes are written to temp\123.bmp under the
									// application folder and then loaded from that file. When
									// tupian is null, mytupian stays empty, opening it at the load
									// step throws, and the empty catch leaves the picture
									// unchanged.
									if (mydr["tupian"] != DBNull.Value)
									{

										byte[] imgBuf = (byte[])mydr["tupian"];
										mytupian = Application.StartupPath + "\\temp\\123.bmp";
										// The previous Image objects are disposed before the file
										// is deleted and rewritten, because an Image created from
										// a stream may still hold that file.
										if (showPicture != null)
										{
											showPicture.Dispose();
										}   // 清除Image对象中的内容
										if (pictureBox1.Image != null)
										{
											pictureBox1.Image.Dispose();
										}             // 清除PictureBox1中的Image对象
										if (System.IO.File.Exists(mytupian))
										{
											System.IO.File.Delete(mytupian);                // 删除指定文件 
										}
										FileStream fs = new FileStream(mytupian, FileMode.Create, FileAccess.Write);  // 创建文件，打开文件，有则重建，无则创建
										fs.Write(imgBuf, 0, imgBuf.Length);                // 将字节数组当前位置属性readbyte写入文件
										fs.Flush();                                 // 清除当前流的所有缓冲区，使所有缓冲数据写入文件，
										fs.Close();                                 // 关闭此流并释放与之关联的所有资源。
									}
									// The FileStream passed to Image.FromStream is not closed
									// here. The Image reads from it, and it is released only
									// through the Dispose calls made before the next rewrite.
									showPicture = Image.FromStream(new System.IO.FileStream(mytupian, System.IO.FileMode.Open, System.IO.FileAccess.Read));        // 根据文件创建Image对象
									pictureBox1.Image = showPicture;               // 在PictureBox1中显示Image对象
									pictureBox1.Visible = true;
								}
							}
							catch
							{

							}
						}
					}
					catch
					{
					}

					// The pending-tare lookup runs only when no positive tare was filled in by the
					// preset, so a preset with a tare above zero takes priority over a pending
					// chengzhong tare row.
					if (!(textBox7.Text.Trim().Length > 0 && double.Parse(textBox7.Text.Trim()) > 0))
					{
						myselect = "select liushuihao,pinming,danwei,pizhong,pizhongshijian,pizhongsibang,danjia,bei1,feiyong2,guige,bei2,erpdouble,zhefangxishu,fangliang,lingkou2,bei3,bei4,bei5,zidingliushui,bei6,bei7,yunfeidanjia,leixing,jinxiaoliushui,tebiewenzi,tebieshu1,tebieshu2,lingkou,liuliang,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,tiaoma from chengzhong ";
						// With beijingshezhi set to "√", the raw SQL fragment in dangriziduan is
						// prepended as an extra condition joined with "and". Otherwise only the
						// key and wancheng '2' filter the rows.
						if (Form1denglu.main.beijingshezhi != "√")
						{
							myselect = myselect + "where chehao ='" + chehao.Trim().Replace("'", "''") + "' and wancheng='2'";
						}
						else
						{
							// The column order of this select matters. Columns are later read by
							// position, with [0] as liushuihao, [4] as pizhongshijian and [14] as
							// lingkou2, so reordering the list changes what those reads return.
							myselect = myselect + "where " + Form1denglu.main.dangriziduan +" and chehao ='" + chehao.Trim().Replace("'", "''") + "' and wancheng='2'";
						}
						
						try
						{
							mydata = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, myselect);
							foreach (DataRow mydr1 in mydata.Rows)
							{
								// maopibb "pi" marks that a pending row with a recorded tare was
								// found.
								maopibb = "pi";
								tim = DateTime.Now;
								// The stored tare time comes from column 4, pizhongshijian.
								timpi = Convert.ToDateTime(mydr1[4]);
								howlongms = tim.Subtract(timpi);
								// Elapsed minutes are truncated by cutting the TotalMinutes text
								// at its decimal point. For example, 95.7 becomes 95 and -3.2
								// becomes -3.
								howlong = int.Parse(howlongms.TotalMinutes.ToString().Substring(0, howlongms.TotalMinutes.ToString().IndexOf(".")));
								// The serial is shown before the time check. A blocked row
								// therefore still leaves liushuihaol filled and maopibb at "pi",
								// with the remaining fields unloaded.
								liushuihaol.Text = mydr1[0].ToString();
								// A xianzhishijian of 0 turns the waiting-time check off.
								// Otherwise a negative gap or a gap shorter than xianzhishijian
								// minutes shows a message and breaks out of the row loop.
								if (Form1denglu.main.xianzhishijian != 0)
								{
									if (howlong < 0)
									{
										MessageBox.Show("上次过磅时间：" + timpi.ToString() + "！本次过磅时间" + tim.ToString() + "！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！", "［二次称重限制提示］");
										break;
									}
									else if (howlong < Form1denglu.main.xianzhishijian)
									{
										// For example, with xianzhishijian at 30 and a tare
										// recorded 12 minutes ago, howlong is 12 and loading stops
										// here.
										MessageBox.Show("上次过磅时间：" + timpi.ToString() + "！本次过磅时间" + tim.ToString() + "！  " + Form1denglu.main.xianzhishijian + "分钟内不允许二次称重!", "［二次称重限制提示］");
										break;
									}
								}
								// Product and unit are taken from this row only when still empty,
								// so values already filled from huayan or the preset are kept.
								if (comboBox4.Text.Trim().Length == 0)
								{
									if (Form1denglu.main.pinmingxiala == "1" && mydr1["pinming"].ToString().Trim().Length > 0)
									{
										comboBox4.Items.Remove(mydr1["pinming"].ToString());
										comboBox4.Items.Add(mydr1["pinming"].ToString());
										comboBox4.SelectedIndex = comboBox4.Items.IndexOf(mydr1["pinming"].ToString());
									}
									else
									{
										comboBox4.Text = mydr1["pinming"].ToString();
									}
								}
								if (comboBox5.Text.Trim().Length == 0)
								{
									if (Form1denglu.main.danweixiala == "1" && mydr1["danwei"].ToString().Trim().Length > 0)
									{
										comboBox5.Items.Remove(mydr1["danwei"].ToString());
										comboBox5.Items.Add(mydr1["danwei"].ToString());
										comboBox5.SelectedIndex = comboBox5.Items.IndexOf(mydr1["danwei"].ToString());
									}
									else
									{
										comboBox5.Text = mydr1["danwei"].ToString();
									}
								}
								// In the non-kg branch, lingkou2 is read by position [14], which
								// is the same column the kg branch reads by name. pizhong is
								// divided by 1000 there.
								if (Form1denglu.main.kgdun == "kg")
								{
									textBox2.Text = mydr1["lingkou2"].ToString();
									textBox7.Text = mydr1["pizhong"].ToString();
								}
								else
								{
									if (Form1denglu.main.wulianxiao == "重量")
									{
										// lingkou2 is scaled only when wulianxiao is "重量".
										// Otherwise it is shown as stored.
										textBox2.Text = (double.Parse(mydr1[14].ToString()) / 1000).ToString();
									}
									else
									{
										textBox2.Text = mydr1[14].ToString();
									}
									textBox7.Text = (Convert.ToDouble(mydr1["pizhong"]) / 1000).ToString();
								}
								// yuanpizhong is overwritten only if the preset left it at zero,
								// so a loaded preset tare stays the reference value.
								if (yuanpizhong == 0)
								{
									yuanpizhong = double.Parse(textBox7.Text);
								}

								comboBox2.Text = mydr1["pizhongsibang"].ToString();
								textBox10.Text = mydr1["danjia"].ToString();
								// The yiqian fields snapshot the price, product and unit found on
								// the stored record. An empty or unparsable price resets all three
								// so no stale snapshot survives.
								try
								{
									if (textBox10.Text.Trim().Length > 0)
									{
										yiqiandanjia = double.Parse(textBox10.Text.Trim());
										yiqianpinming = comboBox4.Text.Trim();
										yiqiandanwei = comboBox5.Text.Trim();
									}
									else
									{
										yiqianpinming = "";
										yiqiandanjia = 0;
										yiqiandanwei = "";
									}
								}
								catch
								{
									yiqianpinming = "";
									yiqiandanjia = 0;
									yiqiandanwei = "";
								}
								if (Form1denglu.main.bei1xiala == "1" && mydr1["bei1"].ToString().Trim().Length > 0)
								{
									comboBox7.Items.Remove(mydr1["bei1"].ToString());
									comboBox7.Items.Add(mydr1["bei1"].ToString());
									comboBox7.SelectedIndex = comboBox7.Items.IndexOf(mydr1["bei1"].ToString());
								}
								else
								{
									comboBox7.Text = mydr1["bei1"].ToString();
								}
								label22.Text = Convert.ToDouble(mydr1["feiyong2"]).ToString();
								if (Form1denglu.main.guigexiala == "1" && mydr1["guige"].ToString().Trim().Length > 0)
								{
									comboBox6.Items.Remove(mydr1["guige"].ToString());
									comboBox6.Items.Add(mydr1["guige"].ToString());
									comboBox6.SelectedIndex = comboBox6.Items.IndexOf(mydr1["guige"].ToString());
								}
								else
								{
									comboBox6.Text = mydr1["guige"].ToString();
								}
								if (Form1denglu.main.bei2xiala == "1" && mydr1["bei2"].ToString().Trim().Length > 0)
								{
									comboBox8.Items.Remove(mydr1["bei2"].ToString());
									comboBox8.Items.Add(mydr1["bei2"].ToString());
									comboBox8.SelectedIndex = comboBox8.Items.IndexOf(mydr1["bei2"].ToString());
								}
								else
								{
									comboBox8.Text = mydr1["bei2"].ToString();
								}
								// dayincishu, tebieshu1 and tebieshu2 are class fields filled from
								// the record for use outside this method.
								dayincishu = Convert.ToDouble(mydr1["erpdouble"]);
								textBox32.Text = mydr1["zhefangxishu"].ToString();
								textBox34.Text = mydr1["fangliang"].ToString();
								if (Form1denglu.main.bei3xiala == "1" && mydr1["bei3"].ToString().Trim().Length > 0)
								{
									comboBox9.Items.Remove(mydr1["bei3"].ToString());
									comboBox9.Items.Add(mydr1["bei3"].ToString());
									comboBox9.SelectedIndex = comboBox9.Items.IndexOf(mydr1["bei3"].ToString());
								}
								else
								{
									comboBox9.Text = mydr1["bei3"].ToString();
								}
								if (Form1denglu.main.bei4xiala == "1" && mydr1["bei4"].ToString().Trim().Length > 0)
								{
									comboBox10.Items.Remove(mydr1["bei4"].ToString());
									comboBox10.Items.Add(mydr1["bei4"].ToString());
									comboBox10.SelectedIndex = comboBox10.Items.IndexOf(mydr1["bei4"].ToString());
								}
								else
								{
									comboBox10.Text = mydr1["bei4"].ToString();
								}
								if (Form1denglu.main.bei5xiala == "1" && mydr1["bei5"].ToString().Trim().Length > 0)
								{
									comboBox11.Items.Remove(mydr1["bei5"].ToString());
									comboBox11.Items.Add(mydr1["bei5"].ToString());
									comboBox11.SelectedIndex = comboBox11.Items.IndexOf(mydr1["bei5"].ToString());
								}

								else
								{
									comboBox11.Text = mydr1["bei5"].ToString();
								}
								zidingliushui.Text = mydr1["zidingliushui"].ToString();
								if (Form1denglu.main.bei6xiala == "1" && mydr1["bei6"].ToString().Trim().Length > 0)
								{
									comboBox13.Items.Remove(mydr1["bei6"].ToString());
									comboBox13.Items.Add(mydr1["bei6"].ToString());
									comboBox13.SelectedIndex = comboBox13.Items.IndexOf(mydr1["bei6"].ToString());
								}
								else
								{
									comboBox13.Text = mydr1["bei6"].ToString();
								}
								if (Form1denglu.main.bei7xiala == "1" && mydr1["bei7"].ToString().Trim().Length > 0)
								{
									comboBox14.Items.Remove(mydr1["bei7"].ToString());
									comboBox14.Items.Add(mydr1["bei7"].ToString());
									comboBox14.SelectedIndex = comboBox14.Items.IndexOf(mydr1["bei7"].ToString());
								}
								else
								{
									comboBox14.Text = mydr1["bei7"].ToString();
								}
								textBox43.Text = mydr1["yunfeidanjia"].ToString();
								jinxiaoneil.Text = mydr1["jinxiaoliushui"].ToString();
								// The earlier copy of the serial in chazhangliushui is replaced
								// with this record's tebiewenzi.
								chazhangliushui.Text = mydr1["tebiewenzi"].ToString();
								tebieshu1 = Convert.ToDouble(mydr1["tebieshu1"]);
								tebieshu2 = Convert.ToDouble(mydr1["tebieshu2"]);
								// The tare time is turned back into text in the current culture
								// and split with kongge. Unlike the gross branch, a failure here
								// is contained so the rest of the row still loads.
								pizhongdatestr = timpi.ToString();
								try
								{
									// Times from a pending tare row go to dateTimePicker2 and
									// dateTimePicker3. Preset and gross times use dateTimePicker1
									// and dateTimePicker5.
									dateTimePicker2.Value = DateTime.Parse(pizhongdatestr.Substring(0, kongge(pizhongdatestr)).Trim());
									dateTimePicker3.Value = DateTime.Parse(pizhongdatestr.Substring(kongge(pizhongdatestr)).Trim());
								}
								catch
								{
								}
								// liuliang is divided by 1000 whenever the unit is not "kg".
								// lingkou is divided only in the "相加" mode, matching the huayan
								// kou1 rule.
								if (Form1denglu.main.kgdun == "kg")
								{
									textBox5.Text = double.Parse(mydr1["lingkou"].ToString()).ToString();
									textBox67.Text = double.Parse(mydr1["liuliang"].ToString()).ToString();
								}
								else
								{
									if (Form1denglu.main.gongshikouzhong == "相加")
									{
										textBox5.Text = (double.Parse(mydr1["lingkou"].ToString()) / 1000).ToString();
									}
									else
									{
										textBox5.Text = double.Parse(mydr1["lingkou"].ToString()).ToString();
									}
									textBox67.Text = (double.Parse(mydr1["liuliang"].ToString()) / 1000).ToString();
								}

								// The six fujian fields come from this row only when no huayan row
								// set them first.
								if (!huayanbiaoji)
								{
									textBox66.Text = Convert.ToString(mydr1["fujian1"]);
									textBox58.Text = Convert.ToString(mydr1["fujian2"]);
									textBox76.Text = Convert.ToString(mydr1["fujian3"]);
									textBox64.Text = Convert.ToString(mydr1["fujian4"]);
									textBox57.Text = Convert.ToString(mydr1["fujian5"]);
									textBox75.Text = Convert.ToString(mydr1["fujian6"]);
								}
								// When barcodes are enabled and the stored tiaoma is "0", a new
								// code is built. It is the prefix, then today's date as yyMMdd,
								// then the suffix, then the serial from the kongge index onward
								// with every " 0" removed. For example, if kongge returns 1 for "A
								// 0012", the tail is "012".
								if (Form1denglu.main.qiyongtiaoma == "1")
								{
									tiaomacode = mydr1["tiaoma"].ToString();
									if (tiaomacode.Trim() == "0")
									{
										timhaom1 = liushuihaol.Text.Substring(kongge(liushuihaol.Text));
										timhaom1 = timhaom1.Replace(" 0", "");
										tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + timhaom1.Trim();
									}
								}

								// Stored pictures for this serial are requested from
								// Form1denglu.main with "pi" for a tare stage, and "mao" in the
								// gross block.
								if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.shipin=="1")
								{
									Form1denglu.main.diaoqutupian(liushuihaol.Text,"pi");
								}
								
								textBox5.Enabled = true;
								comboBox3.Enabled = true;
								textBox5.ReadOnly = false;
							}
						}
						catch
						{
						}
					}
					// These weight and volume fields are unlocked after the lookups whether or not
					// any row matched.
					comboBox5.Enabled = true;
					comboBox4.Enabled = true;
					textBox6.Enabled = true;
					textBox7.Enabled = true;
					textBox8.Enabled = true;
					textBox9.Enabled = true;
					textBox6.ReadOnly = false;
					textBox7.ReadOnly = false;
					textBox8.ReadOnly = false;
					textBox9.ReadOnly = false;
					textBox32.Enabled = true;
					textBox34.Enabled = true;

				}
				catch
				{
					// Clearing here discards values from all earlier lookups, including huayan,
					// when an uncaught error occurs in this block.
					qingchu();
				}


				// The pending-gross lookup runs even when a tare row matched. Any gross row found
				// overwrites the shared controls and sets maopibb to "mao".
				try
				{
					// The positional reads below depend on this column order: [3] maozhong, [4]
					// maozhongshijian, [5] maozhongsibang, [8] feiyong, [11] erpdouble, [12]
					// zhefangxishu, [13] fangliang and [14] lingkou2.
					myselect9 = "select liushuihao,pinming,danwei,maozhong,maozhongshijian,maozhongsibang,danjia,bei1,feiyong,guige,bei2,erpdouble,zhefangxishu,fangliang,lingkou2,bei3,bei4,bei5,zidingliushui,bei6,bei7,yunfeidanjia,leixing,jinxiaoliushui,tebiewenzi,tebieshu1,tebieshu2,lingkou,liuliang,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,tiaoma from chengzhong ";
					if (Form1denglu.main.beijingshezhi != "√")
					{
						myselect9 = myselect9 + "where chehao = '" + chehao.Trim().Replace("'", "''") + "' and wancheng='0' ";
					}
					else
					{
						myselect9 = myselect9 + "where "+Form1denglu.main.dangriziduan +" and chehao = '" + chehao.Trim().Replace("'", "''") + "' and wancheng='0' ";
					}
					mydata9 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, myselect9);
					// Unlike the tare block, a failing field in a gross row is not caught per row.
					// Any error jumps to the catch below, which clears the whole form.
					foreach (DataRow mydr9 in mydata9.Rows)
					{
						maopibb = "mao";
						tim9 = DateTime.Now;
						timmao = Convert.ToDateTime(mydr9[4]);
						howlongms9 = tim9.Subtract(timmao);
						// Truncation is the same as for the tare time: 42.9 minutes becomes 42.
						howlong9 = int.Parse((howlongms9.TotalMinutes.ToString()).Substring(0, (howlongms9.TotalMinutes.ToString()).IndexOf(".")));
						if (Form1denglu.main.xianzhishijian != 0)
						{
							if (howlong9 < 0)
							{
								MessageBox.Show("上次过磅时间：" + timmao.ToString() + "！本次过磅时间" + tim9.ToString() + "！  " + "当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！", "［二次称重限制提示］");
								break;
							}
							else if (howlong9 < Form1denglu.main.xianzhishijian)
							{
								MessageBox.Show("上次过磅时间：" + timmao.ToString() + "！本次过磅时间" + tim9.ToString() + "！  " + Form1denglu.main.xianzhishijian + "分钟内不允许二次称重!", "［二次称重限制提示］");
								break;
							}
						}

						// Here the serial is set after the time check. A blocked gross row leaves
						// liushuihaol as an earlier stage left it, and empty means maopibb falls
						// back to "wu" below.
						liushuihaol.Text = mydr9[0].ToString();
						if (Form1denglu.main.pinmingxiala == "1" && mydr9["pinming"].ToString().Trim().Length > 0)
						{
							comboBox4.Items.Remove(mydr9["pinming"].ToString());
							comboBox4.Items.Add(mydr9["pinming"].ToString());
							comboBox4.SelectedIndex = comboBox4.Items.IndexOf(mydr9["pinming"].ToString());
						}
						else
						{
							comboBox4.Text = mydr9["pinming"].ToString();
						}
						if (Form1denglu.main.danweixiala == "1" && mydr9["danwei"].ToString().Trim().Length > 0)
						{
							comboBox5.Items.Remove(mydr9["danwei"].ToString());
							comboBox5.Items.Add(mydr9["danwei"].ToString());
							comboBox5.SelectedIndex = comboBox5.Items.IndexOf(mydr9["danwei"].ToString());
						}
						else
						{
							comboBox5.Text = mydr9["danwei"].ToString();
						}

						if (Form1denglu.main.kgdun == "kg")
						{
							textBox2.Text = mydr9["lingkou2"].ToString();
							textBox6.Text = mydr9["maozhong"].ToString();
						}
						else
						{
							if (Form1denglu.main.wulianxiao == "重量")
							{
								textBox2.Text = (double.Parse(mydr9[14].ToString()) / 1000).ToString();
							}
							else
							{
								textBox2.Text = mydr9[14].ToString();
							}
							textBox6.Text = (Convert.ToDouble(mydr9[3]) / 1000).ToString();
						}
						// yuanmaozhong keeps the loaded gross weight in display units, after any
						// division by 1000.
						yuanmaozhong = double.Parse(textBox6.Text);
						// The scale of a gross reading goes to comboBox1, while tare scales go to
						// comboBox2.
						comboBox1.Text = mydr9[5].ToString();
						maozhongdatestr = timmao.ToString();
						// These parses are unguarded. A time text that kongge cannot split raises
						// an error that reaches the outer catch and calls qingchu.
						dateTimePicker1.Value = DateTime.Parse(maozhongdatestr.Substring(0, kongge(maozhongdatestr)).Trim());
						dateTimePicker5.Value = DateTime.Parse(maozhongdatestr.Substring(kongge(maozhongdatestr)).Trim());
						textBox10.Text = mydr9["danjia"].ToString();
						try
						{
							if (textBox10.Text.Trim().Length > 0)
							{
								yiqiandanjia = double.Parse(textBox10.Text.Trim());
								yiqianpinming = comboBox4.Text.Trim();
								yiqiandanwei = comboBox5.Text.Trim();
							}
							else
							{
								yiqianpinming = "";
								yiqiandanjia = 0;
								yiqiandanwei = "";
							}
						}
						catch
						{
							yiqianpinming = "";
							yiqiandanjia = 0;
							yiqiandanwei = "";
						}
						if (Form1denglu.main.bei1xiala == "1" && mydr9["bei1"].ToString().Trim().Length > 0)
						{
							comboBox7.Items.Remove(mydr9["bei1"].ToString());
							comboBox7.Items.Add(mydr9["bei1"].ToString());
							comboBox7.SelectedIndex = comboBox7.Items.IndexOf(mydr9["bei1"].ToString());
						}
						else
						{
							comboBox7.Text = mydr9["bei1"].ToString();
						}
						// label21 gets the gross record's feiyong, while label22 holds feiyong2
						// from a tare record.
						label21.Text = Convert.ToDouble(mydr9[8]).ToString();
						if (Form1denglu.main.guigexiala == "1" && mydr9["guige"].ToString().Trim().Length > 0)
						{
							comboBox6.Items.Remove(mydr9["guige"].ToString());
							comboBox6.Items.Add(mydr9["guige"].ToString());
							comboBox6.SelectedIndex = comboBox6.Items.IndexOf(mydr9["guige"].ToString());
						}
						else
						{
							comboBox6.Text = mydr9["guige"].ToString();
						}
						if (Form1denglu.main.bei2xiala == "1" && mydr9["bei2"].ToString().Trim().Length > 0)
						{
							comboBox8.Items.Remove(mydr9["bei2"].ToString());
							comboBox8.Items.Add(mydr9["bei2"].ToString());
							comboBox8.SelectedIndex = comboBox8.Items.IndexOf(mydr9["bei2"].ToString());
						}
						else
						{
							comboBox8.Text = mydr9["bei2"].ToString();
						}

						// Print count, conversion factor and volume are read by position [11],
						// [12] and [13].
						dayincishu = Convert.ToDouble(mydr9[11]);
						textBox32.Text = mydr9[12].ToString();
						textBox34.Text = mydr9[13].ToString();
						if (Form1denglu.main.bei3xiala == "1" && mydr9["bei3"].ToString().Trim().Length > 0)
						{
							comboBox9.Items.Remove(mydr9["bei3"].ToString());
							comboBox9.Items.Add(mydr9["bei3"].ToString());
							comboBox9.SelectedIndex = comboBox9.Items.IndexOf(mydr9["bei3"].ToString());
						}
						else
						{
							comboBox9.Text = mydr9["bei3"].ToString();
						}
						if (Form1denglu.main.bei4xiala == "1" && mydr9["bei4"].ToString().Trim().Length > 0)
						{
							comboBox10.Items.Remove(mydr9["bei4"].ToString());
							comboBox10.Items.Add(mydr9["bei4"].ToString());
							comboBox10.SelectedIndex = comboBox10.Items.IndexOf(mydr9["bei4"].ToString());
						}
						else
						{
							comboBox10.Text = mydr9["bei4"].ToString();
						}
						if (Form1denglu.main.bei5xiala == "1" && mydr9["bei5"].ToString().Trim().Length > 0)
						{
							comboBox11.Items.Remove(mydr9["bei5"].ToString());
							comboBox11.Items.Add(mydr9["bei5"].ToString());
							comboBox11.SelectedIndex = comboBox11.Items.IndexOf(mydr9["bei5"].ToString());
						}
						else
						{
							comboBox11.Text = mydr9["bei5"].ToString();
						}
						zidingliushui.Text = mydr9["zidingliushui"].ToString();
						if (Form1denglu.main.bei6xiala == "1" && mydr9["bei6"].ToString().Trim().Length > 0)
						{
							comboBox13.Items.Remove(mydr9["bei6"].ToString());
							comboBox13.Items.Add(mydr9["bei6"].ToString());
							comboBox13.SelectedIndex = comboBox13.Items.IndexOf(mydr9["bei6"].ToString());
						}
						else
						{
							comboBox13.Text = mydr9["bei6"].ToString();
						}
						if (Form1denglu.main.bei7xiala == "1" && mydr9["bei7"].ToString().Trim().Length > 0)
						{
							comboBox14.Items.Remove(mydr9["bei7"].ToString());
							comboBox14.Items.Add(mydr9["bei7"].ToString());
							comboBox14.SelectedIndex = comboBox14.Items.IndexOf(mydr9["bei7"].ToString());
						}
						else
						{
							comboBox14.Text = mydr9["bei7"].ToString();
						}
						textBox43.Text = mydr9["yunfeidanjia"].ToString();
						jinxiaoneil.Text = mydr9["jinxiaoliushui"].ToString();
						chazhangliushui.Text = mydr9["tebiewenzi"].ToString();
						tebieshu1 = Convert.ToDouble(mydr9["tebieshu1"]);
						tebieshu2 = Convert.ToDouble(mydr9["tebieshu2"]);
						// The scaling rules are the same as in the tare branch: liuliang is
						// divided by 1000 outside "kg", and lingkou only in "相加" mode.
						if (Form1denglu.main.kgdun == "kg")
						{
							textBox67.Text = double.Parse(mydr9["liuliang"].ToString()).ToString();
							textBox5.Text = double.Parse(mydr9["lingkou"].ToString()).ToString();
						}
						else
						{
							textBox67.Text = (double.Parse(mydr9["liuliang"].ToString()) / 1000).ToString();
							if (Form1denglu.main.gongshikouzhong == "相加")
							{
								textBox5.Text = (double.Parse(mydr9["lingkou"].ToString()) / 1000).ToString();
							}
							else
							{
								textBox5.Text = double.Parse(mydr9["lingkou"].ToString()).ToString();
							}
						}

						// As in the tare branch, huayan attachments take priority over the stored
						// fujian values.
						if (!huayanbiaoji)
						{
							textBox66.Text = Convert.ToString(mydr9["fujian1"]);
							textBox58.Text = Convert.ToString(mydr9["fujian2"]);
							textBox76.Text = Convert.ToString(mydr9["fujian3"]);
							textBox64.Text = Convert.ToString(mydr9["fujian4"]);
							textBox57.Text = Convert.ToString(mydr9["fujian5"]);
							textBox75.Text = Convert.ToString(mydr9["fujian6"]);
						}

						if (Form1denglu.main.qiyongtiaoma == "1")
						{
							tiaomacode = mydr9["tiaoma"].ToString();
							if (tiaomacode.Trim() == "0")
							{
								timhaom1 = liushuihaol.Text.Substring(kongge(liushuihaol.Text));
								timhaom1 = timhaom1.Replace(" 0", "");
								tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + timhaom1.Trim();
							}
						}

						textBox32.Enabled = true;
						textBox34.Enabled = true;
						textBox5.Enabled = true;
						comboBox3.Enabled = true;
						textBox5.ReadOnly = false;

						if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.shipin=="1")
						{
							Form1denglu.main.diaoqutupian(liushuihaol.Text,"mao");
						}
					}

				}
				catch
				{
					qingchu();
				}

				// Without a loaded serial no stage is recognised. A preset row with an empty
				// liushuihao therefore also ends as "wu".
				if (liushuihaol.Text.Trim().Length == 0)
				{
					maopibb = "wu";
				}

				// Price and vehicle checks run after all lookups, so they see the final textBox10
				// price and the final control values.
				jiancekehudanjia(textBox10.Text, "shangcidanjia");
				chexingjiance();
			}
			else
			{
				// A too-short key leaves the form cleared and returns focus to textBox3, moving
				// the caret one position right.
				qingchu();
				textBox3.Focus();
				textBox3.SelectionStart = textBox3.SelectionStart + 1;
			}

            try
            {
            // This block sits outside the length check, so it also runs after the else branch
            // above. It acts only when auto-recall is on and no stage loaded a serial.
            if (Form1denglu.main.zidongjiyi == "1" && liushuihaol.Text.Trim().Length == 0)
            {
                try
                {
                    // top 1 together with order by riqi desc picks the most recent finished record
                    // for the key.
                    myselect1 = "select top 1 liushuihao,pinming,danwei,maozhong,maozhongshijian,maozhongsibang,danjia,bei1,feiyong,guige,bei2,erpdouble,zhefangxishu,fangliang,lingkou2,bei3,bei4,bei5,zidingliushui,bei6,bei7,yunfeidanjia,leixing from chengzhong ";
                    // The key is rebuilt from the two trimmed inputs, so inner spaces differ from
                    // chehao only in where trimming is applied.
                    myselect1 = myselect1 + "where chehao = '" + chehaoBox.Text.Trim().Replace("'", "''") + textBox3.Text.Trim().Replace("'", "''") + "' and wancheng='1' order by riqi desc";
                    mydata1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, myselect1);
                    foreach (DataRow mydr1 in mydata1.Rows)
                    {
                        maopibb = "wu";
                        // Each recalled field has its own switch, which must equal "11".
                        // pinmingxiao controls comboBox4, danweixiao comboBox5, danweinei bei1,
                        // pinmingnei guige, yuanfanei bei2, yuanfaxiao bei3, fangxinei bei4,
                        // danjianei bei5, kou2nei bei6 and kou1nei bei7.
                        if (Form1denglu.main.pinmingxiao == "11")
                        {
                            if (Form1denglu.main.pinmingxiala == "1" && mydr1["pinming"].ToString().Trim().Length > 0)
                            {
                                comboBox4.Items.Remove(mydr1["pinming"].ToString());
                                comboBox4.Items.Add(mydr1["pinming"].ToString());
                                comboBox4.SelectedIndex = comboBox4.Items.IndexOf(mydr1["pinming"].ToString());
                            }
                            else
                            {
                                comboBox4.Text = mydr1["pinming"].ToString();
                            }
                        }
                        if (Form1denglu.main.danweixiao == "11")
                        {
                            if (Form1denglu.main.danweixiala == "1" && mydr1["danwei"].ToString().Trim().Length > 0)
                            {
                                comboBox5.Items.Remove(mydr1["danwei"].ToString());
                                comboBox5.Items.Add(mydr1["danwei"].ToString());
                                comboBox5.SelectedIndex = comboBox5.Items.IndexOf(mydr1["danwei"].ToString());
                            }
                            else
                            {
                                comboBox5.Text = mydr1["danwei"].ToString();
                            }
                        }
                        // No price is read from the recalled row. The snapshot uses whatever
                        // textBox10 already holds, and an empty or unparsable price resets all
                        // three values.
                        try
                        {
                            if (textBox10.Text.Trim().Length > 0)
                            {
                                yiqiandanjia = double.Parse(textBox10.Text.Trim());
                                yiqianpinming = comboBox4.Text.Trim();
                                yiqiandanwei = comboBox5.Text.Trim();
                            }
                            else
                            {
                                yiqianpinming = "";
                                yiqiandanjia = 0;
                                yiqiandanwei = "";
                            }
                        }
                        catch
                        {
                            yiqianpinming = "";
                            yiqiandanjia = 0;
                            yiqiandanwei = "";
                        }
                        // The switch names do not follow the fields they unlock, so check this
                        // pairing before changing either side.
                        if (Form1denglu.main.danweinei == "11")
                        {
                            if (Form1denglu.main.bei1xiala == "1" && mydr1["bei1"].ToString().Trim().Length > 0)
                            {
                                comboBox7.Items.Remove(mydr1["bei1"].ToString());
                                comboBox7.Items.Add(mydr1["bei1"].ToString());
                                comboBox7.SelectedIndex = comboBox7.Items.IndexOf(mydr1["bei1"].ToString());
                            }
                            else
                            {
                                comboBox7.Text = mydr1["bei1"].ToString();
                            }
                        }
                        if (Form1denglu.main.pinmingnei == "11")
                        {
                            if (Form1denglu.main.guigexiala == "1" && mydr1["guige"].ToString().Trim().Length > 0)
                            {
                                comboBox6.Items.Remove(mydr1["guige"].ToString());
                                comboBox6.Items.Add(mydr1["guige"].ToString());
                                comboBox6.SelectedIndex = comboBox6.Items.IndexOf(mydr1["guige"].ToString());
                            }
                            else
                            {
                                comboBox6.Text = mydr1["guige"].ToString();
                            }
                        }
                        if (Form1denglu.main.yuanfanei == "11")
                        {
                            if (Form1denglu.main.bei2xiala == "1" && mydr1["bei2"].ToString().Trim().Length > 0)
                            {
                                comboBox8.Items.Remove(mydr1["bei2"].ToString());
                                comboBox8.Items.Add(mydr1["bei2"].ToString());
                                comboBox8.SelectedIndex = comboBox8.Items.IndexOf(mydr1["bei2"].ToString());
                            }
                            else
                            {
                                comboBox8.Text = mydr1["bei2"].ToString();
                            }
                        }
                        if (Form1denglu.main.yuanfaxiao == "11")
                        {
                            if (Form1denglu.main.bei3xiala == "1" && mydr1["bei3"].ToString().Trim().Length > 0)
                            {
                                comboBox9.Items.Remove(mydr1["bei3"].ToString());
                                comboBox9.Items.Add(mydr1["bei3"].ToString());
                                comboBox9.SelectedIndex = comboBox9.Items.IndexOf(mydr1["bei3"].ToString());
                            }
                            else
                            {
                                comboBox9.Text = mydr1["bei3"].ToString();
                            }
                        }
                        if (Form1denglu.main.fangxinei == "11")
                        {
                            if (Form1denglu.main.bei4xiala == "1" && mydr1["bei4"].ToString().Trim().Length > 0)
                            {
                                comboBox10.Items.Remove(mydr1["bei4"].ToString());
                                comboBox10.Items.Add(mydr1["bei4"].ToString());
                                comboBox10.SelectedIndex = comboBox10.Items.IndexOf(mydr1["bei4"].ToString());
                            }
                            else
                            {
                                comboBox10.Text = mydr1["bei4"].ToString();
                            }
                        }
                        if (Form1denglu.main.danjianei == "11")
                        {
                            if (Form1denglu.main.bei5xiala == "1" && mydr1["bei5"].ToString().Trim().Length > 0)
                            {
                                comboBox11.Items.Remove(mydr1["bei5"].ToString());
                                comboBox11.Items.Add(mydr1["bei5"].ToString());
                                comboBox11.SelectedIndex = comboBox11.Items.IndexOf(mydr1["bei5"].ToString());
                            }
                            else
                            {
                                comboBox11.Text = mydr1["bei5"].ToString();
                            }
                        }
                        if (Form1denglu.main.kou2nei == "11")
                        {
                            if (Form1denglu.main.bei6xiala == "1" && mydr1["bei6"].ToString().Trim().Length > 0)
                            {
                                comboBox13.Items.Remove(mydr1["bei6"].ToString());
                                comboBox13.Items.Add(mydr1["bei6"].ToString());
                                comboBox13.SelectedIndex = comboBox13.Items.IndexOf(mydr1["bei6"].ToString());
                            }
                            else
                            {
                                comboBox13.Text = mydr1["bei6"].ToString();
                            }
                        }
                        if (Form1denglu.main.kou1nei == "11")
                        {
                            if (Form1denglu.main.bei7xiala == "1" && mydr1["bei7"].ToString().Trim().Length > 0)
                            {
                                comboBox14.Items.Remove(mydr1["bei7"].ToString());
                                comboBox14.Items.Add(mydr1["bei7"].ToString());
                                comboBox14.SelectedIndex = comboBox14.Items.IndexOf(mydr1["bei7"].ToString());
                            }
                            else
                            {
                                comboBox14.Text = mydr1["bei7"].ToString();
                            }
                        }
                        // shougongxiala is cleared for each recalled row and again after the loop,
                        // so it ends false whenever this block runs.
                        shougongxiala = false;
                        textBox32.Enabled = true;
                        textBox34.Enabled = true;
                        textBox5.Enabled = true;
                        comboBox3.Enabled = true;
                        textBox5.ReadOnly = false;
                    }
                }
                catch
                {
                    qingchu();
                }
                // Recall never sets liushuihaol, so maopibb normally stays "wu" after this block.
                if (liushuihaol.Text.Trim().Length == 0)
                {
                    maopibb = "wu";
                }
                shougongxiala = false;
                // The price and vehicle checks run again so they see values filled in by the
                // recall.
                jiancekehudanjia(textBox10.Text, "shangcidanjia");
                chexingjiance();
            }
            }
            catch
            {
            }
		}
	}
}
