/*
 * Event handlers for a form that shows weighing records in two grids. The video handler reads the
 * selected row of dgvInfo and works out a playback window around the gross-weight and tare-weight
 * save times. It can take those times from timestamps embedded in the row's note instead, and it
 * opens one of two playback dialogs depending on Form1denglu.main.bei5xiao. The print handlers
 * record the selected row's serial number in Form1denglu.main before opening a preview. Other
 * buttons delete or reset database tables, set month date ranges, fill filter boxes from picker
 * dialogs, and build the filter clause in zonghetiaojian before calling data().
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace JALBELIO
{
	public partial class shanchujilu : ImeForm
	{
		/// <summary>
		/// Reads the serial number (column 0), note (3), plate (7), gross and tare weights (10, 11)
		/// and their save times (15, 16) from the current dgvInfo row. Each window runs from two
		/// minutes before a time to three minutes after it, so a save at 10:00:00 gives 09:58:00 to
		/// 10:03:00. Any exception, such as an unparsable weight or time, ends the handler silently
		/// with no dialog shown.
		/// </summary>
		private void toolStripMenuItem42_Click(object sender, EventArgs e)
		{
			try
			{
				string note = dgvInfo[3, dgvInfo.CurrentCell.RowIndex].Value.ToString();
				double maozhong = double.Parse(dgvInfo[10, dgvInfo.CurrentCell.RowIndex].Value.ToString());
				double pizhong = double.Parse(dgvInfo[11, dgvInfo.CurrentCell.RowIndex].Value.ToString());
				string maozhongTime = dgvInfo[15, dgvInfo.CurrentCell.RowIndex].Value.ToString();
				string pizhongTime = dgvInfo[16, dgvInfo.CurrentCell.RowIndex].Value.ToString();
				// bz and bz2 are caption strings for the gross and tare clips. Each holds the
				// serial number, the plate and the weight, labelled with names from
				// Form1denglu.main.
				string bz = "流水号:" + dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString() + " " + Form1denglu.main.chehaoname + ":" + dgvInfo[7, dgvInfo.CurrentCell.RowIndex].Value.ToString() + " " + Form1denglu.main.maozhongname + ":" + maozhong.ToString() + "  保存时间:" + maozhongTime;
				string bz2 = "流水号:" + dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString() + " " + Form1denglu.main.chehaoname + ":" + dgvInfo[7, dgvInfo.CurrentCell.RowIndex].Value.ToString() + " " + Form1denglu.main.pizhongname + ":" + pizhong.ToString() + "  保存时间:" + pizhongTime;
				string maozhongStart = "";
				string pizhongStart = "";
				// A note that is empty, or holds only 零 characters, means no embedded timestamps,
				// so windows are built straight from the saved times, but only for weights above
				// zero.
				if (note.Replace("零", "").Trim().Length <= 0)
				{
					if (maozhong > 0.0)
					{
						maozhongStart = DateTime.Parse(maozhongTime).AddMinutes(-2.0).ToString("yyyy-MM-dd HH:mm:ss");
						maozhongTime = DateTime.Parse(maozhongTime).AddMinutes(3.0).ToString("yyyy-MM-dd HH:mm:ss");
					}
					if (pizhong > 0.0)
					{
						pizhongStart = DateTime.Parse(pizhongTime).AddMinutes(-2.0).ToString("yyyy-MM-dd HH:mm:ss");
						pizhongTime = DateTime.Parse(pizhongTime).AddMinutes(3.0).ToString("yyyy-MM-dd HH:mm:ss");
					}
				}
				else if (note.Contains("重"))
				{
					// A 42-character note fits two entries of 21 characters each: a two-character
					// label (毛重 or 皮重) followed by a 19-character "yyyy-MM-dd HH:mm:ss" timestamp.
					// A 21-character note fits exactly one such entry.
					if (note.Trim().Length == 42)
					{
						try
						{
							// If this parse throws, the outer catch skips the tare parse as well.
							// Both starts then stay empty and are filled later from the saved
							// times.
							DateTime maozhongMark = DateTime.Parse(note.Substring(note.IndexOf("毛重") + 2, 19));
							maozhongStart = maozhongMark.AddMinutes(-2.0).ToString("yyyy-MM-dd HH:mm:ss");
							try
							{
								DateTime maozhongSaved = DateTime.Parse(maozhongTime);
								// The window start comes from the note's timestamp, but the end
								// comes from the saved time. If the note's time minus two minutes
								// is later than the saved time, a warning is shown and the end is
								// left as the unshifted saved time.
								if (maozhongMark.AddMinutes(-2.0) > maozhongSaved)
								{
									MessageBox.Show("注意" + Form1denglu.main.maozhongname + " 下磅时间节点可能有误！", "可能此条数据被修改过！");
								}
								else
								{
									maozhongTime = maozhongSaved.AddMinutes(3.0).ToString("yyyy-MM-dd HH:mm:ss");
								}
							}
							catch
							{
							}
							// The tare timestamp is handled the same way as the gross one: start
							// from the note, end from the saved time plus three minutes, unless
							// the warning case applies.
							DateTime pizhongMark = DateTime.Parse(note.Substring(note.IndexOf("皮重") + 2, 19));
							pizhongStart = pizhongMark.AddMinutes(-2.0).ToString("yyyy-MM-dd HH:mm:ss");
							try
							{
								DateTime pizhongSaved = DateTime.Parse(pizhongTime);
								if (pizhongMark.AddMinutes(-2.0) > pizhongSaved)
								{
									MessageBox.Show("注意" + Form1denglu.main.pizhongname + " 下磅时间节点可能有误！", "可能此条数据被修改过！");
								}
								else
								{
									pizhongTime = pizhongSaved.AddMinutes(3.0).ToString("yyyy-MM-dd HH:mm:ss");
								}
							}
							catch
							{
							}
						}
						catch
						{
						}
					}
					else if (note.Trim().Length == 21)
					{
						try
						{
							// In a single-entry note, 毛重 is checked first, so only one of the two
							// windows is taken from the note.
							if (note.Contains("毛重"))
							{
								DateTime maozhongMark = DateTime.Parse(note.Substring(note.IndexOf("毛重") + 2, 19));
								maozhongStart = maozhongMark.AddMinutes(-2.0).ToString("yyyy-MM-dd HH:mm:ss");
								try
								{
									DateTime maozhongSaved = DateTime.Parse(maozhongTime);
									if (maozhongMark.AddMinutes(-2.0) > maozhongSaved)
									{
										MessageBox.Show("注意" + Form1denglu.main.maozhongname + " 下磅时间节点可能有误！", "可能此条数据被修改过！");
									}
									else
									{
										maozhongTime = maozhongSaved.AddMinutes(3.0).ToString("yyyy-MM-dd HH:mm:ss");
									}
								}
								catch
								{
								}
							}
							else if (note.Contains("皮重"))
							{
								DateTime pizhongMark = DateTime.Parse(note.Substring(note.IndexOf("皮重") + 2, 19));
								pizhongStart = pizhongMark.AddMinutes(-2.0).ToString("yyyy-MM-dd HH:mm:ss");
								try
								{
									DateTime pizhongSaved = DateTime.Parse(pizhongTime);
									if (pizhongMark.AddMinutes(-2.0) > pizhongSaved)
									{
										MessageBox.Show("注意" + Form1denglu.main.pizhongname + " 下磅时间节点可能有误！", "可能此条数据被修改过！");
									}
									else
									{
										pizhongTime = pizhongSaved.AddMinutes(3.0).ToString("yyyy-MM-dd HH:mm:ss");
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
					}
				}
				// This fallback fills any window still lacking a start, provided its weight is
				// above zero. That covers notes that failed to parse, notes without 重, and the
				// weight missing from a single-entry note.
				if (maozhongStart.Length == 0 && maozhong > 0.0)
				{
					DateTime maozhongSaved = DateTime.Parse(maozhongTime);
					maozhongStart = maozhongSaved.AddMinutes(-2.0).ToString("yyyy-MM-dd HH:mm:ss");
					maozhongTime = maozhongSaved.AddMinutes(3.0).ToString("yyyy-MM-dd HH:mm:ss");
				}
				if (pizhongStart.Length == 0 && pizhong > 0.0)
				{
					DateTime pizhongSaved = DateTime.Parse(pizhongTime);
					pizhongStart = pizhongSaved.AddMinutes(-2.0).ToString("yyyy-MM-dd HH:mm:ss");
					pizhongTime = pizhongSaved.AddMinutes(3.0).ToString("yyyy-MM-dd HH:mm:ss");
				}
				// A bei5xiao value of "0" or "1" picks the playback dialog; any other value opens
				// nothing. Both dialogs receive the starts, ends, captions and the source tag
				// "zhujiemian".
				if (Form1denglu.main.bei5xiao == "0")
				{
					Luxianghuifanghk luxianghuifanghk = new Luxianghuifanghk(maozhongStart, pizhongStart, maozhongTime, pizhongTime, "zhujiemian", bz, bz2);
					luxianghuifanghk.ShowDialog();
				}
				else if (Form1denglu.main.bei5xiao == "1")
				{
					LuxianghuifangDh luxianghuifangDh = new LuxianghuifangDh(maozhongStart, pizhongStart, maozhongTime, pizhongTime, "zhujiemian", bz, bz2);
					luxianghuifangDh.ShowDialog();
				}
			}
			catch
			{
			}
		}

		private void toolStripMenuItem7_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void toolStripMenuItem18_Click(object sender, EventArgs e)
		{
			paichedayin();
		}

		/// <summary>
		/// Works out the row's position across pages, assuming 20 rows per page. For example, page
		/// 3 with row 4 selected gives (3-1)*20+4 = 44. If the page text does not parse,
		/// Form1denglu.main.liushuixxx keeps its old value.
		/// </summary>
		private void paichedayin()
		{
			try
			{
				if (dgvInfo.Rows.Count != 0)
				{
					try
					{
						int liushuixxx = 0;
						if (txtCurrentPage.Text == "1")
						{
							liushuixxx = dgvInfo.CurrentCell.RowIndex;
						}
						else
						{
							liushuixxx = (int.Parse(txtCurrentPage.Text) - 1) * 20 + dgvInfo.CurrentCell.RowIndex;
						}
						Form1denglu.main.liushuixxx = liushuixxx;
					}
					catch
					{
					}
					// bdtianchong is given the row's column-0 serial number, which is also stored
					// as dangqianliushui for the preview to use.
					bdtianchong(dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString());
					Form1denglu.main.dangqianliushui = dgvInfo[0, dgvInfo.CurrentCell.RowIndex].Value.ToString();
					// A preview opens only when qiyongpaiche is "1". qiyongpaichezidingyi then
					// chooses between the custom file paichebangdanfile and the style
					// paicheyangshi. This path passes the mode "zuofei".
					if (Form1denglu.main.qiyongpaiche == "1")
					{
						if (Form1denglu.main.qiyongpaichezidingyi == "1")
						{
							Paicheyulan paicheyulan = new Paicheyulan("zuofei", Form1denglu.main.paichebangdanfile, Form1denglu.main.dangqianliushui);
							paicheyulan.ShowDialog();
						}
						else
						{
							Paicheyulan paicheyulan2 = new Paicheyulan("zuofei", Form1denglu.main.paicheyangshi, Form1denglu.main.dangqianliushui);
							paicheyulan2.ShowDialog();
						}
					}
				}
			}
			catch
			{
			}
		}

		private void toolStripMenuItem9_Click(object sender, EventArgs e)
		{
			paichedayin222();
		}

		/// <summary>
		/// Does the same as paichedayin, but on dataGridView1 with mode "zhengchang". It still
		/// takes the page number from the shared txtCurrentPage.
		/// </summary>
		private void paichedayin222()
		{
			try
			{
				if (dataGridView1.Rows.Count != 0)
				{
					try
					{
						int liushuixxx = 0;
						if (txtCurrentPage.Text == "1")
						{
							liushuixxx = dataGridView1.CurrentCell.RowIndex;
						}
						else
						{
							liushuixxx = (int.Parse(txtCurrentPage.Text) - 1) * 20 + dataGridView1.CurrentCell.RowIndex;
						}
						Form1denglu.main.liushuixxx = liushuixxx;
					}
					catch
					{
					}
					bdtianchong(dataGridView1[0, dataGridView1.CurrentCell.RowIndex].Value.ToString());
					Form1denglu.main.dangqianliushui = dataGridView1[0, dataGridView1.CurrentCell.RowIndex].Value.ToString();
					if (Form1denglu.main.qiyongpaiche == "1")
					{
						if (Form1denglu.main.qiyongpaichezidingyi == "1")
						{
							Paicheyulan paicheyulan = new Paicheyulan("zhengchang", Form1denglu.main.paichebangdanfile, Form1denglu.main.dangqianliushui);
							paicheyulan.ShowDialog();
						}
						else
						{
							Paicheyulan paicheyulan2 = new Paicheyulan("zhengchang", Form1denglu.main.paicheyangshi, Form1denglu.main.dangqianliushui);
							paicheyulan2.ShowDialog();
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Deletes every row of yucunkuan unconditionally. Any error skips the confirmation message
		/// without saying so.
		/// </summary>
		private void button8_Click(object sender, EventArgs e)
		{
			try
			{
				string sqlString = "delete FROM yucunkuan";
				AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlString);
				MessageBox.Show("预存款删除完毕!");
			}
			catch
			{
			}
		}

		private void button13_Click(object sender, EventArgs e)
		{
			try
			{
				string sqlString = "delete FROM danwei";
				AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlString);
				MessageBox.Show("客户信息删除完毕!");
			}
			catch
			{
			}
		}

		private void button14_Click(object sender, EventArgs e)
		{
			try
			{
				string sqlString = "delete FROM chechehao";
				AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlString);
				MessageBox.Show("车辆信息删除完毕!");
			}
			catch
			{
			}
		}

		/// <summary>
		/// The statements run in sequence with no transaction. A failure part-way leaves the
		/// earlier deletes and updates applied, and no message is shown. The gongsi counters are
		/// reset together with the weighing tables. yucunliushui is reset to '1' only when
		/// checkBox7 is unchecked.
		/// </summary>
		private void button15_Click(object sender, EventArgs e)
		{
			try
			{
				string sqlString = "delete FROM chengzhong";
				AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlString);
				string sqlString2 = "delete FROM chengzhong1";
				AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlString2);
				string sqlString3 = "delete FROM chengzhong2";
				AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlString3);
				string sqlString4 = "UPDATE jinchuhuo set shuliangy = '0',bdangaojin='1'";
				AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlString4);
				string sqlString5 = "UPDATE gongsi set zuida='0',pici='0',bei22='0',bei55='986'";
				if (!checkBox7.Checked)
				{
					sqlString5 += ",yucunliushui='1'";
				}
				AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlString5);
				MessageBox.Show("称重信息删除完毕!");
			}
			catch
			{
			}
		}

		private void shanchujilu_KeyDown(object sender, KeyEventArgs e)
		{
			// For 管理员, F12 reveals the data-wipe buttons, and nothing
			// here hides them again.
			if (e.KeyCode == Keys.F12 && Form1denglu.main.name == "管理员")
			{
				button15.Visible = true;
				button13.Visible = true;
				button14.Visible = true;
				button8.Visible = true;
			}
		}

		/// <summary>
		/// Clears every row of tupian. This button is not among those that the F12 handler reveals.
		/// </summary>
		private void button16_Click(object sender, EventArgs e)
		{
			try
			{
				string sqlString = "delete FROM tupian";
				AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlString);
				MessageBox.Show("tupian信息删除完毕!");
			}
			catch
			{
			}
		}

		private void button17_Click(object sender, EventArgs e)
		{
			try
			{
				string sqlString = "delete FROM chengzhong1";
				AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlString);
				MessageBox.Show("chengzhong1信息删除完毕!");
			}
			catch
			{
			}
		}

		/// <summary>
		/// Sets the range from the first to the last day of the current month. The last day is
		/// found as the first of next month minus one day, so a 30-day month yields "-30". The time
		/// pickers then cover the whole day, and the button colours mark which preset is active.
		/// </summary>
		private void button19_Click(object sender, EventArgs e)
		{
			DateTime now = DateTime.Now;
			DateTime firstDay = new DateTime(now.Year, now.Month, 1);
			DateTime lastDay = firstDay.AddMonths(1).AddDays(-1.0);
			dateTimePicker7.Value = Convert.ToDateTime(now.Year.ToString() + "-" + now.Month.ToString() + "-1");
			dateTimePicker4.Value = Convert.ToDateTime(now.Year.ToString() + "-" + now.Month.ToString() + lastDay.ToString("-dd"));
			dateTimePicker8.Text = "00:00:00";
			dateTimePicker3.Text = "23:59:59";
			button19.BackColor = Color.PowderBlue;
			button18.BackColor = Color.AliceBlue;
		}

		/// <summary>
		/// Steps back one month from now and uses that month's year, so a January run selects
		/// December of the previous year. The month's last day is found the same way as in
		/// button19_Click.
		/// </summary>
		private void button18_Click(object sender, EventArgs e)
		{
			DateTime now = DateTime.Now;
			DateTime lastMonth = now.AddMonths(-1);
			DateTime firstDay = new DateTime(lastMonth.Year, lastMonth.Month, 1);
			DateTime lastDay = firstDay.AddMonths(1).AddDays(-1.0);
			dateTimePicker7.Value = Convert.ToDateTime(firstDay.Year.ToString() + "-" + firstDay.Month.ToString() + "-1");
			dateTimePicker4.Value = Convert.ToDateTime(firstDay.Year.ToString() + "-" + firstDay.Month.ToString() + lastDay.ToString("-dd"));
			dateTimePicker8.Text = "00:00:00";
			dateTimePicker3.Text = "23:59:59";
			button18.BackColor = Color.PowderBlue;
			button19.BackColor = Color.AliceBlue;
		}

		/// <summary>
		/// Opens the plate picker at a fixed screen position. A result longer than one character is
		/// split: its first character goes to comboBox4 and its second to textBox26, and any
		/// further characters are dropped.
		/// </summary>
		private void comboBox4_Click(object sender, EventArgs e)
		{
			try
			{
				string plate = "";
				chehao chehaoForm = new chehao();
				chehaoForm.Location = new Point(787, 156);
				chehaoForm.ShowDialog(this, ref plate);
				if (plate.Length > 1)
				{
					comboBox4.Text = plate[0].ToString();
					textBox26.Text = plate[1].ToString();
				}
				else
				{
					comboBox4.Text = plate;
					// A single-character result that equals chehaoshengfen prefills textBox26 with
					// zimu; any other result clears textBox26.
					textBox26.Text = ((!(plate == Form1denglu.main.chehaoshengfen)) ? "" : Form1denglu.main.zimu);
				}
				textBox26.Focus();
				// Puts the caret after the first character, just past a prefilled letter.
				textBox26.SelectionStart = textBox26.SelectionStart + 1;
			}
			catch
			{
			}
		}

		/// <summary>
		/// The pinming dialog fills a two-element array, and only element 0 is copied into the
		/// filter box. The caret is placed at the end of the text.
		/// </summary>
		private void textBox19_Click(object sender, EventArgs e)
		{
			try
			{
				pinming pinming = new pinming("");
				string[] result = new string[2];
				pinming.ShowDialog(this, ref result);
				textBox19.Text = result[0];
				textBox19.Focus();
				textBox19.SelectionStart = textBox19.Text.Length;
			}
			catch
			{
			}
		}

		/// <summary>
		/// The Danwei dialog fills a three-element array, and only element 0 is used.
		/// </summary>
		private void textBox18_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				string[] result = new string[3];
				Danwei unitPickerForm = new Danwei("");
				unitPickerForm.ShowDialog(this, ref result);
				textBox18.Text = result[0];
				textBox18.Focus();
				textBox18.SelectionStart = textBox18.Text.Length;
			}
			catch
			{
			}
		}

		private void textBox17_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				Guige guige = new Guige("");
				string[] result = new string[2];
				guige.ShowDialog(this, ref result);
				textBox17.Text = result[0];
				textBox17.Focus();
				textBox17.SelectionStart = textBox17.Text.Length;
			}
			catch
			{
			}
		}

		/// <summary>
		/// The bei1 and Bei2 pickers return a single string through ref, which replaces the box's
		/// text.
		/// </summary>
		private void textBox16_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				string result = "";
				bei1 extraField1Form = new bei1("");
				extraField1Form.ShowDialog(this, ref result);
				textBox16.Text = result;
				textBox16.Focus();
				textBox16.SelectionStart = textBox16.Text.Length;
			}
			catch
			{
			}
		}

		private void textBox15_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				string result = "";
				Bei2 secondListDialog = new Bei2("");
				secondListDialog.ShowDialog(this, ref result);
				textBox15.Text = result;
				textBox15.Focus();
				textBox15.SelectionStart = textBox15.Text.Length;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Clears the filter text boxes but leaves comboBox4 and the date pickers unchanged.
		/// </summary>
		private void button21_Click(object sender, EventArgs e)
		{
			textBox19.Text = "";
			textBox18.Text = "";
			textBox17.Text = "";
			textBox16.Text = "";
			textBox15.Text = "";
			textBox26.Text = "";
		}

		/// <summary>
		/// Appends the picked characters to textBox26 instead of replacing its text.
		/// </summary>
		private void textBox26_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				string result = "";
				shuzimu shuzimu = new shuzimu();
				shuzimu.Location = new Point(787, 216);
				shuzimu.ShowDialog(this, ref result);
				textBox26.Text = textBox26.Text + result;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a '...' SQL literal; for example
		/// a'b becomes a''b.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value.Replace("'", "''");
		}

		/// <summary>
		/// Builds the filter in the zonghetiaojian field. It uses # date delimiters when the
		/// connection string names the Jet 4.0 provider, and quoted strings otherwise.
		/// </summary>
		private void button20_Click(object sender, EventArgs e)
		{
			if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
			{
				zonghetiaojian = " riqi  >= #" + dateTimePicker7.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker8.Text.Trim() + "# and riqi <=#" + dateTimePicker4.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "#   ";
			}
			else
			{
				zonghetiaojian = " riqi  >= '" + dateTimePicker7.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker8.Text.Trim() + "' and riqi <='" + dateTimePicker4.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "'   ";
			}
			if (Form1denglu.main.qiyongshengfenzimu == "1")
			{
				// When zimu is set, textBox26 may hold only that prefilled letter, so more than
				// one character is required before filtering by plate. When zimu is empty, any
				// text is enough. The plate is matched as comboBox4 plus textBox26.
				if (Form1denglu.main.zimu.Trim().Length > 0 && textBox26.Text.Trim().Length > 1 || (Form1denglu.main.zimu.Trim().Length == 0 && textBox26.Text.Trim().Length > 0))
				{
					zonghetiaojian = zonghetiaojian + " and chehao='" + EscapeSql(comboBox4.Text.Trim() + textBox26.Text.Trim()) + "'";
				}
			}
			else if (textBox26.Text.Trim().Length > 0)
			{
				zonghetiaojian = zonghetiaojian + " and chehao='" + EscapeSql(textBox26.Text.Trim()) + "'";
			}
			if (textBox19.Text.Trim().Length != 0)
			{
				zonghetiaojian = zonghetiaojian + " and pinming='" + EscapeSql(textBox19.Text.Trim()) + "'";
			}
			if (textBox18.Text.Trim().Length != 0)
			{
				zonghetiaojian = zonghetiaojian + " and danwei='" + EscapeSql(textBox18.Text.Trim()) + "'";
			}
			if (textBox17.Text.Trim().Length > 0)
			{
				zonghetiaojian = zonghetiaojian + " and guige='" + EscapeSql(textBox17.Text.Trim()) + "'";
			}
			if (textBox16.Text.Trim().Length > 0)
			{
				zonghetiaojian = zonghetiaojian + " and bei1='" + EscapeSql(textBox16.Text.Trim()) + "'";
			}
			if (textBox15.Text.Trim().Length > 0)
			{
				zonghetiaojian = zonghetiaojian + " and bei2='" + EscapeSql(textBox15.Text.Trim()) + "'";
			}
			// This suffix must stay last because it ends with ORDER BY. Any condition appended
			// after it would break the clause.
			zonghetiaojian += " and wancheng='4' order by riqi desc";
			data();
		}

		/// <summary>
		/// Releases the designer's components container before the base form disposes its own
		/// resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
