/*
 * Handles two key-up events and the weighing screen's deduction maths, all on the shared
 * Ellanor123 form. shizhong takes a net weight and runs up to four configurable deduction stages
 * in order. Each stage leaves its running total in the string field shijikouliang and its net
 * weight in label38, and the next stage re-parses that string. The field zhongliang holds the unit
 * weight of the selected package type, or "0". Decimal places come from baoliuweishu when the unit
 * setting kgdun is "kg", and from zhongliangweishu otherwise.
 */
using System;
using System.Windows.Forms;
namespace JALBELIO
{
	public partial class Ellanor123 : ImeForm
	{
		private void textBox3_KeyUp(object sender, KeyEventArgs e)
		{
			// The reset runs only when a serial number is shown or the shuaguozheng flag is set;
			// any exception from it is swallowed, so shuruchehao still runs on every key-up.
			if (serialNumberLabel.Text.Length > 0 || shuaguozheng)
			{
				try
				{
					CardNumberLabel.Text = "";
					label8.Text = string.Empty;
					qingshenfenzheng();
				}
				catch
				{
				}
			}
			shuruchehao();
		}

		private void button4_KeyUp(object sender, KeyEventArgs e)
		{
			// Keeps button6 enabled exactly opposite to button4, rechecked on each key-up over
			// button4.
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
		/// Works out the net weight after deductions and keeps the running total deduction in
		/// shijikouliang as text. Each later stage parses that text and adds its own amount, so the
		/// stages must stay in this order. A box that does not parse is shown with its error, and
		/// the returned value stays at 0 when the first stage fails.
		/// </summary>
		private string shizhong(double jingzhong)
		{
			// Only the first stage assigns this; the later stages keep their net weight in their
			// own locals and in label38.
			double netWeight = 0.0;
			try
			{
				if (Form1denglu.main.qiyonglingkou.Trim() == "1")
				{
					// In multiply mode a zero in textBox5 is checked first, so a zero means no
					// deduction even when a package type is selected.
					if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
					{
						if (double.Parse(textBox5.Text.Trim()) == 0.0)
						{
							label38.Text = label23.Text.Trim();
							shijikouliang = "0";
							zhongliang = "0";
						}
						else if (comboBox1.Text.Trim().Length == 0)
						{
							// With no package type chosen, textBox5 is taken as a plain weight:
							// 1000 minus 12 gives 988.
							double deduction = double.Parse(textBox5.Text.Trim());
							netWeight = jingzhong - deduction;
							label38.Text = label23.Text.Trim();
							if (Form1denglu.main.kgdun == "kg")
							{
								shijikouliang = deduction.ToString("F" + Form1denglu.main.baoliuweishu);
								label38.Text = netWeight.ToString("F" + Form1denglu.main.baoliuweishu);
							}
							else
							{
								shijikouliang = deduction.ToString("F" + Form1denglu.main.zhongliangweishu);
								label38.Text = netWeight.ToString("F" + Form1denglu.main.zhongliangweishu);
							}
							zhongliang = "0";
						}
						else if (comboBox1.Text.Trim().Length > 0)
						{
							// Single quotes in the package name are doubled so that the name stays
							// inside the SQL string literal.
							string commandText = "select zhongliang from lingkoujiegou where lingkouwu='" + comboBox1.Text.Trim().Replace("'", "''") + "'";
							try
							{
								// If no row or a non-number comes back, the parse below throws and
								// the empty catch leaves shijikouliang and label38 as they were
								// before this call.
								zhongliang = Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, commandText));
								double packageWeight = double.Parse(zhongliang);
								double quantity = double.Parse(textBox5.Text.Trim());
								double totalDeduction = 0.0;
								// A package weight of 0 means textBox5 already holds the total
								// deduction. Otherwise it is a count: 10 packages of 0.5 deduct 5,
								// so 1000 becomes 995.
								if (packageWeight == 0.0)
								{
									totalDeduction = quantity;
								}
								else
								{
									totalDeduction = packageWeight * quantity;
								}
								netWeight = jingzhong - totalDeduction;
								if (Form1denglu.main.kgdun == "kg")
								{
									shijikouliang = totalDeduction.ToString("F" + Form1denglu.main.baoliuweishu);
									label38.Text = netWeight.ToString("F" + Form1denglu.main.baoliuweishu);
								}
								else
								{
									shijikouliang = totalDeduction.ToString("F" + Form1denglu.main.zhongliangweishu);
									label38.Text = netWeight.ToString("F" + Form1denglu.main.zhongliangweishu);
								}
							}
							catch
							{
							}
						}
					}
					else if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
					{
						zhongliang = "0";
						// Add mode subtracts textBox5 as a weight and ignores any selected package
						// type.
						netWeight = jingzhong - double.Parse(textBox5.Text.Trim());
						if (Form1denglu.main.kgdun == "kg")
						{
							shijikouliang = double.Parse(textBox5.Text.Trim()).ToString("F" + Form1denglu.main.baoliuweishu);
							label38.Text = netWeight.ToString("F" + Form1denglu.main.baoliuweishu);
						}
						else
						{
							shijikouliang = double.Parse(textBox5.Text.Trim()).ToString("F" + Form1denglu.main.zhongliangweishu);
							label38.Text = netWeight.ToString("F" + Form1denglu.main.zhongliangweishu);
						}
					}
					else
					{
						zhongliang = "0";
						// Any other mode treats textBox5 as a percentage of the net weight: 2 on
						// 1000 deducts 20 and leaves 980.
						netWeight = jingzhong - jingzhong * double.Parse(textBox5.Text.Trim()) / 100.0;
						if (Form1denglu.main.kgdun == "kg")
						{
							shijikouliang = (jingzhong * double.Parse(textBox5.Text.Trim()) / 100.0).ToString("F" + Form1denglu.main.baoliuweishu);
							label38.Text = netWeight.ToString("F" + Form1denglu.main.baoliuweishu);
						}
						else
						{
							shijikouliang = (jingzhong * double.Parse(textBox5.Text.Trim()) / 100.0).ToString("F" + Form1denglu.main.zhongliangweishu);
							label38.Text = netWeight.ToString("F" + Form1denglu.main.zhongliangweishu);
						}
					}
					// After any mode, a zero textBox5 with no package type resets the deduction to
					// "0" and shows label23 instead of a formatted result.
					if (double.Parse(textBox5.Text.Trim()) == 0.0 && comboBox1.Text.Trim().Length == 0)
					{
						zhongliang = "0";
						shijikouliang = "0";
						label38.Text = label23.Text.Trim();
					}
				}
				else
				{
					zhongliang = "0";
					shijikouliang = "0";
					label38.Text = label23.Text.Trim();
				}
				if (Form1denglu.main.qiyongkou2 == "1")
				{
					double secondNet = 0.0;
					double secondDeduction = 0.0;
					if (Form1denglu.main.guobiao > 0.0)
					{
						// Below the guobiao threshold this stage adds nothing. At or above it, the
						// excess points are a percentage of the net weight: threshold 14, reading
						// 16 on 1000 adds 20.
						if (double.Parse(textBox2.Text.Trim()) < Form1denglu.main.guobiao)
						{
							secondDeduction = double.Parse(shijikouliang);
							secondNet = jingzhong - secondDeduction;
							shijikouliang = secondDeduction.ToString("F" + Form1denglu.main.zhongliangweishu);
						}
						else
						{
							secondDeduction = double.Parse(shijikouliang) + jingzhong * (double.Parse(textBox2.Text.Trim()) - Form1denglu.main.guobiao) / 100.0;
						}
					}
					else if (Form1denglu.main.wulianxiao == "重量")
					{
						// In weight mode the textBox2 value is added directly as a weight.
						secondDeduction = double.Parse(shijikouliang) + double.Parse(textBox2.Text.Trim());
					}
					else if (Form1denglu.main.rengongnei == "0")
					{
						secondDeduction = double.Parse(shijikouliang) + jingzhong * double.Parse(textBox2.Text.Trim()) / 100.0;
					}
					else
					{
						try
						{
							if (double.Parse(textBox2.Text.Trim()) > 16.0)
							{
								// Above 16 only the excess counts: a reading of 18 on 1000 adds
								// 1000 × (0.18 − 0.16) = 20; at 16 or below nothing is added.
								secondDeduction = double.Parse(shijikouliang) + jingzhong * (double.Parse(textBox2.Text.Trim()) / 100.0 - 0.16);
							}
							else
							{
								secondDeduction = double.Parse(shijikouliang);
							}
						}
						catch (Exception ee)
						{
							// After this message secondDeduction stays 0, and the block below
							// stores that 0 in shijikouliang.
							MessageBox.Show(ee.Message);
						}
					}
					// The setting "11" fixes the stored deduction, and the kg display, at two
					// decimals whatever the configured counts are.
					if (Form1denglu.main.rengongnei == "11")
					{
						secondNet = jingzhong - secondDeduction;
						shijikouliang = secondDeduction.ToString("F2");
						if (Form1denglu.main.kgdun == "kg")
						{
							label38.Text = secondNet.ToString("F2");
						}
						else
						{
							label38.Text = secondNet.ToString("F" + Form1denglu.main.zhongliangweishu);
						}
					}
					else
					{
						secondNet = jingzhong - secondDeduction;
						shijikouliang = secondDeduction.ToString("F" + Form1denglu.main.zhongliangweishu);
						if (Form1denglu.main.kgdun == "kg")
						{
							label38.Text = secondNet.ToString("F" + Form1denglu.main.baoliuweishu);
						}
						else
						{
							label38.Text = secondNet.ToString("F" + Form1denglu.main.zhongliangweishu);
						}
					}
				}
				if (Form1denglu.main.qiyongkou3 == "1")
				{
					double thirdNet = 0.0;
					// The third stage adds textBox53 as a plain weight to the running total.
					double thirdDeduction = double.Parse(shijikouliang) + double.Parse(textBox53.Text.Trim());
					if (Form1denglu.main.rengongnei == "11")
					{
						thirdNet = jingzhong - thirdDeduction;
						shijikouliang = thirdDeduction.ToString("F2");
						if (Form1denglu.main.kgdun == "kg")
						{
							label38.Text = thirdNet.ToString("F2");
						}
						else
						{
							label38.Text = thirdNet.ToString("F" + Form1denglu.main.zhongliangweishu);
						}
					}
					else
					{
						thirdNet = jingzhong - thirdDeduction;
						shijikouliang = thirdDeduction.ToString("F" + Form1denglu.main.zhongliangweishu);
						if (Form1denglu.main.kgdun == "kg")
						{
							label38.Text = thirdNet.ToString("F" + Form1denglu.main.baoliuweishu);
						}
						else
						{
							label38.Text = thirdNet.ToString("F" + Form1denglu.main.zhongliangweishu);
						}
					}
				}
				if (Form1denglu.main.qiyongkou4 == "1")
				{
					double fourthNet = 0.0;
					// The fourth stage works like the third, using textBox55.
					double fourthDeduction = double.Parse(shijikouliang) + double.Parse(textBox55.Text.Trim());
					if (Form1denglu.main.rengongnei == "11")
					{
						fourthNet = jingzhong - fourthDeduction;
						shijikouliang = fourthDeduction.ToString("F2");
						if (Form1denglu.main.kgdun == "kg")
						{
							label38.Text = fourthNet.ToString("F2");
						}
						else
						{
							label38.Text = fourthNet.ToString("F" + Form1denglu.main.zhongliangweishu);
						}
					}
					else
					{
						fourthNet = jingzhong - fourthDeduction;
						shijikouliang = fourthDeduction.ToString("F" + Form1denglu.main.zhongliangweishu);
						if (Form1denglu.main.kgdun == "kg")
						{
							label38.Text = fourthNet.ToString("F" + Form1denglu.main.baoliuweishu);
						}
						else
						{
							label38.Text = fourthNet.ToString("F" + Form1denglu.main.zhongliangweishu);
						}
					}
				}
			}
			catch (Exception ee)
			{
				// Stages that finished before the exception keep their updates to shijikouliang
				// and label38, and the stages after it are skipped.
				MessageBox.Show(ee.Message);
			}
			// In kg mode the value is returned with default double formatting, not a fixed number
			// of decimals.
			if (Form1denglu.main.kgdun == "kg")
			{
				return netWeight.ToString();
			}
			return netWeight.ToString("F" + Form1denglu.main.zhongliangweishu);
		}
	}
}
