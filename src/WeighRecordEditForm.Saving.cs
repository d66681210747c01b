/*
 * Saves edits to a weighing record and keeps any linked deposit row in step with the change.
 * baocun first fills blank numeric boxes with "0". It lets the user adjust a fee that exceeds the
 * fengding/fengding2 cap and rejects records whose weights are both zero. Depending on the
 * qiyongyucunkuan (yukuan column) and qiyongyucundun (yudun column) settings on Form1denglu.main,
 * it compares the edited unit, product name, fee and weight against originalUnit, yuanpinming,
 * originalFee and yuanlaishizhong. Where they differ, it rewrites balances in yucunkuan, danwei
 * and chengzhong through AccessHelper, sometimes after an AAxiugaiketongpinbu confirmation.
 * CompleteModification persists the record, refreshes the main form, reports tishiwenzi and closes
 * the form, and SqlText quotes every text value spliced into the SQL.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace JALBELIO
{
	public partial class WeighRecordEditForm : ImeForm
	{
		/// <summary>
		/// Save entry point. Paths that commit end in CompleteModification. A failed check, or a
		/// cancelled dialog, returns early or closes the form, in which case nothing is saved.
		/// </summary>
		private void baocun()
		{
			// Exceptions while defaulting the boxes are swallowed, so the save always goes on to
			// the fee check.
			try
			{
				// A blank or whitespace-only box becomes "0". For example, an empty textBox11
				// reads "0" and converts to 0.0 at the weight check further down instead of
				// throwing.
				if (this.textBox3.Text.Trim().Length == 0)
				{
					this.textBox3.Text = "0";
				}
				// textBox2 has its own inner try, so an exception here does not skip the defaults
				// that follow it.
				try
				{
					if (this.textBox2.Text.Trim().Length == 0)
					{
						this.textBox2.Text = "0";
					}
				}
				catch
				{
				}
				if (this.textBox9.Text.Trim().Length == 0)
				{
					this.textBox9.Text = "0";
				}
				if (this.textBox11.Text.Trim().Length == 0)
				{
					this.textBox11.Text = "0";
				}
				if (this.textBox5.Text.Trim().Length == 0)
				{
					this.textBox5.Text = "0";
				}
				if (this.textBox42.Text.Trim().Length == 0)
				{
					this.textBox42.Text = "0";
				}
				if (this.textBox44.Text.Trim().Length == 0)
				{
					this.textBox44.Text = "0";
				}
				if (this.textBox46.Text.Trim().Length == 0)
				{
					this.textBox46.Text = "0";
				}
				// When qiyonglingkou is anything but "1", textBox15 mirrors the trimmed textBox10
				// text, so all later deposit-ton arithmetic on textBox15 uses that value.
				if (Form1denglu.main.qiyonglingkou != "1")
				{
					this.textBox15.Text = this.textBox10.Text.Trim();
				}
			}
			catch
			{
			}
			// Fee cap check. Any exception, such as textBox19 not converting to a number, skips
			// the whole check, and the save proceeds with the fee as typed.
			try
			{
				string tagText = this.textBox53.Text;
				double currentFee = System.Convert.ToDouble(this.textBox19.Text);
				// Records whose textBox1 contains 买 are checked against fengding, and those
				// containing 卖 against fengding2; other records skip the check. A cap or fee of 0
				// disables the check, and magnitudes are compared: a fee of -120 against a cap of
				// 100 opens the dialog because 120 > 100.
				if (this.textBox1.Text.Contains("买"))
				{
					if (this.fengding != 0.0 && currentFee != 0.0 && System.Math.Abs(currentFee) > System.Math.Abs(this.fengding))
					{
						string adjustedFee = "";
						Fengdingtishi capDialog = new Fengdingtishi(this.textBox19.Text, this.fengding.ToString(), tagText);
						// Fengdingtishi returns its result through the ref string. The value
						// "nono" aborts the whole save; any other value replaces the fee text.
						capDialog.ShowDialog(this, ref adjustedFee);
						if (adjustedFee == "nono")
						{
							return;
						}
						this.textBox19.Text = adjustedFee;
					}
				}
				else
				{
					if (this.textBox1.Text.Contains("卖") && this.fengding2 != 0.0 && currentFee != 0.0 && System.Math.Abs(currentFee) > System.Math.Abs(this.fengding2))
					{
						string adjustedFee = "";
						Fengdingtishi capDialog = new Fengdingtishi(this.textBox19.Text, this.fengding2.ToString(), tagText);
						capDialog.ShowDialog(this, ref adjustedFee);
						if (adjustedFee == "nono")
						{
							return;
						}
						this.textBox19.Text = adjustedFee;
					}
				}
			}
			catch
			{
			}
			// With qiyonglingkou set to "1", a positive textBox10 together with a non-positive
			// textBox15 blocks the save, and the message uses the shizhongname label. These parses
			// sit outside any try block.
			if (Form1denglu.main.qiyonglingkou == "1" && double.Parse(this.textBox10.Text) > 0.0 && double.Parse(this.textBox15.Text) <= 0.0)
			{
				System.Windows.Forms.MessageBox.Show(Form1denglu.main.shizhongname + "不能小于等于0！！！", "保存失败！");
				return;
			}
			// When both weights convert to zero, a message is shown and the method ends here,
			// since all remaining work lives in the else branch.
			if (System.Convert.ToDouble(this.textBox11.Text) == 0.0 && System.Convert.ToDouble(this.textBox5.Text) == 0.0)
			{
				System.Windows.Forms.MessageBox.Show("毛皮重不能同时等于0！！！", "保存失败！");
			}
			else
			{
				// Deposit reconciliation runs only when qiyongyucunkuan or qiyongyucundun is "1".
				// Otherwise, the final else commits directly when editAllowed is set.
				if (Form1denglu.main.qiyongyucunkuan == "1" || Form1denglu.main.qiyongyucundun == "1")
				{
					// Three early commits cover the case where nothing relevant to the active mode
					// changed. The yukuan mode compares unit and fee. The yudun mode compares
					// unit, product name and weight. The third case compares all four. If
					// editAllowed is false in any of them, the method ends without saving.
					if (Form1denglu.main.qiyongyucunkuan == "1" && this.originalUnit == this.textBox6.Text.Trim() && this.originalFee == double.Parse(this.textBox19.Text.Trim()))
					{
						if (this.editAllowed)
						{
							this.CompleteModification();
						}
					}
					else
					{
						if (Form1denglu.main.qiyongyucundun == "1" && this.originalUnit == this.textBox6.Text.Trim() && this.yuanpinming.Trim() == this.textBox7.Text.Trim() && this.yuanlaishizhong == double.Parse(this.textBox15.Text.Trim()))
						{
							if (this.editAllowed)
							{
								this.CompleteModification();
							}
						}
						else
						{
							if (this.yuanpinming.Trim() == this.textBox7.Text.Trim() && this.originalUnit == this.textBox6.Text.Trim() && this.originalFee == double.Parse(this.textBox19.Text.Trim()) && this.yuanlaishizhong == double.Parse(this.textBox15.Text.Trim()))
							{
								if (this.editAllowed)
								{
									this.CompleteModification();
								}
							}
							else
							{
								// Something that affects the deposit changed. Everything below
								// requires editAllowed; when it is false, nothing is saved.
								if (this.editAllowed)
								{
									// If the unit is unchanged, the deposit row already linked
									// through DepositSerial is adjusted. If the unit changed (the
									// final else), the amount moves from the old unit's deposit to
									// the new unit's active contract.
									if (this.originalUnit == this.textBox6.Text.Trim())
									{
										// In yudun mode with no linked deposit yet, the code looks
										// up an active (biaozhi 正在执行) contract for this unit and
										// product, links it and deducts this record's weight.
										if (this.DepositSerial.Trim().Length == 0 && Form1denglu.main.qiyongyucundun == "1")
										{
											double remainingTons = 0.0;
											try
											{
												string sql = "select yucunliushui,yudun from yucunkuan where danwei = '" + SqlText(this.originalUnit) + "' and pinming = '" + SqlText(this.textBox7.Text.Trim()) + "' and biaozhi = '正在执行' ";
												DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
												// If several rows match, the last row read sets both
												// DepositSerial and remainingTons.
												foreach (DataRow dataRow in dataTable.Rows)
												{
													this.DepositSerial = dataRow[0].ToString();
													remainingTons = System.Convert.ToDouble(dataRow["yudun"]);
												}
											}
											catch
											{
											}
											// The deduction happens only when a contract was
											// found. Either way, the record is committed and the
											// method returns.
											if (this.DepositSerial.Trim().Length > 0)
											{
												double newRemainingTons = 0.0;
												// When kgdun is "kg", textBox15 holds kilograms and
												// is divided by 1000 before being taken from yudun.
												// For example, yudun 10.00 minus 2500 kg gives 7.50.
												if (Form1denglu.main.kgdun == "kg")
												{
													newRemainingTons = remainingTons - System.Convert.ToDouble(this.textBox15.Text.Trim()) / 1000.0;
												}
												else
												{
													newRemainingTons = remainingTons - System.Convert.ToDouble(this.textBox15.Text.Trim());
												}
												try
												{
													this.textBox72.Text = newRemainingTons.ToString("f2");
													string sql = "UPDATE yucunkuan set yudun='" + newRemainingTons.ToString("f2") + "' where danwei = '" + SqlText(this.originalUnit) + "' and yucunliushui = '" + SqlText(this.DepositSerial) + "'";
													AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
													this.tanchuyichang = false;
													// The weighing record in chengzhong, keyed by
													// liushuihao from textBox20, is linked to the
													// contract by writing yucunliushui.
													sql = "UPDATE chengzhong set yucunliushui='" + SqlText(this.DepositSerial) + "' where liushuihao='" + SqlText(this.textBox20.Text.Trim()) + "'";
													AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
												}
												catch (System.Exception)
												{
												}
											}
											this.CompleteModification();
											return;
										}
										// foundSerial keeps "9999999" unless the lookup returns a
										// row. The check below relies on that value to detect a
										// missing deposit row.
										string foundSerial = "9999999";
										string depositStatus = "历史";
										double depositBalance = 0.0;
										double depositTons = 0.0;
										try
										{
											string sql = string.Concat(new string[]
											{
												"select yucunliushui,biaozhi,yukuan,yudun from yucunkuan where danwei='",
												SqlText(this.originalUnit),
												"' and yucunliushui='",
												SqlText(this.DepositSerial),
												"' "
											});
											DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
											foreach (DataRow dataRow in dataTable.Rows)
											{
												foundSerial = dataRow[0].ToString();
												depositStatus = dataRow[1].ToString();
												depositBalance = System.Convert.ToDouble(dataRow["yukuan"]);
												depositTons = System.Convert.ToDouble(dataRow["yudun"]);
											}
										}
										catch (System.Exception)
										{
										}
										// If the linked row is missing, the final else commits
										// without touching any deposit.
										if (foundSerial != "9999999")
										{
											string newFee = "0";
											// When erliannei is "11", the fee is read from
											// textBox76 instead of textBox19.
											if (Form1denglu.main.erliannei == "11")
											{
												newFee = this.textBox76.Text.Trim();
											}
											else
											{
												newFee = this.textBox19.Text.Trim();
											}
											// In yukuan mode, the old fee is given back and the
											// new fee charged. For example, balance 500, original
											// fee 80 and new fee 100 give 500 + 80 - 100 = 480.
											if (Form1denglu.main.qiyongyucunkuan == "1")
											{
												if (this.originalFee != double.Parse(newFee))
												{
													// Unless gongsiname contains a specific literal, a
													// linked contract whose biaozhi is not 正在执行 refuses
													// the fee change, and the method returns without
													// saving.
													if (!Form1denglu.main.gongsiname.Contains("brilerio") && (this.originalFee == System.Convert.ToDouble(newFee) || !(depositStatus == "正在执行")))
													{
														System.Windows.Forms.MessageBox.Show("关联订单合同预存款的客户 不允许修改 金额！！以免统计出错！", "修改失败！！！严重警告！！！");
														return;
													}
													// A negative fee on a 买 record tagged 买签, when
													// bei5jin is two characters long, writes a notice
													// into textBox51. That notice is later stored in
													// bei4 and shown in the balance message.
													if (newFee.Contains("-") && Form1denglu.main.bei5jin.Length == 2 && this.textBox1.Text == "买" && this.textBox53.Text == "买签")
													{
														this.textBox51.Text = "已向卡内充值补贴★★★★★★";
													}
													double newBalance = depositBalance + this.originalFee - System.Convert.ToDouble(newFee);
													if (Form1denglu.main.bei5jin.Length == 2)
													{
														newBalance = depositBalance + this.originalFee - System.Convert.ToDouble(newFee);
													}
													try
													{
														// The same new balance is written to the unit's
														// danwei.yukuan and to the contract row below, so
														// the two stay equal.
														string sql = string.Concat(new object[]
														{
															"UPDATE danwei set yukuan='",
															newBalance,
															"' where danweiname ='",
															SqlText(this.originalUnit),
															"'"
														});
														AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
													}
													catch (System.Exception)
													{
													}
													try
													{
														string sql = string.Concat(new object[]
														{
															"UPDATE yucunkuan set yukuan='",
															newBalance,
															"' where danwei = '",
															SqlText(this.originalUnit),
															"' and yucunliushui='",
															SqlText(this.DepositSerial),
															"'"
														});
														AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
														// accumulatedDeduction is bencicunshu minus the new
														// balance, formatted to two places with a trailing
														// ".00" stripped before converting back. For
														// example, 1000 - 480 gives "520.00", then "520",
														// then 520.
														this.accumulatedDeduction = System.Convert.ToDouble((this.bencicunshu - newBalance).ToString("f2").Replace(".00", ""));
														this.textBox72.Text = newBalance.ToString("f2");
														if (Form1denglu.main.bei5jin.Length == 2)
														{
															System.Windows.Forms.MessageBox.Show(this.textBox51.Text + "原来余款" + depositBalance.ToString() + "  补贴后余额:" + newBalance.ToString("f2"));
														}
														// The weighing record stores the serial, the
														// textBox51 notice, bencicunshu,
														// accumulatedDeduction and the new balance in
														// yucunliushui, bei4, fajian1, fajian2 and
														// shuifenkouzhong.
														sql = string.Concat(new object[]
														{
															"UPDATE chengzhong set yucunliushui='",
															SqlText(this.DepositSerial),
															"',bei4='",
															SqlText(this.textBox51.Text),
															"',fajian1 = '",
															this.bencicunshu,
															"',fajian2 = '",
															this.accumulatedDeduction,
															"',shuifenkouzhong='",
															newBalance,
															"' where liushuihao='",
															SqlText(this.textBox20.Text.Trim()),
															"'"
														});
														AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
														this.tanchuyichang = false;
													}
													catch (System.Exception)
													{
													}
												}
												// Yukuan mode commits after this block whether or
												// not the fee changed.
												this.CompleteModification();
												return;
											}
											else
											{
												if (Form1denglu.main.qiyongyucundun == "1")
												{
													// With the same product name, only a weight change
													// touches yudun. An unchanged weight falls through
													// to the commit after this branch.
													if (this.yuanpinming.Trim() == this.textBox7.Text.Trim())
													{
														if (this.yuanlaishizhong != System.Convert.ToDouble(this.textBox15.Text.Trim()))
														{
															// A linked contract whose biaozhi is not 正在执行
															// refuses the weight change, and the method returns
															// without saving.
															if (this.yuanlaishizhong == System.Convert.ToDouble(this.textBox15.Text.Trim()) || !(depositStatus == "正在执行"))
															{
																System.Windows.Forms.MessageBox.Show("关联订单合同预存款的客户 不允许修改 重量！！以免统计出错！", "修改失败！！！严重警告！！！");
																return;
															}
															double newTons = 0.0;
															if (Form1denglu.main.kgdun == "kg")
															{
																// Example in kg mode: yudun 7.50, original 2500 kg
																// and new 3000 kg give 7.50 + 2.5 - 3.0 = 7.00.
																newTons = depositTons + this.yuanlaishizhong / 1000.0 - System.Convert.ToDouble(this.textBox15.Text.Trim()) / 1000.0;
															}
															else
															{
																newTons = depositTons + this.yuanlaishizhong - System.Convert.ToDouble(this.textBox15.Text.Trim());
															}
															try
															{
																string sql = string.Concat(new string[]
																{
																	"UPDATE yucunkuan set yudun='",
																	newTons.ToString("f2"),
																	"' where danwei = '",
																	SqlText(this.originalUnit),
																	"' and yucunliushui = '",
																	SqlText(this.DepositSerial),
																	"'"
																});
																AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
																// This uses the same rounding and ".00" stripping as
																// in yukuan mode, this time against the new ton
																// balance.
																this.accumulatedDeduction = System.Convert.ToDouble((this.bencicunshu - newTons).ToString("f2").Replace(".00", ""));
																this.textBox72.Text = newTons.ToString("f2");
																sql = string.Concat(new object[]
																{
																	"UPDATE chengzhong set fajian1 = '",
																	this.bencicunshu,
																	"',fajian2 = '",
																	this.accumulatedDeduction,
																	"',shuifenkouzhong='",
																	newTons,
																	"'  where liushuihao='",
																	SqlText(this.textBox20.Text.Trim()),
																	"'"
																});
																AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
																this.tanchuyichang = false;
															}
															catch (System.Exception)
															{
															}
														}
													}
													else
													{
														// The product changed, so the old weight goes back
														// to the old contract. An active contract for the
														// new product under the same unit is then looked up
														// to take the new weight.
														if (Form1denglu.main.qiyongyucundun == "1" && this.yuanpinming.Trim() != this.textBox7.Text.Trim())
														{
															double restoredTons = 0.0;
															if (Form1denglu.main.kgdun == "kg")
															{
																restoredTons = depositTons + this.yuanlaishizhong / 1000.0;
															}
															else
															{
																restoredTons = depositTons + this.yuanlaishizhong;
															}
															// restoreSql is only built here. It runs later, and
															// only after the user confirms in
															// AAxiugaiketongpinbu. Its unit filter uses
															// originalUnitName.
															string restoreSql = "UPDATE yucunkuan set yudun='" + restoredTons.ToString("f2") + "' where danwei = '" + SqlText(this.originalUnitName) + "' and yucunliushui = '" + SqlText(this.DepositSerial) + "'";
															// oldContract and newContract carry unit, product,
															// serial, current tons, this record's tons and
															// resulting tons in slots 0 to 5 for the
															// confirmation dialog. Slots 6 and 7 stay null.
															string[] oldContract = new string[8];
															oldContract[0] = this.originalUnit;
															oldContract[1] = this.yuanpinming;
															oldContract[2] = this.DepositSerial;
															oldContract[3] = depositTons.ToString("f2");
															if (Form1denglu.main.kgdun == "kg")
															{
																oldContract[4] = (this.yuanlaishizhong / 1000.0).ToString("f2");
															}
															else
															{
																oldContract[4] = this.yuanlaishizhong.ToString("f2");
															}
															oldContract[5] = restoredTons.ToString("f2");
															// DepositSerial is cleared so that an empty lookup
															// result below shows the new product has no active
															// contract.
															this.DepositSerial = "";
															try
															{
																string sql = string.Concat(new string[]
																{
																	"select yucunliushui,biaozhi,yukuan,yudun from yucunkuan where danwei='",
																	SqlText(this.originalUnit),
																	"' and pinming='",
																	SqlText(this.textBox7.Text),
																	"' and biaozhi = '正在执行' "
																});
																DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
																foreach (DataRow dataRow in dataTable.Rows)
																{
																	this.DepositSerial = dataRow[0].ToString();
																	depositStatus = dataRow[1].ToString();
																	depositBalance = System.Convert.ToDouble(dataRow["yukuan"]);
																	// When several active contracts match, the last row
																	// read supplies the serial and balances used for the
																	// new contract.
																	depositTons = System.Convert.ToDouble(dataRow["yudun"]);
																}
															}
															catch
															{
															}
															string[] newContract = new string[8];
															newContract[0] = this.textBox6.Text;
															newContract[1] = this.textBox7.Text;
															newContract[2] = this.DepositSerial;
															newContract[3] = depositTons.ToString("f2");
															double newContractTons = 0.0;
															if (Form1denglu.main.kgdun == "kg")
															{
																newContractTons = depositTons - System.Convert.ToDouble(this.textBox15.Text.Trim()) / 1000.0;
															}
															else
															{
																newContractTons = depositTons - System.Convert.ToDouble(this.textBox15.Text.Trim());
															}
															if (Form1denglu.main.kgdun == "kg")
															{
																newContract[4] = (System.Convert.ToDouble(this.textBox15.Text.Trim()) / 1000.0).ToString("f2");
															}
															else
															{
																newContract[4] = System.Convert.ToDouble(this.textBox15.Text.Trim()).ToString("f2");
															}
															newContract[5] = newContractTons.ToString("f2");
															// With no contract for the new product, the dialog
															// shows blank numbers. After Yes and a dialog result
															// of "1", the weight returns to the old contract,
															// textBox72 shows 0 and the record's yucunliushui
															// becomes '0'. Declining at either step closes the
															// form without saving.
															if (this.DepositSerial.Length == 0)
															{
																string promptText = string.Concat(new string[]
																{
																	"经查实:【",
																	this.textBox6.Text.Trim(),
																	"】并未预存【",
																	this.textBox7.Text.Trim(),
																	"】的合同！您确定要继续执行修改吗？"
																});
																if (System.Windows.Forms.MessageBox.Show(promptText, "警告提示！此操作将把本次净重退回到原合同！", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
																{
																	string confirmResult = "";
																	newContract[2] = "";
																	newContract[3] = "";
																	newContract[4] = "";
																	newContract[5] = "";
																	AAxiugaiketongpinbu contractDialog = new AAxiugaiketongpinbu(oldContract, newContract);
																	contractDialog.ShowDialog(this, ref confirmResult);
																	if (confirmResult == "1")
																	{
																		this.tanchuyichang = false;
																		AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, restoreSql);
																		this.textBox72.Text = "0";
																		try
																		{
																			string sql = "UPDATE chengzhong set yucunliushui='0' where liushuihao='" + SqlText(this.textBox20.Text.Trim()) + "'";
																			AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
																		}
																		catch
																		{
																		}
																	}
																	else
																	{
																		base.Close();
																		return;
																	}
																}
																else
																{
																	base.Close();
																	return;
																}
															}
															else
															{
																// With a contract found, confirming returns the
																// weight to the old contract, deducts it from the
																// new one and relinks the record. Declining at
																// either step closes the form unsaved.
																if (System.Windows.Forms.MessageBox.Show("此操作将把本次净重退回到原合同！且将扣掉新合同的余款! 您确定要继续执行修改吗？", "警告提示！修改更换了" + Form1denglu.main.pinmingname, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
																{
																	string confirmResult = "";
																	AAxiugaiketongpinbu contractDialog = new AAxiugaiketongpinbu(oldContract, newContract);
																	contractDialog.ShowDialog(this, ref confirmResult);
																	if (confirmResult == "1")
																	{
																		this.tanchuyichang = false;
																		AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, restoreSql);
																		this.textBox72.Text = newContractTons.ToString("f2");
																		try
																		{
																			// An empty serial is replaced by "0" before it is
																			// written into the filter and the record.
																			if (this.DepositSerial.Trim().Length == 0)
																			{
																				this.DepositSerial = "0";
																			}
																			string sql = string.Concat(new string[]
																			{
																				"UPDATE yucunkuan set yudun='",
																				newContractTons.ToString("f2"),
																				"' where danwei = '",
																				SqlText(this.textBox6.Text.Trim()),
																				"' and pinming='",
																				SqlText(this.textBox7.Text),
																				"' and yucunliushui = '",
																				SqlText(this.DepositSerial),
																				"'"
																			});
																			AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
																			sql = "UPDATE chengzhong set yucunliushui='" + SqlText(this.DepositSerial) + "' where liushuihao='" + SqlText(this.textBox20.Text.Trim()) + "'";
																			AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
																		}
																		catch
																		{
																		}
																	}
																	else
																	{
																		base.Close();
																		return;
																	}
																}
																else
																{
																	base.Close();
																	return;
																}
															}
															// The product-change path always commits here after
															// a confirmed dialog.
															this.CompleteModification();
															return;
														}
														return;
													}
												}
												else
												{
													return;
												}
												// Reached after a same-product tonnage edit, whether
												// or not yudun was changed.
												this.CompleteModification();
												return;
											}
										}
										else
										{
											// The linked serial was not found in yucunkuan, so the
											// record commits without any deposit change.
											this.CompleteModification();
										}
									}
									else
									{
										// The unit changed. The code reads the old unit's linked
										// deposit and computes the balance after returning this
										// record's amount. It then finds the new unit's active
										// contract and asks for confirmation before writing
										// anything.
										string oldSerial = "";
										double oldBalance = 0.0;
										double oldTons = 0.0;
										try
										{
											string sql = "select yucunliushui,biaozhi,yukuan,yudun from yucunkuan where danwei='" + SqlText(this.originalUnit) + "' and yucunliushui='" + SqlText(this.DepositSerial) + "' ";
											DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
											foreach (DataRow dataRow in dataTable.Rows)
											{
												oldSerial = dataRow["yucunliushui"].ToString();
												dataRow["biaozhi"].ToString();
												oldBalance = System.Convert.ToDouble(dataRow["yukuan"]);
												oldTons = System.Convert.ToDouble(dataRow["yudun"]);
											}
										}
										catch
										{
										}
										double restoredAmount = 0.0;
										// A serial of two characters or fewer restores nothing.
										// When both modes are on, the yudun calculation is the one
										// used.
										if (oldSerial.Trim().Length > 2)
										{
											if (Form1denglu.main.qiyongyucundun == "1")
											{
												if (Form1denglu.main.kgdun == "kg")
												{
													restoredAmount = oldTons + this.yuanlaishizhong / 1000.0;
												}
												else
												{
													restoredAmount = oldTons + this.yuanlaishizhong;
												}
											}
											else
											{
												if (Form1denglu.main.qiyongyucunkuan == "1")
												{
													// In yukuan mode, yuanjine is converted from its
													// string form and added back to the old balance.
													restoredAmount = oldBalance + System.Convert.ToDouble(this.yuanjine);
												}
											}
										}
										else
										{
											restoredAmount = 0.0;
										}
										// restoreUnitSql stays empty in yudun mode. The Length
										// checks before it runs rely on that.
										string restoreDepositSql = "";
										string restoreUnitSql = "";
										if (Form1denglu.main.qiyongyucundun == "1")
										{
											restoreDepositSql = "UPDATE yucunkuan set yudun='" + restoredAmount.ToString("f2") + "' where danwei = '" + SqlText(this.originalUnitName) + "' and yucunliushui = '" + SqlText(oldSerial) + "'";
										}
										else
										{
											restoreDepositSql = "UPDATE yucunkuan set yukuan='" + restoredAmount.ToString("f2") + "' where danwei = '" + SqlText(this.originalUnitName) + "' and yucunliushui = '" + SqlText(oldSerial) + "'";
											restoreUnitSql = "UPDATE danwei set yukuan='" + restoredAmount.ToString("f2") + "' where danweiname = '" + SqlText(this.originalUnitName) + "'";
										}
										string[] oldContract = new string[8];
										oldContract[0] = this.originalUnit;
										oldContract[1] = this.yuanpinming;
										oldContract[2] = oldSerial;
										if (Form1denglu.main.qiyongyucunkuan == "1")
										{
											oldContract[3] = oldBalance.ToString("f2");
											oldContract[4] = this.yuanjine;
											oldContract[5] = restoredAmount.ToString("f2");
										}
										else
										{
											if (Form1denglu.main.qiyongyucundun == "1")
											{
												oldContract[3] = oldTons.ToString("f2");
												if (Form1denglu.main.kgdun == "kg")
												{
													oldContract[4] = (this.yuanlaishizhong / 1000.0).ToString("f2");
												}
												else
												{
													oldContract[4] = this.yuanlaishizhong.ToString("f2");
												}
												oldContract[5] = restoredAmount.ToString("f2");
											}
										}
										// Without an old contract, the dialog shows blank numbers
										// for the old side.
										if (oldSerial.Trim().Length < 2)
										{
											oldContract[3] = "";
											oldContract[4] = "";
											oldContract[5] = "";
										}
										string newSerial = "";
										double newBalance = 0.0;
										double newTons = 0.0;
										try
										{
											// The new unit's contract must be active, and in yudun
											// mode its product must also match. The last matching
											// row becomes DepositSerial.
											string querySql = "select yucunliushui,yukuan,yudun from yucunkuan where danwei = '" + SqlText(this.textBox6.Text.Trim()) + "' and biaozhi = '正在执行' ";
											if (Form1denglu.main.qiyongyucundun == "1")
											{
												querySql = querySql + " and pinming = '" + SqlText(this.textBox7.Text.Trim()) + "'";
											}
											DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, querySql);
											foreach (DataRow dataRow in dataTable.Rows)
											{
												newSerial = dataRow["yucunliushui"].ToString();
												this.DepositSerial = newSerial;
												newBalance = System.Convert.ToDouble(dataRow["yukuan"]);
												newTons = System.Convert.ToDouble(dataRow["yudun"]);
											}
										}
										catch
										{
										}
										string[] newContract = new string[8];
										newContract[0] = this.textBox6.Text;
										newContract[1] = this.textBox7.Text;
										newContract[2] = newSerial;
										double remainingAmount = 0.0;
										// With no new contract, the dialog shows blanks and
										// remainingAmount stays 0.
										if (newSerial.Trim().Length == 0)
										{
											newContract[3] = "";
											newContract[4] = "";
											newContract[5] = "";
										}
										else
										{
											// Yukuan example: new balance 300 and fee 50 give a
											// remaining amount of 250.00. The fee is read from
											// textBox76 or textBox19 according to erliannei.
											if (Form1denglu.main.qiyongyucunkuan == "1")
											{
												newContract[3] = newBalance.ToString("f2");
												if (Form1denglu.main.erliannei == "11")
												{
													newContract[4] = System.Convert.ToDouble(this.textBox76.Text.Trim()).ToString("f2");
													remainingAmount = newBalance - System.Convert.ToDouble(this.textBox76.Text.Trim());
												}
												else
												{
													newContract[4] = System.Convert.ToDouble(this.textBox19.Text.Trim()).ToString("f2");
													remainingAmount = newBalance - System.Convert.ToDouble(this.textBox19.Text.Trim());
												}
												newContract[5] = remainingAmount.ToString("f2");
											}
											else
											{
												if (Form1denglu.main.qiyongyucundun == "1")
												{
													newContract[3] = newTons.ToString("f2");
													if (Form1denglu.main.kgdun == "kg")
													{
														// Yudun example in kg mode: new contract 20.00 tons
														// and 1500 kg give 18.50.
														remainingAmount = newTons - System.Convert.ToDouble(this.textBox15.Text.Trim()) / 1000.0;
													}
													else
													{
														remainingAmount = newTons - System.Convert.ToDouble(this.textBox15.Text.Trim());
													}
													if (Form1denglu.main.kgdun == "kg")
													{
														newContract[4] = (System.Convert.ToDouble(this.textBox15.Text.Trim()) / 1000.0).ToString("f2");
													}
													else
													{
														newContract[4] = System.Convert.ToDouble(this.textBox15.Text.Trim()).ToString("f2");
													}
													newContract[5] = remainingAmount.ToString("f2");
												}
											}
										}
										string confirmResult = "";
										AAxiugaiketongpinbu contractDialog = new AAxiugaiketongpinbu(oldContract, newContract);
										contractDialog.ShowDialog(this, ref confirmResult);
										// Only a dialog result of "1" applies the changes.
										// Anything else closes the form without saving.
										if (confirmResult == "1")
										{
											this.tanchuyichang = false;
											// Without a new contract, the old deposit is still
											// restored, and the record is unlinked by setting
											// yucunliushui to '0'.
											if (newSerial.Trim().Length == 0)
											{
												this.textBox72.Text = "0";
												AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, restoreDepositSql);
												if (Form1denglu.main.qiyongyucunkuan == "1" && restoreUnitSql.Length > 0)
												{
													AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, restoreUnitSql);
												}
												try
												{
													string sql = "UPDATE chengzhong set yucunliushui='0' where liushuihao='" + SqlText(this.textBox20.Text.Trim()) + "'";
													AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
												}
												catch
												{
												}
											}
											else
											{
												this.textBox72.Text = remainingAmount.ToString("f2");
												// The old deposit is restored before the new
												// contract is charged. Both statements run outside a
												// try block.
												AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, restoreDepositSql);
												if (Form1denglu.main.qiyongyucunkuan == "1" && restoreUnitSql.Length > 0)
												{
													AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, restoreUnitSql);
												}
												// The new contract is charged in the active mode's
												// column. The yudun filter also matches the product
												// name.
												string updateSql = "UPDATE yucunkuan set ";
												if (Form1denglu.main.qiyongyucunkuan == "1")
												{
													updateSql = updateSql + "yukuan='" + remainingAmount.ToString("f2") + "' where danwei = '" + SqlText(this.textBox6.Text.Trim()) + "' and yucunliushui = '" + SqlText(this.DepositSerial) + "'";
												}
												else
												{
													updateSql = updateSql + "yudun='" + remainingAmount.ToString("f2") + "' where danwei = '" + SqlText(this.textBox6.Text.Trim()) + "' and pinming='" + SqlText(this.textBox7.Text) + "' and yucunliushui = '" + SqlText(this.DepositSerial) + "'";
												}
												AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, updateSql);
												try
												{
													string sql = "UPDATE chengzhong set yucunliushui='" + SqlText(this.DepositSerial) + "' where liushuihao='" + SqlText(this.textBox20.Text.Trim()) + "'";
													AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
												}
												catch
												{
												}
												// In yukuan mode, the new unit's danwei.yukuan is
												// set to the same remaining amount as its contract
												// row.
												if (Form1denglu.main.qiyongyucunkuan == "1")
												{
													try
													{
														string sql = "UPDATE danwei set yukuan='" + remainingAmount.ToString("f2") + "' where danweiname ='" + SqlText(this.textBox6.Text.Trim()) + "'";
														AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
													}
													catch
													{
													}
												}
											}
											this.CompleteModification();
										}
										else
										{
											base.Close();
										}
									}
								}
							}
						}
					}
				}
				else
				{
					if (this.editAllowed)
					{
						this.CompleteModification();
					}
				}
			}
		}//保存
		/// <summary>
		/// Shared commit step. It saves the record with SaveWeighRecordChanges and calls
		/// Form1denglu.main.data(). It then shows tishiwenzi titled with the serial from textBox40
		/// (liushuiguize "chazhang") or textBox47, starts any upload, and closes the form.
		/// </summary>
		private void CompleteModification()
		{
			this.SaveWeighRecordChanges();
			Form1denglu.main.data();
			if (Form1denglu.main.liushuiguize == "chazhang")
			{
				System.Windows.Forms.MessageBox.Show(this.tishiwenzi, "流水号:" + this.textBox40.Text);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(this.tishiwenzi, "流水号:" + this.textBox47.Text);
			}
			// Uploads are skipped when tishiwenzi contains 无修改. Records whose textBox54 contains
			// 已上传 set gaibiaozhi and call shangchuangaifeicun. Other records call shangchuanshuju
			// only with a positive textBox10.
			if (!this.tishiwenzi.Contains("无修改"))
			{
				if (this.textBox54.Text.Contains("已上传"))
				{
					Form1denglu.main.gaibiaozhi = true;
					Form1denglu.main.shangchuangaifeicun();
				}
				else
				{
					// The Length check comes first, so an empty textBox10 skips the upload instead
					// of reaching double.Parse.
					if (this.textBox10.Text.Length > 0 && double.Parse(this.textBox10.Text) > 0.0)
					{
						Form1denglu.main.jinjixiugai = true;
						Form1denglu.main.shangchuanshuju();
					}
				}
			}
			base.Close();
		}
		/// <summary>
		/// Doubles each single quote so a value can sit inside a '...' SQL literal; for example,
		/// O'Neil becomes O''Neil. A null value is returned as null, which string concatenation
		/// renders as empty text.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
