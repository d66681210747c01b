/*
 * Computes the net weight left after deductions on a weighing form, and handles two key-release
 * events on the same form. shizhong works in two stages. First, textBox5 is deducted, optionally
 * together with a comboBox1 item, using one of three formulas. Second, an optional deduction from
 * textBox2 is added on top, and it reads the shijikouliang string the first stage left behind. So
 * shijikouliang, zhongliang and label38 act as shared state, and their values depend on both
 * stages running in order within one call.
 */
#pragma warning disable 1591

namespace JALBELIO
{
	using System;
	using System.Windows.Forms;

	public partial class AAzhongji : ImeForm
	{
		/// <summary>
		/// Clears lab_kaohao, hides label8 and calls qingshenfenzheng only when liushuihaol has
		/// text or shuaguozheng is set. Any exception from that step is swallowed, and shuruchehao
		/// runs on every key release regardless.
		/// </summary>
		private void textBox3_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            if ((this.liushuihaol.Text.Length > 0) || this.shuaguozheng)
            {
                try
                {
                    this.lab_kaohao.Text = "";
                    this.label8.Visible = false;
                    this.qingshenfenzheng();
                }
                catch
                {
                }
            }
            this.shuruchehao();
		}

		/// <summary>
		/// Keeps button6 enabled as the opposite of button4 each time a key is released on button4.
		/// </summary>
		private void button4_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (button4.Enabled==true)
			{
				button6.Enabled=false;
			}
			else
			{
				button6.Enabled=true;
			}
		}
		/// <summary>
		/// Returns the net weight after deductions; as a side effect sets label38, shijikouliang
		/// and zhongliang. A box that does not parse is shown with its error by the outer catch, and
		/// the result keeps the value reached so far (0 when the first deduction fails).
		/// </summary>
		private string shizhong(double jingzhong)
		{
			double shizhongs=0;
			try
			{
				// The first stage runs only when qiyonglingkou is "1". Otherwise both deductions
				// are zeroed and label38 shows label23 unchanged.
				if (Form1denglu.main.qiyonglingkou.Trim()=="1")
				{
					// gongshikouzhong selects the formula: 相乘 or 相加, with any other value treated
					// as a percentage of jingzhong.
					if (Form1denglu.main.gongshikouzhong.Trim()=="相乘")
					{
						if (double.Parse(textBox5.Text.Trim())==0)   //扣重为0
						{
							label38.Text=label23.Text.Trim();
							shijikouliang="0";
							zhongliang="0";
						}
						else if (comboBox1.Text.Trim().Length==0)    //无扣重无零扣
						{
							double guozhong=double.Parse(textBox5.Text.Trim());
							shizhongs=jingzhong-guozhong;
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                shijikouliang = guozhong.ToString("F" + Form1denglu.main.baoliuweishu);
                                label38.Text = shizhongs.ToString("F" + Form1denglu.main.baoliuweishu);
                            }
                            else
                            {
                                shijikouliang = guozhong.ToString("F" + Form1denglu.main.zhongliangweishu);
                                label38.Text = shizhongs.ToString("F" + Form1denglu.main.zhongliangweishu);
                            }
							zhongliang="0";
						}
						else										//无扣重带零扣
						{
							// Looks up the selected comboBox1 item's unit weight, doubling single
							// quotes so the text stays inside the SQL literal.
							string sql="select zhongliang from lingkoujiegou where lingkouwu='"+comboBox1.Text.Trim().Replace("'", "''")+"'";
							// Any exception in the lookup or parsing is swallowed without a
							// message, so shizhongs stays 0 and shijikouliang keeps its earlier
							// value.
							try
							{
                                zhongliang = AccessHelper.ExecuteScalar(Form1denglu.main.SQL,sql).ToString();  //零扣单重
								double dan=double.Parse(zhongliang);
								double shu=double.Parse(textBox5.Text.Trim());
								double zhongliangs=0;
								// A zero unit weight means textBox5 already holds the weight
								// itself: dan 0 and shu 7 deduct 7, while dan 2 and shu 5 deduct
								// 10, leaving 90 from jingzhong 100.
								if (dan==0)
								{
									zhongliangs=shu;
								}else
								{
									zhongliangs=dan*shu;
								}
								shizhongs=jingzhong-zhongliangs;
								if (Form1denglu.main.kgdun=="kg")
								{
									shijikouliang=zhongliangs.ToString("F"+Form1denglu.main.baoliuweishu);
									label38.Text=shizhongs.ToString("F"+Form1denglu.main.baoliuweishu);
								}
								else
								{
									shijikouliang=zhongliangs.ToString("F"+Form1denglu.main.zhongliangweishu);
									label38.Text=shizhongs.ToString("F"+Form1denglu.main.zhongliangweishu);
								}
							}
							catch
							{}
						}
					}
					else if (Form1denglu.main.gongshikouzhong.Trim()=="相加")  //公式为相加
					{
						zhongliang="0";
						shizhongs=jingzhong-double.Parse(textBox5.Text.Trim());
						if (Form1denglu.main.kgdun=="kg")
						{
							shijikouliang=double.Parse(textBox5.Text.Trim()).ToString("F"+Form1denglu.main.baoliuweishu);
							label38.Text=shizhongs.ToString("F"+Form1denglu.main.baoliuweishu);
						}
						else
						{
							shijikouliang=double.Parse(textBox5.Text.Trim()).ToString("F"+Form1denglu.main.zhongliangweishu);
							label38.Text=shizhongs.ToString("F"+Form1denglu.main.zhongliangweishu);
						}
					}
					else    //公式为百分比
					{
						zhongliang="0";
						// Example: jingzhong 200 and textBox5 3 give a deduction of 6 and a net
						// weight of 194.
						shizhongs=jingzhong-jingzhong*double.Parse(textBox5.Text.Trim())/100;
						if (Form1denglu.main.kgdun=="kg")
						{
							shijikouliang=(jingzhong*double.Parse(textBox5.Text.Trim())/100).ToString("F"+Form1denglu.main.baoliuweishu);
							label38.Text=shizhongs.ToString("F"+Form1denglu.main.baoliuweishu);
						}
						else
						{
							shijikouliang=(jingzhong*double.Parse(textBox5.Text.Trim())/100).ToString("F"+Form1denglu.main.zhongliangweishu);
							label38.Text=shizhongs.ToString("F"+Form1denglu.main.zhongliangweishu);
						}
					}
					// Whatever formula ran, a zero textBox5 with an empty comboBox1 resets both
					// deductions and shows label23 in label38.
					if (double.Parse(textBox5.Text.Trim())==0&&comboBox1.Text.Trim().Length==0)
					{
						zhongliang="0";
						shijikouliang="0";
						label38.Text=label23.Text.Trim();
					}
				}
				else
				{
					zhongliang="0";
					shijikouliang="0";
					label38.Text=label23.Text.Trim();
				}
				// The second stage parses shijikouliang as left by the first stage, so it must
				// come after it. It always reformats with zhongliangweishu.
				if (Form1denglu.main.qiyongkou2=="1")
				{
					double a=0;
					double b=0;
					if (Form1denglu.main.guobiao>0)
					{
						if (double.Parse(textBox2.Text.Trim())<Form1denglu.main.guobiao)
						{
							// Below the standard only the earlier shijikouliang deduction is kept.
							b=double.Parse(this.shijikouliang);
							a=jingzhong-b;
							shijikouliang=b.ToString("F"+Form1denglu.main.zhongliangweishu);
						}
						else
						{
							// Example: guobiao 14, textBox2 16, jingzhong 1000 and a prior
							// deduction of 5 give b = 5 + 1000*2/100 = 25 and a = 975.
							b=double.Parse(this.shijikouliang)+jingzhong*(double.Parse(textBox2.Text.Trim())-Form1denglu.main.guobiao)/100;
							a=jingzhong-b;
							shijikouliang=b.ToString("F"+Form1denglu.main.zhongliangweishu);
						}
					}
					else
					{
						// When guobiao is not positive, wulianxiao "重量" treats textBox2 as an
						// absolute weight to add. Any other value treats it as a percentage of
						// jingzhong.
						if (Form1denglu.main.wulianxiao=="重量")
						{
							b=double.Parse(shijikouliang)+double.Parse(textBox2.Text.Trim());
							a=jingzhong-b;
							shijikouliang=b.ToString("F"+Form1denglu.main.zhongliangweishu);
						}
						else
						{
							b=double.Parse(shijikouliang)+jingzhong*double.Parse(textBox2.Text.Trim())/100;
							a=jingzhong-b;
							shijikouliang=b.ToString("F"+Form1denglu.main.zhongliangweishu);
						}
					}
					if (Form1denglu.main.kgdun=="kg")
					{
						label38.Text=a.ToString("F"+Form1denglu.main.baoliuweishu);
					}
					else
					{
						label38.Text=a.ToString("F"+Form1denglu.main.zhongliangweishu);
					}
					shizhongs=a;
				}
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message);
			}
            // In kg mode the returned string is unrounded, even though label38 was rounded to
            // baoliuweishu places.
            if (Form1denglu.main.kgdun == "kg")
            {
                return shizhongs.ToString();
            }
            else
            {
                return shizhongs.ToString("F" + Form1denglu.main.zhongliangweishu);
            }
		}
	}
}
