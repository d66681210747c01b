/*
 * Reads a card through one of four reader kinds, chosen by the shared setting
 * Form1denglu.main.qiyongneidao, and uses the card to fill this form's identity fields, then find
 * the vehicle plate for that card in the chechehao table. button23_Click is the entry point. Each
 * branch stores the card or ID number in CardNumberLabel and looks it up as kahao. Each row found
 * is split into the plate boxes and handed to shuruchehao. Fields set by a read (shenfenname,
 * Address, IDNumber, photoAddress and the rest) are later read by the tooltip, the double-click
 * detail dialog and SaveCard, which registers an unknown card with a generated serial and an
 * optional photo blob. DisposeCard, run on FormClosing, releases reader and image resources for
 * the same setting, and bei5butie, CalculateVegetableFreight and dgvInfo_CellPainting handle unit
 * price, freight band and row numbers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Ellanor123 : ImeForm
    {


        #region 读取身份证

        #region 读取身份证---
        /// <summary>
        /// Branches on qiyongneidao: "22", "33", "44" and "55" each drive a different reader API,
        /// and any other value does nothing. Every branch swallows its exceptions, so a failure
        /// part-way through leaves the form as far as it got and shows no message.
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {

            try
            {
                // Before reading, the photo is hidden and the plate box and card label are
                // emptied, so a failed read never leaves the previous card's data on screen.
                if (Form1denglu.main.qiyongneidao == "22")
                {
                    pictureBox2.Visible = false;
                    textBox3.Text = "";
                    qingchu();
                    CardNumberLabel.Text = string.Empty;//卡号
                    mycard f = new mycard();
                    string rr = f.Connect();
                    // Connect reports success with the string "11". Any other value falls through
                    // to the port-failure message further down.
                    if (rr == "11")
                    {
                        // SeekCard must return exactly "success". Any other result releases the
                        // reader and shows the card-placement message.
                        string rrr = f.SeekCard();

                        if (rrr == "success")
                        {
                            // The data block read is the first block of the configured sector: for
                            // shanqu 3, qu is 3 * 4 = 12, so block 12 is read after authenticating
                            // that sector with keyA.
                            f.Auth(Form1denglu.main.keyA, Form1denglu.main.shanqu);
                            int qu = Form1denglu.main.shanqu * 4;
                            string m1 = f.ReadData(qu);
                            string m1miyao = Form1denglu.main.M1miyao;
                            // The block content is decrypted with the configured M1miyao key. A
                            // registered card's plaintext starts with "AA" and carries the card
                            // number in the next 18 characters.
                            string jiemi = f.jiemishuju(m1miyao, m1);
                            // The reader is beeped, disconnected and reset before the content is
                            // checked, so it is released whether or not the card turns out to be
                            // registered.
                            f.Beep();
                            f.Disconnect();
                            f.rest();
                            // A plaintext shorter than 20 characters makes one of the Substring
                            // calls throw. The outer catch then ends the handler with no message.
                            if (jiemi.Substring(0, 2) != "AA")
                            {
                                MessageBox.Show("请先录入卡号,车号,客户信息 [系统维护][车辆信息]", "此卡未登记!!!请点 车号 右侧的 [√] 录入 ");
                                return;

                            }
                            // Takes characters 2 to 19 as the card number: for "AA" followed by 18
                            // digits, the label shows just those 18 digits.
                            CardNumberLabel.Text = jiemi.Substring(2, 18); ;

                            if (CardNumberLabel.Text.Trim().Length > 0)
                            {
                                try
                                {
                                    // Looks up every plate registered to this card number, which
                                    // is passed through EscapeSql before being placed in the
                                    // quoted literal.
                                    string str = "select chehao from chechehao where kahao='" + EscapeSql(CardNumberLabel.Text.Trim()) + "'";
                                    var dtn = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str);
                                    // Each matching row overwrites the plate boxes and calls
                                    // shuruchehao again, so with several rows the last one stays
                                    // on screen.
                                    foreach (DataRow dr7 in dtn.Rows)
                                    {
                                        string mmm = dr7["chehao"].ToString();
                                        // When qiyongshengfenzimu is "1", the stored plate is
                                        // split after its first character: "A12345" puts "A" in
                                        // chehaoBox and "12345" in textBox3. An empty plate throws
                                        // here and is swallowed by the catch around the loop.
                                        if (Form1denglu.main.qiyongshengfenzimu == "1")
                                        {
                                            chehaoBox.Text = mmm.Substring(0, 1);
                                            textBox3.Text = mmm.Substring(1);
                                        }
                                        else
                                        {
                                            textBox3.Text = mmm;
                                        }
                                        // A plate part of one character or less is shown but not
                                        // passed on to shuruchehao.
                                        if (textBox3.Text.Trim().Length > 1)
                                        {
                                            shuruchehao();
                                        }
                                    }
                                }
                                catch
                                {

                                }

                            }
                            // Returns after a successful seek so the failure cleanup and message
                            // below run only when SeekCard did not succeed.
                            return;
                        }
                        // The reader is closed in its own try so that a close error cannot stop
                        // the failure message from showing.
                        try
                        {
                            f.Disconnect();
                            f.rest();
                        }
                        catch
                        {
                        }
                        MessageBox.Show("寻卡失败!请检查M1卡放置位置!", "操作提示!");
                        textBox3.Text = "";
                        return;
                    }
                    // Reached when Connect did not return "11". The same best-effort cleanup runs
                    // before the connection message.
                    try
                    {
                        textBox3.Text = "";
                        f.Disconnect();
                        f.rest();
                    }
                    catch
                    {
                    }
                    MessageBox.Show("初始化端口失败!请检查读卡器连接后重试!或者关机再重启?", "操作提示!请检查读卡器连接!");
                }
                else if (Form1denglu.main.qiyongneidao == "33")
                {
                    try
                    {
                        // This branch reads only when iRetCOM or iRetUSB has been set to 1; both
                        // flags live on Form1denglu.main. Otherwise it shows the initialisation
                        // failure.
                        if ((Form1denglu.main.iRetCOM == 1) || (Form1denglu.main.iRetUSB == 1))
                        {
                            int iCVRAuthenticateState;
                            // CVR_Authenticate must return 1 before content is read; any other
                            // value shows the no-card message.
                            iCVRAuthenticateState = CVRSDK.CVR_Authenticate();
                            if (iCVRAuthenticateState == 1)
                            {
                                // Only a return of 1 from CVR_Read_Content counts as a read;
                                // huashiFillData then copies the fields into this form.
                                int ret = CVRSDK.CVR_Read_Content(4);
                                if (ret == 1)
                                {
                                    huashiFillData();
                                    // The card number must be longer than 3 characters after
                                    // trimming before the summary label and the plate lookup are
                                    // used.
                                    if (CardNumberLabel.Text.Trim().Length > 3)
                                    {
                                        // The summary label holds the name and at most the first
                                        // 15 characters of the address: a 20-character address is
                                        // cut to 15, a 10-character one is shown whole.
                                        if (Address.Length > 15)
                                        {
                                            label8.Text = shenfenname + " " + Address.Substring(0, 15);
                                        }
                                        else
                                        {
                                            label8.Text = shenfenname + " " + Address;
                                        }
                                        this.label8.Visible = true;
                                        try
                                        {
                                            string str = "select chehao from chechehao where kahao='" + EscapeSql(CardNumberLabel.Text.Trim()) + "'";
                                            var dtn = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str);
                                            foreach (DataRow dr7 in dtn.Rows)
                                            {
                                                string mmm = dr7["chehao"].ToString();
                                                if (Form1denglu.main.qiyongshengfenzimu == "1")
                                                {
                                                    chehaoBox.Text = mmm.Substring(0, 1);
                                                    textBox3.Text = mmm.Substring(1);
                                                }
                                                else
                                                {
                                                    textBox3.Text = mmm;
                                                }
                                                if (textBox3.Text.Trim().Length > 1)
                                                {
                                                    // shuaguozheng is set before shuruchehao in the
                                                    // ID-card branches; the "22" branch does not set it.
                                                    shuaguozheng = true;
                                                    shuruchehao();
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
                    catch
                    {

                    }
                }
                else if (Form1denglu.main.qiyongneidao == "44")
                {
                    // The reader calls take the first element of each byte array by ref, so the
                    // native side writes into the array from that element.
                    try
                    {
                        // 机器端口序号
                        xinzhongxin.IDCardData m_IDCardData = new xinzhongxin.IDCardData();
                        Byte[] m_byTmp = new Byte[255];
                        Byte[] m_FndResp = new Byte[4];
                        Byte[] m_SelResp = new Byte[8];
                        Byte[] m_FPMsg = new Byte[0xFF + 1];
                        int m_iPort = Form1denglu.main.m_iPort;

                        // The previous photo is disposed and cleared first, so pictureBox2 never
                        // points at a disposed image and the earlier file is released.
                        if (pictureBox2.Image != null)
                        {
                            pictureBox2.Image.Dispose();
                            pictureBox2.Image = null;

                        }
                        int iRet;
                        // These configuration calls set photo path, format and text formats before
                        // the port is opened; each result is overwritten by the next call.
                        int iTmp = xinzhongxin.Syn_SetPhotoPath(1, ref m_byTmp[0]);
                        int nPhotoType = 0;//返回图片参数
                        iTmp = xinzhongxin.Syn_SetPhotoType(0);//打开文件类型为bmp格式           
                        iTmp = xinzhongxin.Syn_SetPhotoName(0);//文件名为身份证姓名+身份证号
                        iTmp = xinzhongxin.Syn_SetSexType(1);//性别格式
                        iTmp = xinzhongxin.Syn_SetNationType(1);//民族格式
                        iTmp = xinzhongxin.Syn_SetBornType(1);//出生格式
                        iTmp = xinzhongxin.Syn_SetUserLifeBType(1);//有效期起始日期格式
                        iTmp = xinzhongxin.Syn_SetUserLifeEType(1, 1);//有效期结束日期格式

                        // Syn_OpenPort reports success with 0. Once the port is open, the finally
                        // below closes it whatever happens inside.
                        iTmp = xinzhongxin.Syn_OpenPort(m_iPort);
                        if (iTmp == 0)
                        {
                            try
                            {
                            // Only when the RF setting call returns 0 does the card search run;
                            // otherwise the port is just closed with no message.
                            iTmp = xinzhongxin.Syn_SetMaxRFByte(m_iPort, 0x50, 0);
                            if (iTmp == 0)
                            {
                                // Find and select are called in this order before reading. Their
                                // results are assigned to iTmp, and only the ReadFPMsg result iRet
                                // decides what happens next.
                                iTmp = xinzhongxin.Syn_StartFindIDCard(m_iPort, ref m_FndResp[0], 0);
                                iTmp = xinzhongxin.Syn_SelectIDCard(m_iPort, ref m_SelResp[0], 0);
                                //单模块读卡
                                iRet = xinzhongxin.Syn_ReadFPMsg(m_iPort, 0, ref m_IDCardData, ref m_FPMsg[0]);
                                // Both 0 and 1 from Syn_ReadFPMsg are treated as a successful
                                // read.
                                if (iRet == 0 || iRet == 1)
                                {

                                    // These copy the returned IDCardData values into the form
                                    // fields that the tooltip, detail dialog and SaveCard use
                                    // later.
                                    shenfenname = m_IDCardData.Name;
                                    gender = m_IDCardData.Sex;
                                    minzu = m_IDCardData.Nation;
                                    birthDay = m_IDCardData.Born;
                                    Address = m_IDCardData.Address;
                                    string id = m_IDCardData.IDCardNo;
                                    IDNumber = m_IDCardData.IDCardNo;
                                    qianfajiguan = m_IDCardData.GrantDept;


                                    photoAddress = m_IDCardData.PhotoFileName;
                                    // nPhotoType is set to 0 above and not changed, so this block
                                    // runs on every successful read.
                                    if (nPhotoType == 0 || nPhotoType == 1)
                                    {
                                        // Image.FromFile keeps the photo file open until the image
                                        // is disposed; DisposeCard and the next read dispose
                                        // PhotoImage.
                                        PhotoImage = System.Drawing.Image.FromFile(m_IDCardData.PhotoFileName);
                                        pictureBox2.Image = PhotoImage;
                                        pictureBox2.Visible = true;

                                    }
                                    // Requires an ID number longer than 3 characters, like the
                                    // other branches, before filling the label and looking up the
                                    // plate.
                                    if (id.Length > 3)
                                    {
                                        if (Address.Length > 15)
                                        {
                                            label8.Text = shenfenname + " " + Address.Substring(0, 15);
                                        }
                                        else
                                        {
                                            label8.Text = shenfenname + " " + Address;
                                        }
                                        this.label8.Visible = true;
                                        // The ID number becomes the card number, so chechehao is
                                        // searched by kahao equal to the ID number.
                                        CardNumberLabel.Text = id;
                                        try
                                        {
                                            string str = "select chehao from chechehao where kahao='" + EscapeSql(CardNumberLabel.Text.Trim()) + "'";
                                            var dtn = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str);
                                            foreach (DataRow dr7 in dtn.Rows)
                                            {
                                                string mmm = dr7["chehao"].ToString();
                                                if (Form1denglu.main.qiyongshengfenzimu == "1")
                                                {
                                                    chehaoBox.Text = mmm.Substring(0, 1);
                                                    textBox3.Text = mmm.Substring(1);
                                                }
                                                else
                                                {
                                                    textBox3.Text = mmm;
                                                }
                                                if (textBox3.Text.Trim().Length > 1)
                                                {
                                                    shuaguozheng = true;
                                                    shuruchehao();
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
                                    MessageBox.Show("读取身份证信息错误!", "操作提示!");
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
                            MessageBox.Show(" 打开端口失败!");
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
                        // GetPersonMsgW fills the struct and writes the photo to image.bmp in the
                        // temp folder; a return of 0 means success.
                        Card2.PERSONINFOW mPersonInfo = new Card2.PERSONINFOW();
                        // The bitmap from the last read holds image.bmp open, so it is detached
                        // from the picture box and disposed before the reader writes the file
                        // again.
                        if (this.image != null)
                        {
                            pictureBox2.Image = null;
                            image.Dispose();//先释放之前的图片资源，再更改内存块的地址
                            image = null;
                        }

                        string tupianlujing = System.IO.Path.GetTempPath() + "image.bmp";
                        int ret = Card2.GetPersonMsgW(ref mPersonInfo, tupianlujing);
                        if (ret == 0)
                        {
                            // The photo is loaded from the file just written, and the same path is
                            // kept in photoAddress for the detail dialog.
                            image = new Bitmap(tupianlujing);

                            pictureBox2.Image = image;
                            pictureBox2.Visible = true;
                            shenfenname = mPersonInfo.name;
                            gender = mPersonInfo.sex;
                            qianfajiguan = mPersonInfo.police;
                            minzu = mPersonInfo.nation;
                            Address = mPersonInfo.address;
                            birthDay = mPersonInfo.birthday;
                            IDNumber = mPersonInfo.cardId;
                            CardNumberLabel.Text = mPersonInfo.cardId;

                            photoAddress = tupianlujing;
                            // Same rule as the other ID branches: more than 3 characters of card
                            // number, a 15-character address cut in the label, then the plate
                            // lookup.
                            if (CardNumberLabel.Text.Trim().Length > 3)
                            {
                                if (Address.Length > 15)
                                {
                                    label8.Text = shenfenname + " " + Address.Substring(0, 15);
                                }
                                else
                                {
                                    label8.Text = shenfenname + " " + Address;
                                }
                                this.label8.Visible = true;
                                try
                                {
                                    string str = "select chehao from chechehao where kahao='" + EscapeSql(CardNumberLabel.Text.Trim()) + "'";
                                    var dtn = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str);
                                    foreach (DataRow dr7 in dtn.Rows)
                                    {
                                        string mmm = dr7["chehao"].ToString();
                                        if (Form1denglu.main.qiyongshengfenzimu == "1")
                                        {
                                            chehaoBox.Text = mmm.Substring(0, 1);
                                            textBox3.Text = mmm.Substring(1);
                                        }
                                        else
                                        {
                                            textBox3.Text = mmm;
                                        }
                                        if (textBox3.Text.Trim().Length > 1)
                                        {
                                            shuaguozheng = true;
                                            shuruchehao();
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
                            MessageBox.Show("读取信息失败!", "操作提示!");
                        }
                    }
                    catch
                    {
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, for example a'b
        /// becomes a''b; null gives an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Releases what the active reader kind opened, keyed by the same qiyongneidao value as the
        /// read, and then disposes showPicture whatever the setting.
        /// </summary>
        private void DisposeCard()
        {
            try
            {
                if (Form1denglu.main.qiyongneidao == "33")
                {
                    // The "33" reader keeps its communication port open between reads, so it is
                    // closed only here.
                    CVRSDK.CVR_CloseComm();
                }
                else if (Form1denglu.main.qiyongneidao == "44")
                {
                    try
                    {
                        // The "44" path closes its port after each read, so only the last photo
                        // needs disposing.
                        if (PhotoImage != null)
                            PhotoImage.Dispose();
                    }
                    catch
                    {

                    }
                }
                else if (Form1denglu.main.qiyongneidao == "55")
                {
                    try
                    {
                        // The "55" path releases the last bitmap and then the reader. Each step
                        // has its own try so that one failing does not skip the other.
                        if (this.image != null)
                        {
                            image.Dispose();//释放图片资源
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
                if (showPicture != null)
                {
                    showPicture.Dispose();
                }

            }
            catch
            {

            }
        }
        /// <summary>
        /// Runs the reader and image cleanup when the form closes.
        /// </summary>
        private void Ellanor_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                DisposeCard();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Shows name and full address as a tooltip, but only for the ID-card reader kinds, once a
        /// photo is shown and a name has been read.
        /// </summary>
        private void pictureBox2_MouseHover(object _sender, EventArgs _e)
        {
            try
            {
                if (pictureBox2.Image != null)
                {
                    if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55")
                    {
                        if (shenfenname.Length > 0)
                        {
                            string ss = "";
                            ss = "姓名:" + shenfenname + "\n住址: " + Address;
                            toolTip1.SetToolTip(this.pictureBox2, ss);
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Pulls each field for the "33" reader from CVRSDK into its own byte buffer, then decodes
        /// each buffer as GB2312, strips NUL padding and trims it. nnLength is passed by reference
        /// and is set again before every call.
        /// </summary>
        public void huashiFillData()
        {
            try
            {
                Byte[] m_Name = new Byte[LOCALE_STIME];
                int nnLength = LOCALE_STIME;
                CVRSDK.GetPeopleName(ref m_Name[0], ref nnLength);

                // The ID code buffer is 36 bytes and its length is passed as 36.
                Byte[] m_IDcode = new Byte[36];
                nnLength = 36;
                CVRSDK.GetPeopleIDCode(ref m_IDcode[0], ref nnLength);

                Byte[] m_Nation = new Byte[LOCALE_STIME];
                // The nation and sex getters are passed a length of 3, smaller than their buffers.
                nnLength = 3;
                CVRSDK.GetPeopleNation(ref m_Nation[0], ref nnLength);

                Byte[] m_UserLifeBegin = new Byte[LOCALE_STIME];
                nnLength = 16;
                CVRSDK.GetStartDate(ref m_UserLifeBegin[0], ref nnLength);

                Byte[] m_Born = new Byte[LOCALE_STIME];
                nnLength = 16;
                CVRSDK.GetPeopleBirthday(ref m_Born[0], ref nnLength);

                // The address gets a 70-byte buffer and length rather than LOCALE_STIME.
                Byte[] m_Address = new Byte[70];
                nnLength = 70;
                CVRSDK.GetPeopleAddress(ref m_Address[0], ref nnLength);

                Byte[] m_UserLifeEnd = new Byte[LOCALE_STIME];
                nnLength = 16;
                CVRSDK.GetEndDate(ref m_UserLifeEnd[0], ref nnLength);


                Byte[] p_DepartMent = new Byte[LOCALE_STIME];
                nnLength = LOCALE_STIME;
                CVRSDK.GetDepartment(ref p_DepartMent[0], ref nnLength);

                Byte[] m_Sex = new Byte[LOCALE_STIME];
                nnLength = 3;
                CVRSDK.GetPeopleSex(ref m_Sex[0], ref nnLength);

                Byte[] m_SamID = new Byte[LOCALE_SLONGDATE];
                CVRSDK.CVR_GetSAMID(ref m_SamID[0]);

                // The ID code is decoded twice, once for CardNumberLabel and once for IDNumber, so
                // both hold the same text.
                CardNumberLabel.Text = (Encoding.GetEncoding("GB2312").GetString(m_IDcode).ToString()).Replace("\0", "").Trim();
                // The photo for this reader is loaded from help\huashi\zp.bmp under the startup
                // folder through ImageLocation, and that same path is kept as photoAddress.
                pictureBox2.ImageLocation = Application.StartupPath + "\\help\\huashi\\zp.bmp";
                pictureBox2.Visible = true;
                shenfenname = (Encoding.GetEncoding("GB2312").GetString(m_Name).ToString()).Replace("\0", "").Trim();
                Address = (Encoding.GetEncoding("GB2312").GetString(m_Address).ToString()).Replace("\0", "").Trim();
                IDNumber = (Encoding.GetEncoding("GB2312").GetString(m_IDcode).ToString()).Replace("\0", "").Trim();

                gender = (Encoding.GetEncoding("GB2312").GetString(m_Sex).ToString()).Replace("\0", "").Trim();
                birthDay = (Encoding.GetEncoding("GB2312").GetString(m_Born).ToString()).Replace("\0", "").Trim();
                qianfajiguan = (Encoding.GetEncoding("GB2312").GetString(p_DepartMent).ToString()).Replace("\0", "").Trim();
                minzu = (Encoding.GetEncoding("GB2312").GetString(m_Nation).ToString()).Replace("\0", "").Trim();
                photoAddress = Application.StartupPath + "\\help\\huashi\\zp.bmp";
            }
            catch
            { }
        }
        /// <summary>
        /// Opens the detail dialog with all stored identity fields and the photo path, but only
        /// after a read has produced both a photo and a name.
        /// </summary>
        private void pictureBox2_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (pictureBox2.Image != null && shenfenname.Length > 0)
                {
                    xianshishenfenzheng xianshi = new xianshishenfenzheng(shenfenname, gender, minzu, birthDay, Address, IDNumber, qianfajiguan, photoAddress);
                    xianshi.ShowDialog();
                }
            }
            catch { }
        }

        /// <summary>
        /// Deletes any old target file, then writes the picture box's current image to the target
        /// path as JPEG. The image saved is the one in pictureBox2.Image. Both steps swallow
        /// errors, so the caller has to check that the file exists.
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
            catch { }
            try
            {
                pictureBox2.Image.Save(yasuolujing, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            catch { }
        }
        /// <summary>
        /// Registers a card only when its trimmed ID is longer than 4 characters and no chechehao
        /// row has it as kahao; a known card does nothing.
        /// </summary>
        public void SaveCard(string cardID)
        {
            try
            {
                if (cardID.Trim().Length > 4)
                {
                    string str_names = "";
                    string ss = "select count(*) from chechehao where kahao='" + EscapeSql(cardID) + "'";
                    int v_return = 0;


                    try
                    {
                        v_return = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, ss));
                        if (v_return <= 0)
                        {
                            // The serial is the stored yucunliushui plus one, wrapping at 99999: a
                            // stored 41 gives 42, shown as the yy-MM-dd date, the word 车辆 and
                            // 00042; a stored 99998 gives 99999, which becomes 1.
                            string ll = "select yucunliushui from liushuihao";
                            int xx = int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, ll).ToString()) + 1;
                            if (xx == 99999)
                            {
                                xx = 1;
                            }
                            string liushuihao = DateTime.Now.ToString("yy-MM-dd") + "车辆 " + xx.ToString().PadLeft(5, '0');

                            // The plate is put together the same way the read splits it: with
                            // qiyongshengfenzimu "1" the prefix box and textBox3 are joined.
                            if (Form1denglu.main.qiyongshengfenzimu == "1")
                            {
                                str_names = chehaoBox.Text + textBox3.Text;
                            }
                            else
                            {
                                str_names = textBox3.Text;
                            }
                            // If the plate count query fails, v_returns stays 0 and the insert is
                            // still tried.
                            string sss = "select count(*) from chechehao where chehao='" + EscapeSql(str_names) + "'";
                            int v_returns = 0;
                            try
                            {
                                v_returns = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sss));
                            }
                            catch { }

                            // Inserts only when the plate is not yet registered; a plate already
                            // present leaves the table untouched.
                            if (v_returns <= 0)
                            {
                                // The column list and the value list are built in matching order
                                // across several concatenations, so a column added here needs its
                                // value at the same position below.
                                string s = "INSERT INTO chechehao(name,leibie,beizhu,gongsi,diqu,chehao,liushuihao,";
                                s += "pizhong,zhefangxishu,";
                                s += "pinming,danwei,guige,bei1,bei2,bei3,";
                                s += "pizhongshijian,pizhongsibang,zhenghao,bei4,bei5,kahao,xingming,dizhi)values(";
                                // The plate fills both name and chehao. The category is the fixed
                                // 常用车号 and the remark is "_", with company and region from the
                                // shared settings. pizhong and zhefangxishu start as '0'.
                                s += "'" + EscapeSql(str_names) + "','常用车号','_','" + EscapeSql(Form1denglu.main.gongsi) + "','" + EscapeSql(Form1denglu.main.diqu) + "','" + EscapeSql(str_names) + "','" + liushuihao + "','0','0',";
                                string dingdianxinghao = comboBox2.Text.Trim();
                                string leixing = comboBox3.Text.Trim();
                                string ms = comboBox4.Text.Trim();
                                string caiji = comboBox5.Text.Trim();
                                string gengxinmima = comboBox6.Text.Trim();
                                string beihuovueshu = comboBox7.Text.Trim();
                                string beichezhunhao = "";
                                string nhaoma = "";

                                string nzhenghao = textBox3.Text;
                                // The six combo box values fill pinming, danwei, guige, bei1, bei2
                                // and bei3 in that order.
                                s += "'" + EscapeSql(dingdianxinghao) + "','" + EscapeSql(leixing) + "','" + EscapeSql(ms) + "','" + EscapeSql(caiji) + "','" + EscapeSql(gengxinmima) + "','" + EscapeSql(beihuovueshu) + "',";
                                // Then come the time stamp, the operator name, textBox3 as
                                // zhenghao, two empty fields, the card ID, the cardholder name and
                                // the address.
                                s += "'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + EscapeSql(Form1denglu.main.name) + "','" + EscapeSql(nzhenghao) + "','" + beichezhunhao + "','" + nhaoma + "','" + EscapeSql(cardID) + "','" + EscapeSql(shenfenname) + "','" + EscapeSql(Address) + "')";
                                try
                                {
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, s);
                                }
                                catch
                                {
                                    // A failed insert returns at once, so neither the serial
                                    // counter nor the photo is written.
                                    return;
                                }
                                // The counter is written back only after the insert succeeds. It
                                // is not advanced when the plate already exists.
                                string jj = "UPDATE liushuihao set yucunliushui='" + xx + "'";
                                try
                                {
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, jj);
                                }
                                catch
                                {

                                }
                                // The photo is stored only when a picture is shown and bei6jin is
                                // not "11"; it is first saved as temp\tupain.jpg under the startup
                                // folder.
                                if (pictureBox2.Image != null)
                                {
                                    if (Form1denglu.main.bei6jin != "11")
                                    {
                                        string xiaoci = Application.StartupPath + "\\temp\\tupain.jpg";
                                        yasuotupian(photoAddress, xiaoci);
                                        byte[] content;
                                        // A connection string with the Jet OLE DB provider is
                                        // written through OleDb; any other is treated as SQL
                                        // Server. Both paths update the tupian column of the row
                                        // with this plate.
                                        if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                                        {
                                            string sql = "UPDATE chechehao set tupian=@images where chehao='" + EscapeSql(str_names) + "'";
                                            content = new byte[240];
                                            // If the JPEG was not written, the method returns and
                                            // the row stays without a photo.
                                            if (File.Exists(xiaoci))
                                            {
                                                FileStream fsolds = File.OpenRead(xiaoci);
                                                content = new byte[fsolds.Length];
                                                fsolds.Read(content, 0, content.Length);
                                                fsolds.Close();
                                            }
                                            else
                                            {
                                                return;
                                            }

                                            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(Form1denglu.main.SQL);
                                            try
                                            {
                                                conn.Open();
                                                System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand(sql, conn);
                                                // OleDb binds parameters by position, so the single
                                                // @images placeholder takes this value.
                                                command.Parameters.Add("@images", SqlDbType.Image).Value = content;
                                                command.ExecuteNonQuery();
                                            }
                                            catch
                                            {
                                            }
                                            finally
                                            {
                                                conn.Close();
                                            }
                                            return;
                                        }
                                        // str_names is reused to hold the SQL text, because the
                                        // plate itself is not needed after this line.
                                        str_names = "UPDATE chechehao set tupian=@images where chehao='" + EscapeSql(str_names) + "'";
                                        content = new byte[240];
                                        if (File.Exists(xiaoci))
                                        {
                                            FileStream fsolds = File.OpenRead(xiaoci);
                                            content = new byte[fsolds.Length];
                                            fsolds.Read(content, 0, content.Length);
                                            fsolds.Close();
                                        }
                                        else
                                        {
                                            return;
                                        }

                                        SqlConnection connection = new SqlConnection(Form1denglu.main.SQL);
                                        try
                                        {
                                            connection.Open();
                                            SqlCommand command = new SqlCommand(str_names, connection);
                                            command.Parameters.Add("@images", SqlDbType.Image).Value = content;
                                            command.ExecuteNonQuery();
                                        }
                                        catch
                                        {
                                        }
                                        finally
                                        {
                                            connection.Close();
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
            catch { }

        }
        #endregion



        /// <summary>
        /// The transfer window opens only after the password dialog returns OK.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            try
            {
                yanzhengmima yan = new yanzhengmima();
                if (yan.ShowDialog() == DialogResult.OK)
                {
                    zhuanzhang dispaly = new zhuanzhang();
                    dispaly.ShowDialog();
                }
            }
            catch { }
        }
        #endregion


        /// <summary>
        /// Each edit of the combo box text recomputes price and freight.
        /// </summary>
        private void comboBox9_TextChanged(object sender, EventArgs e)
        {
            bei5butie();
        }

        /// <summary>
        /// With a two-character bei5jin and a name in comboBox9, reads that name's bei5 row. In 买
        /// mode a weight in textBox1 at or below maijinpizhong picks teshudanjia1, otherwise
        /// danjia. In 卖 mode maichupizhong picks teshudanjia2, otherwise danjia2. Example:
        /// maijinpizhong 10 and weight 8 gives teshudanjia1.
        /// </summary>
        private void bei5butie()
        {
            if (Form1denglu.main.bei5jin.Length == 2 && comboBox9.Text.Trim().Length > 0)
            {
                try
                {
                    // The old price is kept so that shoufeipanduan runs only when the price
                    // actually changes.
                    string danjia1 = textBox4.Text;
                    string str = "select danjia,danjia2,fengding,fengding2,maijinpizhong,teshudanjia1,maichupizhong,teshudanjia2 from bei5 where name = '" + EscapeSql(comboBox9.Text.Trim()) + "'";
                    var dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str);
                    foreach (DataRow dr3 in dt.Rows)
                    {
                        try
                        {
                            if (Form1denglu.main.bei5jin.Length == 2)
                            {
                                maijinpizhong = Convert.ToDouble(dr3["maijinpizhong"]);
                                teshudanjia1 = Convert.ToDouble(dr3["teshudanjia1"]);
                                maichupizhong = Convert.ToDouble(dr3["maichupizhong"]);
                                teshudanjia2 = Convert.ToDouble(dr3["teshudanjia2"]);
                                if (comboBox4.Text.Contains("买"))
                                {
                                    try
                                    {
                                        // Empty or non-numeric weight text falls back to the
                                        // normal price, either through the else branch or through
                                        // the catch.
                                        if (textBox1.Text.Trim().Length > 0 && Convert.ToDouble(textBox1.Text) <= maijinpizhong)
                                        {
                                            textBox4.Text = teshudanjia1.ToString();
                                        }
                                        else
                                        {
                                            textBox4.Text = dr3[0].ToString();
                                        }
                                    }
                                    catch
                                    {

                                        textBox4.Text = dr3[0].ToString();
                                    }
                                }
                                else if (comboBox4.Text.Contains("卖"))
                                {
                                    try
                                    {
                                        if (textBox1.Text.Trim().Length > 0 && Convert.ToDouble(textBox1.Text) <= maichupizhong)
                                        {
                                            textBox4.Text = teshudanjia2.ToString();
                                        }
                                        else
                                        {
                                            textBox4.Text = dr3[1].ToString();
                                        }
                                    }
                                    catch
                                    {


                                        textBox4.Text = dr3[1].ToString();
                                    }
                                }
                                else
                                {
                                    // Neither 买 nor 卖 in the mode text gives a price of 0.
                                    textBox4.Text = "0";
                                }
                                // The two fengding values are loaded only when fajianbaocun is
                                // "11".
                                if (Form1denglu.main.fajianbaocun == "11")
                                {
                                    fengding = Convert.ToDouble(dr3[2].ToString());
                                    fengding2 = Convert.ToDouble(dr3["fengding2"]);
                                }
                            }
                        }
                        catch (Exception)
                        {


                        }
                    }

                    if (danjia1 != textBox4.Text)
                    {
                        shoufeipanduan();
                    }
                }
                catch
                {
                }
            }
            // This check sits outside the price block, so with bei6jin "11" freight is
            // recalculated even when no price row was read.
            if (Form1denglu.main.bei6jin == "11")
            {
                CalculateVegetableFreight();
            }
        }

        /// <summary>
        /// Sets a freight band only in exact 买 mode with a positive label23 value: up to 150 gives
        /// 1, up to 250 gives 2, up to 500 gives 3, up to 1000 gives 5, above that 10. For example
        /// 150 gives 1, 200 gives 2 and 1200 gives 10.
        /// </summary>
        private void CalculateVegetableFreight()
        {
            if (comboBox4.Text == "买" && label23.Text.Trim().Length > 0 && double.Parse(label23.Text) > 0)
            {
                if (double.Parse(label23.Text) <= 150)
                {
                    textBox43.Text = "1";
                }
                else if (double.Parse(label23.Text) <= 250)
                {
                    textBox43.Text = "2";
                }
                else if (double.Parse(label23.Text) <= 500)
                {
                    textBox43.Text = "3";
                }
                else if (double.Parse(label23.Text) <= 1000)
                {
                    textBox43.Text = "5";

                }
                else
                    textBox43.Text = "10";

            }

        }


        #region 行号 - 用户相关操作


        /// <summary>
        /// A negative column index with a non-negative row index is a row header cell. The default
        /// header is painted first, then the 1-based row number is drawn right-aligned inside
        /// bounds shrunk by 2 pixels.
        /// </summary>
        private void dgvInfo_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                var indexRect = e.CellBounds;
                indexRect.Inflate(-2, -2);
                TextRenderer.DrawText(e.Graphics,
                    (e.RowIndex + 1).ToString(),
                    e.CellStyle.Font,
                    indexRect,
                    e.CellStyle.ForeColor,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                // Marking the event handled stops the grid from painting the header again over the
                // number.
                e.Handled = true;
            }


        }




        #endregion



    }
}
