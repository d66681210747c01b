/*
 * Checks an edited weighing record before it is saved. It also settles the customer's prepaid
 * balance when the fee changes. baocunpanduan first fills blank numeric boxes with "0", then runs
 * a chain of checks, each of which can stop the save with a message. When every check passes it
 * sets two save flags on the shared Form1denglu.main and calls baocun, sometimes after zhixing.
 * RefundAndUpdateBalance reads the unit's balance, adds back originalFee and subtracts the new
 * fee. After the user confirms, it calls SaveWeighRecordChanges, writes the new balance to two
 * tables, refreshes main and may start an upload. Both methods use settings on Form1denglu.main
 * and values captured earlier on this form, such as yuanjingzhong, originalUnit and originalFee.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
	public partial class WeighRecordEditForm : ImeForm
	{

		/// <summary>
		/// The checks are nested if/else blocks, so only the first failing check shows its message.
		/// Any exception, such as double.Parse meeting non-numeric text, ends in the outer catch
		/// with a generic failure message.
		/// </summary>
		private void baocunpanduan()
		{
			try
			{
				// Blank boxes become "0" first so that later double.Parse calls on textBox10,
				// textBox16 or textBox66 do not throw on empty text. A box holding only spaces
				// trims to empty and is also reset.
				if(textBox92.Text.Trim().Length==0 )
				{
					textBox92.Text="0";
				}
				if(textBox42.Text.Trim().Length==0 )
				{
					textBox42.Text="0";
				}
				if(textBox16.Text.Trim().Length==0)
				{
					textBox16.Text="0";
				}
				if(textBox76.Text.Trim().Length==0)
				{
					textBox76.Text="0";
				}
				if(textBox65.Text.Trim().Length==0)
				{
					textBox65.Text="0";
				}
				if(textBox66.Text.Trim().Length==0)
				{
					textBox66.Text="0";
				}
				if(textBox80.Text.Trim().Length==0)
				{
					textBox80.Text="0";
				}
				if(textBox82.Text.Trim().Length==0)
				{
					textBox82.Text="0";
				}
				if(textBox83.Text.Trim().Length==0)
				{
					textBox83.Text="0";
				}
				if(textBox84.Text.Trim().Length==0)
				{
					textBox84.Text="0";
				}
				if(textBox88.Text.Trim().Length==0)
				{
					textBox88.Text="0";
				}
				if(textBox89.Text.Trim().Length==0)
				{
					textBox89.Text="0";
				}
				if(textBox63.Text.Trim().Length==0)
				{
					textBox63.Text="0";
				}
				if(textBox69.Text.Trim().Length==0)
				{
					textBox69.Text="0";
				}
				if(textBox61.Text.Trim().Length==0)
				{
					textBox61.Text="0";
				}
				if(textBox72.Text.Trim().Length==0)
				{
					textBox72.Text="0";
				}
				if(textBox10.Text.Trim().Length==0)
				{
					textBox10.Text="0";
				}

				// When shoufeijisuan is false, textBox21 takes textBox19's text before any check
				// runs.
				if(shoufeijisuan==false )
				{
					textBox21.Text=textBox19.Text;
				}
				// The plate in textBox8 must reach main.chehaozuishao characters unless chehaoBox
				// reads "牛". For example, with a minimum of 5, "AB123" passes and "AB12" is
				// rejected.
				if(textBox8.Text.Trim().Length< Form1denglu.main.chehaozuishao && this.chehaoBox.Text!="牛")
				{
					MessageBox.Show("车号至少应为:"+Form1denglu.main.chehaozuishao.ToString()+"位!");
				}
				else
				{
					// If both textBox11 and textBox5 hold positive values, a net weight of zero in
					// textBox10 is rejected.
					if(textBox11.Text.Trim().Length>0 && double.Parse(textBox11.Text.Trim())>0 && textBox5.Text.Trim().Length>0 && double.Parse(textBox5.Text.Trim())>0 && double.Parse(textBox10.Text.Trim())==0)
					{
						MessageBox.Show("净重为 0  修改失败！！！！！！！！！！！！！");
						
					}
					else
					{
						// The forced-fee rule applies only when the net weight is above 0 and
						// bixushoufei is "1". A blank or non-positive textBox19 then blocks the
						// save if kaiqishoufei or qiyongdanjia is anything other than "0".
						if(double.Parse(this.textBox10.Text.Trim())>0 && Form1denglu.main.bixushoufei=="1")
						{
							if(textBox19.Text.Trim().Length==0 || double.Parse(this.textBox19.Text.Trim())<=0)
							{
								if(Form1denglu.main.kaiqishoufei!="0" || Form1denglu.main.qiyongdanjia!="0")
								{
									MessageBox.Show("启用了强制收费！但"+Form1denglu.main.bangfeiname+" 为0 不允许保存","保存失败！");
									return;	
								}
							}
						}
						if(textBox8.Text.Trim().Length==0 && chehaoBox.Text!="牛")
						{
							MessageBox.Show("保存失败！！必须输入车号!!");
						}
						else
						{
							if(textBox11.Text.Trim().Length==0 && textBox5.Text.Trim().Length==0 && textBox10.Text.Trim().Length==0 && textBox15.Text.Trim().Length==0)
							{
								MessageBox.Show("保存失败！！毛 、皮、 净、 实重 不能为空白，可设置为 0  ");
							}
							else
							{
								// Blank boxes among the four weights are skipped rather than
								// parsed. Any negative value rejects the save.
								if((textBox11.Text.Trim().Length!=0 && double.Parse(textBox11.Text.Trim())<0) 
									|| (textBox5.Text.Trim().Length!=0 && double.Parse(textBox5.Text.Trim())<0) 
									|| (textBox10.Text.Trim().Length!=0 && double.Parse(textBox10.Text.Trim())<0) 
									|| (textBox15.Text.Trim().Length!=0 && double.Parse(textBox15.Text.Trim())<0))
								{
									MessageBox.Show("保存失败！！毛 、皮、 净、 实重 不能为空白和负数！！");
								}
								else
								{
									if(textBox16.Text.Trim().Length==0 && textBox21.Text.Trim().Length==0  && textBox19.Text.Trim().Length==0 && textBox19.Text.Trim().Length==0)
									{
										MessageBox.Show("保存失败！！扣量  磅费  不能为空 ！ 可设置为 0 ");
									}
									else
									{
										// A name in comboBox1 is required only when the formula is
										// "相乘", qiyonglingkou is "1" and textBox16 is above 0.
										if(Form1denglu.main.gongshikouzhong=="相乘" && Form1denglu.main.qiyonglingkou=="1" && double.Parse(textBox16.Text.Trim())>0 && this.comboBox1.Text.Trim().Length==0)
										{
											MessageBox.Show("必须选择另扣物名称！");
										}
										else
										{
											// A record whose textBox20 contains "预存" cannot gain
											// both a gross and a net weight. After the message,
											// textBox11 and textBox10 are reset to "0".
											if(textBox20.Text.Trim().Contains("预存") && textBox11.Text.Trim()!="0" && textBox10.Text.Trim()!="0")
											{
												MessageBox.Show("保存失败！！预存皮重，不允许直接修改为完整过磅记录！");
												textBox11.Text="0";
												textBox10.Text="0";

											}
											else
											{
												// This check and the next four share one lock:
												// suodingmaopi "1", qiyongtongji "1" and a positive
												// yuanjingzhong. Only the field chosen by
												// tongjifangshi is compared with its earlier value.
												// For example, "pinming" compares yuanpinming with
												// textBox7.
												if(Form1denglu.main.suodingmaopi=="1" && Form1denglu.main.qiyongtongji=="1" && double.Parse(yuanjingzhong)>0 &&  originalUnitName!=textBox6.Text && Form1denglu.main.tongjifangshi=="danwei")
												{
													MessageBox.Show("不允许修改【已累计】的当日"+Form1denglu.main.danweiname+" 名称！因为会影响统计！如执意操作！可作废本条，然后重新手工补单！", "修改失败!!!不允许修改："+Form1denglu.main.danweiname+":"+originalUnitName+" 已形成当日编号累计！"+textBox41.Text);
												}
												else
												{
													if(Form1denglu.main.suodingmaopi=="1" && Form1denglu.main.qiyongtongji=="1" && double.Parse(yuanjingzhong)>0 && yuanguige!=textBox1.Text && Form1denglu.main.tongjifangshi=="guige")
													{
														MessageBox.Show("不允许修改【已累计】的当日"+Form1denglu.main.guigename+" 名称！因为会影响统计！如执意操作！可作废本条，然后重新手工补单！", "修改失败!!!不允许修改："+Form1denglu.main.guigename+":"+yuanguige+" 已形成当日编号累计！"+textBox41.Text);
													}
													else
														if(Form1denglu.main.suodingmaopi=="1" && Form1denglu.main.qiyongtongji=="1" && double.Parse(yuanjingzhong)>0 && yuanpinming!=textBox7.Text && Form1denglu.main.tongjifangshi=="pinming")
													{
														MessageBox.Show("不允许修改【已累计】的当日"+Form1denglu.main.pinmingname+" 名称！因为会影响统计！如执意操作！可作废本条，然后重新手工补单！", "修改失败!!!不允许修改："+Form1denglu.main.pinmingname+":"+yuanpinming+" 已形成当日编号累计！"+textBox41.Text);
													}
													else
													{
														if(Form1denglu.main.suodingmaopi=="1" && Form1denglu.main.qiyongtongji=="1" && double.Parse(yuanjingzhong)>0 && originalExtra1!=textBox4.Text && Form1denglu.main.tongjifangshi=="bei1")
														{
															MessageBox.Show("不允许修改【已累计】的当日"+Form1denglu.main.bei1name+" 名称！因为会影响统计！如执意操作！可作废本条，然后重新手工补单！", "修改失败!!!不允许修改："+Form1denglu.main.bei1name+":"+originalExtra1+" 已形成当日编号累计！"+textBox41.Text);
														}
														else
														{
															if(Form1denglu.main.suodingmaopi=="1" && Form1denglu.main.qiyongtongji=="1" && double.Parse(yuanjingzhong)>0 && originalExtra2!=textBox12.Text && Form1denglu.main.tongjifangshi=="bei2")
															{
																MessageBox.Show("不允许修改【已累计】的当日"+Form1denglu.main.bei2name+" 名称！因为会影响统计！如执意操作！可作废本条，然后重新手工补单！", "修改失败!!!不允许修改："+Form1denglu.main.bei2name+":"+originalExtra2+" 已形成当日编号累计！"+textBox41.Text);
															}
															else
															{
																// Under the same lock, setting the net weight to 0
																// is rejected whatever tongjifangshi is.
																if(Form1denglu.main.suodingmaopi=="1" && Form1denglu.main.qiyongtongji=="1" && double.Parse(yuanjingzhong)>0 && double.Parse(textBox10.Text.Trim())==0)
																{
																	MessageBox.Show("不允许修改【已产生累计的单据】因为会影响当日累计流水！如执意操作！可作废本条，然后重新手工补单！", "修改失败!!! 不允许修改：已形成当日累计编号:"+textBox41.Text);
																}
																else
																{
																	// Weighing operators in comboBox3 and comboBox2 are
																	// required only when the net weight is above 0.
																	if(double.Parse(textBox10.Text.Trim())>0)
																	{
																		if(this.comboBox3.Text.Trim().Length==0 || this.comboBox2.Text.Trim().Length==0)
																		{
																			MessageBox.Show("保存失败！！请选择司磅员！");
																			return;
																		}
																	}

																	// The freight box textBox66 must be positive only
																	// when qiyongyunfei and bei4nei are both "1" and the
																	// gross weight in textBox11 is above 0. A blank box
																	// was already turned into "0", so it fails here.
																	if(Form1denglu.main.qiyongyunfei=="1")
																	{
																		if(Form1denglu.main.bei4nei=="1" && textBox11.Text.Trim().Length>0 && double.Parse(textBox11.Text)>0)
																		{
																			if(textBox66.Text.Trim().Length==0 || double.Parse(textBox66.Text)<=0)
																			{
																				MessageBox.Show("不要漏掉！！"+Form1denglu.main.yunfeiname,"修改失败!!!");																		
																				return;	
																			}
																		}
																	}

																	// Blank boxes get a single space, or an underscore
																	// for textBox56, so they never reach baocun empty.
																	if(textBox49.Text.Trim().Length==0)
																	{
																		textBox49.Text=" ";
																	}
																	if(textBox51.Text.Trim().Length==0)
																	{
																		textBox51.Text=" ";
																	}
																	if(textBox53.Text.Trim().Length==0)
																	{
																		textBox53.Text=" ";
																	}
																	if(textBox56.Text.Trim().Length==0)
																	{
																		textBox56.Text="_";
																	}
																	Form1denglu.main.pibaocun=true;
																	Form1denglu.main.maobaocun=true;
																	// With qiyongyuanfa "2" and zhangdun set, the user
																	// chooses whether to settle by textBox44 instead of
																	// the net weight. Yes runs zhixing before baocun. No
																	// zeroes textBox46 and saves anyway.
																	if(Form1denglu.main.qiyongyuanfa=="2" && zhangdun==true)
																	{
																		string xx="是否按"+Form1denglu.main.yuanfaname+":"+textBox44.Text.Trim()+"结算？";
																		if(MessageBox.Show(xx,Form1denglu.main.yuanfaname+":"+textBox44.Text.Trim()+Form1denglu.main.kgdun +" 但是实收却是:" +textBox10.Text+" "+Form1denglu.main.kgdun+" ?",MessageBoxButtons.YesNo,MessageBoxIcon.Warning)==DialogResult.Yes)
																		{
																			zhixing();
																			baocun();
																		}
																		else
																		{
																			textBox46.Text=("0");
																			baocun();
																		}
																	}
																	else
																	{
																		baocun();
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}

			}
			catch{MessageBox.Show("保存失败！！");}
		}

		/// <summary>
		/// Doubles each single quote so the value fits inside a quoted SQL literal, e.g. O'Neil
		/// becomes O''Neil. A null value becomes an empty string.
		/// </summary>
		private static string EscapeSqlText(string value)
		{
			if(value==null)
			{
				return "";
			}
			return value.Replace("'","''");
		}

		/// <summary>
		/// Refunds the original fee to originalUnit's balance and charges the new fee. The record
		/// is saved first, then the balance is written to the yucunkuan and danwei tables.
		/// </summary>
		private void RefundAndUpdateBalance()
		{
			// Starts at 0 so that a unit without a row in danwei counts as having no balance.
			double danweiyukuan=0;
			try
			{
				string danweibucunzai="select yukuan from danwei where danweiname='"+EscapeSqlText(originalUnit)+"' ";
				DataTable j2=AccessHelper.ExecuteDataTable(Form1denglu.main.SQL,danweibucunzai);
				// If the lookup finds no row, the balance stays 0; if it fails, the edit stops. If
				// several rows match, the last one wins.
				foreach(DataRow n in j2.Rows)
				{
					danweiyukuan=double.Parse(n[0].ToString());		
				}

			}
			catch
			{
				MessageBox.Show("读取余款失败！","修改失败!!!");
				return;
			}

				double danweiyuekekuo=0;
				

				string zhanghuneibiaodaneiyue="";
				if(Form1denglu.main.erliannei=="11")
				{
					zhanghuneibiaodaneiyue=this.textBox76.Text.Trim();
					// New balance = current balance + originalFee − new fee. For example, 100 + 30
					// − 20 = 110. The fee comes from textBox76 when erliannei is "11", otherwise
					// from textBox19. A parse failure here lies outside both try blocks and leaves
					// the method as an exception.
					danweiyuekekuo=danweiyukuan+originalFee-double.Parse(this.textBox76.Text.Trim());
				}
				else
				{
					zhanghuneibiaodaneiyue=this.textBox19.Text.Trim();
					danweiyuekekuo=danweiyukuan+originalFee-double.Parse(this.textBox19.Text.Trim());
				}

				// Any exception in this block, including one from the save or upload calls, is
				// caught by an empty catch and shows no message.
				try
				{
					string zhongjiuxiugai;
					string zuihouxiugai;
					string xinxi="修改后将先把原收费"+originalFee.ToString()+"元退回 再另收"+zhanghuneibiaodaneiyue+"元 修改后余款为:"+danweiyuekekuo.ToString()+"元  您确定要修改么?";
					if(MessageBox.Show(xinxi,"原收费:"+originalFee.ToString()+"元  "+originalUnit+" 原余款:"+danweiyukuan.ToString()+"元" ,MessageBoxButtons.YesNo,MessageBoxIcon.Warning)==DialogResult.Yes)
					{
						// The record is saved before either balance update. A failed update is
						// reported instead of the success message, so the record can change while a balance does not.
						SaveWeighRecordChanges();
						bool yukuanchenggong=true;
						try
						{
                            // The balance is written as a quoted string. In yucunkuan, only the
                            // unit's rows with biaozhi "正在执行" change. Each update has its own try,
                            // so a failure in the first still lets the second run.
                            zhongjiuxiugai = "UPDATE yucunkuan set yukuan = '" + danweiyuekekuo + "' where danwei='" + EscapeSqlText(originalUnit) + "'and biaozhi= '正在执行'";
							AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL,zhongjiuxiugai);
						}
						catch
						{
							yukuanchenggong=false;
						}
						try
						{
                            zuihouxiugai = "UPDATE danwei set yukuan = '" + danweiyuekekuo + "' where danweiname='" + EscapeSqlText(originalUnit) + "'";
							AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL,zuihouxiugai);
						}
						catch
						{
							yukuanchenggong=false;
						}
						// main.data() runs whether or not the balance updates succeeded.
						Form1denglu.main.data();
						if(yukuanchenggong)
						{
							MessageBox.Show("修改成功 单号:"+textBox20.Text.Trim()+" 客户余款为:"+danweiyuekekuo.ToString()+"元");
						}
						else
						{
							MessageBox.Show("单号:"+textBox20.Text.Trim()+" 已保存，但客户余款更新失败！请核对余款。","余款更新失败!!!");
						}

						// Nothing is uploaded when tishiwenzi contains "无修改". A record marked
						// "已上传" in textBox54 sets gaibiaozhi and calls shangchuangaifeicun. Any
						// other record is uploaded only when its net weight is above 0.
						if(!tishiwenzi.Contains("无修改"))
						{
							if(this.textBox54.Text.Contains("已上传"))
							{
								Form1denglu.main.gaibiaozhi=true;
								Form1denglu.main.shangchuangaifeicun();
							}
							else
							{
								if(textBox10.Text.Length>0 && double.Parse(textBox10.Text)>0)
								{
									Form1denglu.main.jinjixiugai=true;
									Form1denglu.main.shangchuanshuju();

								}
							}
						}

					}
					else
					{
						// Choosing No returns before the record is saved or either balance is
						// touched.
						return;
					}
				}

				catch
				{}

		}
		
	}
}
