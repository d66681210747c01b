/*
 * Saves a vehicle's pre-stored tare weight, fills in contracted customer prices and resets the
 * weighing form, as part of the Ellanor form. yucunbaocun looks up the plate in chechehao and asks
 * for confirmation through yucuntishi. It then either inserts a new row, numbered from the
 * liushuihao counter, or overwrites the stored tare, moves any tare photos into place and finally
 * calls qingchu. jiancekehudanjia takes the unit price from the customer's product/price pairs in
 * danwei, falls back to jiancepinpin and hands off to shoufeipanduan when the customer has a price
 * list. qingchu returns every per-weighing field and control to its idle state, with defaults
 * taken from Form1denglu.main settings. Tare is stored in kilograms: in ton mode, entered values
 * are multiplied by 1000 and stored values are divided by 1000 for display.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO.Ports;
using Microsoft.Win32;


namespace JALBELIO
{
	public partial class Ellanor : ImeForm
	{
		//预存的一些操作
		private void yucunbaocun()
		{
			// The vehicle key is the plate box plus the suffix in textBox3. It is written to both
			// name and chehao in chechehao and is also the lookup key.
			string yuchehao = chehaoBox.Text.Trim() + textBox3.Text.Trim();
			// The scale name is read now because qingchu, which runs on a successful save, empties
			// textBox10 before the scale flag is reset at the end.
			string chenghao = textBox10.Text;
			try
			{
				// Empty numeric boxes are set to "0" so that later parsing on the form does not
				// meet empty strings. The first boxes are checked after Trim, the later ones
				// without it.
				if (textBox11.Text.Trim().Length == 0)
				{
					textBox11.Text = "0";
				}
				if (textBox12.Text.Trim().Length == 0)
				{
					textBox12.Text = "0";
				}
				if (textBox4.Text.Trim().Length == 0)
				{
					textBox4.Text = "0";
				}
				if (textBox9.Text.Trim().Length == 0)
				{
					textBox9.Text = "0";
				}
				if (textBox5.Text.Trim().Length == 0)
				{
					textBox5.Text = "0";
				}
				if (textBox6.Text.Trim().Length == 0)
				{
					textBox6.Text = "0";
				}
				if (textBox7.Text.Trim().Length == 0)
				{
					textBox7.Text = "0";
				}
				if (textBox37.Text.Length == 0)
				{
					textBox37.Text = "0";
				}
				if (textBox39.Text.Length == 0)
				{
					textBox39.Text = "0";
				}
				if (textBox43.Text.Length == 0)
				{
					textBox43.Text = "0";
				}
				if (textBox41.Text.Length == 0)
				{
					textBox41.Text = "0";
				}
				if (textBox51.Text.Length == 0)
				{
					textBox51.Text = "0";
				}
				if (textBox2.Text.Trim().Length == 0)
				{
					textBox2.Text = "0";
				}

				//查询已有的预存皮重
				string pzxinxi = "";
				// Quotes in the plate are doubled so the value stays inside its SQL literal.
				string sqlpi = "select pizhong,pizhongshijian,liushuihao from chechehao where chehao= '" + yuchehao.Replace("'", "''") + "' ";
				double pizhong = 0;
				System.Data.DataTable pidate = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlpi);
				// If several rows match the plate, the last one read wins. With no rows, pizhong
				// stays 0 and the new-tare path is taken.
				foreach (System.Data.DataRow row in pidate.Rows)
				{
					// An empty or non-numeric stored tare throws here, and the outer catch ends
					// the method without a message.
					pizhong = double.Parse(row[0].ToString());
					pzxinxi = row[1].ToString();
				}

				// A stored tare of 0 is treated the same as no record, so the insert path is
				// taken.
				if (pizhong == 0)
				{
					string encodLiushuiha = "1";
					// For a new tare the dialog is given 0 as the old tare and an empty time.
					yucuntishi yucunqueren = new yucuntishi(yuchehao, textBox1.Text, "0", "");
					// The dialog reports the choice through the ref string. Only "1" proceeds; any
					// other value leaves the database untouched, but the flag resets after the
					// branches still run.
					yucunqueren.ShowDialog(this, ref encodLiushuiha);
					if (encodLiushuiha == "1")
					{
						#region 自定义流水号
						try//如果是自定义流水号日期 自定义流水号
						{
							//自定义流水号
							int liushuihaoshu = 0;
							string sql = "";
							sql = "select yucunliushui from liushuihao";
							// The pre-store counter is read and incremented in memory and written
							// back only after the insert succeeds. A failed insert therefore
							// leaves the counter unchanged.
							liushuihaoshu = int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql).ToString()) + 1;

							DateTime dqq = DateTime.Now;
							// Example: a stored counter of 41 gives 42, padded to 00042. The
							// serial is then the yy-MM-dd date, followed by 预存, a space and 00042.
							string liui = dqq.ToString("yy-MM-dd") + "预存 " + liushuihaoshu.ToString().PadLeft(5, '0');


							// The serial is shown in both boxes, and jinxiaoneil is also passed to
							// the photo capture below.
							zidingliushui.Text = liui;
							jinxiaoneil.Text = liui;

							sql = "INSERT INTO chechehao(name,leibie,beizhu,gongsi,diqu,chehao,liushuihao,kahaoepc,";//流水号
							sql += "pizhong,zhefangxishu,pinming,danwei,guige,bei1,bei2,bei3,";
							sql += "pizhongshijian,pizhongsibang,zhenghao,bei4,bei5)values(";
							sql += "'" + yuchehao.Replace("'", "''") + "','常用车号','_','" + Form1denglu.main.gongsi + "','" + Form1denglu.main.diqu + "','" + yuchehao.Replace("'", "''") + "','" + liui + "',' ',";
							// Example: in kg mode an entry of 2500 is stored as 2500, and in ton
							// mode an entry of 2.5 is stored as 2500, so the pizhong column holds
							// kilograms. Non-numeric entries throw and end in the 保存失败 message.
							if (Form1denglu.main.kgdun == "kg")
							{
								sql += "'" + Convert.ToDouble(textBox1.Text.Trim()) + "','0',";
							}
							else
							{
								sql += "'" + Convert.ToDouble(textBox1.Text.Trim()) * 1000 + "','0',";
							}
							sql += "'" + comboBox2.Text.Replace("'", "''") + "','" + comboBox3.Text.Replace("'", "''") + "','" + comboBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox7.Text.Replace("'", "''") + "',";

							// The tare time is the current local time in yyyy-MM-dd HH:mm:ss, and
							// the logged-in name is recorded in pizhongsibang.
							sql += "'" + Convert.ToString(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + "','" + Form1denglu.main.name + "','" + textBox3.Text.Replace("'", "''") + "','" + comboBox8.Text.Replace("'", "''") + "','" + comboBox9.Text.Replace("'", "''") + "')";
							AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);

							// Runs only after the insert succeeds, so the stored counter moves on
							// only when a row carries the new serial.
							sql = "UPDATE liushuihao set yucunliushui='" + Convert.ToString(liushuihaoshu) + "'";
							AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);

							//实时状态展示
							zidongzhuangtai();
							//毛重皮重拍照
							if (Form1denglu.main.shipin == "1")
							{
								// Photos are taken only when video is enabled. The "pi" tag marks
								// them as tare images named after the serial.
								Form1denglu.main.zhuatupian("pi", liui, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
								Form1denglu.main.maopibangfei = "pi";

								string pdatabbb = "";
								try
								{
									// The photo folder is named after the part of the serial
									// before the index that kongge returns. Old pi1 to pi4 images
									// of this serial are deleted first, and any failure is
									// ignored.
									pdatabbb = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liui.Substring(0, kongge(liui));
									string filePath1 = pdatabbb + "\\" + liui.Trim() + "pi1.JPG";
									string filePath2 = pdatabbb + "\\" + liui.Trim() + "pi2.JPG";
									string filePath3 = pdatabbb + "\\" + liui.Trim() + "pi3.JPG";
									string filePath4 = pdatabbb + "\\" + liui.Trim() + "pi4.JPG";
									try
									{
										if (File.Exists(filePath1))
										{
											File.Delete(filePath1);
										}
										if (File.Exists(filePath2))
										{
											File.Delete(filePath2);
										}
										if (File.Exists(filePath3))
										{
											File.Delete(filePath3);
										}
										if (File.Exists(filePath4))
										{
											File.Delete(filePath4);
										}
									}
									catch { }
								}
								catch { }
								try
								{
									// Each of the four images is copied from the linshi folder to
									// zhuapai in its own try, overwriting, so a missing image does
									// not stop the others.
									string pathfile = Form1denglu.main.tupianduanfile + "\\linshi\\" + liui.Substring(0, kongge(liui));
									string pdatapathb = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liui.Substring(0, kongge(liui));
									try
									{
										System.IO.File.Copy(pathfile + "\\" + liui + "pi1.JPG", pdatapathb + "\\" + liui + "pi1.JPG", true);
									}
									catch { }
									try
									{
										System.IO.File.Copy(pathfile + "\\" + liui + "pi2.JPG", pdatapathb + "\\" + liui + "pi2.JPG", true);
									}
									catch { }
									try
									{
										System.IO.File.Copy(pathfile + "\\" + liui + "pi3.JPG", pdatapathb + "\\" + liui + "pi3.JPG", true);
									}
									catch { }
									try
									{
										System.IO.File.Copy(pathfile + "\\" + liui + "pi4.JPG", pdatapathb + "\\" + liui + "pi4.JPG", true);
									}
									catch { }
									// Images are also written to the database, but only under this
									// combination of settings.
									if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")
									{
										Form1denglu.main.imgToDB(liui, pdatapathb, "pi", "insert");
									}
								}
								catch { }
							}
							System.Windows.Forms.MessageBox.Show(yuchehao + " 预存皮重为: " + textBox1.Text.Trim() + " " + Form1denglu.main.kgdun + " 以后直接过毛重即可!", @"保存成功！");
							// qingchu does not touch textBox3, the plate suffix, so it is emptied
							// separately on the next line.
							qingchu();//清除信息
							textBox3.Text = "";
							if (Form1denglu.main.baocunguanbi == "1")//11.3
							{
								this.Close();
							}
						}
						catch (Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message, @"保存失败"); }
						#endregion
					}
				}
				else
				{
					// Existing-tare path: the stored value is in kilograms and is converted for
					// the dialog in ton mode, so 2500 becomes 2.5.
					string tishi = "1";
					if (Form1denglu.main.kgdun == "吨")
					{
						pizhong = pizhong / 1000;
					}
					// The dialog gets the old tare and its recorded time so the operator can
					// compare them before overwriting.
					yucuntishi yucunqueren = new yucuntishi(yuchehao, textBox1.Text, pizhong.ToString(), pzxinxi);
					yucunqueren.ShowDialog(this, ref tishi);
					if (tishi == "1")
					{
						#region 更新预存皮重
						try
						{
							// Only the row for this plate is updated and its serial is kept.
							// Unlike the insert path, the product fields are trimmed before
							// quoting.
							string sql = "UPDATE chechehao set diqu = '" + Form1denglu.main.diqu + "',gongsi = '" + Form1denglu.main.gongsi + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',guige='" + comboBox4.Text.Trim().Replace("'", "''") + "',bei1='" + comboBox5.Text.Trim().Replace("'", "''") + "',bei2='" + comboBox6.Text.Trim().Replace("'", "''") + "',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',";
							if (Form1denglu.main.kgdun == "kg")
							{
								sql += "pizhong='" + Convert.ToDouble(textBox1.Text.Trim()) + "',";
							}
							else
							{
								sql += "pizhong='" + Convert.ToDouble(textBox1.Text.Trim()) * 1000 + "',";
							}

							// The same conversion as the insert applies, so the row again holds
							// kilograms along with the current time and weigher.
							sql += "pizhongsibang='" + Form1denglu.main.name + "',pizhongshijian='" + Convert.ToString(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + "' where chehao='" + yuchehao.Replace("'", "''") + "'";
							AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);

							//毛重皮重拍照
							if (Form1denglu.main.shipin == "1")
							{
								// This path names the photos after the serial currently shown in
								// liushuihaol, not the serial stored in the row.
								Form1denglu.main.zhuatupian("pi", liushuihaol.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
								Form1denglu.main.maopibangfei = "pi";

								string pdatabbb = "";
								try
								{
									// This is the same cleanup as the insert path. Here the pi3
									// and pi4 deletions sit in their own try, so they are still
									// attempted after an error on pi1 or pi2 only if that error
									// did not occur.
									pdatabbb = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
									string filePath1 = pdatabbb + "\\" + liushuihaol.Text.Trim() + "pi1.JPG";
									string filePath2 = pdatabbb + "\\" + liushuihaol.Text.Trim() + "pi2.JPG";
									string filePath3 = pdatabbb + "\\" + liushuihaol.Text.Trim() + "pi3.JPG";
									string filePath4 = pdatabbb + "\\" + liushuihaol.Text.Trim() + "pi4.JPG";
									try
									{
										if (File.Exists(filePath1))
										{
											File.Delete(filePath1);
										}
										if (File.Exists(filePath2))
										{
											File.Delete(filePath2);
										}
										try
										{
											if (File.Exists(filePath3))
											{
												File.Delete(filePath3);
											}
											if (File.Exists(filePath4))
											{
												File.Delete(filePath4);
											}
										}
										catch { }
									}
									catch { }
								}
								catch { }
								try
								{
									// Copies the four images from linshi to zhuapai, with each
									// failure ignored on its own.
									string pathfile = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
									string pdatapathb = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
									try
									{
										System.IO.File.Copy(pathfile + "\\" + liushuihaol.Text + "pi1.JPG", pdatapathb + "\\" + liushuihaol.Text + "pi1.JPG", true);
									}
									catch { }
									try
									{
										System.IO.File.Copy(pathfile + "\\" + liushuihaol.Text + "pi2.JPG", pdatapathb + "\\" + liushuihaol.Text + "pi2.JPG", true);
									}
									catch { }
									try
									{
										System.IO.File.Copy(pathfile + "\\" + liushuihaol.Text + "pi3.JPG", pdatapathb + "\\" + liushuihaol.Text + "pi3.JPG", true);
									}
									catch { }
									try
									{
										System.IO.File.Copy(pathfile + "\\" + liushuihaol.Text + "pi4.JPG", pdatapathb + "\\" + liushuihaol.Text + "pi4.JPG", true);
									}
									catch { }
									if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.bei6jin != "11")
									{
										Form1denglu.main.imgToDB(liushuihaol.Text, pdatapathb, "pi", "insert");
									}
								}
								catch { }
							}
							// Unlike the insert path, this message uses the information icon. The
							// form is then reset and optionally closed in the same way.
							System.Windows.Forms.MessageBox.Show(yuchehao + " 更新预存皮重为: " + textBox1.Text.Trim() + " " + Form1denglu.main.kgdun, @"更新预存皮重成功！", MessageBoxButtons.OK, MessageBoxIcon.Information);
							qingchu();//清除信息
							textBox3.Text = "";
							if (Form1denglu.main.baocunguanbi == "1")//11.3
							{
								this.Close();
							}
						}
						catch (Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message, @"保存失败"); }
						#endregion
					}
				}
				// These resets run after either branch, including when the operator declined in
				// the dialog.
				checkBox1.Checked = false;
				checkBox1.Enabled = false;
				// Both save flags are raised for the main form. The scale flag below is chosen by
				// the scale name captured before qingchu ran.
				Form1denglu.main.pibaocun = true;//11.5
				Form1denglu.main.maobaocun = true;
				//条码秤标志
				if (Form1denglu.main.jiluB == "1")
				{
					// Any name other than "2号秤" clears the first scale's flag.
					if (chenghao == "2号秤")
					{
						Form1denglu.main.baocunblg2 = false;
					}
					else
					{
						Form1denglu.main.baocunblg = false;
					}

				}
			}
			catch { }

			// Sits after the try block, so it runs even when the outer catch has swallowed an
			// error.
			Form1denglu.main.shijianqidian = "";
		}





		#region  检测客户单价   2014-12-12添加
		/// <summary>
		/// 检测客户单价
		/// </summary>
		private void jiancekehudanjia(string s, string laiyuan)
		{
			// Customer prices apply only when enabled, when chexingjine is 0 and when both
			// customer and product are filled. Otherwise only the product's own price lookup runs.
			if (Form1denglu.main.kehuliandanjia == "1" && chexingjine == 0 && comboBox3.Text.Length > 0 && comboBox2.Text.Length > 0)
			{
				// tttt tracks the outcome. "0" means no priced customer row; a price string means
				// a match; "aas" means the customer has a price list but not for this product.
				string tttt = "0";
				try
				{
					// Each customer row holds up to six product/price pairs in pin1..pin6 and
					// dan1..dan6, with liushui at index 12.
					string sql = "select pin1,dan1,pin2,dan2,pin3,dan3,pin4,dan4,pin5,dan5,pin6,dan6,liushui from danwei where danweiname='" + comboBox3.Text.Trim().Replace("'", "''") + "' and youdanjia ='1' ";
					System.Data.DataTable Date = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
					foreach (System.Data.DataRow row in Date.Rows)
					{
						tttt = "1";
						// The product text is compared exactly, without trimming, against each
						// pinN in turn. The first match copies its price into textBox4 and marks
						// the label 订价 in dark red.
						if (comboBox2.Text == row[0].ToString())
						{
							textBox22.ForeColor = System.Drawing.Color.DarkRed;
							textBox22.Text = "订价";
							tttt = row[1].ToString();
							textBox4.Text = tttt;
						}
						else if (comboBox2.Text == row[2].ToString())
						{
							textBox22.ForeColor = System.Drawing.Color.DarkRed;
							textBox22.Text = "订价";
							tttt = row[3].ToString();
							textBox4.Text = tttt;
						}
						else if (comboBox2.Text == row[4].ToString())
						{
							textBox22.ForeColor = System.Drawing.Color.DarkRed;
							textBox22.Text = "订价";
							tttt = row[5].ToString();
							textBox4.Text = tttt;
						}
						else if (comboBox2.Text == row[6].ToString())
						{
							textBox22.ForeColor = System.Drawing.Color.DarkRed;
							textBox22.Text = "订价";
							tttt = row[7].ToString();
							textBox4.Text = tttt;
						}
						else if (comboBox2.Text == row[8].ToString())
						{
							textBox22.ForeColor = System.Drawing.Color.DarkRed;
							textBox22.Text = "订价";
							tttt = row[9].ToString();
							textBox4.Text = tttt;
						}
						else if (comboBox2.Text == row[10].ToString())
						{
							textBox22.ForeColor = System.Drawing.Color.DarkRed;
							textBox22.Text = "订价";
							tttt = row[11].ToString();
							textBox4.Text = tttt;
						}
						else
						{
							// When no pair matches, the label returns to the configured price name
							// and the product's own price is looked up.
							textBox22.ForeColor = System.Drawing.Color.Black;
							textBox22.Text = Form1denglu.main.danjianame;
							tttt = "aas";

							if (comboBox2.Text.Trim().Length > 0)//210518增加
							{
								jiancepinpin();
							}
						}
						//客户余额
						if (Form1denglu.main.qiyongyucunkuan == "1")
						{
							yucunliushui = row[12].ToString();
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
					}
				}
				catch { }
				// The label text doubles as the flag for a contracted price. qingchu resets it to
				// danjianame.
				if (textBox22.Text == "订价")
				{


					//方量订价
					if (Form1denglu.main.qiyongfangliang != "0" || (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%") || (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.gongshikouzhong != "%"))
					{
						try//如果是方量加订价
						{
							string sql = "select fangxi,koulv from pinming where pinmingname = '" + comboBox2.Text.Trim().Replace("'", "''") + "' ";
							System.Data.DataTable date = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
							// textBox11 gets fangxi when volume pricing is on. When guanliankoulv
							// is set, koulv goes to textBox5 for percentage deduction, or to
							// textBox2 for the second deduction unless wulianxiao is 重量.
							foreach (System.Data.DataRow row in date.Rows)
							{
								if (Form1denglu.main.qiyongfangliang != "0")
								{
									textBox11.Text = row[0].ToString();
								}
								if (Form1denglu.main.guanliankoulv == "1")
								{
									if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
									{
										textBox5.Text = row[1].ToString();
									}
									if (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.wulianxiao != "重量")
									{
										textBox2.Text = row[1].ToString();
									}
								}
							}
						}
						catch { textBox11.Text = "0"; }
					}
				}
				try
				{
					// No customer row leads to the product lookup. A match or a miss both go on to
					// shoufeipanduan, so a miss calls jiancepinpin first and then shoufeipanduan.
					if (tttt == "0")
					{
						//没有客户订价
						jiancepinpin();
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
				// The product lookup is skipped while the product box is blank.
				if (comboBox2.Text.Trim().Length > 0)//210518增加
				{
					jiancepinpin();
				}
			}
		}

		/// <summary>
		/// 清除称重信息 函数化 11.04后期 
		/// </summary>
		private void qingchu()
		{
			// Clears every per-weighing field and control so the next vehicle starts from empty.
			// Settings in Form1denglu.main decide which defaults are refilled.
			kouzuangxie = 0;
			// The card label and button23 are cleared only in this combination of deposit-weight
			// and card modes.
			if (Form1denglu.main.qiyongyucundun == "1" && Form1denglu.main.qiyongneidao == "22")
			{
				lab_kahao.Text = "";
				button23.BackColor = System.Drawing.Color.WhiteSmoke;
				button23.Enabled = false;
			}

			xianjinleixing = " ";

			// With per-vehicle manual charging (车), the default fee is refilled instead of
			// cleared.
			if (Form1denglu.main.rengonggongshi == "车")
			{
				textBox53.Text = Form1denglu.main.rengongche;
			}
			else
			{
				textBox53.Text = "";
			}

			ankoujieguo = 0;//安徽添增安口结果
			jiajiandaizhuang = 0;//安徽添增加减器
			button27.Visible = false;//安徽显示

			textBox49.Text = "";
			textBox47.Text = "";
			yuanlaifeiyong = 0;
			textBox46.Enabled = false;
			textBox46.Text = "";
			linshiyucunliushui = "";
			// The grid is unbound only when bei5jin is two characters long.
			if (Form1denglu.main.bei5jin.Length == 2)
			{
				dgvInfo.DataSource = null;
			}

			button25.Visible = false;//11.21增加 取票按钮
			button24.Visible = false;//11.15增加 回传按钮显示
			chengzhongzhuangtai = "正常";
			shangciriqi = "";//190722增加
			maijinpizhong = 0;//11.10增加
			maichupizhong = 0;//11.10增加
			teshudanjia1 = 0;//11.13
			teshudanjia2 = 0;
			maozhongshijias = "";//12.1
			pizhongshijias = "";//12.1
			xiaofeiedu = "";
			chalv = 0;
			yukuantixing = 0;
			yuduntixing = 0;
			if (Form1denglu.main.bei1cinei == 44)
			{
				label21.Visible = false;
				label22.Visible = false;
				label23.Visible = false;
				label38.Visible = false;
			}
			tiaomacode = "0";
			yuyinbobao = "[s4]";
			qiuhe = 0;
			button21.Text = "取车头重";
			button22.Text = "取车尾重";
			button21.ForeColor = Color.DimGray;
			button22.ForeColor = Color.DimGray;
			button21.Enabled = false;
			button22.Enabled = false;
			label42.Text = "";
			fengding = 0;
			fengding2 = 0;
			bencicunshu = 0;
			leijifahuo = 0;
			cishusiji = 0;
			huayanlishui = "";
			if (Form1denglu.main.qiyongxiaoshou != "0")
			{
				// maopipanduan runs partway through the reset: after the fields above are cleared,
				// but before the remaining boxes and buttons are reset.
				maopipanduan();//判断 是否毛重 皮重 
			}
			hetongyue = 0;
			em = 0;
			dun = 0;//吨
			ccd = 0.044;
			yudundun = 0.044;
			yucunyichulu = false;
			Form1denglu.main.chechess = "";
			label37.Text = "";//11.10增加
			yuanlaiyunfeidaxie = "";//11.10增加
			yuanlaiyunfei = "0";//11.10增加
			label33.Text = "";//11.10增加
			label36.Text = "";//11.10增加
			yunfeijine = 0;//11.12
			huancheng = false;
			tebieshu1 = 0;/////11.13
			tebieshu2 = 0;
			chazhangliushui.Text = "";
			label9.Text = "";
			zhuanhuanguo = false;
			lingdaoyijian = "0";
			label21.Text = "";
			label22.Text = "";
			label23.Text = "";
			label38.Text = "";
			tihuanguo = false;
			dingxingjine = 0;
			dingxingyufei = 0;
			comboBox11.Text = "";
			comboBox12.Text = "";
			textBox43.Text = "";
			textBox51.Text = "";
			jinxiaoneil.Text = "";//11.15增加
			// With freight enabled and yunfeinei "0", the default freight price is refilled unless
			// it is "0". Both freight boxes are disabled below, and textBox39 is emptied again
			// regardless.
			if (Form1denglu.main.qiyongyunfei == "1" && Form1denglu.main.yunfeinei == "0")
			{
				if (Form1denglu.main.morenyunjia == "0")
				{
					textBox37.Text = "";
				}
				else
				{
					textBox37.Text = Form1denglu.main.morenyunjia;//11.13
				}
			}
			else
			{
				textBox39.Text = "0";//11.13
				textBox37.Text = "0";
			}
			textBox39.Text = "";
			textBox41.Text = "";
			textBox43.Text = "";
			textBox48.Text = "";//11.19

			textBox37.Enabled = false;
			textBox41.Enabled = false;
			textBox39.Enabled = false;
			textBox43.Enabled = false;
			comboBox11.Enabled = false;
			comboBox12.Enabled = false;
			yukuan1 = 0;
			yudun1 = 0;
			yucunliushui = "0";
			textBox22.ForeColor = System.Drawing.Color.Black;
			textBox22.Text = Form1denglu.main.danjianame;
			quzhong = 0;
			maoi = 0;
			tishiyunxu = false;
			pii = 0;
			xianzhixinxi = "";
			tongyi = false;
			comboBox7.Enabled = false;
			comboBox8.Enabled = false;
			comboBox9.Enabled = false;
			hetongliang = 0;
			bennianleiji = 0;
			button17.Enabled = false;
			button18.Enabled = false;
			button16.Enabled = false;
			shangcipiliu = "";
			shangcizidingliu = "";
			pzyichang = "0";
			ycxinxi = " ";
			zidingliushui.Text = "";
			textBox8.Enabled = false;

			yiqiandanwei = "";
			yiqiandanjia = 0;
			yiqianpinming = "";
			// The configured text colour from ziR, ziG and ziB is restored on textBox6 and
			// textBox7.
			System.Drawing.Color kuang = System.Drawing.Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
			textBox7.ForeColor = kuang;
			textBox6.ForeColor = kuang;
			textBox6.Text = "";
			textBox7.Text = "";
			textBox6.Enabled = false;
			textBox7.Enabled = false;
			textBox6.ReadOnly = true;
			textBox7.ReadOnly = true;
			textBox1.ReadOnly = true;
			textBox8.ReadOnly = true;
			textBox4.ReadOnly = true;
			textBox12.ReadOnly = true;//方量
			textBox11.ReadOnly = true;//方量订价
			textBox9.ReadOnly = true;
			textBox5.ReadOnly = true;
			zhangdun = false;
			textBox10.Text = "";
			textBox2.Text = "0";
			textBox2.Enabled = false;
			Form1denglu.main.shimaoshipi = "maoshoufei";
			checkBox1.Enabled = true;
			chexingjianse = false;
			chexingjine = 0;
			chaoxianzhong = 0;
			lishipi = false;
			textBox1.Text = "";
			textBox1.Enabled = false;
			textBox8.Enabled = false;
			comboBox3.Text = "";
			comboBox5.Text = "";
			comboBox6.Text = "";
			checkBox2.Enabled = false;
			checkBox2.Checked = false;
			button10.Enabled = false;
			button11.Enabled = false;
			button12.Enabled = false;
			button13.Enabled = false;
			button14.Enabled = false;
			dayincishu = 0;

			label45.Text = "0";
			label39.Text = "0";
			label40.Text = "0";
			textBox4.Text = "";
			comboBox2.Enabled = false;
			comboBox3.Enabled = false;
			comboBox4.Enabled = false;
			comboBox5.Enabled = false;
			comboBox6.Enabled = false;
			// Each box configured as a drop-down gets its eight-space entry selected. If the list
			// lacks that entry, IndexOf gives -1, which clears the selection. Free-text boxes are
			// simply emptied.
			if (Form1denglu.main.pinmingxiala == "1")
			{
				comboBox2.SelectedIndex = comboBox2.Items.IndexOf("        ");
			}
			else
			{
				comboBox2.Text = "";
			}
			if (Form1denglu.main.danweixiala == "1")
			{
				comboBox3.SelectedIndex = comboBox3.Items.IndexOf("        ");
			}
			else
			{
				comboBox3.Text = "";
			}
			if (Form1denglu.main.guigexiala == "1")
			{
				comboBox4.SelectedIndex = comboBox4.Items.IndexOf("        ");
			}
			else
			{
				comboBox4.Text = "";
			}
			if (Form1denglu.main.bei1xiala == "1")
			{
				comboBox5.SelectedIndex = comboBox5.Items.IndexOf("        ");
			}
			else
			{
				comboBox5.Text = "";
			}
			if (Form1denglu.main.bei2xiala == "1")
			{
				comboBox6.SelectedIndex = comboBox6.Items.IndexOf("        ");
			}
			else
			{
				comboBox6.Text = "";
			}
			if (Form1denglu.main.bei3xiala == "1")
			{
				comboBox7.SelectedIndex = comboBox7.Items.IndexOf("        ");
			}
			else
			{
				comboBox7.Text = "";
			}
			if (Form1denglu.main.bei4xiala == "1")
			{
				comboBox8.SelectedIndex = comboBox8.Items.IndexOf("        ");
			}
			else
			{
				comboBox8.Text = "";
			}
			if (Form1denglu.main.bei5xiala == "1")
			{
				comboBox9.SelectedIndex = comboBox9.Items.IndexOf("        ");
			}
			else
			{
				comboBox9.Text = "";
			}
			if (Form1denglu.main.bei6xiala == "1")
			{
				comboBox11.SelectedIndex = comboBox11.Items.IndexOf("        ");
			}
			else
			{
				comboBox11.Text = "";
			}
			if (Form1denglu.main.bei7xiala == "1")
			{
				comboBox12.SelectedIndex = comboBox12.Items.IndexOf("        ");
			}
			else
			{
				comboBox12.Text = "";
			}

			textBox11.Text = "";//方量订价
			textBox12.Text = "";//方量
			textBox4.Enabled = false;
			textBox11.Enabled = false;//方量订价
			textBox12.Enabled = false;//方量
			label31.Text = "";
			label29.Text = "";

			shangcipiliu = "";
			shangcizidingliu = "";
			textBox9.Text = "0";
			comboBox1.Text = "";
			textBox5.Text = "0";
			label38.Text = "";
			button5.BackColor = System.Drawing.Color.Transparent;
			pizhongsibangl.Text = "";
			textBox8.Text = "";
			textBox1.Text = "";
			label23.Text = "";
			maozhongsibangl.Text = "";
			pizhongsibangl.Text = "";
			pizhongshijianl.Text = "";
			maozhongshijianl.Text = "";
			liushuihaol.Text = "";
			button4.BackColor = System.Drawing.Color.Transparent;
			textBox5.ReadOnly = true;
			comboBox1.Enabled = false;
			textBox5.Enabled = false;
			button4.Enabled = false;
			button5.Enabled = false;
			button6.Enabled = false;
			button6.BackColor = System.Drawing.Color.White;
			// The date labels show today's year, month and day without zero padding.
			nianl.Text = System.DateTime.Now.Year.ToString();
			yuel.Text = System.DateTime.Now.Month.ToString();
			ril.Text = System.DateTime.Now.Day.ToString();

			// textBox4 was emptied above. The default unit price is refilled only when pricing is
			// on and direct price entry is off.
			if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "0")
			{
				textBox4.Text = Form1denglu.main.morendanjia.ToString();
			}
			// When the company name contains this keyword, the product box is prefilled with the
			// same word.
			if (Form1denglu.main.gongsiname.Contains("万寿菊"))
			{
				comboBox2.Text = "万寿菊";
			}
			// The two colour resets are skipped when the plate box holds exactly 牛.
			if (chehaoBox.Text != "牛")
			{
				textBox17.ForeColor = System.Drawing.Color.Black;
				textBox19.ForeColor = System.Drawing.Color.Black;
			}
		}

		#endregion

	}
}
