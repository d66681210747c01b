/*
 * Reads a card or ID document for the weighing form and turns it into a customer or vehicle on
 * screen. The mode setting qiyongneidao decides which reader is used: an IC card reader, or one of
 * three ID-card readers. Each path decodes a card number, looks up rows keyed by it, fills the
 * plate or customer fields, and then calls shuruchehao or jianchayudun. Fields such as
 * shenfenname, Address, IDNumber, photoAddress, image and photoCache keep the last ID read, which
 * the photo tooltip, the detail dialog, SaveCard and DisposeCard later use. SaveCard links a new
 * card to a plate in chechehao, with a date-stamped serial and an optional JPEG photo. The
 * remaining handlers cover serial lookup from typed text, re-running charges after a packaging
 * adjustment, and the hidden-deduction flag.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO; 
using System.Data.OleDb;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Text;

namespace JALBELIO
{
    public partial class WeighingForm : ImeForm
    {
        #region 读卡
        /// <summary>
        /// Handles the read-card button by checking settings from Form1denglu.main in a fixed
        /// order. The prepaid check comes first, then plain IC mode "22", and only then the
        /// separate tests for "33", "44" and "55". Any other mode value falls through and does
        /// nothing. Each path ends in a database lookup keyed by the card or ID number, and from
        /// there the result reaches the rest of the form.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            // Anything that escapes the branches below is caught here and the handler ends without
            // a message. For example, a decrypted string shorter than two characters throws at the
            // "AA" check and lands here.
            try
            {
                // The prepaid branch requires both the prepaid option and IC mode "22". It uses
                // its own mycard instance, while plain IC mode uses the MyCard field.
                if (Form1denglu.main.qiyongyucundun == "1" && Form1denglu.main.qiyongneidao == "22")//预存款
                {
                    //ic读卡
                    this.pictureBox2.Visible = false;
                    // The customer text and card label are cleared before the reader connects. A
                    // failed read therefore never leaves the previous card's customer on screen.
                    this.comboBox3.Text = "";
                    CardNumberLabel.Text = string.Empty;
                    mycard card = new mycard();
                    string error = card.Connect();
                    // Only "11" from Connect is treated as a working port. Any other value resets
                    // the reader and reports a port failure.
                    if (error == "11")
                    {
                        // SeekCard's result is compared with the literal "success". Any other text
                        // takes the else path, which releases the reader and asks the operator to
                        // reposition the card.
                        string seek = card.SeekCard();
                        if (seek == "success")
                        {
                            // Auth's return value is not examined. The read and decrypt steps run
                            // either way, and only the "AA" check on the decrypted text decides
                            // whether the card is accepted.
                            card.Auth(Form1denglu.main.keyA, Form1denglu.main.shanqu);
                            // Each sector holds four blocks, so reading starts at the sector's
                            // first block. For example, sector 3 gives block 12.
                            int start = Form1denglu.main.shanqu * 4;
                            // ReadData receives the index of the sector's first block, worked out
                            // above from shanqu, and returns that block's content as a string.
                            // jiemishuju then decrypts it.
                            string s = card.ReadData(start);
                            string mimakey = Form1denglu.main.M1miyao;
                            // The M1miyao key from the login form decrypts the raw block. The
                            // marker check and the card-number extraction below work on the
                            // decrypted text, not on s.
                            string jiemi = card.jiemishuju(mimakey, s);
                            // The reader is released here, before the card data is checked, so
                            // every path after a successful seek leaves it disconnected.
                            card.Beep();
                            card.Disconnect();
                            card.rest();
                            // The decrypted block is accepted only when it starts with "AA". The
                            // 18 characters after that marker are the card number: for example,
                            // "AA" followed by 18 digits gives the number from position 2 through
                            // 19.
                            if (jiemi.Substring(0, 2) != "AA")
                            {
                                // By the time this message appears the reader is already
                                // disconnected and reset. The operator can register the card and
                                // click the button again without restarting anything.
                                MessageBox.Show("请先找财务 根据预存吨客户,录入卡号 [预存款项][客户制卡]", "此卡未登记!!!");
                            }
                            else
                            {
                                // Substring(2, 18) needs at least 20 characters. A shorter
                                // decrypted string throws here, the outer catch ends the handler,
                                // and CardNumberLabel stays empty because it was cleared when the
                                // click began.
                                CardNumberLabel.Text = jiemi.Substring(2, 18);
                                // The number is trimmed before its length is tested, so a card
                                // number made only of spaces skips the customer lookup.
                                if (CardNumberLabel.Text.Trim().Length > 0)
                                {
                                    try
                                    {
                                        // The card number passes through EscapeSqlLiteral before
                                        // it is placed between quotes. The query reads danwei from
                                        // the kahao table for that exact card number.
                                        string strs = "select danwei from kahao where kahao='" + EscapeSqlLiteral(CardNumberLabel.Text.Trim()) + "'";
                                        // Every query in this file goes through AccessHelper with
                                        // the connection string Form1denglu.main.SQL, so the same
                                        // code serves whichever database that string points to.
                                        DataTable dt2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, strs);
                                        // A matched card fills in the customer and locks comboBox3
                                        // so it cannot be changed. jianchayudun runs even when no
                                        // row matched, with comboBox3 left empty.
                                        foreach (DataRow dr in dt2.Rows)
                                        {
                                            // When several rows share a card number, each one
                                            // overwrites comboBox3, so the last row returned
                                            // decides the customer.
                                            comboBox3.Text = dr["danwei"].ToString();
                                            comboBox3.Enabled = false;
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
                            // A failed seek releases the reader in its own try block. Even when
                            // Disconnect or rest throws, the message and the clearing of comboBox3
                            // still run.
                            try
                            {
                                card.Disconnect();
                                card.rest();
                            }
                            catch { }
                            MessageBox.Show("寻卡失败!请检查M1卡放置位置!", "操作提示!");
                            comboBox3.Text = "";
                        }

                    }
                    else
                    {
                        // When Connect does not return "11", the branch still tries to disconnect
                        // and reset. Any failure there is ignored, so the port message is always
                        // reached.
                        try
                        {
                            comboBox3.Text = "";
                            card.Disconnect();
                            card.rest();
                        }
                        catch { }
                        MessageBox.Show("初始化端口失败!请检查读卡器连接后重试!或者关机再重启?", "操作提示!请检查读卡器连接!");
                    }
                }
                else if (Form1denglu.main.qiyongneidao == "22")
                {
                    //ic读卡

                    this.panel6.Visible = false;
                    // In plain IC mode the ID photo and panel6 are hidden as well, so a photo from
                    // an earlier ID-card read does not stay beside an IC card's data.
                    this.pictureBox2.Visible = false;
                    CardNumberLabel.Text = string.Empty;
                    this.textBox3.Text = "";
                    // qingchu runs before the reader connects, so its effect holds even when the
                    // connection or seek then fails.
                    qingchu();
                    // This branch uses the shared MyCard field. It runs the same sequence as the
                    // prepaid branch: connect, seek, authenticate, read, decrypt, beep, disconnect
                    // and reset.
                    string error = MyCard.Connect();
                    if (error == "11")
                    {
                        string seek = MyCard.SeekCard();
                        if (seek == "success")
                        {
                            MyCard.Auth(Form1denglu.main.keyA, Form1denglu.main.shanqu);
                            int start = Form1denglu.main.shanqu * 4;
                            string s = MyCard.ReadData(start);
                            string mimakey = Form1denglu.main.M1miyao;
                            string jiemi = MyCard.jiemishuju(mimakey, s);
                            MyCard.Beep();
                            MyCard.Disconnect();
                            MyCard.rest();
                            // As in the prepaid branch, the marker is checked only after the
                            // reader has been released. The message sends the operator to vehicle
                            // registration instead of prepaid card setup.
                            if (jiemi.Substring(0, 2) != "AA")
                            {
                                MessageBox.Show("请先录入卡号,车号,客户信息 [系统维护][车辆信息]", "此卡未登记!!!请点 车号 右侧的 [√] 录入 ");
                            }
                            else
                            {
                                CardNumberLabel.Text = jiemi.Substring(2, 18);
                                if (CardNumberLabel.Text.Trim().Length > 0)
                                {
                                    try
                                    {
                                        // The card number is looked up in chechehao, the same
                                        // table SaveCard inserts into. A card linked there on an
                                        // earlier visit is found by this query.
                                        string strs = "select chehao from chechehao where kahao='" + EscapeSqlLiteral(CardNumberLabel.Text.Trim()) + "'";
                                        DataTable dt2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, strs);
                                        // Each matching row overwrites the plate fields, so the
                                        // last row wins. When no row matches, the fields stay
                                        // cleared.
                                        foreach (DataRow dr in dt2.Rows)
                                        {
                                            string chehao = dr["chehao"].ToString();
                                            // With the province-letter option on, the first
                                            // character goes to chehaoBox and the rest to
                                            // textBox3. For example, "京A12345" splits into "京" and
                                            // "A12345".
                                            if (Form1denglu.main.qiyongshengfenzimu == "1")
                                            {
                                                // Substring(0, 1) throws on an empty plate. The
                                                // surrounding catch then stops the loop, and any
                                                // fields already set by earlier rows stay as they
                                                // are.
                                                chehaoBox.Text = chehao.Substring(0, 1);
                                                this.textBox3.Text = chehao.Substring(1);
                                            }
                                            else
                                            {
                                                this.textBox3.Text = chehao;
                                            }
                                            // shuruchehao runs only when the plate part is at
                                            // least two characters long after trimming.
                                            if (this.textBox3.Text.Trim().Length > 1)
                                            {
                                                // shuruchehao is called inside the loop, so it runs
                                                // once for each qualifying row and the form ends up
                                                // processed with the last row's plate.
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
                                // The reader is released before the message appears, so the next
                                // click can connect again.
                                MyCard.Disconnect();
                                MyCard.rest();
                            }
                            catch { }
                            MessageBox.Show("寻卡失败!请检查M1卡放置位置!", "操作提示!");
                            this.textBox3.Text = "";
                        }

                    }
                    else
                    {
                        try
                        {
                            this.textBox3.Text = "";
                            MyCard.Disconnect();
                            MyCard.rest();
                        }
                        catch { }
                        MessageBox.Show("初始化端口失败!请检查读卡器连接后重试!或者关机再重启?", "操作提示!请检查读卡器连接!");
                    }
                }
                else
                {
                    // The three ID-reader modes are separate if statements, and each compares the
                    // same qiyongneidao value. At most one of them runs for any setting.
                    if (Form1denglu.main.qiyongneidao == "33")
                    {
                        // 华视
                        try
                        {
                            // This branch only checks the iRetCOM and iRetUSB values kept on
                            // Form1denglu.main. It does not open the communication port itself, so
                            // if neither value is 1 it reports an initialisation failure.
                            if (Form1denglu.main.iRetCOM == 1 || Form1denglu.main.iRetUSB == 1)
                            {
                                // CVR_Authenticate returning 1 means a card was found. Only then
                                // is the card's content read.
                                int retauth = CVRSDK.CVR_Authenticate();

                                if (retauth == 1)//寻卡成功
                                {
                                    // huashiFillData is called only after both the authenticate
                                    // and read calls return 1. Its field getters run straight
                                    // after this read.
                                    int opr = CVRSDK.CVR_Read_Content(4);
                                    if (opr == 1)//读卡成功
                                    {
                                        // huashiFillData sets CardNumberLabel from the ID code it
                                        // decodes. If the code is empty, or the method failed
                                        // before setting it, the label check below skips the
                                        // display and the vehicle lookup.
                                        this.huashiFillData();
                                        if (CardNumberLabel.Text.Trim().Length > 0)
                                        {
                                            label10.Visible = true;
                                            if (Address.Length > 15)
                                            {
                                                // label10 shows the name plus at most the first 15
                                                // characters of the address.
                                                label10.Text = shenfenname + " " + Address.Substring(0, 15);
                                            }
                                            else
                                            {
                                                label10.Text = shenfenname + " " + Address;
                                            }
                                            try
                                            {
                                                // The ID number itself is the kahao key, so an ID
                                                // card saved through SaveCard is found in the same
                                                // way as an IC card number.
                                                string strs = "select chehao from chechehao where kahao='" + EscapeSqlLiteral(CardNumberLabel.Text.Trim()) + "'";
                                                DataTable dt2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, strs);
                                                foreach (DataRow dr in dt2.Rows)
                                                {
                                                    string chehao = dr["chehao"].ToString();
                                                    if (Form1denglu.main.qiyongshengfenzimu == "1")
                                                    {
                                                        chehaoBox.Text = chehao.Substring(0, 1);
                                                        this.textBox3.Text = chehao.Substring(1);
                                                    }
                                                    else
                                                    {
                                                        this.textBox3.Text = chehao;
                                                    }
                                                    if (this.textBox3.Text.Trim().Length > 1)
                                                    {
                                                        // shuaguozheng marks that this plate came from an
                                                        // ID-card read before shuruchehao runs.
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
                                        // Reached when a card was detected but its content could
                                        // not be read.
                                        MessageBox.Show("读卡操作失败!");
                                    }
                                }
                                else
                                {
                                    // Reached when CVR_Authenticate does not return 1, which means
                                    // no card was detected at that moment.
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
                    if (Form1denglu.main.qiyongneidao == "44")
                    {
                        // 新中新
                        try
                        {
                            // These buffers and the result struct are passed to the SDK by
                            // reference through their first element, so their sizes set how much
                            // the calls can write.
                            xinzhongxin.IDCardData mIDCardData = new xinzhongxin.IDCardData();
                            byte[] pucManaInfo = new byte[255];
                            byte[] pucIIN = new byte[4];
                            byte[] pucSN = new byte[8];
                            byte[] pucCHMsg = new byte[256];
                            int iRet;
                            // The same iPort value opens the port here and closes it in the
                            // finally block below.
                            int iPort = Form1denglu.main.m_iPort;
                            // The previous photo is disposed before a new read so the image file
                            // can be replaced.
                            if (pictureBox2.Image != null)
                            {
                                pictureBox2.Image.Dispose();
                                pictureBox2.Image = null;
                            }
                          
                            xinzhongxin.Syn_SetPhotoPath(1, ref pucManaInfo[0]);
                            int opr = 0;
                            // opr stays 0, so the image branch below always runs after a good
                            // read.
                            xinzhongxin.Syn_SetPhotoType(opr);
                            xinzhongxin.Syn_SetPhotoName(0);
                            xinzhongxin.Syn_SetSexType(1);
                            xinzhongxin.Syn_SetNationType(1);
                            xinzhongxin.Syn_SetBornType(1);
                            xinzhongxin.Syn_SetUserLifeBType(1);
                            // All the output-format settings are applied before the port opens, so
                            // the following read returns the name, sex, nation, dates and photo in
                            // those formats.
                            xinzhongxin.Syn_SetUserLifeEType(1, 1);

                            // Each step runs only if the previous one returned 0. After the find
                            // and select calls, only the ReadFPMsg result decides success.
                            iRet = xinzhongxin.Syn_OpenPort(iPort);
                            if (iRet == 0)
                            {
                                try
                                {
                                // If setting the maximum RF byte count fails, the find and read
                                // steps are skipped with no message, and the finally block still
                                // closes the port.
                                iRet = xinzhongxin.Syn_SetMaxRFByte(iPort, 80, 0);
                                if (iRet == 0)
                                {
                                    iRet = xinzhongxin.Syn_StartFindIDCard(iPort, ref pucIIN[0], 0);
                                    iRet = xinzhongxin.Syn_SelectIDCard(iPort, ref pucSN[0], 0);
                                    iRet = xinzhongxin.Syn_ReadFPMsg(iPort, 0, ref mIDCardData, ref pucCHMsg[0]);
                                    if (iRet == 0 || iRet == 1) //无指纹信息也可读取到头像
                                    {
                                        shenfenname = mIDCardData.Name;
                                        gender = mIDCardData.Sex;
                                        Ethnicity = mIDCardData.Nation;
                                        birthDay = mIDCardData.Born;
                                        Address = mIDCardData.Address;
                                        // CONTENT and IDNumber receive the same ID number. CONTENT
                                        // is the value used for the length check and for
                                        // CardNumberLabel below.
                                        string CONTENT = mIDCardData.IDCardNo;
                                        IDNumber = mIDCardData.IDCardNo;
                                        qianfajiguan = mIDCardData.GrantDept;
                                        photoAddress = mIDCardData.PhotoFileName;
                                        if (opr == 0 || opr == 1)//Image
                                        {
                                            // Image.FromFile keeps the photo file open until the
                                            // image is disposed. photoCache holds the image so
                                            // that the next read and DisposeCard can release it.
                                            this.photoCache = System.Drawing.Image.FromFile(mIDCardData.PhotoFileName);
                                            this.pictureBox2.Image = photoCache;
                                            this.pictureBox2.Visible = true;
                                            this.panel6.Visible = true;
                                        }
                                        // The vehicle lookup needs an ID number longer than three
                                        // characters.
                                        if (CONTENT.Length > 3)
                                        {
                                            label10.Visible = true;
                                            if (Address.Length > 15)
                                            {
                                                label10.Text = shenfenname + " " + Address.Substring(0, 15);
                                            }
                                            else
                                            {
                                                label10.Text = shenfenname + " " + Address;
                                            }
                                            // In this mode CardNumberLabel is set only when the ID
                                            // number passes the length check. Otherwise the label
                                            // keeps whatever text it had before.
                                            CardNumberLabel.Text = CONTENT;
                                            try
                                            {
                                                string strs = "select chehao from chechehao where kahao='" + EscapeSqlLiteral(CardNumberLabel.Text.Trim()) + "'";
                                                DataTable dt2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, strs);
                                                foreach (DataRow dr in dt2.Rows)
                                                {
                                                    string chehao = dr["chehao"].ToString();
                                                    if (Form1denglu.main.qiyongshengfenzimu == "1")
                                                    {
                                                        chehaoBox.Text = chehao.Substring(0, 1);
                                                        this.textBox3.Text = chehao.Substring(1);
                                                    }
                                                    else
                                                    {
                                                        this.textBox3.Text = chehao;
                                                    }
                                                    if (this.textBox3.Text.Trim().Length > 1)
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
                                    // Once the port has opened, this finally block closes it on
                                    // every path, including failed steps and exceptions inside the
                                    // read.
                                    xinzhongxin.Syn_ClosePort(iPort);
                                }
                            }
                            else
                            {
                                // Shown when Syn_OpenPort returns a value other than 0 for the
                                // configured port.
                                MessageBox.Show(" 打开端口失败!");
                            }
                        }
                        catch
                        { }
                    }
                    if (Form1denglu.main.qiyongneidao == "55")
                    {
                        // zkfinger
                        try
                        {
                            // GetPersonMsgW fills this struct with the holder's details, and the
                            // fields below copy them into the form's shared ID fields.
                            Card2.PERSONINFOW py = new Card2.PERSONINFOW();
                            // A Bitmap loaded from a file keeps that file locked, so the old one
                            // is disposed before the reader writes image.bmp again.
                            if (image != null)
                            {
                                this.pictureBox2.Image = null;
                                image.Dispose();
                                image = null;
                            }
                            // This local path shadows the field. The field is updated later
                            // through this.photoAddress.
                            string photoAddress = System.IO.Path.GetTempPath() + "image.bmp";
                            // GetPersonMsgW writes the photo to the temp file at photoAddress and
                            // returns 0 on success. Any other value shows the failure message.
                            int opr = Card2.GetPersonMsgW(ref py, photoAddress);
                            if (opr == 0)//获取信息成功
                            {
                                // The new Bitmap keeps image.bmp open until it is disposed, which
                                // happens at the start of the next read in this mode or in
                                // DisposeCard.
                                image = new System.Drawing.Bitmap(photoAddress);
                                this.pictureBox2.Image = image;
                                this.pictureBox2.Visible = true;
                                this.panel6.Visible = true;
                                label10.Visible = true;
                                shenfenname = py.name;
                                gender = py.sex;
                                qianfajiguan = py.police;
                                Ethnicity = py.nation;
                                Address = py.address;
                                birthDay = py.birthday;
                                IDNumber = py.cardId;
                                // Unlike the mode "44" branch, the card label is filled before the
                                // length check, so even a short ID number is displayed.
                                CardNumberLabel.Text = py.cardId;
                                this.photoAddress = photoAddress;
                                // The vehicle lookup needs an ID number longer than three
                                // characters.
                                if (CardNumberLabel.Text.Trim().Length > 3)
                                {
                                    label10.Visible = true;
                                    if (Address.Length > 15)
                                    {
                                        label10.Text = shenfenname + " " + Address.Substring(0, 15);
                                    }
                                    else
                                    {
                                        label10.Text = shenfenname + " " + Address;
                                    }
                                    try
                                    {
                                        string strs = "select chehao from chechehao where kahao='" + EscapeSqlLiteral(CardNumberLabel.Text.Trim()) + "'";
                                        DataTable dt2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, strs);
                                        foreach (DataRow dr in dt2.Rows)
                                        {
                                            string chehao = dr["chehao"].ToString();
                                            if (Form1denglu.main.qiyongshengfenzimu == "1")
                                            {
                                                chehaoBox.Text = chehao.Substring(0, 1);
                                                this.textBox3.Text = chehao.Substring(1);
                                            }
                                            else
                                            {
                                                this.textBox3.Text = chehao;
                                            }
                                            if (this.textBox3.Text.Trim().Length > 1)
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
                                // Reached when GetPersonMsgW returns anything other than 0. The
                                // previous photo has already been released at this point.
                                MessageBox.Show("读取信息失败!", "操作提示!");
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Closes only the reader that matches the current mode. It also releases the photos that
        /// mode loaded, and releases showPicture in every mode.
        /// </summary>
        private void DisposeCard()
        {
            // Each release sits in its own try block, so a failure closing one resource does not
            // stop the later ones from being released.
            try
            {
                if (Form1denglu.main.qiyongneidao == "33")
                {
                    // Only mode "33" closes the communication port through CVR_CloseComm. Other
                    // modes never call it.
                    CVRSDK.CVR_CloseComm();
                }
                else if (Form1denglu.main.qiyongneidao == "44")
                {
                    try
                    {
                        if (photoCache != null)
                        {
                            photoCache.Dispose();
                        }
                    }
                    catch { }
                    // The port is closed by the number 1001 passed directly, not by m_iPort.
                    xinzhongxin.Syn_ClosePort(1001);
                }
                else if (Form1denglu.main.qiyongneidao == "55")
                {
                    try
                    {
                        if (image != null)
                        {
                            image.Dispose();
                        }
                    }
                    catch { }
                    try
                    {
                        Card2.CloseCardReader();
                    }
                    catch { }
                }
                // showPicture is released whatever the reader mode is.
                if (showPicture != null)
                {
                    showPicture.Dispose();
                }
            }
            catch { }
        }
        /// <summary>
        /// The card readers and photo files are released when the form closes.
        /// </summary>
        private void Qiyeban_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // DisposeCard already catches its own errors. This extra try keeps a failure from
                // ever interrupting the form's closing.
                this.DisposeCard();
            }
            catch { }
        }

        //华视读卡
        public void huashiFillData()
        {
            // Copies the ID fields from the SDK into the form's shared fields. button17_Click
            // calls it only after CVR_Read_Content has succeeded.
            try
            {
                // Each buffer is passed by its first byte with its capacity in the matching length
                // variable, and the SDK fills it.
                byte[] p1 = new byte[30];
                byte[] p2 = new byte[36];
                byte[] p3 = new byte[3];
                byte[] p4 = new byte[16];
                byte[] p5 = new byte[16];
                byte[] p6 = new byte[70];
                byte[] p7 = new byte[16];
                byte[] p8 = new byte[30];
                byte[] p9 = new byte[3];
                byte[] p10 = new byte[32];
                // number holds p1's capacity. Its name breaks the pattern of the other length
                // variables, but it plays the same role for the name buffer.
                int number = 30;
                int p2length = 36;
                int p3length = 3;
                int p4length = 16;
                int p5length = 16;
                int p6length = 70;
                int p7length = 16;
                int p8length = 30;
                int p9length = 3;

                CVRSDK.GetPeopleName(ref p1[0], ref number);
                CVRSDK.GetPeopleIDCode(ref p2[0], ref p2length);
                CVRSDK.GetPeopleNation(ref p3[0], ref p3length);
                CVRSDK.GetStartDate(ref p4[0], ref p4length);
                CVRSDK.GetPeopleBirthday(ref p5[0], ref p5length);
                CVRSDK.GetPeopleAddress(ref p6[0], ref p6length);
                CVRSDK.GetEndDate(ref p7[0], ref p7length);
                CVRSDK.GetDepartment(ref p8[0], ref p8length);
                CVRSDK.GetPeopleSex(ref p9[0], ref p9length);
                CVRSDK.CVR_GetSAMID(ref p10[0]);
                // Fields are decoded as GB2312, and the NUL padding is stripped from the
                // fixed-size buffers.
                string phoneNumber = System.Text.Encoding.GetEncoding("GB2312").GetString(p2).Replace("\0", "").Trim();
                this.CardNumberLabel.Text = phoneNumber;
                // The photo is always taken from this fixed file under the application folder.
                this.pictureBox2.ImageLocation = Application.StartupPath + "\\help\\huashi\\zp.bmp";
                this.panel6.Visible = true;
                this.pictureBox2.Visible = true;
                shenfenname = System.Text.Encoding.GetEncoding("GB2312").GetString(p1).Replace("\0", "").Trim();
                Address = System.Text.Encoding.GetEncoding("GB2312").GetString(p6).Replace("\0", "").Trim();
                IDNumber = System.Text.Encoding.GetEncoding("GB2312").GetString(p2).Replace("\0", "").Trim();
                gender = System.Text.Encoding.GetEncoding("GB2312").GetString(p9).Replace("\0", "").Trim();
                birthDay = System.Text.Encoding.GetEncoding("GB2312").GetString(p5).Replace("\0", "").Trim();
                qianfajiguan = System.Text.Encoding.GetEncoding("GB2312").GetString(p8).Replace("\0", "").Trim();
                Ethnicity = System.Text.Encoding.GetEncoding("GB2312").GetString(p3).Replace("\0", "").Trim();
                // photoAddress points to the same fixed file, so the detail dialog and SaveCard
                // use the photo this mode wrote.
                photoAddress = Application.StartupPath + "\\help\\huashi\\zp.bmp";
            }
            catch { }
        }

    

        #endregion
        #region 显示身份证
        /// <summary>
        /// Sets the photo tooltip on hover. Any exception, for example a null shenfenname, is
        /// swallowed and no tooltip is set.
        /// </summary>
        private void pictureBox2_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // The tooltip appears only in ID-card modes, and only after a photo and a name
                // have been read.
                if (pictureBox2.Image != null)
                {
                    if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55")
                    {
                        if (shenfenname.Length > 0)
                        {
                            string ss = "";
                            // The tooltip shows the full address. label10 cuts it to 15
                            // characters, but here it is not cut.
                            ss = "姓名:" + shenfenname + "\n住址: " + Address;
                            toolTip8.SetToolTip(this.pictureBox2, ss);
                        }
                    }
                }
            }
            catch { }
        }

        private void pictureBox2_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (pictureBox2.Image != null)
                {
                    // Opens the ID detail dialog only after a card read has filled in the name.
                    if (shenfenname.Length > 0)
                    {

                        // The dialog receives every field filled by the last successful ID read,
                        // including the photo path. After a new read it shows the new holder.
                        xianshishenfenzheng frdj = new xianshishenfenzheng(shenfenname, gender, Ethnicity, birthDay, Address, IDNumber, qianfajiguan, photoAddress);
                        // The dialog opens modally, so the weighing form waits until it is closed.
                        frdj.ShowDialog();
                    }
                }
            }
            catch
            { }

        }
        /// <summary>
        /// Any existing output file is deleted first. The image currently shown in pictureBox2 is
        /// then saved as JPEG to yasuolujing.
        /// </summary>
        public void yasuotupian(string yuanlujing, string yasuolujing)
        {
            // The old output file is deleted in its own try block, so a locked or missing file
            // does not stop the save that follows.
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
                // The saved JPEG comes from pictureBox2.Image, so it matches whatever photo is
                // currently shown. When Image is null, Save throws, the error is caught, and no
                // file is written.
                pictureBox2.Image.Save(yasuolujing, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            catch { }
        }

        /// <summary>
        /// 保存车辆信息
        /// </summary>
        /// <param name="cardID">卡号</param>
        public void SaveCard(string cardID)
        {
            // Runs its steps in a fixed order: check the card, read the serial, check the plate,
            // insert the row, update the serial, then store the photo. An exception at any step
            // before the insert leaves the database unchanged.
            try
            {
                // Only card IDs longer than four characters after trimming are saved. A card
                // already linked in chechehao is never inserted again.
                if (cardID.Trim().Length > 4)
                {
                    string chehao = "";
                    // The first check is by card number. If the card is already linked to any
                    // plate, nothing else in this method runs.
                    string chaka = "select count(*) from chechehao where kahao='" + EscapeSqlLiteral(cardID) + "'";
                    int ii = 0;
                    try
                    {
                        // If the count query fails, the outer catch of this block ends the method
                        // and nothing is saved.
                        ii = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL,chaka));
                        if (ii <= 0)
                        {
                            //更新车牌号流水号
                            string sqlChelsh = "select yucunliushui from liushuihao";
                            // The stored serial is read as text and parsed. A missing or
                            // non-numeric value throws, and the method ends without inserting.
                            int liushuihao = int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL,sqlChelsh).ToString()) + 1;
                            // The serial counts up from the stored value. For example, a stored 41
                            // becomes 42, printed as "yy-MM-dd车辆 00042". A stored 99998 becomes
                            // 99999, which wraps to 1, so five padded digits are never exceeded.
                            if (liushuihao == 99999)
                            {
                                liushuihao = 1;
                            }
                            string liushuihao1 = "";
                            DateTime dtt = System.DateTime.Now;
                            liushuihao1 = dtt.ToString("yy-MM-dd") + "车辆 " + liushuihao.ToString().PadLeft(5, '0');
                            // With the province-letter option on, the stored plate is the province
                            // box text joined with the number. For example, "京" and "A12345" give
                            // "京A12345".
                            if (Form1denglu.main.qiyongshengfenzimu == "1")
                            {
                                chehao = chehaoBox.Text + textBox3.Text;
                            }
                            else
                            {
                                chehao = textBox3.Text;
                            }



                            // The second check is by the full plate. A plate already registered
                            // under another card is not inserted again.
                            string chelsh = "select count(*) from chechehao where chehao='" + EscapeSqlLiteral(chehao) + "'";
                            int ij = 0;
                            try
                            {
                                // If this count query fails, ij stays 0 and the insert goes ahead
                                // as if the plate were new.
                                ij = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL,chelsh));//判断该车是否已经已经录入了车牌号系统数据库
                            }
                            catch { }
                            // Insertion happens only when neither this card nor this plate is
                            // already in chechehao. The plate goes into both name and chehao.
                            if (ij <= 0)
                            {
                                string sqlc = "INSERT INTO chechehao(name,leibie,beizhu,gongsi,diqu,chehao,liushuihao,";
                                sqlc = sqlc + "pizhong,zhefangxishu,";
                                sqlc = sqlc + "pinming,danwei,guige,bei1,bei2,bei3,";
                                sqlc = sqlc + "pizhongshijian,pizhongsibang,zhenghao,bei4,bei5,kahao,xingming,dizhi)values(";
                                // leibie is always "常用车号" and beizhu is always "_". pizhong and
                                // zhefangxishu start at "0", and gongsi and diqu come from the
                                // login form's settings.
                                sqlc = sqlc + "'" + EscapeSqlLiteral(chehao) + "','常用车号','_','" + Form1denglu.main.gongsi + "','" + Form1denglu.main.diqu + "','" + EscapeSqlLiteral(chehao) + "','" + liushuihao1 + "','0','0',";
                                // The combo boxes map to columns in order: comboBox2 to pinming,
                                // comboBox3 to danwei, comboBox4 to guige, and comboBox5 through
                                // comboBox7 to bei1 through bei3.
                                string pingming2 = EscapeSqlLiteral(comboBox2.Text.Trim());
                                string danwei2 = EscapeSqlLiteral(comboBox3.Text.Trim());
                                string guige2 = EscapeSqlLiteral(comboBox4.Text.Trim());
                                string bei12 = EscapeSqlLiteral(comboBox5.Text.Trim());
                                string bei22 = EscapeSqlLiteral(comboBox6.Text.Trim());
                                string bei32 = EscapeSqlLiteral(comboBox7.Text.Trim());
                                string bei42 = "";
                                string bei52 = "";
                                // zhenghao receives textBox3 untrimmed, which is only the number
                                // part of the plate when the province-letter option is on.
                                string ssss4 = EscapeSqlLiteral(textBox3.Text);
                                sqlc = sqlc + "'" + pingming2 + "','" + danwei2 + "','" + guige2 + "','" + bei12 + "','" + bei22 + "','" + bei32 + "',";
                                // pizhongshijian is the current local time, and pizhongsibang is
                                // the logged-in user's name. xingming and dizhi come from the last
                                // ID read, so for an IC card they carry whatever an earlier ID
                                // read left behind.
                                sqlc = sqlc + "'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + Form1denglu.main.name + "','" + ssss4 + "','" + bei42 + "','" + bei52 + "','" + EscapeSqlLiteral(cardID) + "','" + EscapeSqlLiteral(shenfenname) + "','" + EscapeSqlLiteral(Address) + "')";

                                try
                                {
                                    // If the insert fails, the method returns before the serial is
                                    // updated, so the counter advances only after a row has been
                                    // written.
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlc);//保存车辆信息
                                }
                                catch { return; }

                                //更新流水号
                                string sqlchel = "UPDATE liushuihao set yucunliushui='" + liushuihao + "'";

                                try
                                {
                                    // If this update fails, the error is ignored and the photo
                                    // step still runs.
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL,sqlchel);//保存流水号
                                }
                                catch { }
                                // A photo is stored only when pictureBox2 holds an image. It is
                                // re-saved as JPEG to temp\tupain.jpg before being read back as
                                // bytes.
                                if (this.pictureBox2.Image != null)
                                {
                                    string yasuoTp = Application.StartupPath + "\\temp\\tupain.jpg";
                                    // yasuotupian writes the displayed photo to yasuoTp. Whether
                                    // that worked is decided by the File.Exists check that
                                    // follows.
                                    this.yasuotupian(this.photoAddress, yasuoTp);
                                    // The provider is chosen by testing the connection string. A
                                    // Jet OLE DB string goes through OleDb, and anything else is
                                    // treated as SQL Server.
                                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                                    {
                                        //access
                                        string sql = "UPDATE chechehao set tupian=@images where chehao=@chehao";
                                        
                                        byte[] dt1 = new byte[240];

                                        if (File.Exists(yasuoTp))
                                        {
                                            // The whole JPEG file is read into dt1, which becomes
                                            // the tupian value for the row with this plate.
                                            FileStream fs = File.OpenRead(yasuoTp);
                                            dt1 = new byte[fs.Length];
                                            fs.Read(dt1, 0, dt1.Length);
                                            fs.Close();
                                        }
                                        else
                                        {
                                            // The vehicle row is already inserted at this point,
                                            // so returning here only leaves its photo column
                                            // unset.
                                            return;
                                        }
                                       
                                        // A new connection is opened for this one update and
                                        // closed in finally, whether or not the update succeeds.
                                        OleDbConnection con = new OleDbConnection(Form1denglu.main.SQL);
                                        try
                                        {
                                            con.Open();
                                            OleDbCommand com = new OleDbCommand(sql, con);
                                            // Jet OLE DB binds parameters by position, not by
                                            // name, so @images must be added before @chehao to
                                            // match their order in the UPDATE text.
                                            com.Parameters.Add("@images", SqlDbType.Image).Value = dt1;
                                            // The WHERE clause matches by plate, which is the same
                                            // value inserted into chehao moments earlier.
                                            com.Parameters.AddWithValue("@chehao", chehao);
                                            com.ExecuteNonQuery();
                                        }
                                        catch
                                        { }
                                        finally
                                        {
                                            con.Close();
                                        }
                                    }
                                    else
                                    {
                                        //SQL
                                        string sql = "UPDATE chechehao set tupian=@images where chehao=@chehao";
                                        byte[] dt1 = new byte[240];
                                        if (File.Exists(yasuoTp))
                                        {
                                            FileStream fs = File.OpenRead(yasuoTp);
                                            dt1 = new byte[fs.Length];
                                            fs.Read(dt1, 0, dt1.Length);
                                            fs.Close();
                                        }
                                        else
                                        {
                                            // As in the Access path, returning here leaves the
                                            // inserted row without a photo.
                                            return;
                                        }
                                        SqlConnection con = new SqlConnection(Form1denglu.main.SQL);
                                        try
                                        {
                                            con.Open();
                                            SqlCommand com = new SqlCommand(sql, con);
                                            com.Parameters.Add("@images", SqlDbType.Image).Value = dt1;
                                            com.Parameters.AddWithValue("@chehao", chehao);
                                            com.ExecuteNonQuery();
                                        }
                                        catch
                                        { }
                                        finally
                                        {
                                            con.Close();
                                        }
                                    }
                                }

                            }
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }
        #endregion
      
        /// <summary>
        /// Opens the transfer dialog behind a password check.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            try
            {
                // The transfer dialog opens only when the password dialog returns OK.
                yanzhengmima frm2 = new yanzhengmima();
                if (frm2.ShowDialog() == DialogResult.OK)
                {
                    zhuanzhang fm = new zhuanzhang();
                    fm.ShowDialog();
                }
            }
            catch { }
        }

        private void comboBox8_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // textBox4 mirrors comboBox8 before the text is parsed, so even non-numeric text
                // is copied across.
                this.textBox4.Text = comboBox8.Text;
                // An empty box keeps the previous ratio. Non-numeric text throws before
                // shoufeipanduan, so the charge is not rechecked.
                if(comboBox8.Text.Length>0)
                {
                    dangqianbili=Convert.ToDouble(comboBox8.Text);
                }
                // shoufeipanduan runs after the ratio is updated, so it works with the new
                // dangqianbili.
                shoufeipanduan();
            }
            catch { }
        }


        /// <summary>
        /// The F6 check and the Home check are independent. Both need fazhi to be 299, and only the
        /// Home check also needs haikangxieyi to be "0".
        /// </summary>
        private void Qiyeban_KeyDown(object sender, KeyEventArgs e)
        {
         
            // F6 needs both the fazhi value checked here and the tebie5 permission before the
            // deduction settings dialog opens.
            if (e.KeyCode == Keys.F6 && Form1denglu.main.fazhi == 299)
            {
                // Without the tebie5 permission, F6 shows a refusal instead of opening the dialog.
                if (Form1denglu.main.tebie5 == "1")
                {
                    try
                    {
                        Ankou111 frmjia = new Ankou111();
                        frmjia.ShowDialog();
                    }
                    catch
                    {

                    }
                }
                else
                {
                    MessageBox.Show("您没有设置暗扣参数的权限!");
                }
            }


            // The Home toggle only acts when haikangxieyi is "0". When it is "1",
            // comboBox5_TextChanged sets the hidden-deduction flag instead.
            if (Form1denglu.main.fazhi == 299 && Form1denglu.main.haikangxieyi == "0" && e.KeyCode == Keys.Home)
            {
                //Home键
                if (maopi == "mz")
                {
                    // A red label28 means the hidden deduction is on, so pressing Home again turns
                    // it off.
                    if (label28.ForeColor == System.Drawing.Color.Red)///可以取消暗扣
                    {
                        // ankoubiaoji lives on Form1denglu.main and is shared beyond this form.
                        // label28's colour is its only visible sign here, and the red check
                        // decides which way the toggle goes.
                        Form1denglu.main.ankoubiaoji = false;
                        label28.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        // For this company-name match, an incoming ("进货") load can never switch
                        // the deduction on.
                        if (comboBox5.Text == "进货" && Form1denglu.main.gongsiname.Contains("宁夏"))
                        {
                            Form1denglu.main.ankoubiaoji = false;
                            label28.ForeColor = System.Drawing.Color.Black;
                        }
                        else
                        {
                            Form1denglu.main.ankoubiaoji = true;
                            label28.ForeColor = System.Drawing.Color.Red;
                        }
                    }

                }
                else
                {
                    //提示空车无需扣重!
                    MessageBox.Show("只有秤毛重 才可使用暗扣!!!空车无需扣重!", "操作失败!");
                }
            }



        }

        private void textBox49_KeyDown(object sender, KeyEventArgs e)
        {
            // The lookup runs only once exactly seven characters are typed. It matches them
            // anywhere in the serial, and only among records with wancheng='2'.
            if (textBox49.Text.Trim().Length == 7 && e.KeyCode == Keys.Enter)
            {
                // The % on both sides make this a substring match. Seven typed characters can
                // therefore match any part of a longer serial.
                string sql = "select chehao from chengzhong where liushuihao like '%" + EscapeSqlLiteral(textBox49.Text.Trim()) + "%' and wancheng='2' ";
                try
                {
                    // Rows are processed in the order the database returns them. When none match,
                    // the plate fields stay unchanged.
                    DataTable dt2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                    foreach (DataRow dr in dt2.Rows)
                    {
                        string chehao = dr["chehao"].ToString();
                        if (Form1denglu.main.qiyongshengfenzimu == "1")
                        {
                            chehaoBox.Text = chehao.Substring(0, 1);
                            // The province is reloaded only when it changes. pibaocun is true only
                            // for the duration of the tianpizh call.
                            if (Form1denglu.main.dangqianshengfen != chehaoBox.Text)
                            {
                                Form1denglu.main.dangqianshengfen = chehaoBox.Text;
                                Form1denglu.main.pibaocun = true;
                                // tianpizh is called with the new province while pibaocun is true,
                                // and pibaocun is reset to false right after the call.
                                Form1denglu.main.tianpizh(chehaoBox.Text);
                                Form1denglu.main.pibaocun = false;
                            }
                            this.textBox3.Text = chehao.Substring(1);
                        }
                        else
                        {
                            this.textBox3.Text = chehao;
                        }

                        // shuruchehao runs once per matched row, so when several serials match,
                        // the last row's plate is what stays in the form.
                        shuruchehao();
                        // Focus moves to button4 when it is enabled, otherwise to button5, so the
                        // operator can confirm with Enter.
                        if (this.button4.Enabled == true)
                        {
                            // Focus moves on every matched row, so with several matches it is set
                            // several times and the last row decides nothing different here.
                            this.button4.Focus();
                        }
                        else
                        {
                            this.button5.Focus();
                        }
                    }
                }
                catch { }
            }
        }

        private void textBox49_KeyUp(object sender, KeyEventArgs e)
        {
            // This fires on any key release once seven characters are present, so the same lookup
            // may also run from the Enter handler in textBox49_KeyDown.
            if (textBox49.Text.Trim().Length == 7)
            {
                // This is the same substring query as the KeyDown handler, limited to records
                // whose wancheng is '2'.
                string sql = "select chehao from chengzhong where liushuihao like '%" + EscapeSqlLiteral(textBox49.Text.Trim()) + "%' and wancheng='2' ";
                try
                {
                    DataTable dt2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                    foreach (DataRow dr in dt2.Rows)
                    {
                        string chehao = dr["chehao"].ToString();
                        if (Form1denglu.main.qiyongshengfenzimu == "1")
                        {
                            chehaoBox.Text = chehao.Substring(0, 1);
                            if (Form1denglu.main.dangqianshengfen != chehaoBox.Text)
                            {
                                Form1denglu.main.dangqianshengfen = chehaoBox.Text;
                                Form1denglu.main.pibaocun = true;
                                Form1denglu.main.tianpizh(chehaoBox.Text);
                                Form1denglu.main.pibaocun = false;
                            }
                            this.textBox3.Text = chehao.Substring(1);
                        }
                        else
                        {
                            this.textBox3.Text = chehao;
                        }

                        // shuruchehao runs once per matched row, as in the KeyDown handler.
                        shuruchehao();
                        if (this.button4.Enabled == true)
                        {
                            this.button4.Focus();
                        }
                        else
                        {
                            this.button5.Focus();
                        }
                    }
                }
                catch { }
            }
        }


        /// <summary>
        /// Adds the packaging adjustment jiajiandaizhuang to the weight in textBox8, then re-runs
        /// the dependent calculations and refreshes the amount label.
        /// </summary>
        private void button27_Click(object sender, EventArgs e)
        {
            try
            {
                // The adjustment is applied only when label23 holds a positive value.
                if (this.label23.Text.Trim().Length > 0 && double.Parse(this.label23.Text.Trim()) > 0)
                {
                    // The adjustment is added to the weight currently typed. For example, 10 plus
                    // 1.5 gives 11.5, shown as "11.50" in tonne mode and "12" in kilogram mode.
                    double dg = double.Parse(this.textBox8.Text.Trim()) + this.jiajiandaizhuang;
                    if (this.jiajiandaizhuang != 0)
                    {
                        if (Form1denglu.main.kgdun == "吨")
                        {
                            // "f2" followed by removing ".00" prints whole tonnes without
                            // decimals. For example, 12.00 shows as "12", while 12.50 stays
                            // "12.50".
                            this.textBox8.Text = dg.ToString("f2").Replace(".00", "");
                        }
                        else
                        {
                            // Kilogram mode rounds to a whole number. For example, 1234.6 shows as
                            // "1235".
                            this.textBox8.Text = dg.ToString("f0");
                        }

                        // Hiding the button after the packaging adjustment is added means it is
                        // applied only once per weighing.
                        this.button27.Visible = false;
                    }
                }

            }
            catch
            { }
            // The recalculation below depends only on a non-zero adjustment. It runs even when the
            // weight check above did not pass or threw.
            if (this.jiajiandaizhuang != 0)
            {
                try
                {
                    // fangshu runs first, and the charge is computed after it.
                    fangshu();
                    // When qiyonglingkou is not "0", shizhong takes label23 first and shoufei then
                    // reads label38. Otherwise shoufei takes label23 directly.
                    if (Form1denglu.main.qiyonglingkou != "0")
                    {
                        shizhong(double.Parse(this.label23.Text));
                        if ((Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0") && this.label38.Text.Trim().Length > 0)
                        {
                            shoufei(double.Parse(this.label38.Text));
                        }
                    }
                    else
                    {
                        if (Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0")
                        {
                            if (this.label23.Text.Trim().Length > 0)
                            {
                                shoufei(double.Parse(this.label23.Text));
                            }
                        }
                    }
                    // When gross-weight charging is on, this call on textBox8 comes last, so its
                    // charge replaces any charge computed above.
                    if (Form1denglu.main.maozhongshoufei == "1")
                    {
                        if (this.textBox8.Text.Trim().Length > 0 && double.Parse(this.textBox8.Text.Trim()) > 0)
                        {
                            // The gross weight in textBox8 here already includes the adjustment
                            // added above.
                            shoufei(double.Parse(this.textBox8.Text.Trim()));
                        }
                    }
                }
                catch { }
                // label25 is refreshed from label38 in either mode.
                try
                {
                    if (Form1denglu.main.qiyonglingkou != "0")
                    {
                        this.label25.Text = Daxie.daxie(double.Parse(this.label38.Text.Trim()));
                    }
                    else
                    {
                        this.label25.Text = Daxie.daxie(double.Parse(this.label38.Text.Trim()));
                    }
                }
                catch { }
            }
        }

        private void comboBox5_TextChanged(object sender, EventArgs e)
        {
            // In this mode the deduction flag follows the text. It is on only for an outgoing
            // ("出货") gross weighing at a company whose name contains "宁夏", and it is off for every
            // other change.
            if (Form1denglu.main.haikangxieyi == "1")
            {
                // This runs only when haikangxieyi is "1", and the Home-key toggle only when it is
                // "0". The two paths never both change ankoubiaoji under one setting.
                if (comboBox5.Text == "出货" && Form1denglu.main.gongsiname.Contains("宁夏") && maopi == "mz")
                {
                    Form1denglu.main.ankoubiaoji = true;
                    label28.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    Form1denglu.main.ankoubiaoji = false;
                    label28.ForeColor = System.Drawing.Color.Black;
                }
            }
        }  


    }
}
