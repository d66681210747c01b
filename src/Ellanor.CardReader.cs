/*
 * Reads a card on the Ellanor form with the reader chosen by Form1denglu.main.qiyongneidao ("22",
 * "33", "44" or "55"), puts the number it reads into lab_kahao, and looks that number up in the
 * database. In the qiyongyucundun mode a match in kahao fills the customer, and jianchayudun then
 * shows products or the prepaid balance. Otherwise a match in chechehao fills the plate fields and
 * calls shuruchehao. Holder details read from ID cards are kept in form fields such as
 * shenfenname, Address and IDNumber, which the tooltip, the detail dialog and SaveCard reuse
 * later. SQL text is built by concatenation, with text values passed through SqlText. Most methods
 * swallow their exceptions, so a failure only leaves fields unchanged.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;

namespace JALBELIO
{
	public partial class Ellanor : ImeForm
	{
		/// <summary>
		/// Escapes a value for a single-quoted SQL literal by doubling each apostrophe, so O'Brien
		/// becomes O''Brien, and turns null into an empty string. It adds no quotes itself, so
		/// callers must wrap the result in quotes.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? string.Empty : value.Replace("'", "''");
		}
		/// <summary>
		/// Handles the read-card button. Exactly one branch runs, picked by qiyongneidao; the
		/// prepaid test comes first because it also uses "22". Each branch clears the previous
		/// result, reads the card, fills lab_kahao and looks it up. The outer empty catch ends the
		/// click silently on any exception, such as Substring on a value that is too short.
		/// </summary>
		private void button23_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (Form1denglu.main.qiyongyucundun == "1" && Form1denglu.main.qiyongneidao == "22")
				{
					this.pictureBox2.Visible = false;
					this.comboBox3.Text = "";
					this.lab_kahao.Text = string.Empty;
					// A new reader object is made per click. Connect must return "11" and SeekCard
					// must return "success" before Auth and ReadData are tried.
					mycard mycard = new mycard();
					string text = mycard.Connect();
					if (text == "11")
					{
						string a = mycard.SeekCard();
						if (a == "success")
						{
							mycard.Auth(Form1denglu.main.keyA, Form1denglu.main.shanqu);
							// ReadData gets shanqu times four, e.g. shanqu 3 reads 12.
							int num = Form1denglu.main.shanqu * 4;
							string data = mycard.ReadData(num);
							string text2 = Form1denglu.main.M1miyao;
							// The raw data is turned into text with the M1miyao key through
							// jiemishuju. The reader is already beeped, disconnected and reset
							// before that text is checked.
							string text3 = mycard.jiemishuju(text2, data);
							mycard.Beep();
							mycard.Disconnect();
							mycard.rest();
							// Only text starting with "AA" counts as registered. The 18 characters
							// after that prefix become the card number. A shorter result makes
							// Substring throw, which the outer catch absorbs.
							if (text3.Substring(0, 2) != "AA")
							{
								System.Windows.Forms.MessageBox.Show("请先找财务 根据预存吨客户,录入卡号 [预存款项][客户制卡]", "此卡未登记!!!");
							}
							else
							{
								this.lab_kahao.Text = text3.Substring(2, 18);
								if (this.lab_kahao.Text.Trim().Length > 0)
								{
									try
									{
										// Only danwei is read. If several rows match, the last one
										// wins. The combo box is then disabled so the customer
										// stays as read.
										string cmdText = "select danwei from kahao where kahao='" + SqlText(this.lab_kahao.Text.Trim()) + "'";
										DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText);
										foreach (DataRow dataRow in dataTable.Rows)
										{
											this.comboBox3.Text = dataRow["danwei"].ToString();
											this.comboBox3.Enabled = false;
										}
										this.jianchayudun();
									}
									catch
									{
									}
								}
							}
						}
						else
						{
							// A failed card search still disconnects and resets the reader inside
							// its own catch, so an error there cannot hide the message.
							try
							{
								mycard.Disconnect();
								mycard.rest();
							}
							catch
							{
							}
							System.Windows.Forms.MessageBox.Show("寻卡失败!请检查M1卡放置位置!", "操作提示!");
							this.comboBox3.Text = "";
						}
					}
					else
					{
						// When Connect does not return "11", cleanup is still tried with errors
						// ignored, and then the message is shown.
						try
						{
							this.comboBox3.Text = "";
							mycard.Disconnect();
							mycard.rest();
						}
						catch
						{
						}
						System.Windows.Forms.MessageBox.Show("初始化端口失败!请检查读卡器连接后重试!或者关机再重启?", "操作提示!请检查读卡器连接!");
					}
				}
				else if (Form1denglu.main.qiyongneidao == "22")
				{
					this.pictureBox2.Visible = false;
					this.textBox3.Text = "";
					// This path also clears textBox3 and calls qingchu before reading, so a failed
					// read leaves the plate fields empty.
					this.qingchu();
					this.lab_kahao.Text = string.Empty;
					mycard mycard2 = new mycard();
					string text = mycard2.Connect();
					if (text == "11")
					{
						string a = mycard2.SeekCard();
						if (a == "success")
						{
							mycard2.Auth(Form1denglu.main.keyA, Form1denglu.main.shanqu);
							int num2 = Form1denglu.main.shanqu * 4;
							string data2 = mycard2.ReadData(num2);
							string text4 = Form1denglu.main.M1miyao;
							string text5 = mycard2.jiemishuju(text4, data2);
							mycard2.Beep();
							mycard2.Disconnect();
							mycard2.rest();
							if (text5.Substring(0, 2) != "AA")
							{
								System.Windows.Forms.MessageBox.Show("请先录入卡号,车号,客户信息 [系统维护][车辆信息]", "此卡未登记!!!请点 车号 右侧的 [√] 录入 ");
							}
							else
							{
								this.lab_kahao.Text = text5.Substring(2, 18);
								if (this.lab_kahao.Text.Trim().Length > 0)
								{
									try
									{
										string cmdText2 = "select chehao from chechehao where kahao='" + SqlText(this.lab_kahao.Text.Trim()) + "'";
										DataTable dataTable2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText2);
										foreach (DataRow dataRow2 in dataTable2.Rows)
										{
											string text6 = dataRow2["chehao"].ToString();
											// When qiyongshengfenzimu is "1", the stored plate is
											// split: the first character goes to chehaoBox and the
											// rest to textBox3, so "A12345" becomes "A" and
											// "12345". Otherwise the whole value goes to textBox3.
											if (Form1denglu.main.qiyongshengfenzimu == "1")
											{
												this.chehaoBox.Text = text6.Substring(0, 1);
												this.textBox3.Text = text6.Substring(1);
											}
											else
											{
												this.textBox3.Text = text6;
											}
											// shuruchehao runs only when the trimmed plate part
											// has two or more characters, and it runs once for
											// each matching row.
											if (this.textBox3.Text.Trim().Length > 1)
											{
												this.shuruchehao();
											}
										}
									}
									catch
									{
									}
								}
							}
						}
						else
						{
							try
							{
								mycard2.Disconnect();
								mycard2.rest();
							}
							catch
							{
							}
							System.Windows.Forms.MessageBox.Show("寻卡失败!请检查M1卡放置位置!", "操作提示!");
							this.textBox3.Text = "";
						}
					}
					else
					{
						try
						{
							this.textBox3.Text = "";
							mycard2.Disconnect();
							mycard2.rest();
						}
						catch
						{
						}
						System.Windows.Forms.MessageBox.Show("初始化端口失败!请检查读卡器连接后重试!或者关机再重启?", "操作提示!请检查读卡器连接!");
					}
				}
				else if (Form1denglu.main.qiyongneidao == "33")
				{
					try
					{
						// iRetCOM or iRetUSB must already be 1; the CVRSDK port is not opened in
						// this handler.
						if (Form1denglu.main.iRetCOM == 1 || Form1denglu.main.iRetUSB == 1)
						{
							int num3 = CVRSDK.CVR_Authenticate();
							if (num3 == 1)
							{
								// Both CVR_Authenticate and CVR_Read_Content must return 1.
								// huashiFillData then copies the SDK fields into lab_kahao and the
								// holder fields.
								int num4 = CVRSDK.CVR_Read_Content(4);
								if (num4 == 1)
								{
									this.huashiFillData();
									// Only a number longer than three characters is used. label8
									// shows the name plus at most the first 15 characters of the
									// address, so a 20-character address is cut to 15.
									if (this.lab_kahao.Text.Trim().Length > 3)
									{
										if (this.Address.Length > 15)
										{
											this.label8.Text = this.shenfenname + " " + this.Address.Substring(0, 15);
										}
										else
										{
											this.label8.Text = this.shenfenname + " " + this.Address;
										}
										this.label8.Visible = true;
										try
										{
											string cmdText3 = "select chehao from chechehao where kahao='" + SqlText(this.lab_kahao.Text.Trim()) + "'";
											DataTable dataTable3 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText3);
											foreach (DataRow dataRow3 in dataTable3.Rows)
											{
												string text7 = dataRow3["chehao"].ToString();
												if (Form1denglu.main.qiyongshengfenzimu == "1")
												{
													this.chehaoBox.Text = text7.Substring(0, 1);
													this.textBox3.Text = text7.Substring(1);
												}
												else
												{
													this.textBox3.Text = text7;
												}
												if (this.textBox3.Text.Trim().Length > 1)
												{
													// In the ID-card branches, shuaguozheng is set to
													// true before each shuruchehao call; the "22" branch
													// does not set it.
													this.shuaguozheng = true;
													this.shuruchehao();
												}
											}
										}
										catch
										{
										}
									}
								}
								else
								{
									System.Windows.Forms.MessageBox.Show("读卡操作失败!");
								}
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("未放卡或卡片放置不正确");
							}
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("初始化失败！");
						}
					}
					catch
					{
					}
				}
				else if (Form1denglu.main.qiyongneidao == "44")
				{
					try
                    {
                        xinzhongxin.IDCardData IDCardData = default(xinzhongxin.IDCardData);
                        byte[] array = new byte[255];
                        byte[] array2 = new byte[4];
                        byte[] array3 = new byte[8];
                        byte[] array4 = new byte[256];
                        int m_iPort = Form1denglu.main.m_iPort;
                        // The previous photo is disposed and cleared before the new read, so the
                        // Image no longer holds its file open.
                        if (this.pictureBox2.Image != null)
                        {
                            this.pictureBox2.Image.Dispose();
                            this.pictureBox2.Image = null;
                        }
                        // These Syn_Set calls set the photo and field output options of the
                        // library. They run before the port is opened.
                        xinzhongxin.Syn_SetPhotoPath(1, ref array[0]);
                        int num5 = 0;
                        xinzhongxin.Syn_SetPhotoType(0);
                        xinzhongxin.Syn_SetPhotoName(0);
                        xinzhongxin.Syn_SetSexType(1);
                        xinzhongxin.Syn_SetNationType(1);
                        xinzhongxin.Syn_SetBornType(1);
                        xinzhongxin.Syn_SetUserLifeBType(1);
                        xinzhongxin.Syn_SetUserLifeEType(1, 1);
                        // A return of 0 from Syn_OpenPort is taken as success. Once the port is
                        // open, the finally closes it on every path, including exceptions.
                        if (xinzhongxin.Syn_OpenPort(m_iPort) == 0)
                        {
                            try
                            {
                            if (xinzhongxin.Syn_SetMaxRFByte(m_iPort, 80, 0) == 0)
                            {
                                // Find, select and read run in this order. Only the value from
                                // Syn_ReadFPMsg decides the outcome, and 0 or 1 is accepted as a
                                // good read.
                                int num6 = xinzhongxin.Syn_StartFindIDCard(m_iPort, ref array2[0], 0);
                                num6 = xinzhongxin.Syn_SelectIDCard(m_iPort, ref array3[0], 0);
                                num6 = xinzhongxin.Syn_ReadFPMsg(m_iPort, 0, ref IDCardData, ref array4[0]);
                                if (num6 == 0 || num6 == 1)
                                {
                                    this.shenfenname = IDCardData.Name;
                                    this.gender = IDCardData.Sex;
                                    this.minzu = IDCardData.Nation;
                                    this.birthDay = IDCardData.Born;
                                    this.Address = IDCardData.Address;
                                    string text8 = IDCardData.IDCardNo;
                                    this.IDNumber = IDCardData.IDCardNo;
                                    this.qianfajiguan = IDCardData.GrantDept;
                                    this.photoAddress = IDCardData.PhotoFileName;
                                    // num5 stays 0, so after a good read the photo is always
                                    // loaded from PhotoFileName. It is kept in aa so DisposeCard
                                    // can release it.
                                    if (num5 == 0 || num5 == 1)
                                    {
                                        this.aa = Image.FromFile(IDCardData.PhotoFileName);
                                        this.pictureBox2.Image = this.aa;
                                        this.pictureBox2.Visible = true;
                                    }
                                    // The ID number becomes the chechehao lookup key, just as the
                                    // card number does in the "22" branch.
                                    if (text8.Length > 3)
                                    {
                                        if (this.Address.Length > 15)
                                        {
                                            this.label8.Text = this.shenfenname + " " + this.Address.Substring(0, 15);
                                        }
                                        else
                                        {
                                            this.label8.Text = this.shenfenname + " " + this.Address;
                                        }
                                        this.label8.Visible = true;
                                        this.lab_kahao.Text = text8;
                                        try
                                        {
                                            string cmdText4 = "select chehao from chechehao where kahao='" + SqlText(this.lab_kahao.Text.Trim()) + "'";
                                            DataTable dataTable4 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText4);
                                            foreach (DataRow dataRow4 in dataTable4.Rows)
                                            {
                                                string text9 = dataRow4["chehao"].ToString();
                                                if (Form1denglu.main.qiyongshengfenzimu == "1")
                                                {
                                                    this.chehaoBox.Text = text9.Substring(0, 1);
                                                    this.textBox3.Text = text9.Substring(1);
                                                }
                                                else
                                                {
                                                    this.textBox3.Text = text9;
                                                }
                                                if (this.textBox3.Text.Trim().Length > 1)
                                                {
                                                    this.shuaguozheng = true;
                                                    this.shuruchehao();
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("读取身份证信息错误!", "操作提示!");
                                }
                            }
                            }
                            finally
                            {
                                xinzhongxin.Syn_ClosePort(m_iPort);
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(" 打开端口失败!");
                        }
                    }
					catch
					{
					}
				}
				else if (Form1denglu.main.qiyongneidao == "55")
				{
					try
					{
                        Card2.PERSONINFOW personinfow = default(Card2.PERSONINFOW);
						// The previous Bitmap is disposed first because it was created from the
						// same temp file that GetPersonMsgW writes. A Bitmap made from a file
						// keeps that file locked.
						if (this.image != null)
						{
							this.pictureBox2.Image = null;
							this.image.Dispose();
							this.image = null;
						}
						string text10 = Path.GetTempPath() + "image.bmp";
						int personMsgW = Card2.GetPersonMsgW(ref personinfow, text10);
						// A return of 0 from GetPersonMsgW counts as success. cardId is used both
						// as IDNumber and as the lookup key.
						if (personMsgW == 0)
						{
							this.image = new Bitmap(text10);
							this.pictureBox2.Image = this.image;
							this.pictureBox2.Visible = true;
							this.shenfenname = personinfow.name;
							this.gender = personinfow.sex;
							this.qianfajiguan = personinfow.police;
							this.minzu = personinfow.nation;
							this.Address = personinfow.address;
							this.birthDay = personinfow.birthday;
							this.IDNumber = personinfow.cardId;
							this.lab_kahao.Text = personinfow.cardId;
							this.photoAddress = text10;
							if (this.lab_kahao.Text.Trim().Length > 3)
							{
								if (this.Address.Length > 15)
								{
									this.label8.Text = this.shenfenname + " " + this.Address.Substring(0, 15);
								}
								else
								{
									this.label8.Text = this.shenfenname + " " + this.Address;
								}
								this.label8.Visible = true;
								try
								{
									string cmdText5 = "select chehao from chechehao where kahao='" + SqlText(this.lab_kahao.Text.Trim()) + "'";
									DataTable dataTable5 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText5);
									foreach (DataRow dataRow5 in dataTable5.Rows)
									{
										string text11 = dataRow5["chehao"].ToString();
										if (Form1denglu.main.qiyongshengfenzimu == "1")
										{
											this.chehaoBox.Text = text11.Substring(0, 1);
											this.textBox3.Text = text11.Substring(1);
										}
										else
										{
											this.textBox3.Text = text11;
										}
										if (this.textBox3.Text.Trim().Length > 1)
										{
											this.shuaguozheng = true;
											this.shuruchehao();
										}
									}
								}
								catch
								{
								}
							}
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("读取信息失败!", "操作提示!");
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
		/// <summary>
		/// If comboBox2 has no text and no items, it is filled with the distinct pinming values for
		/// the customer in comboBox3. Otherwise, when both boxes have text, label37 shows yudun for
		/// that customer and product, and the last matching row wins. So the call right after a
		/// card read fills the list, and a later call shows the balance.
		/// </summary>
		private void jianchayudun()
		{
			try
			{
				if (this.comboBox2.Text.Trim().Length == 0 && this.comboBox2.Items.Count == 0)
				{
					this.comboBox2.Items.Clear();
					string cmdText = "select distinct pinming from yucunkuan where danwei = '" + SqlText(this.comboBox3.Text.Trim()) + "' ";
					DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText);
					foreach (DataRow dataRow in dataTable.Rows)
					{
						this.comboBox2.Items.Add(dataRow[0].ToString());
					}
				}
				else
				{
					if (this.comboBox2.Text.Trim().Length > 0 && this.comboBox3.Text.Trim().Length > 0)
					{
						string cmdText2 = "select yudun from yucunkuan where danwei ='" + SqlText(this.comboBox3.Text.Trim()) + "' and pinming ='" + SqlText(this.comboBox2.Text.Trim()) + "' ";
						DataTable dataTable2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText2);
						foreach (DataRow dataRow2 in dataTable2.Rows)
						{
							this.label37.Text = "余额:" + dataRow2[0].ToString() + "吨";
						}
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Releases what the active reader mode holds: the CVRSDK port for "33", the photo in aa
		/// for "44", and the Bitmap plus the Card2 reader for "55". showPicture is disposed in
		/// every mode. The inner catches keep one failure from stopping the remaining steps.
		/// </summary>
		private void DisposeCard()
		{
			try
			{
				if (Form1denglu.main.qiyongneidao == "33")
				{
					CVRSDK.CVR_CloseComm();
				}
				else if (Form1denglu.main.qiyongneidao == "44")
				{
					try
					{
						if (this.aa != null)
						{
							this.aa.Dispose();
						}
					}
					catch
					{
					}
				}
				else if (Form1denglu.main.qiyongneidao == "55")
				{
					try
					{
						if (this.image != null)
						{
							this.image.Dispose();
						}
					}
					catch
					{
					}
					try
					{
						Card2.CloseCardReader();
					}
					catch
					{
					}
				}
				if (this.showPicture != null)
				{
					this.showPicture.Dispose();
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Calls DisposeCard while the form closes; closing is never cancelled here.
		/// </summary>
		private void Ellanor_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				this.DisposeCard();
			}
			catch
			{
			}
		}
		/// <summary>
		/// Sets the tooltip to the holder's name and address. This happens only in modes "33", "44"
		/// or "55", with a photo shown and a name already read.
		/// </summary>
		private void pictureBox2_MouseHover(object sender, System.EventArgs e)
		{
			try
			{
				if (this.pictureBox2.Image != null && (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55") && this.shenfenname.Length > 0)
				{
					string text = "";
					text = string.Concat(new string[]
					{
						"姓名:",
						this.shenfenname,
						"\n住址: ",
						this.Address
					});
					this.toolTip1.SetToolTip(this.pictureBox2, text);
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Asks CVRSDK for each field, passing the buffer's first element by ref and a length in
		/// num. Each buffer is decoded as GB2312, its NUL padding removed and the result trimmed.
		/// lab_kahao and IDNumber both come from the ID code buffer.
		/// </summary>
		public void huashiFillData()
		{
			try
			{
				byte[] array = new byte[30];
				int num = 30;
				CVRSDK.GetPeopleName(ref array[0], ref num);
				byte[] array2 = new byte[36];
				num = 36;
				CVRSDK.GetPeopleIDCode(ref array2[0], ref num);
				byte[] array3 = new byte[30];
				num = 3;
				CVRSDK.GetPeopleNation(ref array3[0], ref num);
				byte[] array4 = new byte[30];
				num = 16;
				CVRSDK.GetStartDate(ref array4[0], ref num);
				byte[] array5 = new byte[30];
				num = 16;
				CVRSDK.GetPeopleBirthday(ref array5[0], ref num);
				byte[] array6 = new byte[70];
				num = 70;
				CVRSDK.GetPeopleAddress(ref array6[0], ref num);
				byte[] array7 = new byte[30];
				num = 16;
				CVRSDK.GetEndDate(ref array7[0], ref num);
				byte[] array8 = new byte[30];
				num = 30;
				CVRSDK.GetDepartment(ref array8[0], ref num);
				byte[] array9 = new byte[30];
				num = 3;
				CVRSDK.GetPeopleSex(ref array9[0], ref num);
				byte[] array10 = new byte[32];
				CVRSDK.CVR_GetSAMID(ref array10[0]);
				this.lab_kahao.Text = Encoding.GetEncoding("GB2312").GetString(array2).Replace("\0", "").Trim();
				// The photo is not taken from the SDK buffers. It is shown from the fixed path
				// help\huashi\zp.bmp under the startup folder, and photoAddress gets the same
				// path.
				this.pictureBox2.ImageLocation = Application.StartupPath + "\\help\\huashi\\zp.bmp";
				this.pictureBox2.Visible = true;
				this.shenfenname = Encoding.GetEncoding("GB2312").GetString(array).Replace("\0", "").Trim();
				this.Address = Encoding.GetEncoding("GB2312").GetString(array6).Replace("\0", "").Trim();
				this.IDNumber = Encoding.GetEncoding("GB2312").GetString(array2).Replace("\0", "").Trim();
				this.gender = Encoding.GetEncoding("GB2312").GetString(array9).Replace("\0", "").Trim();
				this.birthDay = Encoding.GetEncoding("GB2312").GetString(array5).Replace("\0", "").Trim();
				this.qianfajiguan = Encoding.GetEncoding("GB2312").GetString(array8).Replace("\0", "").Trim();
				this.minzu = Encoding.GetEncoding("GB2312").GetString(array3).Replace("\0", "").Trim();
				this.photoAddress = Application.StartupPath + "\\help\\huashi\\zp.bmp";
			}
			catch
			{
			}
		}
		/// <summary>
		/// Opens xianshishenfenzheng modally with every holder field and the photo path. This only
		/// happens when a photo is shown and a name is known.
		/// </summary>
		private void pictureBox2_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (this.pictureBox2.Image != null && this.shenfenname.Length > 0)
				{
					xianshishenfenzheng xianshishenfenzheng = new xianshishenfenzheng(this.shenfenname, this.gender, this.minzu, this.birthDay, this.Address, this.IDNumber, this.qianfajiguan, this.photoAddress);
					xianshishenfenzheng.ShowDialog();
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Deletes any file at yasuolujing, then saves the image currently in pictureBox2 there as
		/// JPEG. Errors in either step are ignored, which is why SaveCard checks File.Exists
		/// afterwards.
		/// </summary>
		public void yasuotupian(string yuanlujing, string yasuolujing)
		{
			try
			{
				if (File.Exists(yasuolujing))
				{
					File.Delete(yasuolujing);
				}
			}
			catch
			{
			}
			try
			{
				this.pictureBox2.Image.Save(yasuolujing, System.Drawing.Imaging.ImageFormat.Jpeg);
			}
			catch
			{
			}
		}
		/// <summary>
		/// Registers cardID in chechehao. This needs the trimmed value to be longer than four
		/// characters, and neither the card nor the current plate may be on file yet. The steps run
		/// in order: take a new serial from liushuihao, insert the row, save the counter, then
		/// attach the photo. Any failure ends the method quietly.
		/// </summary>
		public void SaveCard(string cardID)
		{
			try
			{
				if (cardID.Trim().Length > 4)
				{
					string text = "";
					string cmdText = "select count(*) from chechehao where kahao='" + SqlText(cardID) + "'";
					int num = 0;
					try
					{
						num = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, cmdText));
						if (num <= 0)
						{
							string cmdText2 = "select yucunliushui from liushuihao";
							// The stored yucunliushui is read and increased by one. When the
							// result reaches 99999, it restarts at 1.
							int num2 = int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, cmdText2).ToString()) + 1;
							if (num2 == 99999)
							{
								num2 = 1;
							}
							// The serial joins a yy-MM-dd date, a fixed label and the number
							// padded to five digits, e.g. a stored 41 gives 42 and ends in 00042.
							string value = DateTime.Now.ToString("yy-MM-dd") + "车辆 " + num2.ToString().PadLeft(5, '0');
							// The plate key is built the same way button23 splits it: with
							// qiyongshengfenzimu "1" it is chehaoBox plus textBox3.
							if (Form1denglu.main.qiyongshengfenzimu == "1")
							{
								text = this.chehaoBox.Text + this.textBox3.Text;
							}
							else
							{
								text = this.textBox3.Text;
							}
							string cmdText3 = "select count(*) from chechehao where chehao='" + SqlText(text) + "'";
							int num3 = 0;
							try
							{
								num3 = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, cmdText3));
							}
							catch
							{
							}
							// Registration is skipped if the plate already exists, so a plate is
							// never inserted twice here.
							if (num3 <= 0)
							{
								// The INSERT lists 23 columns, and the concatenations below supply
								// 23 values in the same order. The first nine are plate, two fixed
								// texts, company, area, plate again, serial and two zeros. Next
								// come six from comboBox2 to comboBox7. The last eight are time,
								// operator, textBox3, two empty values, card, holder name and
								// address.
								string text2 = "INSERT INTO chechehao(name,leibie,beizhu,gongsi,diqu,chehao,liushuihao,";
								text2 += "pizhong,zhefangxishu,";
								text2 += "pinming,danwei,guige,bei1,bei2,bei3,";
								text2 += "pizhongshijian,pizhongsibang,zhenghao,bei4,bei5,kahao,xingming,dizhi)values(";
								text2 = string.Concat(new string[]
								{
									text2,
									"'",
									SqlText(text),
									"','常用车号','_','",
									SqlText(Form1denglu.main.gongsi),
									"','",
									SqlText(Form1denglu.main.diqu),
									"','",
									SqlText(text),
									"','",
									value,
									"','0','0',"
								});
								string value2 = this.comboBox2.Text.Trim();
								string value3 = this.comboBox3.Text.Trim();
								string value4 = this.comboBox4.Text.Trim();
								string value5 = this.comboBox5.Text.Trim();
								string value6 = this.comboBox6.Text.Trim();
								string value7 = this.comboBox7.Text.Trim();
								string value8 = "";
								string value9 = "";
								string text3 = this.textBox3.Text;
								text2 = string.Concat(new string[]
								{
									text2,
									"'",
									SqlText(value2),
									"','",
									SqlText(value3),
									"','",
									SqlText(value4),
									"','",
									SqlText(value5),
									"','",
									SqlText(value6),
									"','",
									SqlText(value7),
									"',"
								});
								text2 = text2 + "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + SqlText(Form1denglu.main.name) + "','" + SqlText(text3) + "','" + value8 + "','" + value9 + "','" + SqlText(cardID) + "','" + SqlText(this.shenfenname) + "','" + SqlText(this.Address) + "')";
								// If the insert fails, the method returns before the counter
								// update, so no serial number is used up.
								try
								{
									AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, text2);
								}
								catch
								{
									return;
								}
								// The counter is saved only after a successful insert; a failure
								// of this update is ignored.
								string cmdText4 = "UPDATE liushuihao set yucunliushui='" + num2 + "'";
								try
								{
									AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, cmdText4);
								}
								catch
								{
								}
								// The photo is attached only when one is shown and bei6jin is not
								// "11". It is first written as JPEG to temp\tupain.jpg.
								if (this.pictureBox2.Image != null && Form1denglu.main.bei6jin != "11")
								{
									string text4 = Application.StartupPath + "\\temp\\tupain.jpg";
									this.yasuotupian(this.photoAddress, text4);
									// A connection string naming the Jet OLEDB 4.0 provider
									// selects OleDb; any other selects SqlClient. Both run the
									// same UPDATE keyed by plate, with the file bytes bound to
									// @images.
									if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
									{
										string cmdText5 = "UPDATE chechehao set tupian=@images where chehao='" + SqlText(text) + "'";
										byte[] array = new byte[240];
										// If the JPEG file is missing, the method returns without
										// storing a photo.
										if (File.Exists(text4))
										{
											FileStream fileStream = File.OpenRead(text4);
											array = new byte[fileStream.Length];
											fileStream.Read(array, 0, array.Length);
											fileStream.Close();
										}
										else
										{
											return;
										}
										OleDbConnection oleDbConnection = new OleDbConnection(Form1denglu.main.SQL);
										try
										{
											oleDbConnection.Open();
											OleDbCommand oleDbCommand = new OleDbCommand(cmdText5, oleDbConnection);
											oleDbCommand.Parameters.Add("@images", System.Data.SqlDbType.Image).Value = array;
											oleDbCommand.ExecuteNonQuery();
										}
										catch
										{
										}
										finally
										{
											oleDbConnection.Close();
										}
									}
									else
									{
										string cmdText6 = "UPDATE chechehao set tupian=@images where chehao='" + SqlText(text) + "'";
										byte[] array2 = new byte[240];
										if (File.Exists(text4))
										{
											FileStream fileStream2 = File.OpenRead(text4);
											array2 = new byte[fileStream2.Length];
											fileStream2.Read(array2, 0, array2.Length);
											fileStream2.Close();
										}
										else
										{
											return;
										}
										SqlConnection sqlConnection = new SqlConnection(Form1denglu.main.SQL);
										try
										{
											sqlConnection.Open();
											SqlCommand sqlCommand = new SqlCommand(cmdText6, sqlConnection);
											sqlCommand.Parameters.Add("@images", System.Data.SqlDbType.Image).Value = array2;
											sqlCommand.ExecuteNonQuery();
										}
										catch
										{
										}
										finally
										{
											sqlConnection.Close();
										}
									}
								}
							}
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
		/// <summary>
		/// Opens zhuanzhang only after the yanzhengmima dialog returns OK.
		/// </summary>
		private void toolStripMenuItem5_Click(object sender, System.EventArgs e)
		{
			try
			{
				yanzhengmima yanzhengmima = new yanzhengmima();
				if (yanzhengmima.ShowDialog() == DialogResult.OK)
				{
					zhuanzhang zhuanzhang = new zhuanzhang();
					zhuanzhang.ShowDialog();
				}
			}
			catch
			{
			}
		}
		private void comboBox9_TextChanged(object sender, System.EventArgs e)
		{
			this.bei5butie();
		}
		/// <summary>
		/// Runs only when bei5jin is two characters long and comboBox9 has text. With 买 in
		/// comboBox4, textBox4 gets teshudanjia1 if textBox1 is at most maijinpizhong, else danjia.
		/// With 卖, it gets teshudanjia2 against maichupizhong, else danjia2. Any other case gives
		/// 0. E.g. maijinpizhong 5 and textBox1 4 give teshudanjia1. A non-numeric textBox1 falls
		/// back to danjia or danjia2.
		/// </summary>
		private void bei5butie()
		{
			if (Form1denglu.main.bei5jin.Length == 2 && this.comboBox9.Text.Trim().Length > 0)
			{
				try
				{
					string text = this.textBox4.Text;
					string cmdText = "select danjia,danjia2,fengding,fengding2,maijinpizhong,teshudanjia1,maichupizhong,teshudanjia2 from bei5 where name = '" + SqlText(this.comboBox9.Text.Trim()) + "'";
					DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText);
					foreach (DataRow dataRow in dataTable.Rows)
					{
						try
						{
							if (Form1denglu.main.bei5jin.Length == 2)
							{
								this.maijinpizhong = Convert.ToDouble(dataRow["maijinpizhong"]);
								this.teshudanjia1 = Convert.ToDouble(dataRow["teshudanjia1"]);
								this.maichupizhong = Convert.ToDouble(dataRow["maichupizhong"]);
								this.teshudanjia2 = Convert.ToDouble(dataRow["teshudanjia2"]);
								if (this.comboBox4.Text.Contains("买"))
								{
									try
									{
										if (this.textBox1.Text.Trim().Length > 0 && Convert.ToDouble(this.textBox1.Text) <= this.maijinpizhong)
										{
											this.textBox4.Text = this.teshudanjia1.ToString();
										}
										else
										{
											this.textBox4.Text = dataRow[0].ToString();
										}
									}
									catch
									{
										this.textBox4.Text = dataRow[0].ToString();
									}
								}
								else if (this.comboBox4.Text.Contains("卖"))
								{
									try
									{
										if (this.textBox1.Text.Trim().Length > 0 && Convert.ToDouble(this.textBox1.Text) <= this.maichupizhong)
										{
											this.textBox4.Text = this.teshudanjia2.ToString();
										}
										else
										{
											this.textBox4.Text = dataRow[1].ToString();
										}
									}
									catch
									{
										this.textBox4.Text = dataRow[1].ToString();
									}
								}
								else
								{
									this.textBox4.Text = "0";
								}
								// fengding and fengding2 are loaded only when fajianbaocun is
								// "11".
								if (Form1denglu.main.fajianbaocun == "11")
								{
									this.fengding = Convert.ToDouble(dataRow["fengding"].ToString());
									this.fengding2 = Convert.ToDouble(dataRow["fengding2"]);
								}
							}
						}
						catch (Exception)
						{
						}
					}
					// shoufeipanduan runs only when the price text differs from the value saved
					// before the lookup.
					if (text != this.textBox4.Text)
					{
						this.shoufeipanduan();
					}
				}
				catch
				{
				}
			}
			// shucaiyunfei runs whenever bei6jin is "11", even when the bei5jin check above
			// failed.
			if (Form1denglu.main.bei6jin == "11")
			{
				this.shucaiyunfei();
			}
		}
		/// <summary>
		/// Runs only when comboBox4 is exactly 买 and label23 holds a positive number. textBox43 is
		/// set by tier: up to 150 gives 1, up to 250 gives 2, up to 500 gives 3, up to 1000 gives
		/// 5, and above that 10. E.g. 200 gives 2. Non-numeric label23 text makes double.Parse
		/// throw to the caller.
		/// </summary>
		private void shucaiyunfei()
		{
			if (this.comboBox4.Text == "买" && this.label23.Text.Trim().Length > 0 && double.Parse(this.label23.Text) > 0.0)
			{
				if (double.Parse(this.label23.Text) <= 150.0)
				{
					this.textBox43.Text = "1";
				}
				else if (double.Parse(this.label23.Text) <= 250.0)
				{
					this.textBox43.Text = "2";
				}
				else if (double.Parse(this.label23.Text) <= 500.0)
				{
					this.textBox43.Text = "3";
				}
				else if (double.Parse(this.label23.Text) <= 1000.0)
				{
					this.textBox43.Text = "5";
				}
				else
				{
					this.textBox43.Text = "10";
				}
			}
		}
		/// <summary>
		/// Draws a 1-based row number in each data row header. The header is painted normally
		/// first, then the number is drawn right-aligned and vertically centred within bounds
		/// shrunk by 2 pixels. Handled stops the grid from painting the cell again. Column headers
		/// and the corner cell are left to the grid.
		/// </summary>
		private void dgvInfo_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.ColumnIndex < 0 && e.RowIndex >= 0)
			{
				e.Paint(e.ClipBounds, System.Windows.Forms.DataGridViewPaintParts.All);
				System.Drawing.Rectangle cellBounds = e.CellBounds;
				cellBounds.Inflate(-2, -2);
				System.Windows.Forms.TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), e.CellStyle.Font, cellBounds, e.CellStyle.ForeColor, System.Windows.Forms.TextFormatFlags.VerticalCenter | System.Windows.Forms.TextFormatFlags.Right);
				e.Handled = true;
				return;
			}
		}
		/// <summary>
		/// Puts into textBox1 and label22 the smallest pizhong among the seven latest positive
		/// values for chehaoBox plus textBox3, skipping rows whose guige is 运输费. When kgdun is not
		/// "kg", the value is divided by 1000. E.g. 15200, 15100 and 15350 give 15100, or 15.1.
		/// </summary>
		private void button25_Click(object sender, System.EventArgs e)
		{
			string cmdText = "";
			string text = "0";
			if (Form1denglu.main.kgdun == "kg")
			{
				cmdText = "select min(pizhong) from chengzhong where pizhong in(select top 7 pizhong from chengzhong where chehao='" + SqlText(this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()) + "' and pizhong > 0 and guige <> '运输费' order by riqi desc)";
			}
			else
			{
				cmdText = "select min(pizhong/1000) from chengzhong where pizhong in(select top 7 pizhong from chengzhong where chehao='" + SqlText(this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()) + "' and pizhong > 0 and guige <> '运输费' order by riqi desc)";
			}
			try
			{
				DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText);
				foreach (DataRow dataRow in dataTable.Rows)
				{
					this.label22.Text = dataRow[0].ToString();
					this.textBox1.Text = this.label22.Text;
					text = "1";
				}
				// An aggregate without GROUP BY returns one row even with no matches, so text
				// becomes "1" whenever the query runs. No history then yields an empty value,
				// which clears label23, sets label38 to 0 and sets lishipi to false.
				if (text == "1")
				{
					if (this.textBox1.Text.Trim().Length == 0 || this.textBox1.Text == "0")
					{
						this.label23.Text = "";
						this.label38.Text = "0";
						this.lishipi = false;
						this.pzyichang = "0";
						this.ycxinxi = " ";
					}
					else
					{
						// A historical value sets lishipi to true and pzyichang to "1". It also
						// writes a note into ycxinxi naming pizhongname and the value used.
						this.lishipi = true;
						this.pzyichang = "1";
						this.ycxinxi = string.Concat(new string[]
						{
							"本次",
							Form1denglu.main.pizhongname,
							":",
							this.textBox1.Text,
							" 调用了历史最小",
							Form1denglu.main.pizhongname
						});
					}
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
