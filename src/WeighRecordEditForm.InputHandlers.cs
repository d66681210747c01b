/*
 * Input handlers for the weigh-record edit form. KeyPress handlers filter keystrokes so numeric
 * boxes accept only digits and a few symbols, and MouseClick handlers clear a lone "0" before
 * typing. TextChanged handlers, when kezhixing is set, re-run shizhong or shoufei from the current
 * values. bei5butie looks up a bei5 row by the name in textBox53 and chooses the price in
 * textBox3. button3 compares the bei5 value stored for the plate with textBox53; assigning
 * textBox53 there raises textBox53_TextChanged, which runs bei5butie again.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
	public partial class WeighRecordEditForm : ImeForm
	{


		/// <summary>
		/// Allows digits, backspace (8), '.' and '-'. A '-' is accepted only when textBox63 is
		/// empty. A '.' is rejected when the text already has one, is empty, or is just "-". So
		/// "12" then '.' gives "12.", "1.2" then '.' is blocked, and "-" then '.' is blocked.
		/// </summary>
		private void textBox63_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			if ((e.KeyChar < 48 || e.KeyChar > 57) && (e.KeyChar != 8 && e.KeyChar != (char)('.') && e.KeyChar != '-'))
				e.Handled = true;

			if (e.KeyChar == '-' && textBox63.Text != "")
				e.Handled = true;

			if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') != -1)
				e.Handled = true;

			if (e.KeyChar == '.' && ((TextBox)sender).Text == "")
				e.Handled = true;
			if (((TextBox)sender).Text == "-" && e.KeyChar == '.')
				e.Handled = true;

		}

		private void textBox53_TextChanged(object sender, System.EventArgs e)
		{
			bei5butie();
		}

		/// <summary>
		/// Only runs when bei5jin has length 2 and a name is entered. Rows are read in order and
		/// each overwrites textBox3 and the fields, so the last matching row wins. Any exception is
		/// swallowed, which can leave some fields from a partly read row.
		/// </summary>
		private void bei5butie()
		{
			if (Form1denglu.main.bei5jin.Length == 2 && textBox53.Text.Trim().Length > 0)
			{
				try
				{
					// Keeps the price from before the lookup, so shoufeibianhua is called only
					// when the price actually changed.
					string danjiashi = textBox3.Text;
					// Single quotes in the name are doubled, so a name such as O'Neil keeps the
					// SQL literal closed.
					string str_sql = "select danjia,danjia2,fengding,fengding2,maijinpizhong,teshudanjia1,maichupizhong,teshudanjia2 from bei5 where name = '" + textBox53.Text.Trim().Replace("'", "''") + "'";
					DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str_sql);

					foreach (DataRow item in dt.Rows)
					{
						try
						{
							if (Form1denglu.main.bei5jin.Length == 2)
							{
								maijinpizhong = Convert.ToDouble(item["maijinpizhong"]);
								teshudanjia1 = Convert.ToDouble(item["teshudanjia1"]);

								maichupizhong = Convert.ToDouble(item["maichupizhong"]);
								teshudanjia2 = Convert.ToDouble(item["teshudanjia2"]);

								// For text containing "买": if the textBox5 weight is at or below
								// maijinpizhong, teshudanjia1 is used, otherwise column 0
								// (danjia). With maijinpizhong 5, a weight of "3" gives
								// teshudanjia1 and "8" gives danjia. A weight that fails to parse
								// falls back to danjia.
								if (textBox1.Text.Contains("买"))
								{
									try
									{
										if (textBox5.Text.Trim().Length > 0 && Convert.ToDouble(textBox5.Text) <= maijinpizhong)
										{
											textBox3.Text = teshudanjia1.ToString();
										}
										else
										{
											textBox3.Text = item[0].ToString();
										}
									}
									catch
									{
										textBox3.Text =item[0].ToString(); 
									}
								}
								else if (textBox1.Text.Contains("卖"))
								{
									try
									{
										if (textBox5.Text.Trim().Length > 0 && Convert.ToDouble(textBox5.Text) <= maichupizhong)
										{
											textBox3.Text = teshudanjia2.ToString();
										}
										else
										{
											textBox3.Text = item[1].ToString();
										}
									}
									catch
									{
										textBox3.Text = item[1].ToString(); 
									}
								}
								else
								{
									textBox3.Text = "0";
								}

								// fengding and fengding2 are loaded only when fajianbaocun is
								// "11"; otherwise they keep their earlier values.
								if(Form1denglu.main.fajianbaocun=="11")
								{
									fengding = Convert.ToDouble(item["fengding"].ToString());
									fengding2 = Convert.ToDouble(item["fengding2"].ToString());
								}
								
							}
						}
						catch
						{
						}
					}

					if (teshuqingkuang == false && danjiashi != textBox3.Text)
					{
						shoufeibianhua();
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Looks up the bei5 value stored for the plate (chehaoBox + textBox8), copying the last
		/// matching row into textBox75. If no row is found the value is empty, so the else branch
		/// reports normal data and closes the form.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			//桶5金矫正
			if (Form1denglu.main.bei5jin.Length == 2)
			{
				string str_chehao = "";
				string sql = "select bei5 from chechehao where chehao ='" + (chehaoBox.Text.Trim() + textBox8.Text.Trim()).Replace("'", "''") + "'";

				try
				{
					DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
					foreach (DataRow item in dt.Rows)
					{
						str_chehao = item["bei5"].ToString();
					}
					textBox75.Text = str_chehao;

					// On a mismatch, the yucunkuan row for this danwei marked '正在执行' supplies the
					// balance for the message and sets DepositSerial. The balance shows "0" when
					// no row matches.
					if (str_chehao.Trim().Length > 0 && str_chehao != textBox53.Text)
					{
						string XIUGAIQIANYISHE = "0";

						string sqlyujinxinxi = "select yukuan,yucunliushui from yucunkuan where danwei='" + textBox6.Text.Replace("'", "''") + "' and biaozhi= '正在执行' ";
						try
						{
							DataTable dtyujinxinxi = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlyujinxinxi);
							foreach (DataRow itemyujinxinxi in dtyujinxinxi.Rows)
							{
								XIUGAIQIANYISHE = itemyujinxinxi["yukuan"].ToString();
								DepositSerial = itemyujinxinxi["yucunliushui"].ToString();
							}
						}
						catch { }

						MessageBox.Show(textBox6.Text + "余款: " + XIUGAIQIANYISHE + "  此数据 本应是 " + str_chehao + " 接下来将要修改！为" + str_chehao);
						// Assigning textBox53 raises textBox53_TextChanged, which re-prices the
						// record through bei5butie.
						textBox53.Text = str_chehao;
					}
					else
					{
						MessageBox.Show("此数据正常");
						Close();
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Clearing a lone "0" lets the user type a value without deleting the placeholder first.
		/// </summary>
		private void textBox76_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (textBox76.Text.Trim() == "0")
				{
					textBox76.Text = "";
				}
				textBox76.ImeMode = ImeMode.Hangul;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Spaces are rejected outright. Any other non-digit is rejected except '.' and backspace;
		/// repeated dots are not checked here.
		/// </summary>
		private void textBox76_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar == ' ')
				{
					e.Handled = true;
					return;
				}

				e.Handled = e.KeyChar < 48 || e.KeyChar > 57;
				if (e.KeyChar == '.' || e.KeyChar == 8)
				{
					e.Handled = false;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Only when erliannei is "11". A positive textBox66 is added to textBox19 with two
		/// decimals, so 100 and 12.5 give "112.50". Otherwise textBox19 is copied as is. A parse
		/// failure leaves textBox76 unchanged.
		/// </summary>
		private void CalculateTotalAmount()
		{
			try
			{
				if (Form1denglu.main.erliannei == "11")
				{
					if (textBox66.Text.Trim().Length > 0 && double.Parse(textBox66.Text) > 0)
					{

						double hejijine = double.Parse(textBox19.Text) + double.Parse(textBox66.Text);

						textBox76.Text = hejijine.ToString("f2");
					}
					else
					{
						textBox76.Text = textBox19.Text;
					}
				}
			}
			catch { }
		}

		private void comboBox5_SelectedValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				textBox7.Text = comboBox5.Text;
			}
			catch { }

		}

		private void comboBox4_SelectedValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				textBox1.Text = comboBox4.Text;
			}
			catch { }

		}

		/// <summary>
		/// Same filter as textBox76_KeyPress, but also lets '-' through, in any position.
		/// </summary>
		private void textBox16_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar == ' ')
				{
					e.Handled = true;
					return;
				}

				e.Handled = e.KeyChar < 48 || e.KeyChar > 57;
				if (e.KeyChar == '.' || e.KeyChar == 8 || e.KeyChar == '-')
				{
					e.Handled = false;
				}
			}
			catch
			{
			}
		}

		private void textBox80_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar == ' ')
				{
					e.Handled = true;
					return;
				}

				e.Handled = e.KeyChar < 48 || e.KeyChar > 57;
				if (e.KeyChar == '.' || e.KeyChar == 8)
				{
					e.Handled = false;
				}
			}
			catch { }
		}

		private void textBox83_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar == ' ')
				{
					e.Handled = true;
					return;
				}

				e.Handled = e.KeyChar < 48 || e.KeyChar > 57;
				if (e.KeyChar == '.' || e.KeyChar == 8)
				{
					e.Handled = false;
				}
			}
			catch { }
		}

		private void textBox88_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar == ' ')
				{
					e.Handled = true;
					return;
				}

				e.Handled = e.KeyChar < 48 || e.KeyChar > 57;
				if (e.KeyChar == '.' || e.KeyChar == 8)
				{
					e.Handled = false;
				}
			}
			catch { }
		}

		private void textBox82_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar == ' ')
				{
					e.Handled = true;
					return;
				}

				e.Handled = e.KeyChar < 48 || e.KeyChar > 57;
				if (e.KeyChar == '.' || e.KeyChar == 8)
				{
					e.Handled = false;
				}
			}
			catch { }
		}

		private void textBox84_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar == ' ')
				{
					e.Handled = true;
					return;
				}

				e.Handled = e.KeyChar < 48 || e.KeyChar > 57;
				if (e.KeyChar == '.' || e.KeyChar == 8)
				{
					e.Handled = false;
				}
			}
			catch { }
		}

		private void textBox89_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar == ' ')
				{
					e.Handled = true;
					return;
				}

				e.Handled = e.KeyChar < 48 || e.KeyChar > 57;
				if (e.KeyChar == '.' || e.KeyChar == 8)
				{
					e.Handled = false;
				}
			}
			catch { }
		}

		private void textBox80_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (textBox80.Text.Trim() == "0")
				{
					textBox80.Text = "";
				}
				textBox80.ImeMode = ImeMode.Hangul;
			}
			catch
			{
			}
		}

		private void textBox82_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (textBox82.Text.Trim() == "0")
				{
					textBox82.Text = "";
				}
				textBox82.ImeMode = ImeMode.Hangul;
			}
			catch
			{

			}
		}

		private void textBox84_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (textBox84.Text.Trim() == "0")
				{
					textBox84.Text = "";
				}
				textBox84.ImeMode = ImeMode.Hangul;
			}
			catch
			{

			}
		}

		private void textBox83_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (textBox83.Text.Trim() == "0")
				{
					textBox83.Text = "";
				}
				textBox83.ImeMode = ImeMode.Hangul;
			}
			catch
			{
			}
		}

		private void textBox89_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (textBox89.Text.Trim() == "0")
				{
					textBox89.Text = "";
				}
				textBox89.ImeMode = ImeMode.Hangul;
			}
			catch
			{
			}
		}

		private void textBox88_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (textBox88.Text.Trim() == "0")
				{
					textBox88.Text = "";
				}
				textBox88.ImeMode = ImeMode.Hangul;
			}
			catch { }

		}

		/// <summary>
		/// Text that does not parse as a float, or that starts with '.' and has more characters, is
		/// cleared. Then, if textBox10 holds a positive number, shizhong is recomputed from it.
		/// Nothing happens while kezhixing is false.
		/// </summary>
		private void textBox80_TextChanged(object sender, System.EventArgs e)
		{

			try
			{
				if (kezhixing)
				{
					float f;
					if (float.TryParse(textBox80.Text, out f) == false || (textBox80.Text.Trim().Length > 1 && textBox80.Text[0] == '.'))
					{
						textBox80.Text = "";
					}

					if (textBox10.Text.Trim().Length > 0 && double.Parse(textBox10.Text.Trim()) > 0)
					{
						shizhong(double.Parse(textBox10.Text));
					}
				}
			}
			catch { }
		}

		private void textBox82_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (kezhixing)
				{
					float f;
					if (float.TryParse(textBox82.Text, out f) == false || (textBox82.Text.Trim().Length > 1 && textBox82.Text[0] == '.'))
					{
						textBox82.Text = "";
					}

					if (textBox10.Text.Trim().Length > 0 && double.Parse(textBox10.Text.Trim()) > 0)
					{
						shizhong(double.Parse(textBox10.Text));
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Emptying textBox83 resets textBox88 to "0" instead of recalculating. Otherwise shoufei
		/// runs on textBox15 with thousands separators removed, so "1,234.5" becomes 1234.5.
		/// </summary>
		private void textBox83_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (kezhixing)
				{
					if (textBox83.Text.Trim().Length == 0)
					{
						textBox88.Text = "0";
					}
					else if (textBox15.Text.Trim().Length > 0)
					{
						shoufei(double.Parse(textBox15.Text.Trim().Replace(",", "")));
					}
				}

			}
			catch { }

		}

		private void textBox84_TextChanged(object sender, System.EventArgs e)
		{
			try
			{

				if (kezhixing)
				{
					if (textBox15.Text.Trim().Length > 0)
					{
						shoufei(double.Parse(textBox15.Text.Trim().Replace(",", "")));
					}
				}
			}
			catch { }

		}


		/// <summary>
		/// Same filter as textBox63_KeyPress, except that the '-' check uses the sender's own text.
		/// </summary>
		private void textBox92_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			if ((e.KeyChar < 48 || e.KeyChar > 57) && (e.KeyChar != 8 && e.KeyChar != (char)('.') && e.KeyChar != '-'))
				e.Handled = true;

			if (e.KeyChar == '-' && ((TextBox)sender).Text != "")
				e.Handled = true;

			if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') != -1)
				e.Handled = true;

			if (e.KeyChar == '.' && ((TextBox)sender).Text == "")
				e.Handled = true;
			if (((TextBox)sender).Text == "-" && e.KeyChar == '.')
				e.Handled = true;
		}

		/// <summary>
		/// textBox66 is read after jiesuanyunfei has run. This handler has no try block, so a parse
		/// error in textBox66 is not caught here.
		/// </summary>
		private void textBox92_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			jiesuanyunfei();

			ApplyFreightRounding(double.Parse(textBox66.Text));
		}
	}
}
