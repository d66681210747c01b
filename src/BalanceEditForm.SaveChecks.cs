/*
 * Checks an edited weighing record before it is saved. It also handles edits that change the fee
 * charged to a company with a stored balance. baocunpanduan fills blank numeric boxes with "0",
 * then runs a chain of checks in a fixed order; the first failing check shows a message and stops.
 * Only when all checks pass does it call baocun. danweiheyuanlaiyiyang refunds the original fee
 * and charges the new one against the original company's balance, then saves the record and writes
 * the new balance. Both methods read settings from Form1denglu.main, mostly "1"/"0" strings, and
 * compare against values captured from the record before editing.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
	public partial class BalanceEditForm : ImeForm
	{
		/// <summary>
		/// Any exception, such as double.Parse on non-numeric text in a weight box or a failure
		/// inside baocun or zhixing, falls to the catch below. That catch shows a generic failure
		/// message and saves nothing.
		/// </summary>
		private void baocunpanduan()
		{
			try
			{
				// Blank boxes are set to "0" so that later double.Parse calls on them cannot fail
				// on empty text. textBox11, textBox5 and textBox15 are not defaulted, so the
				// checks below test their length before parsing them.
				if (this.textBox42.Text.Trim().Length == 0)
				{
					this.textBox42.Text = "0";
				}
				if (this.textBox16.Text.Trim().Length == 0)
				{
					this.textBox16.Text = "0";
				}
				if (this.textBox65.Text.Trim().Length == 0)
				{
					this.textBox65.Text = "0";
				}
				if (this.textBox66.Text.Trim().Length == 0)
				{
					this.textBox66.Text = "0";
				}
				if (this.textBox87.Text.Trim().Length == 0)
				{
					this.textBox87.Text = "0";
				}
				if (this.textBox89.Text.Trim().Length == 0)
				{
					this.textBox89.Text = "0";
				}
				if (this.textBox63.Text.Trim().Length == 0)
				{
					this.textBox63.Text = "0";
				}
				if (this.textBox69.Text.Trim().Length == 0)
				{
					this.textBox69.Text = "0";
				}
				if (this.textBox61.Text.Trim().Length == 0)
				{
					this.textBox61.Text = "0";
				}
				if (this.textBox72.Text.Trim().Length == 0)
				{
					this.textBox72.Text = "0";
				}
				if (this.textBox84.Text.Trim().Length == 0)
				{
					this.textBox84.Text = "0";
				}
				if (this.textBox76.Text.Trim().Length == 0)
				{
					this.textBox76.Text = "0";
				}
				if (this.label33.Text.Trim().Length == 0)
				{
					this.label33.Text = "0";
				}
				if (this.textBox82.Text.Trim().Length == 0)
				{
					this.textBox82.Text = "0";
				}
				if (this.textBox75.Text.Trim().Length == 0)
				{
					this.textBox75.Text = "0";
				}
				if (this.label36.Text.Trim().Length == 0)
				{
					this.label36.Text = "0";
				}
				if (this.textBox80.Text.Trim().Length == 0)
				{
					this.textBox80.Text = "0";
				}
				if (this.textBox74.Text.Trim().Length == 0)
				{
					this.textBox74.Text = "0";
				}
				if (this.label42.Text.Trim().Length == 0)
				{
					this.label42.Text = "0";
				}
				if (this.label42.Text.Trim().Length == 0)
				{
					this.label42.Text = "0";
				}
				if (this.textBox10.Text.Trim().Length == 0)
				{
					this.textBox10.Text = "0";
				}
				if (this.textBox77.Text.Trim().Length == 0)
				{
					this.textBox77.Text = "0";
				}
				// When shoufeijisuan is false, textBox21 takes textBox19's fee text before any
				// check runs.
				if (!this.shoufeijisuan)
				{
					this.textBox21.Text = this.textBox19.Text;
				}
				// The minimum vehicle-number length comes from main.chehaozuishao, and the check
				// is skipped when chehaoBox reads "牛". Example: with chehaozuishao 5, textBox8
				// "A123" has 4 characters, so the message is shown and nothing is saved.
				if (this.textBox8.Text.Trim().Length < Form1denglu.main.chehaozuishao && this.chehaoBox.Text != "牛")
				{
					MessageBox.Show("车号至少应为:" + Form1denglu.main.chehaozuishao.ToString() + "位!");
				}
				else if (this.textBox11.Text.Trim().Length > 0 && double.Parse(this.textBox11.Text.Trim()) > 0.0 && this.textBox5.Text.Trim().Length > 0 && double.Parse(this.textBox5.Text.Trim()) > 0.0 && double.Parse(this.textBox10.Text.Trim()) == 0.0)
				{
					// Reached when textBox11 and textBox5 both hold positive values but textBox10
					// parses to 0.
					MessageBox.Show("净重为 0  修改失败！！！！！！！！！！！！！");
				}
				else
				{
					// Refuses the save when textBox10 is positive, bixushoufei is "1" and the fee
					// in textBox19 is blank or ≤ 0, provided kaiqishoufei or qiyongdanjia is not
					// "0". Short-circuiting means textBox19 is parsed only when it is non-empty.
					if (double.Parse(this.textBox10.Text.Trim()) > 0.0 && Form1denglu.main.bixushoufei == "1" && (this.textBox19.Text.Trim().Length == 0 || double.Parse(this.textBox19.Text.Trim()) <= 0.0) && (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia != "0"))
					{
						MessageBox.Show("启用了强制收费！但" + Form1denglu.main.bangfeiname + " 为0 不允许保存", "保存失败！");
					}
					else if (this.textBox8.Text.Trim().Length == 0 && this.chehaoBox.Text != "牛")
					{
						MessageBox.Show("保存失败！！必须输入车号!!");
					}
					else if (this.textBox11.Text.Trim().Length == 0 && this.textBox5.Text.Trim().Length == 0 && this.textBox10.Text.Trim().Length == 0 && this.textBox15.Text.Trim().Length == 0)
					{
						// Fails only when all four weight boxes are blank; any one filled box
						// passes this check.
						MessageBox.Show("保存失败！！毛 、皮、 净、 实重 不能为空白，可设置为 0  ");
					}
					else if ((this.textBox11.Text.Trim().Length != 0 && double.Parse(this.textBox11.Text.Trim()) < 0.0) || (this.textBox5.Text.Trim().Length != 0 && double.Parse(this.textBox5.Text.Trim()) < 0.0) || (this.textBox10.Text.Trim().Length != 0 && double.Parse(this.textBox10.Text.Trim()) < 0.0) || (this.textBox15.Text.Trim().Length != 0 && double.Parse(this.textBox15.Text.Trim()) < 0.0))
					{
						// Each box is parsed only when it is non-empty, so blank boxes pass this
						// check and only negative values fail it.
						MessageBox.Show("保存失败！！毛 、皮、 净、 实重 不能为空白和负数！！");
					}
					else if (this.textBox16.Text.Trim().Length == 0 && this.textBox21.Text.Trim().Length == 0 && this.textBox19.Text.Trim().Length == 0 && this.textBox19.Text.Trim().Length == 0)
					{
						MessageBox.Show("保存失败！！扣量  磅费  不能为空 ！ 可设置为 0 ");
					}
					else if (Form1denglu.main.gongshikouzhong == "相乘" && Form1denglu.main.qiyonglingkou == "1" && double.Parse(this.textBox16.Text.Trim()) > 0.0 && this.comboBox1.Text.Trim().Length == 0)
					{
						// Applies only in the "相乘" mode with qiyonglingkou "1": a positive
						// textBox16 requires a name chosen in comboBox1.
						MessageBox.Show("必须选择另扣物名称！");
					}
					else if (this.textBox20.Text.Trim().Contains("预存") && this.textBox11.Text.Trim() != "0" && this.textBox10.Text.Trim() != "0")
					{
						// The comparison is on text, so "0.0" counts as a non-zero value here.
						// After refusing, the two boxes are reset to "0" in the form.
						MessageBox.Show("保存失败！！预存皮重，不允许直接修改为完整过磅记录！");
						this.textBox11.Text = "0";
						this.textBox10.Text = "0";
					}
					else if (Form1denglu.main.suodingmaopi == "1" && Form1denglu.main.qiyongtongji == "1" && double.Parse(this.yuanjingzhong) > 0.0 && this.OriginalCompany != this.textBox6.Text && Form1denglu.main.tongjifangshi == "danwei")
					{
						// This branch and the next four share one guard: suodingmaopi and
						// qiyongtongji are both "1" and the original net weight yuanjingzhong is
						// positive. tongjifangshi picks which field must match its original value:
						// danwei uses textBox6 vs OriginalCompany, guige uses textBox1, pinming
						// uses textBox7, bei1 uses textBox4 and bei2 uses textBox12.
						MessageBox.Show("不允许修改【已累计】的当日" + Form1denglu.main.danweiname + " 名称！因为会影响统计！如执意操作！可作废本条，然后重新手工补单！", "修改失败!!!不允许修改：" + Form1denglu.main.danweiname + ":" + this.OriginalCompany + " 已形成当日编号累计！" + this.textBox41.Text);
					}
					else if (Form1denglu.main.suodingmaopi == "1" && Form1denglu.main.qiyongtongji == "1" && double.Parse(this.yuanjingzhong) > 0.0 && this.yuanguige != this.textBox1.Text && Form1denglu.main.tongjifangshi == "guige")
					{
						MessageBox.Show("不允许修改【已累计】的当日" + Form1denglu.main.guigename + " 名称！因为会影响统计！如执意操作！可作废本条，然后重新手工补单！", "修改失败!!!不允许修改：" + Form1denglu.main.guigename + ":" + this.yuanguige + " 已形成当日编号累计！" + this.textBox41.Text);
					}
					else if (Form1denglu.main.suodingmaopi == "1" && Form1denglu.main.qiyongtongji == "1" && double.Parse(this.yuanjingzhong) > 0.0 && this.yuanpinming != this.textBox7.Text && Form1denglu.main.tongjifangshi == "pinming")
					{
						MessageBox.Show("不允许修改【已累计】的当日" + Form1denglu.main.pinmingname + " 名称！因为会影响统计！如执意操作！可作废本条，然后重新手工补单！", "修改失败!!!不允许修改：" + Form1denglu.main.pinmingname + ":" + this.yuanpinming + " 已形成当日编号累计！" + this.textBox41.Text);
					}
					else if (Form1denglu.main.suodingmaopi == "1" && Form1denglu.main.qiyongtongji == "1" && double.Parse(this.yuanjingzhong) > 0.0 && this.yuanbei1 != this.textBox4.Text && Form1denglu.main.tongjifangshi == "bei1")
					{
						MessageBox.Show("不允许修改【已累计】的当日" + Form1denglu.main.bei1name + " 名称！因为会影响统计！如执意操作！可作废本条，然后重新手工补单！", "修改失败!!!不允许修改：" + Form1denglu.main.bei1name + ":" + this.yuanbei1 + " 已形成当日编号累计！" + this.textBox41.Text);
					}
					else if (Form1denglu.main.suodingmaopi == "1" && Form1denglu.main.qiyongtongji == "1" && double.Parse(this.yuanjingzhong) > 0.0 && this.yuanbei2 != this.textBox12.Text && Form1denglu.main.tongjifangshi == "bei2")
					{
						MessageBox.Show("不允许修改【已累计】的当日" + Form1denglu.main.bei2name + " 名称！因为会影响统计！如执意操作！可作废本条，然后重新手工补单！", "修改失败!!!不允许修改：" + Form1denglu.main.bei2name + ":" + this.yuanbei2 + " 已形成当日编号累计！" + this.textBox41.Text);
					}
					else if (Form1denglu.main.suodingmaopi == "1" && Form1denglu.main.qiyongtongji == "1" && double.Parse(this.yuanjingzhong) > 0.0 && double.Parse(this.textBox10.Text.Trim()) == 0.0)
					{
						// Under the same guard, setting the net weight to 0 is refused whatever
						// tongjifangshi is.
						MessageBox.Show("不允许修改【已产生累计的单据】因为会影响当日累计流水！如执意操作！可作废本条，然后重新手工补单！", "修改失败!!! 不允许修改：已形成当日累计编号:" + this.textBox41.Text);
					}
					else
					{
						// A positive net weight requires both comboBox3 and comboBox2 to be
						// filled.
						if (double.Parse(this.textBox10.Text.Trim()) > 0.0 && (this.comboBox3.Text.Trim().Length == 0 || this.comboBox2.Text.Trim().Length == 0))
						{
							MessageBox.Show("保存失败！！请选择司磅员！");
						}
						else if (Form1denglu.main.qiyongyunfei == "1" && Form1denglu.main.bei4nei == "1" && this.textBox11.Text.Trim().Length > 0 && double.Parse(this.textBox11.Text) > 0.0 && (this.textBox66.Text.Trim().Length == 0 || double.Parse(this.textBox66.Text) <= 0.0))
						{
							// Since textBox66 was defaulted to "0" above, a blank freight box
							// arrives here as 0 and fails this check whenever the freight setting
							// applies and textBox11 is positive.
							MessageBox.Show("不要漏掉！！" + Form1denglu.main.yunfeiname, "修改失败!!!");
						}
						else
						{
							// These boxes get a single space, or "_" for textBox56, instead of
							// "0".
							if (this.textBox49.Text.Trim().Length == 0)
							{
								this.textBox49.Text = " ";
							}
							if (this.textBox51.Text.Trim().Length == 0)
							{
								this.textBox51.Text = " ";
							}
							if (this.textBox53.Text.Trim().Length == 0)
							{
								this.textBox53.Text = " ";
							}
							if (this.textBox56.Text.Trim().Length == 0)
							{
								this.textBox56.Text = "_";
							}
							// Both flags are set on every path that reaches a save, before baocun
							// runs.
							Form1denglu.main.pibaocun = true;
							Form1denglu.main.maobaocun = true;
							// Yes runs zhixing and then baocun; No clears textBox46 to "0" and
							// then runs baocun. Either answer saves the record.
							if (Form1denglu.main.qiyongyuanfa == "2" && this.zhangdun)
							{
								string text = "是否按" + Form1denglu.main.yuanfaname + ":" + this.textBox44.Text.Trim() + "结算？";
								if (MessageBox.Show(text, Form1denglu.main.yuanfaname + ":" + this.textBox44.Text.Trim() + Form1denglu.main.kgdun + " 但是实收却是:" + this.textBox10.Text + " " + Form1denglu.main.kgdun + " ?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
								{
									this.zhixing();
									this.baocun();
								}
								else
								{
									this.textBox46.Text = "0";
									this.baocun();
								}
							}
							else
							{
								this.baocun();
							}
						}
					}
				}
			}
			catch
			{
				MessageBox.Show("保存失败！！");
			}
		}

		/// <summary>
		/// The new balance is the stored balance plus the refunded original fee minus the new fee.
		/// The user confirms, then the record is saved, the balance is written to yucunkuan and
		/// danwei, the main form refreshes, and an upload may be triggered.
		/// </summary>
		private void danweiheyuanlaiyiyang()
		{
			// If the query finds no row, the old balance counts as 0; if it fails, the edit
			// stops. If there are several rows, the last one wins.
			double value = 0.0;
			try
			{
				// The balance read is that of OriginalCompany, the company before editing, not the
				// value now in textBox6.
				string cmdText = "select yukuan from danwei where danweiname='" + EscapeSqlText(this.OriginalCompany) + "' ";
				DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText);
				foreach (DataRow dataRow in dataTable.Rows)
				{
					// A non-numeric yukuan value throws, so the catch below shows the message and
					// returns before anything is changed.
					value = double.Parse(dataRow[0].ToString());
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return;
			}
			// Example: stored balance 500, originalFee 20, new fee 30 gives 500 + 20 − 30 = 490.
			// textBox19 is parsed outside any try, so non-numeric fee text throws out of this
			// method.
			double num = value + this.originalFee - double.Parse(this.textBox19.Text.Trim());
			// Any exception from here on, including from SaveWeighRecordEdits or the upload calls,
			// is swallowed by the empty outer catch with no message.
			try
			{
				string text = string.Concat(new object[]
				{
					"修改后将先把原收费",
					this.originalFee.ToString(),
					"元退回 再另收",
					this.textBox19.Text.Trim(),
					"元 修改后余款为:",
					num.ToString(),
					"元  您确定要修改么?"
				});
				if (MessageBox.Show(text, string.Concat(new string[]
				{
					"原收费:",
					this.originalFee.ToString(),
					"元  ",
					this.OriginalCompany,
					" 原余款:",
					value.ToString(),
					"元"
				}), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					// The record is saved before the balances. A failed balance update is shown
					// instead of the success message and leaves the saved record in place.
					this.SaveWeighRecordEdits();
					// Only the last error is kept, so if both updates fail, only the second
					// message is shown.
					string updateError = null;
					try
					{
						// In yucunkuan, only the company's rows with biaozhi '正在执行' receive the
						// new balance.
						string cmdText2 = string.Concat(new object[]
						{
							"UPDATE yucunkuan set yukuan = '",
							num,
							"' where danwei='",
							EscapeSqlText(this.OriginalCompany),
							"'and biaozhi= '正在执行'"
						});
						AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, cmdText2);
					}
					catch (Exception ex)
					{
						updateError = ex.Message;
					}
					try
					{
						// Runs even when the yucunkuan update failed, so the two tables can end up
						// holding different balances.
						string cmdText3 = string.Concat(new object[]
						{
							"UPDATE danwei set yukuan = '",
							num,
							"' where danweiname='",
							EscapeSqlText(this.OriginalCompany),
							"'"
						});
						AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, cmdText3);
					}
					catch (Exception ex)
					{
						updateError = ex.Message;
					}
					// Refreshes the main form whether or not the balance updates succeeded.
					Form1denglu.main.data();
					if (updateError != null)
					{
						MessageBox.Show(updateError);
					}
					else
					{
						MessageBox.Show("修改成功 单号:" + this.textBox20.Text.Trim() + " 客户余款为:" + num.ToString() + "元");
					}
					// The upload step is skipped when tishiwenzi contains "无修改". Records already
					// marked "已上传" in textBox54 go through shangchuangaifeicun. Other records are
					// uploaded only when textBox10 holds a positive net weight.
					bool flag = !this.tishiwenzi.Contains("无修改");
					if (flag)
					{
						bool flag2 = this.textBox54.Text.Contains("已上传");
						if (flag2)
						{
							Form1denglu.main.gaibiaozhi = true;
							Form1denglu.main.shangchuangaifeicun();
						}
						else
						{
							bool flag3 = this.textBox10.Text.Length > 0 && double.Parse(this.textBox10.Text) > 0.0;
							if (flag3)
							{
								Form1denglu.main.jinjixiugai = true;
								Form1denglu.main.shangchuanshuju();
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Null becomes an empty string and each single quote is doubled, so A'B becomes A''B and
		/// stays inside a quoted SQL literal.
		/// </summary>
		private static string EscapeSqlText(string text)
		{
			return (text ?? string.Empty).Replace("'", "''");
		}
	}
}
