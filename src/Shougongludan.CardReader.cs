/*
 * Reads an identity or M1 card through one of several reader SDKs, chosen by the string in
 * Form1denglu.main.qiyongneidao. It fills the card number, the holder's fields and the photo, then
 * looks up the vehicle number stored for that card in the chechehao table and hands it to
 * shuruchehao. The holder fields set by a read (shenfenname, Address, photoAddress, gender and
 * others) and the image fields aa and image are shared with the tooltip, double-click viewer,
 * SaveCard and DisposeCard. SaveCard registers an unknown card as a new chechehao row, advances
 * the stored serial counter and attaches the photo. The remaining handlers filter numeric text
 * boxes and recompute unit price and totals.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Shougongludan : Shougongjichu
    {
        /// <summary>
        /// Doubles each single quote so the value can sit between quotes in a SQL literal. For
        /// example, O'Neil becomes O''Neil, and null is returned unchanged. The queries below wrap
        /// card numbers, vehicle numbers and combo-box text in this before quoting them.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        //读取二代身份证
        private void button7_Click(object sender, EventArgs e)
        {
            // Every exception from a reader SDK or the database ends up in one of the empty catch
            // blocks. A failed read therefore shows nothing, unless a branch shows its own message
            // first.
            try
            {
                // Each branch below handles one reader type, selected by the configured string.
                // For any other value the button does nothing.
                if (Form1denglu.main.qiyongneidao == "22")
                {
                    // Clears the previous photo, card label and vehicle number, and calls qingchu,
                    // before the reader is touched. This way a failed read leaves no data from the
                    // last card on screen.
                    pictureBox1.Visible = false;
                    lab_kahao.Text = "";
                    textBox3.Text = "";
                    qingchu();
                    mycard _mycard = new mycard();
                    // Connect reports its state as a string, and only "11" counts as an open port.
                    // Any other value goes to the failure branch at the end, which still
                    // disconnects and resets the reader.
                    string portOpen = _mycard.Connect();
                    if (portOpen == "11")
                    {
                        // The read only goes ahead when SeekCard returns exactly "success".
                        string ack = _mycard.SeekCard();
                        if (ack == "success")//寻卡
                        {
                            // Authenticates the configured sector with keyA, then reads its first
                            // block. The block number is the sector times four. For example,
                            // sector 3 gives block 12, because an M1 card has four blocks per
                            // sector.
                            _mycard.Auth(Form1denglu.main.keyA, Form1denglu.main.shanqu);
                            int mAuthSector = (Form1denglu.main.shanqu);
                            int movelen = mAuthSector * 4;
                            string val = _mycard.ReadData(movelen);
                            string zuhe = Form1denglu.main.M1miyao;

                            // Decodes the raw block with the configured M1miyao. The result must
                            // start with "AA" and carry the card number after that prefix.
                            string a = _mycard.jiemishuju(zuhe, val);
                            // The beep, disconnect and reset run before the result is checked. So
                            // the reader is released whether or not the card turns out to be
                            // registered.
                            _mycard.Beep();
                            _mycard.Disconnect();
                            _mycard.rest();
                            // A decoded string shorter than two characters throws here, and the
                            // outer catch ends the click silently.
                            if (a.Substring(0, 2) != "AA")
                            {
                                MessageBox.Show("请先录入卡号,车号,客户信息 [系统维护][车辆信息]", "此卡未登记!!!请点 车号 右侧的 [√] 录入 ");
                            }
                            else
                            {
                                // Takes the 18 characters that follow the two-character prefix, at
                                // indexes 2 through 19. A decoded string shorter than 20
                                // characters throws, which clears nothing further and shows no
                                // message.
                                lab_kahao.Text = a.Substring(2, 18);
                                if (lab_kahao.Text.Trim().Length > 0)
                                {
                                    try
                                    {
                                        // Looks up the vehicle number registered for this card
                                        // number in chechehao.
                                        string sqlch = "select chehao from chechehao where kahao='" + EscapeSql(lab_kahao.Text.Trim()) + "'";
                                        DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlch);
                                        // Every matching row overwrites the text boxes and calls
                                        // shuruchehao again. With duplicates, the last row decides
                                        // what stays on screen.
                                        foreach (DataRow row in dt.Rows)
                                        {
                                            string cc = row["chehao"].ToString();
                                            // With the split mode "1", the first character of the
                                            // stored number goes to chehaoBox and the rest to
                                            // textBox3. For example, a stored "X12345" gives "X"
                                            // and "12345". An empty stored value throws at
                                            // Substring and the catch below ends the loop.
                                            if (Form1denglu.main.qiyongshengfenzimu == "1")
                                            {
                                                chehaoBox.Text = cc.Substring(0, 1);
                                                textBox3.Text = cc.Substring(1);
                                            }
                                            else
                                            {
                                                textBox3.Text = cc;
                                            }
                                            // shuruchehao only runs when at least two non-blank
                                            // characters are left in textBox3.
                                            if (textBox3.Text.Trim().Length > 1)
                                            {
                                                shuruchehao();
                                            }
                                        }
                                    }
                                    catch { }
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                // The reader is disconnected and reset in its own try, so that a
                                // failure here still lets the message below be shown.
                                _mycard.Disconnect();
                                _mycard.rest();
                            }
                            catch { }
                            MessageBox.Show("寻卡失败!请检查M1卡放置位置!", "操作提示!");
                            textBox3.Text = "";
                        }
                    }
                    else
                    {
                        try
                        {
                            textBox3.Text = "";
                            _mycard.Disconnect();
                            _mycard.rest();
                        }
                        catch
                        { }
                        MessageBox.Show("初始化端口失败!请检查读卡器连接后重试!或者关机再重启?", "操作提示!");
                    }
                }
                else if (Form1denglu.main.qiyongneidao == "33")//晓中读卡器
                {
                    try
                    {
                        // This path only runs when iRetCOM or iRetUSB on Form1denglu.main equals
                        // 1. Otherwise only the initialization message appears.
                        if ((Form1denglu.main.iRetCOM == 1 || Form1denglu.main.iRetUSB == 1))
                        {
                            // CVR_Authenticate must return 1 before the content read is attempted.
                            // CVR_Read_Content(4) must also return 1 for the data to be used.
                            int n = CVRSDK.CVR_Authenticate();
                            if (1 == n)
                            {
                                int m = CVRSDK.CVR_Read_Content(4);
                                if (m == 1)
                                {
                                    // The checks right after this call read lab_kahao, Address and
                                    // shenfenname, so they depend on the values present once
                                    // huashiFillData returns.
                                    huashiFillData();
                                    // A card number of three characters or fewer is treated as no
                                    // read, and nothing more happens.
                                    if (lab_kahao.Text.Trim().Length > 3)
                                    {
                                        // The label shows the name plus at most the first 15
                                        // characters of the address. For example, a 20-character
                                        // address is cut to its characters 0 through 14. The full
                                        // address stays in Address for the tooltip.
                                        if (Address.Length > 15)
                                        {
                                            label15.Text = shenfenname + " " + Address.Substring(0, 15);
                                        }
                                        else
                                        {
                                            label15.Text = shenfenname + " " + Address;
                                        }
                                        label15.Visible = true;

                                        try
                                        {
                                            string sqlch = "select chehao from chechehao where kahao='" + EscapeSql(lab_kahao.Text.Trim()) + "'";
                                            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlch);
                                            foreach (DataRow row in dt.Rows)
                                            {
                                                string cc = row["chehao"].ToString();
                                                if (Form1denglu.main.qiyongshengfenzimu == "1")
                                                {
                                                    chehaoBox.Text = cc.Substring(0, 1);
                                                    textBox3.Text = cc.Substring(1);
                                                }
                                                else
                                                {
                                                    textBox3.Text = cc;
                                                }
                                                if (textBox3.Text.Trim().Length > 1)
                                                {
                                                    // This reader path, and the two after it, set
                                                    // shuaguozheng before calling shuruchehao. The M1
                                                    // path above does not set it.
                                                    shuaguozheng = true;
                                                    shuruchehao();
                                                }
                                            }
                                        }
                                        catch
                                        { }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("读卡操作失败!");
                                }
                            }
                            else
                            {
                                MessageBox.Show("未放卡或卡片放置不正确");
                            }
                        }
                        else
                        {
                            MessageBox.Show("初始化失败！");
                        }
                    }
                    catch { }
                }
                else if (Form1denglu.main.qiyongneidao == "44")//新中新读卡器
                {
                    try
                    {
                        // The byte buffers are handed to the SDK as ref to their first element, so
                        // each must be large enough for what the SDK writes. nBaud is taken from
                        // m_iPort and passed as the port argument to every Syn_ call below.
                        xinzhongxin.IDCardData idcardnew = new xinzhongxin.IDCardData();
                        byte[] srtports = new byte[255];
                        byte[] pSAM_ID = new byte[4];
                        byte[] pBusinessEndTime = new byte[8];
                        byte[] pInitInfo = new byte[256];
                        int nActive;
                        int nRet;
                        int nBaud = Form1denglu.main.m_iPort;
                        // The previous photo is disposed before a new read. This releases the
                        // image, and with it the file that Image.FromFile below holds open.
                        if (pictureBox1.Image != null)
                        {
                            pictureBox1.Image.Dispose();
                            pictureBox1.Image = null;
                        }
                        // These calls set the SDK's photo path, photo naming and text output
                        // options before the port is opened. The numeric codes are passed through
                        // as written.
                        xinzhongxin.Syn_SetPhotoPath(1, ref srtports[0]);
                        nActive = 0;
                        xinzhongxin.Syn_SetPhotoType(0);
                        xinzhongxin.Syn_SetPhotoName(0);
                        xinzhongxin.Syn_SetSexType(1);
                        xinzhongxin.Syn_SetNationType(1);
                        xinzhongxin.Syn_SetBornType(1);
                        xinzhongxin.Syn_SetUserLifeBType(1);
                        xinzhongxin.Syn_SetUserLifeEType(1, 1);
                        // Syn_OpenPort returns 0 on success. Anything else shows the port-open
                        // failure message.
                        if (xinzhongxin.Syn_OpenPort(nBaud) == 0)
                        {
                            try
                            {
                            // If Syn_SetMaxRFByte does not return 0, nothing is read and no
                            // message is shown. The finally block still closes the port.
                            if (xinzhongxin.Syn_SetMaxRFByte(nBaud, 80, 0) == 0)
                            {
                                //寻找相应的卡。成功返回0；没卡返回1；失败返回2。
                                nRet = xinzhongxin.Syn_StartFindIDCard(nBaud, ref pSAM_ID[0], 0);
                                // Only the result of Syn_ReadFPMsg decides success. The results of
                                // the find and select calls are overwritten before they are
                                // checked.
                                nRet = xinzhongxin.Syn_SelectIDCard(nBaud, ref pBusinessEndTime[0], 0);
                                nRet = xinzhongxin.Syn_ReadFPMsg(nBaud, nActive, ref idcardnew, ref pInitInfo[0]);
                                // Return codes 0 and 1 are both accepted as a successful read, and
                                // anything else shows the read-error message.
                                if (nRet == 0 || nRet == 1)
                                {
                                    shenfenname = idcardnew.Name;
                                    gender = idcardnew.Sex;
                                    minzu = idcardnew.Nation;
                                    birthDay = idcardnew.Born;
                                    Address = idcardnew.Address;
                                    string str12 = idcardnew.IDCardNo;
                                    IDNumber = idcardnew.IDCardNo;
                                    qianfajiguan = idcardnew.GrantDept;
                                    photoAddress = idcardnew.PhotoFileName;

                                    // nActive is 0 and is passed by value, so this condition holds
                                    // and the photo file is loaded on every successful read.
                                    if (nActive == 0 || nActive == 1)
                                    {
                                        // Image.FromFile keeps the photo file open until aa is
                                        // disposed. That happens either at the next read, through
                                        // pictureBox1.Image, or in DisposeCard.
                                        aa = Image.FromFile(idcardnew.PhotoFileName);
                                        pictureBox1.Image = aa;
                                        pictureBox1.Visible = true;
                                    }
                                    // As in the other paths, an ID number of three characters or
                                    // fewer stops here after the holder fields have been stored.
                                    if (str12.Length > 3)
                                    {
                                        if (Address.Length > 15)
                                        {
                                            label15.Text = shenfenname + " " + Address.Substring(0, 15);
                                        }
                                        else
                                        {
                                            label15.Text = shenfenname + " " + Address;
                                        }
                                        label15.Visible = true;
                                        // For this reader the ID number itself is the card number
                                        // that is shown and looked up in chechehao.
                                        lab_kahao.Text = str12;
                                        try
                                        {
                                            string sqlch = "select chehao from chechehao where kahao='" + EscapeSql(lab_kahao.Text.Trim()) + "'";
                                            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlch);
                                            foreach (DataRow row in dt.Rows)
                                            {
                                                string cc = row["chehao"].ToString();
                                                if (Form1denglu.main.qiyongshengfenzimu == "1")
                                                {
                                                    chehaoBox.Text = cc.Substring(0, 1);
                                                    textBox3.Text = cc.Substring(1);
                                                }
                                                else
                                                {
                                                    textBox3.Text = cc;
                                                }
                                                if (textBox3.Text.Trim().Length > 1)
                                                {
                                                    shuaguozheng = true;
                                                    shuruchehao();
                                                }
                                            }
                                        }
                                        catch
                                        { }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("读取身份证信息错误!", "操作提示!");
                                }
                            }
                            }
                            finally
                            {
                                // The port is closed whenever it was opened, including when
                                // reading or the database lookup throws.
                                xinzhongxin.Syn_ClosePort(nBaud);
                            }
                        }
                        else
                        {
                            MessageBox.Show(" 打开端口失败!");
                        }
                    }
                    catch
                    { }
                }
                else if (Form1denglu.main.qiyongneidao == "55")//二代证读卡器
                {
                    try
                    {
                        Card2.PERSONINFOW personInfo = new Card2.PERSONINFOW();
                        // pictureBox1 is cleared before the bitmap is disposed, so the control is
                        // not left holding a disposed image.
                        if (image != null)
                        {
                            pictureBox1.Image = null;
                            image.Dispose();
                            image = null;
                        }
                        // Every read uses the same file in the temp folder. That is why the old
                        // bitmap must be disposed above: new Bitmap(path) keeps the file open
                        // while the bitmap lives.
                        string photoFileName = Path.GetTempPath() + "image.bmp";
                        // GetPersonMsgW returns 0 on success, fills personInfo and writes the
                        // photo to photoFileName. Any other value shows the read-failure message.
                        int result = Card2.GetPersonMsgW(ref personInfo, photoFileName);
                        if (0 == result)
                        {
                            // 显示图像
                            image = new Bitmap(photoFileName);
                            pictureBox1.Image = image;
                            pictureBox1.Visible = true;
                            shenfenname = personInfo.name;
                            gender = personInfo.sex;
                            qianfajiguan = personInfo.police;
                            minzu = personInfo.nation;
                            Address = personInfo.address;
                            birthDay = personInfo.birthday;
                            IDNumber = personInfo.cardId;
                            lab_kahao.Text = personInfo.cardId;
                            // photoAddress is later handed to the xianshishenfenzheng viewer and
                            // to yasuotupian when the card is saved.
                            photoAddress = photoFileName;
                            if (lab_kahao.Text.Trim().Length > 3)
                            {
                                if (Address.Length > 15)
                                {
                                    label15.Text = shenfenname + " " + Address.Substring(0, 15);
                                }
                                else
                                {
                                    label15.Text = shenfenname + " " + Address;
                                }
                                label15.Visible = true;
                                try
                                {
                                    string sqlch = "select chehao from chechehao where kahao='" + EscapeSql(lab_kahao.Text.Trim()) + "'";
                                    DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqlch);
                                    foreach (DataRow row in dt.Rows)
                                    {
                                        string cc = row["chehao"].ToString();
                                        if (Form1denglu.main.qiyongshengfenzimu == "1")
                                        {
                                            chehaoBox.Text = cc.Substring(0, 1);
                                            textBox3.Text = cc.Substring(1);
                                        }
                                        else
                                        {
                                            textBox3.Text = cc;
                                        }
                                        if (textBox3.Text.Trim().Length > 1)
                                        {
                                            shuaguozheng = true;
                                            shuruchehao();
                                        }
                                    }
                                }
                                catch
                                { }
                            }
                        }
                        else
                        {
                            MessageBox.Show("读取信息失败!", "操作提示!");
                        }
                    }
                    catch
                    { }
                }
            }
            catch { }
        }

        /// <summary>
        /// 释放读卡器
        /// </summary>
        private void DisposeCard()
        {
            // Releases whatever the configured reader type holds. For "33" the communication port
            // is closed, for "44" the loaded photo is disposed, and for "55" the photo is disposed
            // and the reader closed. showPicture is disposed for every reader type. Each release
            // sits in its own try, so one failure does not skip the rest.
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
                        if (aa != null)
                        {
                            aa.Dispose();
                        }
                    }
                    catch { }
                    
                }
                else if (Form1denglu.main.qiyongneidao == "55")
                {
                    try
                    {
                        if (image != null)
                        {
                            image.Dispose();//窗体信息关的时候释放图片
                        }
                    }
                    catch
                    { }
                    try
                    {
                        Card2.CloseCardReader();
                    }
                    catch
                    { }
                }
                if (showPicture != null)
                {
                    showPicture.Dispose();
                }
            }
            catch { }
        }

        /// <summary>
        /// Releasing the reader on FormClosing means the COM port or device handle and the locked
        /// photo files are freed whenever the form closes.
        /// </summary>
        private void Shougongludan_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                DisposeCard();
            }
            catch { }
        }

        /// <summary>
        /// Shows the holder's name and full address as a tooltip, but only when a photo is
        /// displayed, the reader type is one of the three ID-card types, and a name was read. A
        /// null shenfenname throws on Length and is swallowed, so then no tooltip is set.
        /// </summary>
        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if (pictureBox1.Image != null)
                {
                    if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55")
                    {
                        if (shenfenname.Length > 0)
                        {
                            string tips = "";
                            tips = "姓名:" + shenfenname + "\n住址: " + Address;
                            toolTip5.SetToolTip(pictureBox1, tips);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Resets the displayed card number and the holder's name and address. The image objects
        /// and photoAddress are left as they are.
        /// </summary>
        private void qingshenfenzheng()
        {
            pictureBox1.Visible = false;
            lab_kahao.Text = "";
            shenfenname = "";
            Address = "";
        }

        /// <summary>
        /// 压缩图片
        /// </summary>
        public void yasuotupian(String yuanlujing, String yasuolujing)
        {
            // Any existing output file is deleted first. If the save below then fails, no stale
            // image remains under that name.
            try
            {
                if (File.Exists(yasuolujing))
                {
                    File.Delete(yasuolujing);
                }
            }
            catch { }
            // Saves whatever image pictureBox1 currently shows, re-encoded as JPEG, to
            // yasuolujing. A null image or a missing folder throws and is silently ignored, so
            // callers must check that the file exists afterwards.
            try
            {
                // Through a stream: Image.Save(path) does not follow MONO_IOMAP
                using (FileStream fs = new FileStream(yasuolujing, FileMode.Create)) pictureBox1.Image.Save(fs, ImageFormat.Jpeg);
            }
            catch { }
        }

        /// <summary>
        /// 保存身份证卡号对应的车辆信息
        /// </summary>
        public void SaveCard(string cardID)
        {
            // The vehicle number that is built below is also used as the key when the photo is
            // attached to the new row.
            string chehao = "";
            try
            {
                // Nothing is saved for a card number of four characters or fewer after trimming,
                // or for a card number that already has a chechehao row.
                if (cardID.Trim().Length > 4)
                {
                    string existssys = "select count(*) from chechehao where kahao='" + EscapeSql(cardID) + "'";
                    int existsint = 0;
                    try
                    {
                        existsint = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, existssys));
                        if (existsint <= 0)
                        {
                            string liushuiSqlSelect = "select yucunliushui from liushuihao";
                            // Reads the stored serial counter. A null or non-numeric value throws,
                            // and the catch around this block ends the save before anything is
                            // written.
                            int jiajianliushui = int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, liushuiSqlSelect).ToString());
                            jiajianliushui = jiajianliushui + 1;
                            // The counter wraps once it reaches 99999. For example, a stored 99998
                            // becomes 99999 and is reset to 1, while a stored 41 simply becomes
                            // 42.
                            if (jiajianliushui == 99999)
                            {
                                jiajianliushui = 1;
                            }
                            string zzn = "";
                            // The serial label is the date in yy-MM-dd form, followed by the
                            // vehicle marker and the counter padded to five digits. For example,
                            // counter 42 ends in "00042".
                            zzn = DateTime.Now.ToString("yy-MM-dd") + "车辆 " + jiajianliushui.ToString().PadLeft(5, '0');
                            if (Form1denglu.main.qiyongshengfenzimu == "1")
                            {
                                // The vehicle number is built the same way it was split on
                                // reading: the chehaoBox prefix plus textBox3 in split mode,
                                // otherwise textBox3 alone.
                                chehao = chehaoBox.Text + textBox3.Text;
                            }
                            else
                            {
                                chehao = textBox3.Text;
                            }
                            string existssys22 = "select count(*) from chechehao where chehao='" + EscapeSql(chehao) + "'";
                            int existsint22 = 0;
                            try
                            {
                                // If the duplicate-vehicle count fails, existsint22 stays 0, and
                                // the insert below goes ahead.
                                existsint22 = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, existssys22));
                            }
                            catch { }
                            if (existsint22 <= 0)
                            {
                                // The 23 columns listed here match the 23 values appended below,
                                // position by position. Any column added or moved needs its value
                                // at the same place. The vehicle number fills both name and
                                // chehao, while zhenghao gets textBox3 without the prefix.
                                string insertInto = "INSERT INTO chechehao(name,leibie,beizhu,gongsi,diqu,chehao,liushuihao,";
                                insertInto += "pizhong,zhefangxishu,";
                                insertInto += "pinming,danwei,guige,bei1,bei2,bei3,";
                                insertInto += "pizhongshijian,pizhongsibang,zhenghao,bei4,bei5,kahao,xingming,dizhi)values(";
                                insertInto += "'" + EscapeSql(chehao) + "','常用车号','_','" + EscapeSql(Form1denglu.main.gongsi) + "','" + EscapeSql(Form1denglu.main.diqu) + "','" + EscapeSql(chehao)
                                + "','" + zzn + "','0','0',";
                                string pinming = EscapeSql(comboBox4.Text.Trim());
                                string danwei = EscapeSql(comboBox5.Text.Trim());
                                string guige = EscapeSql(comboBox6.Text.Trim());
                                string bei1 = EscapeSql(comboBox7.Text.Trim());
                                string bei2 = EscapeSql(comboBox8.Text.Trim());
                                string bei3 = EscapeSql(comboBox9.Text.Trim());
                                string bei4 = EscapeSql(comboBox10.Text.Trim());
                                string bei5 = EscapeSql(comboBox11.Text.Trim());
                                string dihao = EscapeSql(textBox3.Text);
                                insertInto += "'" + pinming + "','" + danwei + "','" + guige + "','" + bei1 + "','" + bei2 + "','" + bei3 + "',";
                                insertInto += "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + EscapeSql(Form1denglu.main.name) + "','" + dihao
                                + "','" + bei4 + "','" + bei5 + "','" + EscapeSql(cardID) + "','" + EscapeSql(shenfenname) + "','" + EscapeSql(Address) + "')";
                                try
                                {
                                    // If the insert fails, the method returns before the counter
                                    // is advanced. So the counter only moves for rows that were
                                    // actually written.
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, insertInto);
                                }
                                catch { return; }

                                // The counter is written back only after a successful insert, so
                                // the next saved card gets the next number.
                                string update = "UPDATE liushuihao set yucunliushui='" + jiajianliushui + "'";
                                try
                                {
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, update);
                                }
                                catch { }
                                try
                                {
                                    if (pictureBox1.Image != null)
                                    {
                                        // yasuotupian writes the displayed photo to this fixed
                                        // path under the startup folder. The file is then read
                                        // back as the bytes stored in the tupian column.
                                        string tupianlujingtupian = Application.StartupPath + @"\temp\tupain.jpg";
                                        yasuotupian(photoAddress, tupianlujingtupian);
                                        // A connection string naming the Jet OLE DB provider
                                        // selects the OleDb classes, and any other string is
                                        // treated as a SQL Server connection. Both branches run
                                        // the same UPDATE against the row that was just inserted,
                                        // matched by vehicle number.
                                        if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                                        {
                                            string insertsql = "UPDATE chechehao set tupian=@images where chehao='" + EscapeSql(chehao) + "'";
                                            byte[] picbuffer = new Byte[240];
                                            // If the JPEG was not written, the method returns. The
                                            // row and the counter are already saved, but no photo
                                            // is stored.
                                            if (File.Exists(tupianlujingtupian))
                                            {
                                                FileStream fsRead = File.OpenRead(tupianlujingtupian);
                                                picbuffer = new byte[fsRead.Length];
                                                // The buffer is sized to the file length and filled
                                                // with a single Read call before the stream is
                                                // closed.
                                                fsRead.Read(picbuffer, 0, picbuffer.Length);
                                                fsRead.Close();
                                            }
                                            else
                                            {
                                                return;
                                            }
                                            // OleDb binds parameters by position, so the single
                                            // @images placeholder receives the one parameter
                                            // added. The using block closes the connection after
                                            // the update.
                                            using (System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection
                                                    (Form1denglu.main.SQL))
                                            {
                                                connection.Open();
                                                System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand(insertsql, connection);
                                                command.Parameters.Add("@images", System.Data.SqlDbType.Image).Value
                                                    = picbuffer;
                                                command.ExecuteNonQuery();
                                            }
                                        }
                                        else
                                        {
                                            string insertsql = "UPDATE chechehao set tupian=@images where chehao='" + EscapeSql(chehao) + "'";
                                            byte[] picbuffer = new Byte[240];
                                            if (File.Exists(tupianlujingtupian))
                                            {
                                                FileStream fsRead = File.OpenRead(tupianlujingtupian);
                                                picbuffer = new byte[fsRead.Length];
                                                fsRead.Read(picbuffer, 0, picbuffer.Length);
                                                fsRead.Close();
                                            }
                                            else
                                            {
                                                return;
                                            }
                                            // Same photo update as the OleDb branch, through
                                            // SqlClient with a named @images parameter. The
                                            // connection is closed by the using block.
                                            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection
                                                    (Form1denglu.main.SQL))
                                            {
                                                connection.Open();
                                                    System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(insertsql, connection);
                                                    command.Parameters.Add("@images", System.Data.SqlDbType.Image).Value
                                                        = picbuffer;
                                                    command.ExecuteNonQuery();
                                            }
                                        }
                                    }
                                }
                                catch { }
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
        /// Opens the detail dialog with every holder field from the last read. This only happens
        /// when a photo is shown and a name exists, and the dialog is modal.
        /// </summary>
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (pictureBox1.Image != null)
                {
                    if (shenfenname.Length > 0)
                    {
                        xianshishenfenzheng x = new xianshishenfenzheng(shenfenname, gender, minzu, birthDay, Address,
                            IDNumber, qianfajiguan,photoAddress);
                        x.ShowDialog();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Editing comboBox11 recomputes the unit price through bei5butie.
        /// </summary>
        private void comboBox11_TextChanged(object sender, EventArgs e)
        {
            bei5butie();
        }

        private void bei5butie()
        {
            // Pricing only runs when bei5jin is exactly two characters long and a bei5 name is
            // chosen.
            if (Form1denglu.main.bei5jin.Length == 2 && comboBox11.Text.Trim().Length > 0)
            {
                try
                {
                    // The old price is kept so that shoufeipanduan only runs again when the price
                    // actually changes.
                    string ddd = textBox10.Text;
                    // The column order matters: row[0] and row[1] below read danjia and danjia2 by
                    // position, so reordering this select changes which prices are used.
                    string sql1 = "select danjia,danjia2,fengding,fengding2,maijinpizhong,teshudanjia1,maichupizhong,teshudanjia2 from bei5 where name = '" + EscapeSql(comboBox11.Text.Trim()) + "'";
                    System.Data.DataTable dt1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql1);
                    foreach (System.Data.DataRow row in dt1.Rows)
                    {
                        try
                        {
                            if (Form1denglu.main.bei5jin.Length == 2)
                            {
                                maijinpizhong = Convert.ToDouble(row["maijinpizhong"]);
                                teshudanjia1 = Convert.ToDouble(row["teshudanjia1"]);
                                maichupizhong = Convert.ToDouble(row["maichupizhong"]);
                                teshudanjia2 = Convert.ToDouble(row["teshudanjia2"]);
                                // An empty weight is set to "0" before the comparison. With a
                                // threshold of zero or more, an empty weight therefore gets the
                                // special price.
                                if (textBox7.Text.Trim().Length == 0)
                                {
                                    textBox7.Text = "0";
                                }
                                // When comboBox6 contains the buy character, a weight in textBox7
                                // at or below maijinpizhong gets teshudanjia1, and otherwise the
                                // normal danjia. For example, with a threshold of 500, a weight of
                                // 300 gets the special price and 600 gets danjia. A weight that
                                // cannot be parsed falls back to danjia.
                                if (comboBox6.Text.Contains("买"))
                                {
                                    try
                                    {
                                        if (Convert.ToDouble(textBox7.Text) <= maijinpizhong)
                                        {
                                            textBox10.Text = teshudanjia1.ToString();
                                        }
                                        else
                                        {
                                            textBox10.Text = row[0].ToString();
                                        }
                                    }
                                    catch
                                    {
                                        textBox10.Text = row[0].ToString();
                                    }
                                }
                                else if (comboBox6.Text.Contains("卖"))
                                {
                                    try
                                    {
                                        if (Convert.ToDouble(textBox7.Text) <= maichupizhong)
                                        {
                                            textBox10.Text = teshudanjia2.ToString();
                                        }
                                        else
                                        {
                                            textBox10.Text = row[1].ToString();
                                        }
                                    }
                                    catch
                                    {
                                        textBox10.Text = row[1].ToString();
                                    }
                                }
                                else
                                {
                                    textBox10.Text = "0";
                                }
                                // The cap values fengding and fengding2 are only loaded when
                                // fajianbaocun is "11". Otherwise they keep their previous values.
                                if (Form1denglu.main.fajianbaocun == "11")
                                {
                                    fengding = Convert.ToDouble(row["fengding"].ToString());
                                    fengding2 = Convert.ToDouble(row["fengding2"].ToString());
                                }
                            }
                        }
                        catch { }
                    }
                    // With several rows of the same name, the last row's price stands before this
                    // comparison.
                    if (ddd != textBox10.Text)
                    {
                        shoufeipanduan();
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Copies the selected value into the price box, then stores it as dangqianbili and
        /// recomputes the fee. A non-numeric value throws after the price box has already changed,
        /// so shoufeipanduan is skipped.
        /// </summary>
        private void comboBox15_TextChanged(object sender, EventArgs e)
        {
            try
            {
                textBox10.Text = comboBox15.Text;
                if (comboBox15.Text.Length > 0)
                {
                    dangqianbili = Convert.ToDouble(comboBox15.Text);
                }
                shoufeipanduan();
            }
            catch { }
        }

        private void textBox55_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // A space is swallowed outright. The other keys are then decided by their
                // character codes.
                if (e.KeyChar == ' ')
                {
                    e.Handled = true;
                    return;
                }

                //只允许输入数字
                e.Handled = (e.KeyChar < 48 || e.KeyChar > 57);

                //允许输入'.'和退格
                if (e.KeyChar == 46 || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// A field showing "0" is emptied on click only while button5 or button4 is enabled, so a
        /// new value can be typed without deleting the zero first.
        /// </summary>
        private void textBox55_MouseClick(object sender, MouseEventArgs e)
        {
            textBox55.ImeMode = ImeMode.Hangul;
            if (textBox55.Text.Trim() == "0")
            {
                if (button5.Enabled || button4.Enabled)
                {
                    textBox55.Text = "";
                }
            }
        }

        private void textBox55_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //只允许输入数值
                TextBox tb = (TextBox)sender;
                float n;
                // Text that does not parse as a float is cleared, and so is text longer than one
                // character that starts with a dot. For example, "1.2.3" and ".5" are both
                // cleared, while "1.5" stays.
                if (!float.TryParse(tb.Text, out n) || (tb.Text.Trim().Length > 1 && tb.Text[0] == '.'))
                {
                    tb.Text = "";
                }
            }
            catch { }
        }

        /// <summary>
        /// Same numeric filter as textBox55, followed by a recomputation of the total from this
        /// field.
        /// </summary>
        private void textBox49_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //只允许输入数值
                TextBox tb = (TextBox)sender;
                float n;
                if (!float.TryParse(tb.Text, out n) || (tb.Text.Trim().Length > 1 && tb.Text[0] == '.'))
                {
                    tb.Text = "";
                }
                jisuanhejijine();
            }
            catch { }
        }

        private void jisuanhejijine()
        {
            try
            {
                // Only with erliannei "11", a positive textBox49 is added to textBox13 and the sum
                // is written with two decimals. For example, 120.5 plus 30 gives "150.50". An
                // empty or non-positive textBox49 copies textBox13 unchanged. A value that cannot
                // be parsed is swallowed and leaves textBox55 as it was.
                if (Form1denglu.main.erliannei == "11")
                {
                    if (textBox49.Text.Trim().Length > 0 && double.Parse(textBox49.Text)>0)
                    {
                        double dd = double.Parse(textBox13.Text) + double.Parse(textBox49.Text);
                        // Setting textBox55 fires its TextChanged filter, so the result must stay
                        // a parseable number.
                        textBox55.Text = dd.ToString("f2");
                    }
                    else
                    {
                        textBox55.Text = textBox13.Text;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Same key filter as textBox55, except that the minus sign (45) is also allowed here, so
        /// negative values can be entered.
        /// </summary>
        private void textBox5_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == ' ')
                {
                    e.Handled = true;
                    return;
                }
                //只允许输入数字
                e.Handled = (e.KeyChar < 48 || e.KeyChar > 57);
                //允许输入'.'、退格和'-'
                if (e.KeyChar == 46 || e.KeyChar == 8 || e.KeyChar == 45)
                {
                    e.Handled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same key filter as textBox55: digits, the dot and backspace pass, and a space is
        /// swallowed.
        /// </summary>
        private void textBox57_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == ' ')
                {
                    e.Handled = true;
                    return;
                }
                //只允许输入数字
                e.Handled = (e.KeyChar < 48 || e.KeyChar > 57);

                //允许输入'.'和退格
                if (e.KeyChar == 46 || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
            }
            catch { }
        }

        private void textBox57_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox57.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox57.Text = "";
                    }
                }
                textBox57.ImeMode = ImeMode.Hangul;
            }
            catch { }
        }

        private void textBox48_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox48.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox48.Text = "";
                    }
                }
                textBox48.ImeMode = ImeMode.Hangul;
            }
            catch { }
        }

        /// <summary>
        /// Recomputes freight on every key release, then applies yunfeizhekou using textBox49.
        /// There is no try block here, so double.Parse throws FormatException if textBox49 is empty
        /// or not numeric.
        /// </summary>
        private void textBox57_KeyUp(object sender, KeyEventArgs e)
        {
            jiesuanyunfei();
            yunfeizhekou(double.Parse(textBox49.Text));
        }

        private void textBox46_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox46.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox46.Text = "";
                    }
                }
                textBox46.ImeMode = ImeMode.Hangul;
            }
            catch { }
        }

        /// <summary>
        /// The designer's components container is disposed only on an explicit dispose. The base
        /// class Dispose runs in both cases.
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
