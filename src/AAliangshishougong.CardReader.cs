/*
 * Reads a card through one of four reader paths chosen by Form1denglu.main.qiyongneidao, looks the
 * card number up in table chechehao, and fills the vehicle fields before calling shuruchehao. The
 * ID-card paths also keep holder fields such as shenfenname, Address and IDNumber, and a photo in
 * pictureBox1. The hover tooltip, the double-click dialog and SaveCard reuse those fields later.
 * SaveCard inserts a chechehao row for an unknown card and number, advances the counter in
 * liushuihao, and stores the shown photo as JPEG bytes through yasuotupian. DisposeCard runs from
 * FormClosing and releases reader handles and images held in shared fields. Most steps swallow
 * exceptions, so a failure shows only as a message box or as nothing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Data.OleDb;
namespace JALBELIO
{
    public partial class AAliangshishougong : Shougongjichu
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(object value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
            // becomes a''b. Every text value spliced into SQL in this file passes through here.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 读卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button17_Click(object sender, EventArgs e)
        {
            // Hides any earlier photo up front. Only the ID-card branches make the picture box
            // visible again, after a successful read; the "22" branch leaves it hidden.
            pictureBox1.Visible = false;
            // A new mycard is made on every click, but only the "22" branch uses it.
            mycard cd = new mycard();
            // An exception not caught inside a branch ends the click here with no message. A
            // qiyongneidao value outside the four handled ones does nothing beyond hiding the
            // picture.
            try
            {
                if (Form1denglu.main.qiyongneidao == "22")//M1卡
                {   
                    
                    // Clears the previous result before the read, so a failed read never leaves an
                    // earlier card's number or vehicle on screen.
                    textBox3.Text = "";
                    qingchu();//清除数据
                    lab_kahao.Text = string.Empty;
                    // The reader is usable only when Connect returns the string "11". Any other
                    // value takes the cleanup-and-message path below.
                    string WpControl_RET = cd.Connect();
                    if (WpControl_RET=="11")
                    {
                        string html = cd.SeekCard();
                        if (html=="success")//寻卡成功
                        {
                            // Auth must come before ReadData. Its return value is not inspected,
                            // so the read is attempted either way.
                            cd.Auth(Form1denglu.main.keyA, (Convert.ToInt32(Form1denglu.main.shanqu)));
                            // Turns the configured sector into the block number passed to
                            // ReadData, e.g. shanqu "3" gives block 12.
                            int fc = Convert.ToInt32(Form1denglu.main.shanqu) * 4;
                            string neirongss = cd.ReadData(fc);
                            string mima = Form1denglu.main.M1miyao;
                            // Passes the raw block text and the configured M1miyao through
                            // cd.jiemishuju; the checks below test this result, not the raw data.
                            string neirongssa = cd.jiemishuju(mima, neirongss);
                            // Beep, Disconnect and rest run before the content is checked, so the
                            // device is released whether or not the data is valid.
                            cd.Beep();
                            cd.Disconnect();
                            cd.rest();
                            // Valid content must start with "AA". If the text is shorter than
                            // needed, Substring throws and the outer catch ends the click
                            // silently.
                            if(neirongssa.Substring(0,2)!="AA")
                            {                                 
                                 MessageBox.Show("读取M1卡数据失败!", "操作提示!");
                            }
                            else
                            {
                                // Takes the 18 characters after the "AA" marker as the card
                                // number, i.e. positions 2 through 19 of the decrypted text.
                                lab_kahao.Text = neirongssa.Substring(2, 18);
                                if (lab_kahao.Text.Trim().Length > 0)
                                {
                                    try
                                    {
                                        
                                        String sql = "select chehao from chechehao where kahao='" + EscapeSql(lab_kahao.Text.Trim()) + "'";
                                        DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                                        // Every row with this card number is applied in turn. With
                                        // duplicate rows, the last one's value stays in the boxes,
                                        // and shuruchehao runs once per qualifying row.
                                        foreach (DataRow row in table.Rows)
                                        {
                                            String id = row["chehao"].ToString();
                                            // In this mode the first character of the stored value
                                            // goes to chehaoBox and the rest to textBox3. An empty
                                            // stored value makes Substring throw, and the catch
                                            // below ends the lookup.
                                            if (Form1denglu.main.qiyongshengfenzimu == "1")//带省份字幕
                                            {
                                                chehaoBox.Text = id.Substring(0, 1);
                                                this.textBox3.Text = id.Substring(1);
                                            }
                                            else
                                            {
                                                this.textBox3.Text = id;
                                            }
                                            // shuruchehao is only called when at least two
                                            // non-space characters ended up in textBox3.
                                            if (this.textBox3.Text.Trim().Length > 1)
                                            {
                                                shuruchehao();
                                            }
                                        }
                                    }
                                    catch { }
                                }
                            }
                        }
                        else//寻卡失败
                        {
                            // Reached when SeekCard returns anything but "success". Cleanup errors
                            // are ignored so that the message still appears.
                            textBox3.Text = "";
                            MessageBox.Show("寻卡失败!请检查M1卡后重试!", "操作提示!");
                            try
                            {
                                cd.Disconnect();
                                cd.rest();
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        // Cleanup runs before the message, so the port is already released while
                        // the modal box is open.
                        textBox3.Text = "";
                        try
                        {
                            cd.Disconnect();
                            cd.rest();
                        }
                        catch
                        {
                        }
                        MessageBox.Show("初始化端口失败!!请检查读卡器连接后重试!或者关机再重启?", "操作提示!");
                    }
                }
                else if (Form1denglu.main.qiyongneidao == "33")//华视
                {
                    try
                    {
                        // Releases the previous photo before reading so its image resources are
                        // not held across reads.
                        if (pictureBox1.Image != null)
                        {
                            pictureBox1.Image.Dispose();
                            pictureBox1.Image = null;
                        }
                        // Requires that one of the two connection flags kept on Form1denglu.main
                        // equals 1. Those flags are set outside this method.
                        if (Form1denglu.main.iRetCOM == 1 || Form1denglu.main.iRetUSB == 1)
                        {
                            int iRet;
                            int nRet;
                            // The card must authenticate (return 1) before its content can be
                            // read.
                            iRet = CVRSDK.CVR_Authenticate();
                            if (iRet == 1)
                            {
                                nRet = CVRSDK.CVR_Read_Content(4);
                                if (nRet == 1)
                                {
                                    // The lines that follow rely on huashiFillData having filled
                                    // lab_kahao, Address and shenfenname for this card.
                                    huashiFillData();
                                    if (lab_kahao.Text.Trim().Length > 3)
                                    {
                                       // The label shows the name plus at most the first 15
                                       // characters of the address, e.g. a 20-character address is
                                       // cut to 15.
                                       if (Address.Length > 15)
                                        {
                                            label36.Text = shenfenname + " " + Address.Substring(0, 15);
                                        }
                                        else
                                        {
                                            label36.Text = shenfenname + " " + Address;
                                        }
                                        label36.Visible = true;
                                        try
                                        {
                                            String sql = "select chehao from chechehao where kahao='" + EscapeSql(lab_kahao.Text.Trim()) + "'";
                                            DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                                            foreach (DataRow row in table.Rows)
                                            {
                                                String id = row["chehao"].ToString();
                                                if (Form1denglu.main.qiyongshengfenzimu == "1")//带省份字幕
                                                {
                                                    chehaoBox.Text = id.Substring(0, 1);
                                                    this.textBox3.Text = id.Substring(1);
                                                }
                                                else
                                                {
                                                    this.textBox3.Text = id;
                                                }
                                                if (this.textBox3.Text.Trim().Length > 1)
                                                {
                                                    // The ID-card branches set shuaguozheng before
                                                    // calling shuruchehao; the "22" branch does not set
                                                    // it.
                                                    shuaguozheng = true;
                                                    shuruchehao();
                                                }
                                            }
                                        }
                                        catch { }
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
                else if (Form1denglu.main.qiyongneidao == "44")//新中新
                {
                    try
                    {
                        xinzhongxin.IDCardData CardData = new xinzhongxin.IDCardData();
                        // Output buffers for the native calls. Each is passed as ref to its first
                        // element, which hands the native side the start of the array.
                        byte[] pResLen = new byte[255];
                        byte[] pRUID = new byte[4];
                        byte[] ImageInfo = new byte[8];
                        byte[] fpdata = new byte[256];
                        int iretn;
                        int icomm = Form1denglu.main.m_iPort;

                        // pictureBox1.Image here is the same bitmap stored in aa by the previous
                        // read, so disposing it also releases the file that Image.FromFile kept
                        // open.
                        if (pictureBox1.Image != null)
                        {
                            pictureBox1.Image.Dispose();
                            pictureBox1.Image = null;
                        }
                        // The photo-path and output-format setters run on every click, before the
                        // port is opened, so the read below uses these settings.
                        xinzhongxin.Syn_SetPhotoPath(1, ref pResLen[0]);
                        iretn = 0;
                        xinzhongxin.Syn_SetPhotoType(0);
                        xinzhongxin.Syn_SetPhotoName(0);
                        xinzhongxin.Syn_SetSexType(1);
                        xinzhongxin.Syn_SetNationType(1);
                        xinzhongxin.Syn_SetBornType(1);
                        xinzhongxin.Syn_SetUserLifeBType(1);
                        xinzhongxin.Syn_SetUserLifeEType(1, 1);
                        // Both Syn_OpenPort and Syn_SetMaxRFByte signal success with 0.
                        if (xinzhongxin.Syn_OpenPort(icomm) == 0)
                        {
                            try
                            {
                            if (xinzhongxin.Syn_SetMaxRFByte(icomm, 80, 0) == 0)
                            {
                                // Find, select and read run in sequence on the same port. iretn is
                                // overwritten each time, so only the Syn_ReadFPMsg result decides
                                // success.
                                iretn = xinzhongxin.Syn_StartFindIDCard(icomm, ref pRUID[0], 0);
                                iretn = xinzhongxin.Syn_SelectIDCard(icomm, ref ImageInfo[0], 0);
                                iretn = xinzhongxin.Syn_ReadFPMsg(icomm, 0, ref CardData, ref fpdata[0]);

                                // Return codes 0 and 1 both count as a successful read.
                                if ((iretn == 0) || (iretn == 1))
                                {
                                    
                                    shenfenname = CardData.Name;
                                    gender = CardData.Sex;
                                    minzu = CardData.Nation;
                                    birthDay = CardData.Born;
                                    Address =CardData.Address;
                                    String CardIDNo = CardData.IDCardNo;
                                    IDNumber = CardData.IDCardNo;
                                    qianfajiguan = CardData.GrantDept;
                                    photoAddress = CardData.PhotoFileName;
                                   
                                    if ((iretn == 0) || (iretn == 1))
                                    {
                                        // Image.FromFile keeps the file open until the image is
                                        // disposed. The bitmap is kept in aa so that DisposeCard
                                        // can release it on close.
                                        aa = Image.FromFile(CardData.PhotoFileName);
                                        pictureBox1.Image = aa;
                                        pictureBox1.Visible = true;
                                    }
                               
                                    // The card number is only shown and looked up when it is
                                    // longer than three characters.
                                    if(CardIDNo.Length>3)
                                    {
                                        if (Address.Length > 15)
                                        {
                                            label36.Text = shenfenname + " " + Address.Substring(0, 15);
                                        }
                                        else
                                        {
                                            label36.Text = shenfenname + " " + Address;
                                        }
                                       label36.Visible = true;
                                       lab_kahao.Text = CardIDNo;
                                        try
                                        {
                                           
                                            String sql = "select chehao from chechehao where kahao='" + EscapeSql(lab_kahao.Text.Trim()) + "'";
                                            DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                                            foreach (DataRow row in table.Rows)
                                            {
                                                String id = row["chehao"].ToString();
                                                if (Form1denglu.main.qiyongshengfenzimu == "1")//带省份字幕
                                                {
                                                    chehaoBox.Text = id.Substring(0, 1);
                                                    this.textBox3.Text = id.Substring(1);
                                                }
                                                else
                                                {
                                                    this.textBox3.Text = id;
                                                }
                                                if (this.textBox3.Text.Trim().Length > 1)
                                                {
                                                    shuaguozheng = true;
                                                    shuruchehao();
                                                }
                                            }
                                        }
                                        catch { }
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
                                // The port is closed whether the read succeeds, fails or throws,
                                // as long as it was opened.
                                xinzhongxin.Syn_ClosePort(icomm);
                            }
                        }
                        else
                        {
                            MessageBox.Show(" 打开端口失败!");
                        }
                    }
                    catch { }

                }                 
                else if(Form1denglu.main.qiyongneidao=="55")//神思
                {
                    try
                {
                    Card2.PERSONINFOW card = new Card2.PERSONINFOW();
                    // The previous bitmap is disposed first. A Bitmap built from a file keeps that
                    // file open, and the next call overwrites the same temp file.
                    if (image != null)
                    {
                        image.Dispose();
                        image = null;
                    }
                    // Every read uses the same file in the temp folder, so only the latest photo
                    // is kept there. photoAddress points at it for the double-click dialog.
                    String photoFile = Path.GetTempPath() + "image.bmp";
                    int Ret = Card2.GetPersonMsgW(ref card, photoFile);
                    // GetPersonMsgW returns 0 on success and writes the photo to photoFile; on
                    // success the bitmap is loaded from that file.
                    if (Ret == 0)
                    {
                        image = new System.Drawing.Bitmap(photoFile);
                        pictureBox1.Image = image;
                        pictureBox1.Visible = true;

                        shenfenname = card.name;
                        gender = card.sex;
                        qianfajiguan = card.police;
                        minzu = card.nation;
                        Address = card.address;
                        birthDay = card.birthday;
                        IDNumber = card.cardId;
                        lab_kahao.Text = card.cardId;
                        photoAddress = photoFile;
                        // Same rule as the other ID branches: the label is set and the lookup runs
                        // only for a number longer than three characters.
                        if(lab_kahao.Text.Trim().Length>3)
                        {
                            if (Address.Length > 15)
                            {
                                label36.Text = shenfenname + " " + Address.Substring(0,15);
                            }
                            else
                            {
                                label36.Text = shenfenname + " " + Address;
                            }
                         label36.Visible = true;
                            try
                            {
                                String sql ="select chehao from chechehao where kahao='"+EscapeSql(lab_kahao.Text.Trim().ToString())+"'";
                                DataTable table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                                foreach (DataRow row in table.Rows)
                                {
                                    String id = row["chehao"].ToString();
                                    if (Form1denglu.main.qiyongshengfenzimu == "1")//带省份字幕
                                    {
                                        chehaoBox.Text = id.Substring(0, 1);
                                        this.textBox3.Text = id.Substring(1);
                                    }
                                    else
                                    {
                                        this.textBox3.Text = id;
                                    }
                                    if (this.textBox3.Text.Trim().Length > 1)
                                    {
                                        shuaguozheng = true;
                                        shuruchehao();
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                    else
                    {
                        MessageBox.Show("读取信息失败!", "操作提示!");
                    }
                }
                catch { }
                }
                
             }
            catch
            {
            }
        }
       /// <summary>
       /// 释放读卡器
       /// </summary>
        private void DisposeCard()
        {
            try
            {
                // Cleanup depends on the same qiyongneidao value as the read. The "22" branch
                // needs nothing here because button17_Click disconnects that reader itself.
                if (Form1denglu.main.qiyongneidao == "33")
                {
                    CVRSDK.CVR_CloseComm();
                }
                else if (Form1denglu.main.qiyongneidao == "44")
                {
                    try
                    {
                        // Releases the last photo loaded from file by the "44" branch, along with
                        // the file handle it holds.
                        if (aa != null)
                        {
                            aa.Dispose();
                        }
                    }
                    catch
                    {
                    }
                }
                else if(Form1denglu.main.qiyongneidao=="55")
                {
                  // Image disposal and reader close have separate try blocks, so a failure in one
                  // does not skip the other.
                  try{
                      if (image != null)
                      {
                          image.Dispose();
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
                // showPicture is disposed for every reader type once the per-reader cleanup is
                // done.
                if (this.showPicture != null)
                {
                    showPicture.Dispose();
                }
            }
            catch
            {
            }
        }
        private void AAliangshishougong_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Releasing the readers here frees the ports and photo files when the form closes.
                // Errors are ignored so that closing is never blocked.
                this.DisposeCard();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 图片框鼠标悬停时提示姓名和住址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // The tooltip is set only when a photo is shown, the reader is one of the ID-card
                // types and a name was read. The "\n" puts the address on a second line.
                if (pictureBox1.Image != null)
                {
                    if (Form1denglu.main.qiyongneidao == "33"|| Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55")
                    {
                        if (shenfenname.Length > 0)
                        {
                            string strC = "";
                            strC = "姓名:" + shenfenname + "\n住址: " + Address;
                            this.toolTip5.SetToolTip(this.pictureBox1, strC);
                        }
                    } 
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 将图片框中的图片保存为JPEG
        /// </summary>
        /// <param name="yuanlujing">图片原路径</param>
        /// <param name="yasuolujing">图片保存的路径</param>
        public void yasuotupian(String yuanlujing, String yasuolujing)
        {
            try
            {
                // Any existing target file is deleted first. A failed delete is ignored, and the
                // save below then overwrites with FileMode.Create.
                if (File.Exists(yasuolujing))
                {
                    File.Delete(yasuolujing);
                }
            }
            catch
            {
            }
            // Save errors are swallowed. Callers find out whether the JPEG exists by checking the
            // file, as SaveCard does.
            try
            {
                // The JPEG is written from the image currently shown in pictureBox1.
                // Through a stream: Image.Save(path) does not follow MONO_IOMAP
                using (System.IO.FileStream fs = new System.IO.FileStream(yasuolujing, System.IO.FileMode.Create)) pictureBox1.Image.Save(fs, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            catch
            { }
        }

        /// <summary>
        /// 保存IC卡信息到数据库
        /// </summary>
        /// <param name="cardID"></param>
        public void SaveCard(String cardID)
        {
            try
            {
                // Card numbers of four characters or fewer, after trimming, are ignored. The whole
                // body only runs when no chechehao row has this card number.
                if (cardID.Trim().Length > 4)
                {
                    string cheh = "";
                    string sql = "select count(*) from chechehao where kahao='" + EscapeSql(cardID) + "'";
                    int count = 0;
                    try
                    {
                        count = System.Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sql));
                        if (count <= 0)
                        {
                            string sqle = "select yucunliushui from liushuihao";
                            // Reads the stored counter and adds one. If that reaches 99999 it
                            // restarts at 1, e.g. stored 99998 gives 1, so 99999 is never used.
                            int yucunliushui = int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sqle).ToString()) + 1;
                            if (yucunliushui == 99999)//如果预存流水号增加到99999
                            {
                                yucunliushui = 1;
                            }

                            String liushuihao = "";
                            // The value combines a two-digit-year date, a fixed label and the
                            // counter padded to five digits, e.g. counter 42 becomes 00042.
                            liushuihao =DateTime.Now.ToString("yy-MM-dd") + "车辆 " + yucunliushui.ToString().PadLeft(5, '0');
                            if (Form1denglu.main.qiyongshengfenzimu == "1")//带省份字幕
                            {
                                // Builds the stored value the same way the lookups split it:
                                // chehaoBox holds the first character in this mode.
                                cheh = chehaoBox.Text + textBox3.Text;
                            }
                            else
                            {
                                cheh = textBox3.Text;
                            }
                            string sqlP = "select count(*) from chechehao where chehao='" + EscapeSql(cheh) + "'";
                            int countP = 0;
                            try
                            {
                                 // If this count query fails, countP stays 0 and the insert still
                                 // goes ahead.
                                 countP = System.Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, sqlP));
                            }
                            catch
                            {
                            }
                            if (countP <= 0)//如果这个车号不存在则保存此车号
                            {
                                // The column list has 23 names and the values below follow it
                                // position by position. pizhong and zhefangxishu get '0', and
                                // comboBox4 through comboBox9 fill pinming through bei3 in order.
                                string str = "INSERT INTO chechehao(name,leibie,beizhu,gongsi,diqu,chehao,liushuihao,";
                                str = str + "pizhong,zhefangxishu,";
                                str = str + "pinming,danwei,guige,bei1,bei2,bei3,";
                                str = str + "pizhongshijian,pizhongsibang,zhenghao,bei4,bei5,kahao,xingming,dizhi)values(";
                                str = str + "'" + EscapeSql(cheh) + "','常用车号','_','" + EscapeSql(Form1denglu.main.gongsi) + "','" + EscapeSql(Form1denglu.main.diqu) + "','" + EscapeSql(cheh) + "','" + liushuihao + "','0','0',";
                                String carMode = comboBox4.Text.Trim();
                                String carClass = comboBox5.Text.Trim();
                                String carLoad = comboBox6.Text.Trim();
                                String carOwner = comboBox7.Text.Trim();
                                String chehaoSort = comboBox8.Text.Trim();
                                String driver = comboBox9.Text.Trim();
                                String huozhu = comboBox10.Text.Trim();
                                String yunwangongsi = comboBox11.Text.Trim();
                                String zhenghao = textBox3.Text;
                                str = str + "'" + EscapeSql(carMode) + "','" + EscapeSql(carClass) + "','" + EscapeSql(carLoad) + "','" + EscapeSql(carOwner) + "','" + EscapeSql(chehaoSort) + "','" + EscapeSql(driver) + "',";
                                // The remaining columns in order: the save time, the operator
                                // name, textBox3 alone as zhenghao, comboBox10 and comboBox11 as
                                // bei4 and bei5, then the card number, holder name and address.
                                str = str + "'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + EscapeSql(Form1denglu.main.name) + "','" + EscapeSql(zhenghao) + "','" + EscapeSql(huozhu) + "','" + EscapeSql(yunwangongsi) + "','" + EscapeSql(cardID) + "','" + EscapeSql(shenfenname) + "','" + EscapeSql(Address) + "')";
                                try
                                {
                                    // If the insert fails, the method returns before the counter
                                    // is updated, so the counter only advances after a row is
                                    // added.
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, str);
                                }
                                catch
                                {
                                    return;
                                }
                                // Writes back the counter used in this row's liushuihao. A failed
                                // update is ignored, so the next save may reuse the same number.
                                string sqlzb = "UPDATE liushuihao set yucunliushui='" + yucunliushui + "'";
                                try
                                {
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlzb);
                                }
                                catch
                                {
                                }
                            // The photo is stored only for a newly inserted row, and is matched by
                            // the chehao value just written.
                            if (pictureBox1.Image != null)//如果图片框中有图片
                            {
                                string yasuotupianlujing = Application.StartupPath + "\\temp\\tupain.jpg";
                                yasuotupian(photoAddress, yasuotupianlujing);
                                // The provider name in the connection string picks OleDb for the
                                // Access database; any other string is handled as SQL Server.
                                if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))//如果是ACCESS数据库
                                {
                                    // OleDb binds parameters by position, not by name, so @images
                                    // must be added before @chehao to match their order in the
                                    // statement.
                                    string sqlString = "UPDATE chechehao set tupian=@images where chehao=@chehao";
                                    // The 240-byte array is replaced by the file's bytes. If
                                    // yasuotupian left no file, the method returns and the row
                                    // keeps no picture.
                                    byte[] data = new byte[240];
                                    if (System.IO.File.Exists(yasuotupianlujing))
                                    {
                                        System.IO.FileStream fs = System.IO.File.OpenRead(yasuotupianlujing);
                                        data = new byte[fs.Length];
                                        fs.Read(data, 0, data.Length);
                                        fs.Close();
                                    }
                                    else
                                    {
                                        return;
                                    }
                                    // The using block closes the connection. Errors from the
                                    // update are swallowed, leaving the row without a picture.
                                    using (OleDbConnection connection = new OleDbConnection(Form1denglu.main.SQL))
                                    {
                                      
                                            try
                                            {
                                                connection.Open();
                                                OleDbCommand sqlCommand = new OleDbCommand(sqlString, connection);
                                                sqlCommand.Parameters.Add("@images", OleDbType.Binary).Value = data;
                                                sqlCommand.Parameters.AddWithValue("@chehao", cheh);
                                                sqlCommand.ExecuteNonQuery();
                                            }
                                            catch { }
                                        
                                    }
                                }
                                else//如果是SQLSERVER数据库
                                {
                                    // Same update as the Access branch. SqlClient binds these
                                    // parameters by name, and the bytes are sent as
                                    // SqlDbType.Image.
                                    string sqlString = "UPDATE chechehao set tupian=@images where chehao=@chehao";
                                    byte[] data = new byte[240];
                                    if (System.IO.File.Exists(yasuotupianlujing))
                                    {
                                        System.IO.FileStream fs = System.IO.File.OpenRead(yasuotupianlujing);
                                        data = new byte[fs.Length];
                                        fs.Read(data, 0, data.Length);
                                        fs.Close();
                                    }
                                    else
                                    {
                                        return;
                                    }
                                    using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(Form1denglu.main.SQL))
                                    {
                                        try
                                        {
                                            connection.Open();
                                            System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand(sqlString, connection);
                                            sqlCommand.Parameters.Add("@images", SqlDbType.Image).Value = data;
                                            sqlCommand.Parameters.AddWithValue("@chehao", cheh);
                                            sqlCommand.ExecuteNonQuery();
                                        }
                                        catch { }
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
        /// 双击查看身份证照片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The dialog needs a shown photo and a read name. It gets the holder fields and
                // photo path kept from the last read, and blocks until closed.
                if (pictureBox1.Image != null)
                {
                    if (this.shenfenname.Length > 0)
                    {
                        xianshishenfenzheng dd = new xianshishenfenzheng(this.shenfenname, this.gender, this.minzu, this.birthDay, this.Address, this.IDNumber, this.qianfajiguan, this.photoAddress);
                        dd.ShowDialog();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// components is disposed only when called with disposing true, then the base class
        /// releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
    }
}
